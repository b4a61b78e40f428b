using System;
using System.Collections.Generic;

namespace Brineria.OkcWrapper.HuginT300
{
    /// <summary>
    /// HUGIN ÖKC SATIŞ VE TAHSİLAT İŞLEMLERİ (InposSATISTAHSILAT'ın işleri)
    /// </summary>
    public class HuginSATISTAHSILAT
    {
        private readonly hugWrapper hugObject;

        public HuginSATISTAHSILAT(string okcserino, string okcip, int port)
        {
            hugObject = new hugWrapper(okcserino, okcip, port);
        }

        /// <summary>
        /// ÖKC SATIŞ FİŞİ: bağlan, fiş aç, ürünler, ödemeler; ödemeler toplamı karşılayınca fiş kapanır.
        /// </summary>
        public hugOkcSonuc SatisYap(List<hugUrunler> urunlers, List<hugOdemeler> odemeler, double IndirimTutar = 0, string BelgeBarkod = null)
        {
            var sonuc = hugObject.Baglanti();
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.FisBaslat();
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.UrunEkle(urunlers);
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.OdemeEkle(odemeler);
            if (!sonuc.Durum)
                return sonuc;
            hugObject.BaglantiKapat();
            return sonuc;
        }

        /// <summary>
        /// ÖKC FATURA: satış gibi, ödemelerden sonra fatura kapanışı.
        /// </summary>
        public hugOkcSonuc FaturaKes(List<hugUrunler> urunlers, hugWrapper.hugFaturaTip ftipi, string tcvknno, string belgeno, DateTime tarih, List<hugOdemeler> odemeler, double IndirimTutar = 0, string BelgeBarkod = null)
        {
            var sonuc = hugObject.Baglanti();
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.FaturaBaslat();
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.UrunEkle(urunlers);
            if (!sonuc.Durum)
                return sonuc;
            sonuc = hugObject.OdemeEkle(odemeler);
            if (!sonuc.Durum)
                return sonuc;
            var faturaSonuc = hugObject.FaturaSonlandir(ftipi, tcvknno, belgeno);
            if (!faturaSonuc.Durum)
                return faturaSonuc;
            hugObject.BaglantiKapat();
            return sonuc;
        }

        /// <summary>
        /// HATALI FİŞİ İPTAL EDER
        /// </summary>
        public void HataFisSonlandir()
        {
            hugObject.FisIptal();
            hugObject.BaglantiKapat();
        }

        /// <summary>
        /// ÖKC ÜZERİNDE TAHSİLAT: ürünsüz fatura, nakit ve kart ödemeleri.
        /// </summary>
        public bool TahsilatYap(string tcvknno, string unvan, string bno, decimal nakit, decimal visa, DateTime tarih)
        {
            var odemeler = new List<hugOdemeler>();
            if (nakit > 0)
                odemeler.Add(new hugOdemeler { OdemeTipi = hugWrapper.hugOdemeTip.Nakit, Tutar = nakit });
            if (visa > 0)
                odemeler.Add(new hugOdemeler { OdemeTipi = hugWrapper.hugOdemeTip.KrediKarti, Tutar = visa });
            var sonuc = FaturaKes(new List<hugUrunler>(), hugWrapper.hugFaturaTip.Inputlu_Kapanis, tcvknno, bno, tarih, odemeler);
            return sonuc.Durum;
        }

        /// <summary>
        /// Z RAPORU ALIR
        /// </summary>
        public void ZRaporuBaslat()
        {
            if (hugObject.Baglanti().Durum)
                hugObject.ZRapor();
            hugObject.BaglantiKapat();
        }

        /// <summary>
        /// X RAPORU ALIR
        /// </summary>
        public void XRaporuBaslat()
        {
            if (hugObject.Baglanti().Durum)
                hugObject.XRapor();
            hugObject.BaglantiKapat();
        }
    }
}
