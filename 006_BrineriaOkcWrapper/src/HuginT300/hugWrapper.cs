using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace Brineria.OkcWrapper.HuginT300
{
    /// <summary>
    /// ÖKC HUGIN T300 WRAPPER: her komut bir satır (alanlar sekmeyle ayrılır), cevap "OK" ya da
    /// "HATA" ve sekmeden sonra hata detayı.
    /// </summary>
    public class hugWrapper
    {
        public enum hugOdemeTip { Nakit, KrediKarti }
        public enum hugFaturaTip { Inputlu_Kapanis }

        private readonly IConnection _baglanti;
        private readonly string _CihazSicilNo;
        private StreamReader _reader;
        private StreamWriter _writer;

        public hugWrapper(string _CihazSicilNo, string _TcpIp, int _Port)
        {
            this._CihazSicilNo = _CihazSicilNo;
            _baglanti = new TcpBaglanti(_TcpIp, _Port);
        }

        /// <summary>
        /// ÖKC'YE BAĞLANIR
        /// </summary>
        public hugOkcSonuc Baglanti()
        {
            try
            {
                _baglanti.ReConnect();
                var akis = ((TcpClient)_baglanti.ToObject()).GetStream();
                _reader = new StreamReader(akis);
                _writer = new StreamWriter(akis) { AutoFlush = true };
            }
            catch (Exception ex)
            {
                return new hugOkcSonuc { Durum = false, HataDetay = "Bağlantı hata: " + ex.Message };
            }
            return Gonder("BAGLAN", _CihazSicilNo);
        }

        public void BaglantiKapat() => _baglanti.Close();

        private hugOkcSonuc Gonder(params object[] alanlar)
        {
            try
            {
                if (!_baglanti.IsOpen)
                    return new hugOkcSonuc { Durum = false, HataDetay = "ÖKC bağlantısı yok" };
                _writer.WriteLine(string.Join("\t", alanlar.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))));
                var cevap = _reader.ReadLine();
                if (cevap == null)
                    return new hugOkcSonuc { Durum = false, HataDetay = "ÖKC cevap vermedi" };
                return new hugOkcSonuc { Durum = cevap == "OK", HataDetay = cevap.Split('\t').ElementAtOrDefault(1) };
            }
            catch (Exception ex)
            {
                return new hugOkcSonuc { Durum = false, HataDetay = "Bağlantı hata: " + ex.Message };
            }
        }

        public hugOkcSonuc FisBaslat() => Gonder("FISBASLAT");
        public hugOkcSonuc FaturaBaslat() => Gonder("FATURABASLAT");
        public hugOkcSonuc FisIptal() => Gonder("FISIPTAL");
        public hugOkcSonuc ZRapor() => Gonder("ZRAPOR");
        public hugOkcSonuc XRapor() => Gonder("XRAPOR");

        /// <summary>
        /// ÜRÜNLERİ SIRAYLA EKLER; İLK HATADA DURUR.
        /// </summary>
        public hugOkcSonuc UrunEkle(List<hugUrunler> urunler)
        {
            foreach (var u in urunler)
            {
                var sonuc = Gonder("URUN", u.Aciklama, u.DepartmanNo, u.Fiyat, u.Miktar, u.AgirlikMi ? 1 : 0);
                if (!sonuc.Durum)
                    return sonuc;
            }
            return new hugOkcSonuc { Durum = true };
        }

        /// <summary>
        /// ÖDEMELERİ SIRAYLA EKLER; İLK HATADA DURUR.
        /// </summary>
        public hugOkcSonuc OdemeEkle(List<hugOdemeler> odemeler)
        {
            foreach (var o in odemeler)
            {
                var sonuc = Gonder("ODEME", o.OdemeTipi, o.Tutar, o.Taksit);
                if (!sonuc.Durum)
                    return sonuc;
            }
            return new hugOkcSonuc { Durum = true, OdemeList = odemeler };
        }

        public hugOkcSonuc FaturaSonlandir(hugFaturaTip ftipi, string tcvknno, string belgeno)
            => Gonder("FATURASONLANDIR", (int)ftipi, tcvknno, belgeno);
    }
}
