/*
 * Stores an amount as raw XML text with a currencyID attribute. Amount and AmountBF give two
 * decimal views over that same text. Both getters parse Value with the invariant culture, and both
 * setters overwrite Value; they differ only in how many decimals they write. Both are XmlIgnore,
 * so only Value and CurrencyID reach the XML.
 */
using System.Globalization;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Para birimi ID'si olan alanlar için kullanılır
    /// </summary>
    public class PropertyCurrencyID
    {

        private string value;
        private string currencyID;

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
        /// Para Birimi
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("currencyID")]
        public string CurrencyID
        {
            get
            {
                return this.currencyID;
            }
            set
            {
                this.currencyID = value;
            }
        }


        /// <summary>
        /// Alan Güvenli tutar
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal Amount
        {
            get{
                // Null or empty text reads as zero, while text that is not a number makes
                // decimal.Parse throw.
                if (!string.IsNullOrEmpty(this.Value))
                {
                    return decimal.Parse(this.Value, CultureInfo.InvariantCulture);
                }
                return decimal.Zero;
            }
            set 
            {
                // Writes at least two and at most eleven decimals: 5 becomes "5.00", 1.5 becomes
                // "1.50", and 1.23456 stays "1.23456".
                this.Value = value.ToString("0.00#########", CultureInfo.InvariantCulture);
            }
        }


        /// <summary>
        /// Alan Güvenli tutar
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal AmountBF
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Value))
                {
                    return decimal.Parse(this.Value, CultureInfo.InvariantCulture);
                }
                return decimal.Zero;
            }
            set
            {
                // Writes at least three and at most six decimals and rounds beyond that: 1.5
                // becomes "1.500" and 1.1234567 becomes "1.123457".
                this.Value = value.ToString("0.000###", CultureInfo.InvariantCulture);
            }
        }

    }
}
