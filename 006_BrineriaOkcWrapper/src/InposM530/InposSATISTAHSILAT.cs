using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Inpos_Model;

namespace Brineria.OkcWrapper.InposM530
{
    /// <summary>
    /// ÖKC SATIŞ VE TAHSİLAT İŞLEMLERİ
    /// </summary>
    public class InposSATISTAHSILAT
    {
        /// <summary>
        /// Each instance keeps its own wrapper, so each register keeps its own device settings.
        /// </summary>
        private readonly inpWrapper inpObject;

        /// <summary>
        /// WRAPPER CLASS OLUŞTURULUYOR
        /// </summary>
        /// <param name="okcserino"></param>
        /// <param name="okcip"></param>
        /// <param name="port"></param>
        public InposSATISTAHSILAT(string okcserino, string okcip, int port)
        {
            inpObject = new inpWrapper(okcserino, okcip, port);
        }
        /// <summary>
        /// ÖKC ÖDEME METODU
        /// </summary>
        /// <param name="urunlers"></param>
        /// <param name="odemeler"></param>
        /// <param name="IndirimTutar"></param>
        /// <returns></returns>
        public async Task<OkcSonucDto> SatisYap(List<UrunDto> urunlers, List<OdemeDto> odemeler, double IndirimTutar = 0, string BelgeBarkod = null)
        {
            
            // Each sale reconnects first, and the steps run in a fixed order: connect, open
            // receipt, items, payments, close. The first failed step returns its result and skips
            // the rest.
            var sonuc = inpObject.Baglanti();
            if (!sonuc.Durum)
                return sonuc;

            sonuc = inpObject.FisBaslat();
            if (!sonuc.Durum)
                return sonuc;

            // IndirimTutar is not passed on; discounts reach the device only through each item's
            // IndirimOrani.
            sonuc = inpObject.UrunEkleTek(urunlers);
            if (!sonuc.Durum)
                return sonuc;

            sonuc = inpObject.OdemeEkle(odemeler);
            if (!sonuc.Durum)
                return sonuc;

            // A receipt still open after its payments (not closed on the device) is a failure.
            var sonSonuc = inpObject.EndReceipt(false, BelgeBarkod);
            if (!sonSonuc.Durum)
                return sonSonuc;
            return sonuc;
        }

        /// <summary>
        /// ÖKC FATURA ÖDEME YAPAR
        /// </summary>
        /// <param name="urunlers"></param>
        /// <param name="ftipi"></param>
        /// <param name="tcvknno"></param>
        /// <param name="belgeno"></param>
        /// <param name="tarih"></param>
        /// <param name="odemeler"></param>
        /// <param name="IndirimTutar"></param>
        /// <returns></returns>
        public async Task<OkcSonucDto> FaturaKes(List<UrunDto> urunlers, inpFaturaTip ftipi, string tcvknno, string belgeno, DateTime tarih, List<OdemeDto> odemeler, double IndirimTutar = 0, string BelgeBarkod = null)
        {
            var sonuc = inpObject.Baglanti();
            if (!sonuc.Durum)
                return sonuc;

            sonuc = inpObject.FaturaBaslat();
            if (!sonuc.Durum)
                return sonuc;

            // ✅ ürünler TEK SEFER
            sonuc = inpObject.UrunEkleTek(urunlers);
            if (!sonuc.Durum)
                return sonuc;

            // ✅ ödemeler
            sonuc = inpObject.OdemeEkle(odemeler);
            if (!sonuc.Durum)
                return sonuc;

            // The fiscal finish runs after payments, and its failure result is returned instead of
            // the payment result.
            var faturaSonuc = inpObject.FaturaSonlandir(ftipi, tcvknno, belgeno);
            if (!faturaSonuc.Durum)
                return faturaSonuc;

            var sonSonuc = inpObject.EndReceipt(false, BelgeBarkod);
            if (!sonSonuc.Durum)
                return sonSonuc;
            return sonuc;
        }

        /// <summary>
        /// HATALI FİŞLERİ SONLANDIRIR
        /// </summary>
        public void HataFisSonlandir()
        {
            inpObject.FisIptal();
            inpObject.EndReceipt(false, string.Empty);
        }

        /// <summary>
        /// ÖKC ÜZERİNDE TAHSİLAT GERÇEKLEŞTİRİR
        /// </summary>
        /// <param name="tcvknno"></param>
        /// <param name="unvan"></param>
        /// <param name="bno"></param>
        /// <param name="nakit"></param>
        /// <param name="visa"></param>
        /// <param name="tarih"></param>
        /// <returns></returns>
        public bool TahsilatYap(string tcvknno, string unvan, string bno, decimal nakit, decimal visa, DateTime tarih)
        {
            // The collection is always finalised as an e-invoice, whatever invoice type the caller
            // has in mind.
            return inpObject.CollectAndInvoice(tcvknno, unvan, bno, nakit, visa, tarih);

                }
        /// <summary>
        /// Z RAPORU BASLATIR
        /// </summary>
        public void ZRaporuBaslat()
        {
            inpObject.Baglanti();
            inpObject.ZRapor();
        }
        /// <summary>
        /// X RAPORU ALIR
        /// </summary>
        public void XRaporuBaslat()
        {
            inpObject.Baglanti();
            inpObject.XRapor();
        }
    }
}
