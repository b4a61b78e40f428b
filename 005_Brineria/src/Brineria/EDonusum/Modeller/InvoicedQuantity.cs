/*
 * Maps a quantity to one XML element: the decimal amount becomes the element's text and the
 * unitCode attribute names its unit.
 */
namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Faturada Fiili Miktar
    /// </summary>
    public class InvoicedQuantity
    {

        /// <summary>
        /// When this is null, XmlSerializer leaves the unitCode attribute out of the element.
        /// </summary>
        private string unitCode;
        /// <summary>
        /// XmlSerializer writes this as the element's text in invariant XML number form, with a dot
        /// as the decimal point.
        /// </summary>
        private decimal value;

        /// <summary>
        /// Ölçüm Birimi
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("unitCode")]
        public string UnitCode
        {
            get
            {
                return this.unitCode;
            }
            set
            {
                this.unitCode = value;
            }
        }

        /// <summary>
        /// Fiili gönderilen miktar
        /// </summary>
        [System.Xml.Serialization.XmlText()]
        public decimal Value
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
    }

}
