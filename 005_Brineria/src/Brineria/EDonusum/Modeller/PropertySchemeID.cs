/*
 * Pairs an XML text value with a schemeID attribute. The XmlIgnore Amount property reads and
 * writes that same text as a decimal in the invariant culture, so it works only while Value holds
 * a number.
 */
using System.Globalization;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Şema ID'si olan alanlar için kullanılır
    /// </summary>
    public class PropertySchemeID
    {

        private string value;
        private string schemeID;

        /// <summary>
        /// Xml metin değeri
        /// </summary>
        [System.Xml.Serialization.XmlText()]
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }


        /// <summary>
        /// Şema
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("schemeID")]
        public string SchemeID
        {
            get
            {
                return this.schemeID;
            }
            set
            {
                this.schemeID = value;
            }
        }


        /// <summary>
        /// Alan Güvenli tutar
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal Amount
        {
            get{
                // Null or empty text gives zero, and text that is not numeric makes decimal.Parse
                // throw when Amount is read.
                if (!string.IsNullOrEmpty(this.Value))
                {
                    return decimal.Parse(this.Value, CultureInfo.InvariantCulture);
                }
                return decimal.Zero;
            }
            set 
            {
                // Writes at least two and at most eleven decimals, replacing any earlier text: 7
                // becomes "7.00" and 0.125 stays "0.125".
                this.Value = value.ToString("0.00#########", CultureInfo.InvariantCulture);
            }
        }

    }
}
