using System.Collections.Generic;
using DevExpress.XtraEditors;
using System;
using DevExpress.XtraEditors.Repository;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using DevExpress.XtraGrid.Columns;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;

public sealed partial class FiscalSaleService : IPosDocumentSender
{
    public Task<bool> SendDocumentAsync(Brineria.Data.BelgeBilgi belgeBilgi, Brineria.Data.PosTeraziTanim pos, List<Brineria.Data.KdvDepartman> kdvDepartman) => Inpos_Okc_Fatura(belgeBilgi, pos, kdvDepartman);

    /// <summary>
    /// Writes the payment types the register took back into the document's payment lines (matched
    /// by EslesmeAlan): a card payment the register took as cash becomes a cash line.
    /// </summary>
    private void OdemeTurleriniYaz(Brineria.Data.BelgeBilgi belgeBilgi, List<Inpos_Model.OdemeDto> odemeler)
    {
        foreach (var odeme in odemeler.Where(o => o.GerceklesenOdemeTipi != o.OdemeTipi))
        {
            var hareket = belgeBilgi.odemeHareket.FirstOrDefault(h => h._EslesmeAlan == odeme.EslesmeAlan);
            if (hareket != null)
                hareket.OdemeTuru = odeme.GerceklesenOdemeTipi == (int)Inpos_Model.inpOdemeTip.KrediKarti ? Brineria.Data.OdemeTurleri.VISA.Ad : Brineria.Data.OdemeTurleri.NAKIT.Ad;
        }
    }

    /// <summary>
    /// Sends one sales document to the register and returns the register's success flag. The wait
    /// form is shown here and closed on both branches before returning.
    /// </summary>
    public async Task<bool> Inpos_Okc_Fatura(Brineria.Data.BelgeBilgi belgeBilgi, Brineria.Data.PosTeraziTanim pos, List<Brineria.Data.KdvDepartman> kdvDepartman)
    {
        var odemeTurListesi = new List<Inpos_Model.OdemeDto>();
        foreach (var item in belgeBilgi.odemeHareket)
        {
            // Cash and open-account lines both become Nakit payments, and card lines KrediKarti.
            // Lines with any other payment type are left out of the list sent to the device.
            if (item.OdemeTuru == Brineria.Data.OdemeTurleri.NAKIT.Ad || item.OdemeTuru == Brineria.Data.OdemeTurleri.ACIK.Ad)
            {
                odemeTurListesi.Add(new Inpos_Model.OdemeDto { OdemeTipi = (int)Inpos_Model.inpOdemeTip.Nakit, GerceklesenOdemeTipi = (int)Inpos_Model.inpOdemeTip.Nakit, Tutar = item.Giren, EslesmeAlan = item._EslesmeAlan });
            }
            if (item.OdemeTuru == Brineria.Data.OdemeTurleri.VISA.Ad)
            {
                odemeTurListesi.Add(new Inpos_Model.OdemeDto { OdemeTipi = (int)Inpos_Model.inpOdemeTip.KrediKarti, GerceklesenOdemeTipi = (int)Inpos_Model.inpOdemeTip.KrediKarti, Tutar = item.Giren, Taksit = item._Taksit, EslesmeAlan = item._EslesmeAlan });
            }
        }

        // The total is the sum of the VAT-inclusive line amounts, converted with two decimals. It
        // is computed from the invoice lines, not from the payment lines.
        var toplam = belgeBilgi.faturaHareket.Sum(x => x.ToplamDahil).ToDouble(2);
        var okc = new Brineria.OkcWrapper.InposM530.InposSATISTAHSILAT(pos.SeriNo, pos.IpAdres, pos.PortNo.ToInt32());
        var urunList = new List<Inpos_Model.UrunDto>();

        foreach (var item in belgeBilgi.faturaHareket)
        {
            // First throws if no department has this line's VAT rate, so every VAT rate used on
            // the invoice needs a matching department.
            var departman = kdvDepartman.First(x => x.Oran == item.KDV);
            urunList.Add(new Inpos_Model.UrunDto
            {
                Aciklama = item.StokAdi,
                DepartmanNo = (byte)departman.Sira,
                Fiyat = decimal.Round(item.BirimFiyatDahil, 2, MidpointRounding.AwayFromZero).ToDouble(2),
                Miktar = item._Miktar.ToDouble(2),
                Birim = item.Birim,


            });
        }
        // The wait form shows while the register works (after the lines, whose department lookup
        // may throw), and is closed once the register is done, also when a call throws.
        BeklemeForm.Goster();
        try
        {
            // The producer account gets a sale receipt. Every other account gets an invoice.
            if (belgeBilgi.cariHesap.CariKodu == "120.MUSTAHSİL")
            {
                var result = await okc.SatisYap(urunList, odemeTurListesi, toplam, belgeBilgi.fatura.FaturaNumarasi);
                if (result.Durum)
                {
                    OdemeTurleriniYaz(belgeBilgi, result.OdemeList);
                }
                if (!result.Durum)
                {
                    // The receipt is ended after a failure only when the card (KrediKarti) payments add up
                    // to more than zero.
                    if (odemeTurListesi.Where(x => x.OdemeTipi == (int)Inpos_Model.inpOdemeTip.KrediKarti).Sum(x => x.Tutar) > 0)
                    {
                        okc.HataFisSonlandir();
                    }

                }
                return result.Durum;
            }
            else
            {

                // A tax or ID number shorter than 10 characters is replaced by the fixed ten-digit
                // value. The invoice number is passed both as the document number and as the last
                // argument.
                var result = await okc.FaturaKes(urunList, Inpos_Model.inpFaturaTip.KurumsalSatis, belgeBilgi.cariHesap.VergiTcNo.Length < 10 ? "1111111111" : belgeBilgi.cariHesap.VergiTcNo, belgeBilgi.fatura.FaturaNumarasi, belgeBilgi.fatura.Tarih, odemeTurListesi, toplam, belgeBilgi.fatura.FaturaNumarasi);
                if (result.Durum)
                {
                    OdemeTurleriniYaz(belgeBilgi, result.OdemeList);
                }
                if (!result.Durum)
                {
                    if (odemeTurListesi.Where(x => x.OdemeTipi == (int)Inpos_Model.inpOdemeTip.KrediKarti).Sum(x => x.Tutar) > 0)
                    {
                        okc.HataFisSonlandir();
                    }

                }
                return result.Durum;

            }
        }
        finally
        {
            BeklemeForm.Kapat();
        }

    }
}
