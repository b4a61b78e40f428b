/*
 * Describes one record of GelenFaturaCevapListeFatura.data as flat settable properties: text
 * fields as String, amounts and totals as decimal, two timestamps as DateTime and two counters as
 * Int32.
 */
using System;

namespace Brineria.EDonusum.Modeller
{
    public class GelenFaturaIcerik
    {
        public GelenFaturaIcerik()
        {
        }

        public Int32 id { get; set; }

        public String profile { get; set; }

        public String invoiceStatusText { get; set; }

        public String invoiceType { get; set; }

        public String ettn { get; set; }

        public String docNo { get; set; }

        /// <summary>
        /// Non-nullable, so a record built without this value holds DateTime.MinValue rather than
        /// null; createDate behaves the same way.
        /// </summary>
        public DateTime docDate { get; set; }

        public String pkAlias { get; set; }

        public String gbAlias { get; set; }

        public String vknTckn { get; set; }

        public String accountName { get; set; }

        /// <summary>
        /// Decimal amounts default to 0 when unset, so a zero here cannot be told apart from a
        /// missing value.
        /// </summary>
        public decimal lineExtensionAmount { get; set; }

        public decimal taxExclusiveAmount { get; set; }

        public decimal taxInclusiveAmount { get; set; }

        public decimal payableRoundingAmount { get; set; }

        public decimal payableAmount { get; set; }

        public decimal allowanceTotalAmount { get; set; }

        public decimal taxTotalTra { get; set; }

        /// <summary>
        /// The six vatTotalTra fields pair by suffix with the six taxableVatTotalTra fields below.
        /// </summary>
        public decimal vatTotalTra0 { get; set; }

        public decimal vatTotalTra1 { get; set; }

        public decimal vatTotalTra8 { get; set; }

        public decimal vatTotalTra18 { get; set; }

        public decimal vatTotalTra10 { get; set; }

        public decimal vatTotalTra20 { get; set; }

        public decimal taxableVatTotalTra0 { get; set; }

        public decimal taxableVatTotalTra1 { get; set; }

        public decimal taxableVatTotalTra8 { get; set; }

        public decimal taxableVatTotalTra18 { get; set; }

        public decimal taxableVatTotalTra10 { get; set; }

        public decimal taxableVatTotalTra20 { get; set; }

        public String currencyCode { get; set; }

        /// <summary>
        /// Set independently of currencyCode; nothing here ties the two together.
        /// </summary>
        public decimal currencyRate { get; set; }

        public DateTime createDate { get; set; }

        public String referanceKey { get; set; }

        public Int32 printCount { get; set; }

    }

}
