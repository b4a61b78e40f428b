/*
 * Sends one sales document to a fiscal register and returns whether the register accepted it.
 * SendDocumentAsync turns payment lines into register payments and invoice lines into register
 * products. It then makes a plain sale for account code 00016 or an invoice for any other account.
 * On success, OdemeTurleriniYaz corrects each matching payment line's type from the register's
 * returned payments. On failure, the open receipt is ended only if a card amount was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing.Printing;

public sealed partial class HuginInvoiceSubmitter : IPosDocumentSender
{
    public HuginInvoiceSubmitter() { }

    /// <summary>
    /// Writes the payment types the register took back into the document's payment lines (matched
    /// by EslesmeAlan), as FiscalSaleService.OdemeTurleriniYaz does.
    /// </summary>
    private void OdemeTurleriniYaz(Brineria.Data.BelgeBilgi document, List<Brineria.OkcWrapper.HuginT300.hugOdemeler> payments)
    {
        foreach (var payment in payments)
        {
            // Lines are matched on _EslesmeAlan, the key copied into each register payment when it
            // was built; a returned payment with no matching line is skipped.
            var line = document.odemeHareket.FirstOrDefault(h => h._EslesmeAlan == payment.EslesmeAlan);
            bool kart = payment.OdemeTipi == Brineria.OkcWrapper.HuginT300.hugWrapper.hugOdemeTip.KrediKarti;
            // The type changes only when card-ness differs. An ACIK line reported as cash stays
            // ACIK, a VISA line reported as cash becomes NAKIT, and a non-VISA line reported as
            // card becomes VISA.
            if (line != null && kart != (line.OdemeTuru == Brineria.Data.OdemeTurleri.VISA.Ad))
                line.OdemeTuru = kart ? Brineria.Data.OdemeTurleri.VISA.Ad : Brineria.Data.OdemeTurleri.NAKIT.Ad;
        }
    }

    public async Task<bool> SendDocumentAsync(Brineria.Data.BelgeBilgi document, Brineria.Data.PosTeraziTanim device, List<Brineria.Data.KdvDepartman> vatDepartments)
    {
        List<Brineria.OkcWrapper.HuginT300.hugOdemeler> payments = new List<Brineria.OkcWrapper.HuginT300.hugOdemeler>();
        foreach (Brineria.Data.OdemeHareket payment in document.odemeHareket)
        {
            // NAKIT and ACIK are both sent as cash; a payment of any other type is not sent at
            // all.
            if (payment.OdemeTuru == Brineria.Data.OdemeTurleri.NAKIT.Ad || payment.OdemeTuru == Brineria.Data.OdemeTurleri.ACIK.Ad)
            {
                payments.Add(new Brineria.OkcWrapper.HuginT300.hugOdemeler { OdemeTipi = Brineria.OkcWrapper.HuginT300.hugWrapper.hugOdemeTip.Nakit, Tutar = payment.Giren, EslesmeAlan = payment._EslesmeAlan });
            }
            if (payment.OdemeTuru == Brineria.Data.OdemeTurleri.VISA.Ad)
            {
                payments.Add(new Brineria.OkcWrapper.HuginT300.hugOdemeler { OdemeTipi = Brineria.OkcWrapper.HuginT300.hugWrapper.hugOdemeTip.KrediKarti, Tutar = payment.Giren, Taksit = payment._Taksit, EslesmeAlan = payment._EslesmeAlan });
            }
        }
        // The total comes from the invoice lines' tax-inclusive amounts, not from the payments.
        var total = document.faturaHareket.Sum(x => x.ToplamDahil).ToDouble(2);

        Brineria.OkcWrapper.HuginT300.HuginSATISTAHSILAT register = new Brineria.OkcWrapper.HuginT300.HuginSATISTAHSILAT(device.SeriNo, device.IpAdres, device.PortNo.ToInt32());

        List<Brineria.OkcWrapper.HuginT300.hugUrunler> products = new List<Brineria.OkcWrapper.HuginT300.hugUrunler>();
        foreach (var line in document.faturaHareket)
        {
            // First throws if no department's rate equals the line's VAT, so every VAT rate on the
            // document needs a department.
            Brineria.Data.KdvDepartman department = vatDepartments.First(x => x.Oran == line._KDV);
            // A fractional quantity marks the item as weighed: 1.5 leaves remainder 0.5, so true,
            // and 2 gives false. The price is rounded to two places away from zero, so 2.345
            // becomes 2.35.
            products.Add(new Brineria.OkcWrapper.HuginT300.hugUrunler { Aciklama = line.StokAdi, AgirlikMi = !(Convert.ToDouble(line._Miktar) % 1 == 0), DepartmanNo = department.Sira, Fiyat = (double)decimal.Round(line.BirimFiyatDahil, 2, MidpointRounding.AwayFromZero), Miktar = Convert.ToDouble(line._Miktar) });
        }

        if (document.cariHesap.CariKodu == "00016")
        {
            Brineria.OkcWrapper.HuginT300.hugOkcSonuc sonuc = register.SatisYap(products, payments, total, document.fatura.FaturaNumarasi);
            if (sonuc.Durum)
            {
                this.OdemeTurleriniYaz(document, sonuc.OdemeList);
            }
            else
            {
                // The open receipt is ended after a failure only when a card was taken, as
                // FiscalSaleService does.
                if (payments.Where(x => x.OdemeTipi == Brineria.OkcWrapper.HuginT300.hugWrapper.hugOdemeTip.KrediKarti).Sum(x => x.Tutar) > 0m)
                {
                    register.HataFisSonlandir();
                }
            }
            return sonuc.Durum;
        }

        // A tax or identity number shorter than 10 characters is replaced by eleven ones; the
        // invoice number is passed twice.
        Brineria.OkcWrapper.HuginT300.hugOkcSonuc invoiceResult = register.FaturaKes(products, Brineria.OkcWrapper.HuginT300.hugWrapper.hugFaturaTip.Inputlu_Kapanis, document.cariHesap.VergiTcNo.Length < 10 ? "11111111111" : document.cariHesap.VergiTcNo, document.fatura.FaturaNumarasi, document.fatura.Tarih, payments, total, document.fatura.FaturaNumarasi);
        if (invoiceResult.Durum)
        {
            this.OdemeTurleriniYaz(document, invoiceResult.OdemeList);
        }
        else
        {
            // This is the same rule as the sale branch: the receipt is ended only if a card was
            // part of the payment.
            if (payments.Where(x => x.OdemeTipi == Brineria.OkcWrapper.HuginT300.hugWrapper.hugOdemeTip.KrediKarti).Sum(x => x.Tutar) > 0m)
            {
                register.HataFisSonlandir();
            }
        }
        return invoiceResult.Durum;
    }
}
