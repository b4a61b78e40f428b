/*
 * Groups five nested record shapes for sales, invoices, products, payments and documents. Each
 * holds only private fields with defaults. Every record starts with id 0 and state 1, and its date
 * fields take DateTime.Now when the instance is created, so records made at different times carry
 * different stamps.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Brineria.Component.Formlar;
using Brineria.Data;
using System;

public sealed class RecordContainer
{
    public sealed class SalesRecord
    {
        private int id = 0;
        private short kind = 0;
        private string text;

        private bool flag;
        /// <summary>
        /// Evaluated for each instance at construction, not once per type.
        /// </summary>
        private DateTime date = DateTime.Now;
        private short state = 1;

    }
    public sealed class InvoiceRecord
    {
        private int id = 0;
        private string code;
        private string text;

        private short kind;
        private short subKind;
        private DateTime date = DateTime.Now;
        private short state = 1;
        private int refId;

    }
    public sealed class ProductRecord
    {
        private int id = 0;
        /// <summary>
        /// ProductRecord uses a long refId while its id is an int, and its kind and subKind both
        /// start at 1, unlike the other records.
        /// </summary>
        private long refId = 0;
        private string text;

        private short kind = 1;
        private short subKind = 1;
        private decimal amount;
        private decimal unitAmount;
        private DateTime date = DateTime.Now;
        private short state = 1;
        private short option = 0;
        private decimal totalAmount;
    }
    public sealed class PaymentRecord
    {
        /// <summary>
        /// PaymentRecord is the only record with a long id; startDate and endDate are both set at
        /// creation, so a new record starts with essentially no span.
        /// </summary>
        private long id = 0;
        private int refId = 0;
        private short kind = 0;

        private DateTime startDate = DateTime.Now;
        private DateTime endDate = DateTime.Now;
        private short state = 1;
        private long linkId;
        private bool flag;

    }
    public sealed class DocumentRecord
    {
        private int id = 0;
        private string code;
        private int refId;
        private string text;
        private short kind;

        private string note;
        private short subKind;
        private DateTime date = DateTime.Now;
        private short state = 1;
        /// <summary>
        /// The first three options default to 1, 2 and 1, while fourthOption, fifthOption and
        /// sixthOption default to 0.
        /// </summary>
        private short firstOption = 1;
        private short secondOption = 2;
        private short thirdOption = 1;

        private bool firstFlag;
        private bool secondFlag;
        private short fourthOption;
        private long linkId;
        private short fifthOption;

        private short sixthOption;
        private int count;

    }
}
