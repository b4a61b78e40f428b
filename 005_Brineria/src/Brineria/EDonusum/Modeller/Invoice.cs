using System.Xml.Serialization;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// UBL-TR fatura belgesi: kök Invoice-2 ad alanında, alt öğeler cac/cbc ad alanlarında ve UBL
    /// sırasında. Yalnız programın okuduğu ve yazdığı alanlar vardır.
    /// </summary>
    [XmlRoot("Invoice", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")]
    public class Invoice
    {
        [XmlElement(Namespace = UBLNs.CBC)] public ProfileType ProfileID { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertySchemeID ID { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string UUID { get; set; }
        [XmlElement(Namespace = UBLNs.CBC, DataType = "date")] public DateTime IssueDate { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string IssueTime { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public InvoiceType InvoiceTypeCode { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string Note { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string DocumentCurrencyCode { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public int LineCountNumeric { get; set; }
        /// <summary>
        /// Tek öğe olarak okunur: belgede birden çok referans varsa sonuncusu kalır.
        /// </summary>
        [XmlElement(Namespace = UBLNs.CAC)] public AdditionalDocumentReference AdditionalDocumentReference { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public AccountingSupplierParty AccountingSupplierParty { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public AccountingCustomerParty AccountingCustomerParty { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public TaxTotal TaxTotal { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public LegalMonetaryTotal LegalMonetaryTotal { get; set; }
        [XmlElement("InvoiceLine", Namespace = UBLNs.CAC)] public List<InvoiceLine> InvoiceLine { get; set; }
    }

    public class AdditionalDocumentReference
    {
        [XmlElement(Namespace = UBLNs.CAC)] public Attachment Attachment { get; set; }
    }

    public class Attachment
    {
        [XmlElement(Namespace = UBLNs.CBC)] public EmbeddedDocumentBinaryObject EmbeddedDocumentBinaryObject { get; set; }
    }

    public class AccountingSupplierParty
    {
        [XmlElement(Namespace = UBLNs.CAC)] public Party Party { get; set; }
    }

    public class AccountingCustomerParty
    {
        [XmlElement(Namespace = UBLNs.CAC)] public Party Party { get; set; }
    }

    public class Party
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string WebsiteURI { get; set; }
        [XmlElement("PartyIdentification", Namespace = UBLNs.CAC)] public List<PartyIdentification> PartyIdentification { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public PartyName PartyName { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public PostalAddress PostalAddress { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public PartyTaxScheme PartyTaxScheme { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public Contact Contact { get; set; }
    }

    public class PartyIdentification
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertySchemeID ID { get; set; }
    }

    public class PartyName
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string Name { get; set; }
    }

    public class PostalAddress
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertySchemeID ID { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string StreetName { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string CitySubdivisionName { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string CityName { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public Country Country { get; set; }
    }

    public class Country
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string Name { get; set; }
    }

    public class PartyTaxScheme
    {
        [XmlElement(Namespace = UBLNs.CAC)] public TaxScheme TaxScheme { get; set; }
    }

    public class TaxScheme
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string Name { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string TaxTypeCode { get; set; }
    }

    public class Contact
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string Telephone { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string ElectronicMail { get; set; }
    }

    public class TaxTotal
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID TaxAmount { get; set; }
        [XmlElement("TaxSubtotal", Namespace = UBLNs.CAC)] public List<TaxSubtotal> TaxSubtotal { get; set; }
    }

    public class TaxSubtotal
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID TaxableAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID TaxAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public string Percent { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public TaxCategory TaxCategory { get; set; }
    }

    public class TaxCategory
    {
        [XmlElement(Namespace = UBLNs.CAC)] public TaxScheme TaxScheme { get; set; }
    }

    public class LegalMonetaryTotal
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID LineExtensionAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID TaxExclusiveAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID TaxInclusiveAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID AllowanceTotalAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID PayableAmount { get; set; }
    }

    public class InvoiceLine
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertySchemeID ID { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public InvoicedQuantity InvoicedQuantity { get; set; }
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID LineExtensionAmount { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public TaxTotal TaxTotal { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public Item Item { get; set; }
        [XmlElement(Namespace = UBLNs.CAC)] public Price Price { get; set; }
    }

    public class Item
    {
        [XmlElement(Namespace = UBLNs.CBC)] public string Name { get; set; }
    }

    public class Price
    {
        [XmlElement(Namespace = UBLNs.CBC)] public PropertyCurrencyID PriceAmount { get; set; }
    }
}
