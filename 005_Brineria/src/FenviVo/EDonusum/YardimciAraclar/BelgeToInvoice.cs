/*
 * Builds a UBL invoice object from one stored document (belge) and the company's own data (genel).
 * Header fields come from belge.fatura, the supplier party from genel.Firma and the customer party
 * from belge.cariHesap. The document totals and header tax amount are copied from stored values
 * and are not recomputed from the lines. One InvoiceLine is added per movement row, numbered from
 * 1, and tax subtotals are then built by grouping those rows by rate. Every amount carries the
 * same currency code.
 */
using Brineria.EDonusum.Modeller;
using Brineria.Data;
using System;
using System.Linq;

namespace FenviVo.EDonusum.YardimciAraclar
{
    public static class BelgeToInvoice
    {
        /// <summary>
        /// Requires belge.fatura, belge.cariHesap, belge.faturaHareket and genel.Firma to be set,
        /// and both tax numbers to be non-null, because their Length is read.
        /// </summary>
        public static Invoice Cevir(BelgeBilgi belge, GenelBilgi genel)
        {
            // Line counter, incremented before each line is built, so line IDs run "1", "2", "3"
            // in the order of faturaHareket.
            int satirSirasi = 0;
            // A stored currency of "-1" becomes "TRY". Any other value, null included, is passed
            // through unchanged and stamped on every amount below.
            string paraBirimi = (belge.fatura.DovizBirimi == "-1" ? "TRY" : belge.fatura.DovizBirimi);

            // The profile is always TEMELFATURA. The type code is SATIS only when BelgeTuru equals
            // the SATIS_FATURASI name, and IADE for anything else. An existing ETTN is kept as the
            // UUID, and otherwise a new GUID is made on each call. LineCountNumeric uses the row
            // count, which matches the number of lines the loop adds.
            var invoice = new Invoice
            {
                ProfileID = ProfileType.TEMELFATURA,
                InvoiceTypeCode = belge.fatura.BelgeTuru == TanimTurleri.SATIS_FATURASI.Ad ? InvoiceType.SATIS : InvoiceType.IADE,
                UUID = belge.fatura.ETTN ?? Guid.NewGuid().ToString(),
                ID = new PropertySchemeID { Value = belge.fatura.FaturaNumarasi },
                IssueDate = belge.fatura.Tarih,
                IssueTime = belge.fatura.Saat,
                LineCountNumeric = belge.faturaHareket.Count,
                Note = belge.fatura.Aciklama,
                DocumentCurrencyCode = paraBirimi,
                AccountingSupplierParty = new AccountingSupplierParty
                {
                    Party = new Party
                    {
                        WebsiteURI = "brineria.com.tr",
                        PostalAddress = new PostalAddress
                        {
                            ID = new PropertySchemeID { Value = "ERP" },
                            CityName = genel.Firma.Il,
                            CitySubdivisionName = genel.Firma.Ilce,
                            Country = new Country
                            {
                                Name = "Türkiye"
                            },
                            StreetName = genel.Firma.Adres
                        },
                        Contact = new Contact
                        {
                            ElectronicMail = genel.Firma.Mail,
                            Telephone = genel.Firma.Telefon
                        },
                        PartyTaxScheme = new PartyTaxScheme
                        {
                            TaxScheme = new TaxScheme { Name = genel.Firma.VergiDairesi }
                        },
                        PartyIdentification = new System.Collections.Generic.List<PartyIdentification>
                        {
                            new PartyIdentification
                            {
                                // The scheme is picked by length: an 11-character number gets
                                // "TCKN" and any other length, such as 10, gets "VKN". The
                                // customer identification below uses the same rule.
                                ID = new PropertySchemeID {Value = genel.Firma.VergiNo,SchemeID = genel.Firma.VergiNo.Length == 11 ? "TCKN" : "VKN" }
                            }
                        },
                        PartyName = new PartyName { Name = genel.Firma.FirmaAdi }
                    }
                },
                AccountingCustomerParty = new AccountingCustomerParty
                {
                    Party = new Party
                    {
                        WebsiteURI = belge.cariHesap.WebSitesi,
                        PostalAddress = new PostalAddress
                        {
                            ID = new PropertySchemeID { Value = "ERP" },
                            CityName = belge.cariHesap.Il,
                            CitySubdivisionName = belge.cariHesap.Ilce,
                            Country = new Country
                            {
                                Name = "Türkiye"
                            },
                            StreetName = belge.cariHesap.Adres
                        },
                        Contact = new Contact
                        {
                            ElectronicMail = belge.cariHesap.Mail,
                            Telephone = belge.cariHesap.Telefon
                        },
                        PartyTaxScheme = new PartyTaxScheme
                        {
                            TaxScheme = new TaxScheme { Name = belge.cariHesap.VergiDairesi },
                        },
                        PartyIdentification = new System.Collections.Generic.List<PartyIdentification>
                        {
                            new PartyIdentification{ ID = new PropertySchemeID { Value = belge.cariHesap.VergiTcNo, SchemeID = belge.cariHesap.VergiTcNo.Length == 11 ? "TCKN" : "VKN" } }
                        },
                        PartyName = new PartyName { Name = belge.cariHesap.CariAdi }
                    }
                },
                InvoiceLine = new System.Collections.Generic.List<InvoiceLine>(),
                LegalMonetaryTotal = new LegalMonetaryTotal
                {
                    LineExtensionAmount = new PropertyCurrencyID { Amount = belge.fatura.Tutar, CurrencyID = paraBirimi },
                    AllowanceTotalAmount = new PropertyCurrencyID { Amount = belge.fatura.IndirimTutar, CurrencyID = paraBirimi },
                    TaxExclusiveAmount = new PropertyCurrencyID { Amount = belge.fatura.AraTutar, CurrencyID = paraBirimi },
                    TaxInclusiveAmount = new PropertyCurrencyID { Amount = belge.fatura.GenelToplam, CurrencyID = paraBirimi },
                    PayableAmount = new PropertyCurrencyID { Amount = belge.fatura.GenelToplam, CurrencyID = paraBirimi }
                },
                TaxTotal = new TaxTotal
                {
                    TaxAmount = new PropertyCurrencyID { Amount = belge.fatura.KDVTutar, CurrencyID = paraBirimi },
                    TaxSubtotal = new System.Collections.Generic.List<TaxSubtotal>()
                }
            };

            // Each movement row becomes exactly one invoice line, in list order.
            foreach (FaturaHareketleri f in belge.faturaHareket)
            {
                // Incrementing first makes the first row's ID "1", not "0".
                satirSirasi++;
                // Each line's LineExtensionAmount and its only TaxSubtotal's TaxableAmount both
                // come from ToplamHaric. The line's tax amount is KDVTutari at that row's own KDV
                // rate.
                invoice.InvoiceLine.Add(new InvoiceLine()
                {
                    ID = new PropertySchemeID { Value = satirSirasi.ToString() },
                    InvoicedQuantity = new InvoicedQuantity { UnitCode = "C62", Value = f._Miktar },
                    TaxTotal = new TaxTotal
                    {
                        TaxAmount = new PropertyCurrencyID { Amount = f.KDVTutari, CurrencyID = paraBirimi },
                        TaxSubtotal = new System.Collections.Generic.List<TaxSubtotal> {
                                new TaxSubtotal{
                                    // Invariant culture keeps a dot separator. "0.###" drops
                                    // trailing zeros and keeps at most three decimals, so a rate
                                    // of 20 gives "20" and 8.5 gives "8.5".
                                    TaxableAmount = new PropertyCurrencyID{Amount = f.ToplamHaric,CurrencyID=paraBirimi },
                                    TaxAmount = new PropertyCurrencyID{Amount=f.KDVTutari,CurrencyID=paraBirimi },
                                    Percent = f.KDV.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture),
                                    TaxCategory = new TaxCategory{
                                        TaxScheme = new TaxScheme{Name = "KDV",TaxTypeCode="0015"}
                                    }
                                }
                            }
                    },
                    LineExtensionAmount = new PropertyCurrencyID { Amount = f.ToplamHaric, CurrencyID = paraBirimi, },
                    Item = new Item { Name = f.StokAdi },
                    Price = new Price { PriceAmount = new PropertyCurrencyID { AmountBF = f.BirimFiyat, CurrencyID = paraBirimi } }
                });
            }

            // Groups the lines by tax rate and sums each group, ordered by ascending rate. For
            // example, lines at 20, 10 and 20 give two subtotals, 10 and then 20. A document with
            // no lines gives an empty subtotal list.
            foreach (TaxSubtotal t in belge.faturaHareket.GroupBy(h => h.KDV).OrderBy(gr => gr.Key).Select(y => new TaxSubtotal()
            {
                TaxableAmount = new PropertyCurrencyID { Amount = y.Sum(g => g.ToplamHaric), CurrencyID = paraBirimi },
                TaxAmount = new PropertyCurrencyID { Amount = y.Sum(g => g.KDVTutari), CurrencyID = paraBirimi },
                Percent = y.Key.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture),
                TaxCategory = new TaxCategory
                {
                    TaxScheme = new TaxScheme { Name = "KDV", TaxTypeCode = "0015" }
                }
            }).ToList())
                invoice.TaxTotal.TaxSubtotal.Add(t);
            // The header TaxAmount still comes from KDVTutar, so it is not derived from the
            // subtotals added just above.
            return invoice;
        }

    }
}
