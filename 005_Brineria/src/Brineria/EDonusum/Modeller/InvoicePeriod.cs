/*
 * Holds a start and an end date, which XmlSerializer writes as two child elements, StartDate and
 * EndDate, in the UBLNs.CBC namespace. The properties only pass values to and from their backing
 * fields and never check that the end date comes after the start.
 */
using System;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Fatura Dönemi, tax Hesaplamalarında gönderilen alan.
    /// </summary>
    public class InvoicePeriod
    {
        /// <summary>
        /// Both dates stay DateTime.MinValue until they are set, and the serializer writes that
        /// value as it is.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;


        /// <summary>
        /// Döneminin Başlangıç Tarihi
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDate", Namespace = UBLNs.CBC)]
        public System.DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        /// <summary>
        /// Dönemin Bitiş Tarihi
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EndDate", Namespace = UBLNs.CBC)]
        public System.DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }
    }

}
