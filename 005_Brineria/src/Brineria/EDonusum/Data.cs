/*
 * Plain data holder carrying three identifiers for one invoice record, an integer id and two
 * strings, each kept in a private backing field and exposed through a read-write property with no
 * validation or conversion.
 */
using Brineria.Data;
using RestSharp;
using System.Web;
using System.Xml.Serialization;
using System.IO.Compression;





namespace Brineria.EDonusum
{
    public class Data
    {
        /// <summary>
        /// Defaults to 0 until set, so an unassigned InvoiceId reads as 0 rather than null.
        /// </summary>
        private int invoiceid;

        /// <summary>
        /// EFatura sisteminin kendi belge numarası (id)
        /// </summary>
        public int InvoiceId
        {
            get
            {
                return invoiceid;
            }
            set
            {
                invoiceid = value;
            }
        }
        /// <summary>
        /// Starts as null, and the setter stores null or empty values unchanged; the same holds for
        /// _docno.
        /// </summary>
        private string invoiceettn;

        /// <summary>
        /// Portalda faturanın teklik kodu ETTN
        /// </summary>
        public string invoiceETTN
        {
            get
            {
                return invoiceettn;
            }
            set
            {
                invoiceettn = value;
            }
        }
        private string _docno;

        /// <summary>
        /// Hareket takip no
        /// </summary>
        public string docNo
        {
            get
            {
                return _docno;
            }
            set
            {
                _docno = value;
            }
        }




    }
}
