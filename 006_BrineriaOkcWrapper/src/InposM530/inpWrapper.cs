using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Brineria.Data;
using Inpos_Model;
using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Sockets;

namespace Brineria.OkcWrapper.InposM530
{
    /// <summary>
    /// ÖKC INPOS M530 WRAPPER
    /// </summary>
    public class inpWrapper : IDisposable
    {
        private readonly InposExtClient _client;
        private string _CihazSicilNo = "";
        private string _TcpIp = "";
        private int _Port = 0;

        /// <summary>
        /// ÖKC ZAMAAN AŞIMI
        /// </summary>
        private uint _Timeout = 5000;
        /// <summary>
        /// ÖKC WRAPPER CLASSINI OLUŞTURUR
        /// </summary>
        /// <param name="_CihazSicilNo"></param>
        /// <param name="_TcpIp"></param>
        /// <param name="_Port"></param>
        public inpWrapper(string _CihazSicilNo, string _TcpIp, int _Port)
        {
            this._CihazSicilNo = _CihazSicilNo;
            this._TcpIp = _TcpIp;
            this._Port = _Port;
            // A shared client from OKCHelperManager is used, so disposing this wrapper stops the
            // helper for every other user of that client.
            _client = OKCHelperManager.Client;
            // Baslat runs in the constructor, so creating the wrapper can throw
            // FileNotFoundException or TimeoutException.
            _client.Baslat();
        }

        /// <summary>
        /// ÖKÇ COM PORT BAGLANTISI YAPAR
        /// </summary>
        /// <returns></returns>
        #region BAGLANTI
        public OkcSonucDto Baglanti()
        {
            BeklemeForm.MesajDegistir("ÖKÇ Cihazına Bağlanıyor.");
            var sonuc = _client.Baglanti(_CihazSicilNo, _TcpIp, _Port, _Timeout);
            BeklemeForm.MesajDegistir(sonuc.Durum ? "Connection Succesfull." : "Connection Failed!");
            return sonuc;
        }

        /// <summary>
        /// ÖKÇ BAGLANTISINI KAPATIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto BaglantiKapat()
        {
            return _client.BaglantiKapat();
        }
        #endregion

        /// <summary>
        /// ÖKÇ KASIYER GİRİŞİ
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto KasiyerGiris()
        {
            BeklemeForm.MesajDegistir("ÖKÇ Cihazına Kasiyer Giriş Yapılıyor");
            return _client.KasiyerGiris();
        }

        /// <summary>
        /// ÖKÇ KASIYER ÇIKIŞI
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto KasiyerCikis()
        {
            BeklemeForm.MesajDegistir("ÖKÇ Cihazından Kasiyer Çıkıyor");
            return _client.KasiyerCikis();
        }

        /// <summary>
        /// HARCAMA YAPILMASI İÇİN ÖDEME BAŞLATIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto FisBaslat()
        {
            BeklemeForm.MesajDegistir("Ödeme Başlatılıyor.");
            var sonuc = _client.FisBaslat();
            if (sonuc.Durum)
            {
                BeklemeForm.MesajDegistir("Ödeme Alınıyor...");
                return sonuc;
            }
            // When starting fails the waiting form is closed here, because callers return right
            // away without closing it.
            BeklemeForm.Kapat();
            return sonuc;
        }
        /// <summary>
        /// TAHSİLAT BAŞLATIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto TahsilatBaslat()
        {
            BeklemeForm.MesajDegistir("Tahsilat Başlatılıyor.");
            var sonuc = _client.TahsilatBaslat();
            if (sonuc.Durum)
            {
                BeklemeForm.MesajDegistir("Tahsilat Alınıyor...");
                return sonuc;
            }
            BeklemeForm.Kapat();
            return sonuc;
        }

        /// <summary>
        /// AÇIK FİŞ KAPATILIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto FisIptal()
        {
            BeklemeForm.MesajDegistir("Hatalı İşlemler Sonlandırılıyor.");
            return _client.FisIptal();
        }

        /// <summary>
        /// ÖKÇ Z RAPORU ALIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto ZRapor()
        {
            BeklemeForm.MesajDegistir("Z Raporu Alınıyor.");
            return _client.ZRapor();
        }

        /// <summary>
        /// ÖKÇ X RAPORU ALIR
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto XRapor()
        {
            return _client.XRapor();
        }

        /// <summary>
        /// ÖKÇ ÜRÜNLERİ TEK SEFERDE EKLER.
        /// </summary>
        /// <param name="urunler"></param>
        /// <returns></returns>
        public OkcSonucDto UrunEkleTek(List<UrunDto> urunler)
        {
            BeklemeForm.MesajDegistir("Ürünler Ekleniyor.");
            var urun_list = urunler.Select(x => new UrunDto
            {
                Aciklama = x.Aciklama,
                DepartmanNo = x.DepartmanNo,
                Fiyat = x.Fiyat,
                Birim = x.Birim,
                IndirimTutari = x.IndirimTutari,
                BarkodNo = x.BarkodNo,
                Bedel = x.Bedel,
                IndirimOrani = x.IndirimOrani,
                MalHizmetAdi = x.MalHizmetAdi,
                Miktar = x.Miktar,
                VergiOrani = x.VergiOrani
            }).ToList();

            return _client.UrunEkle(urun_list);
        }
        /// <summary>
        /// ÖKÇ ÖDEME EKLER
        /// </summary>
        /// <param name="odemeler"></param>
        /// <returns></returns>
        public OkcSonucDto OdemeEkle(List<OdemeDto> odemeler)
        {
            BeklemeForm.MesajDegistir("Ödeme Ekleniyor.");
            foreach (var item in odemeler)
            {
                // Payment type 0 is KrediKarti; card payments go through the retry dialog, while
                // every other type is sent once, one payment per request.
                if (item.OdemeTipi == (int)inpOdemeTip.KrediKarti)
                {
                    if (Odeme(item))
                        continue;
                    else
                        return new OkcSonucDto { Durum = false };
                }
                else
                {
                    var odemes = new List<OdemeDto>
                    {
                        new OdemeDto
                        {
                            OdemeTipi = item.OdemeTipi,
                            Tutar = item.Tutar,
                        }
                    };
                    var sonuc = _client.OdemeEkle(odemes);
                    if (!sonuc.Durum)
                        return new OkcSonucDto { Durum = false };
                }
            }
            // Success returns the caller's own list, in which card entries now have
            // GerceklesenOdemeTipi set by Odeme.
            return new OkcSonucDto { Durum = true, OdemeList = odemeler };
        }

        #region bu harici
        /// <summary>
        /// Ödemeyi iki seçenek halinde
        /// karta odeme veya diğer ödeme yöntemleri ile ödeme
        /// </summary>
        /// <param name="odeme"></param>
        /// <returns></returns>

        private bool Odeme(OdemeDto odeme)
        {
            // hak is the attempt limit of 3 and deneme counts attempts from 1, so the dialog can appear
            // after the first and second failures, and the third failure ends the loop.
            for (int hak = 3, deneme = 1; deneme <= hak; deneme++)
            {
                if (KartlaOde(odeme)) //Seçilen ödeme yolu
                {
                    odeme.GerceklesenOdemeTipi = (int)inpOdemeTip.KrediKarti; //* ÖKÇ Uyumlu TİP
                    return true;
                }
                else
                {
                    // On the last failed attempt the dialog is skipped, the warning is shown and
                    // the form is closed.
                    if (deneme >= hak) //Başarılı döndürülemediği takdirde çıkan hata iletileri
                    {
                        MessageBox.Show($"Ödeme {hak} Kez Yapılamadı. İşlemi Sonlandırmayı Deneyin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        BeklemeFormunuKapat();
                        return false;
                    }

                    #region Task Dialog
                    var secim = Hata(deneme, hak);
                    // Branching compares against the dialog button texts, so renaming a button in
                    // Hata changes which branch runs; the third button falls through to close the
                    // form and fail.
                    if (secim == "Tekrar Dene")
                    {
                        continue;
                    }
                    else if (secim == "Farkli Odeme Turu Kullan.")
                    {
                        // The fallback always posts the same amount as cash.
                        if (!NakitleOde(odeme))
                            return false;
                        odeme.GerceklesenOdemeTipi = (int)inpOdemeTip.Nakit;
                        return true;
                    }
                    else
                    {
                        BeklemeFormunuKapat();
                        return false;
                    }
                    #endregion
                }
            }
            return false;
        }

        /// <summary>
        /// ödemeyi kredi kartı ödeme tipi ile ekler
        /// </summary>
        /// <param name="odeme"></param>
        /// <returns></returns>
        private bool KartlaOde(OdemeDto odeme)
        {
            List<OdemeDto> odemes = new List<OdemeDto>
            {
                new OdemeDto
                {
                    OdemeTipi = (int)inpOdemeTip.KrediKarti,
                    Tutar = odeme.Tutar,
                    Taksit = odeme.Taksit,
                }
            };

            return _client.OdemeEkle(odemes).Durum;
        }

        private bool NakitleOde(OdemeDto odeme)
        {
            List<OdemeDto> odemes = new List<OdemeDto>
                {
                    new OdemeDto
                    {
                        OdemeTipi = (int)inpOdemeTip.Nakit,
                        Tutar = odeme.Tutar,
                    }
                };

            return _client.OdemeEkle(odemes).Durum;
        }

        private void BeklemeFormunuKapat()
        {
            BeklemeForm.Kapat();
        }

        /// <summary>
        /// ÖDEME ALINAMAZSA DEVAM ETMESİ VEYA ALTERNATİF YÖNTEMİ İÇİN AÇILAN PENCERE
        /// </summary>
        /// <returns></returns>
        private string Hata(int deneme, int hak)
        {
            TaskDialogPage page = new TaskDialogPage();
            page.Text = $"Ödeme Alınamadı. {deneme} Kez Denendi. {hak - deneme} Kez Daha Denenilebilir. Tekrar Denemek Ister misiniz?";
            page.Heading = "Bilgi Pencersi";
            page.Caption = "WARNING!";
            page.Buttons.Add(new TaskDialogButton("Tekrar Dene", true, true));
            page.Buttons.Add(new TaskDialogButton("Farkli Odeme Turu Kullan.", true, true));
            page.Buttons.Add(new TaskDialogButton("Degistir.", true, true));
            page.Icon = TaskDialogIcon.Warning;
            // The waiting form is closed before the modal dialog opens and shown again afterwards,
            // so it does not cover the dialog.
            BeklemeFormunuKapat();

            var secilen = TaskDialog.ShowDialog(page, TaskDialogStartupLocation.CenterOwner);
            BeklemeForm.Goster();
            return secilen.Text;
        }

        /// <summary>
        /// TAHSİLAT İÇİN ÖDEMELERİ EKLER (KASA TARAFINDA)
        /// </summary>
        /// <param name="tcvknno"></param>
        /// <param name="unvan"></param>
        /// <param name="bno"></param>
        /// <param name="nakit"></param>
        /// <param name="visa"></param>
        /// <param name="tarih"></param>
        /// <returns></returns>
        internal bool CollectAndInvoice(string tcvknno, string unvan, string bno, decimal nakit, decimal visa, DateTime tarih)
        {
            var odemeler = new List<OdemeDto>();
            // Zero or negative amounts add no payment; if both are zero the payment list is empty
            // and no payment is sent.
            if (nakit > 0)
                odemeler.Add(new OdemeDto { OdemeTipi = (int)inpOdemeTip.Nakit, Tutar = nakit });
            if (visa > 0)
                odemeler.Add(new OdemeDto { OdemeTipi = (int)inpOdemeTip.KrediKarti, Tutar = visa });
            if (!Baglanti().Durum)
                return false;
            if (!TahsilatBaslat().Durum)
                return false;
            // A payment that is not taken cancels the collection opened above.
            if (!OdemeEkle(odemeler).Durum)
            {
                FisIptal();
                return false;
            }

            return FaturaSonlandir(inpFaturaTip.EFATURA, tcvknno, bno).Durum;
        }
        #endregion

        /// <summary>
        /// ÖKÇ FATURA BAŞLATIR
        /// </summary>
        /// <returns></returns>
        #region Fatura Metodları
        public OkcSonucDto FaturaBaslat()
        {
            BeklemeForm.MesajDegistir("Ödeme Başlatılıyor.");
            var sonuc = _client.FaturaBaslat();
            if (sonuc.Durum)
            {
                BeklemeForm.MesajDegistir("Ödeme Alınıyor...");
                return sonuc;
            }
            BeklemeForm.Kapat();
            return sonuc;
        }
        /// <summary>
        /// ÖKÇ FATURAYI KAPATIR
        /// </summary>
        /// <param name="ftipi"></param>
        /// <param name="tcvknno"></param>
        /// <param name="belgeno"></param>
        /// <returns></returns>
        public OkcSonucDto FaturaSonlandir(inpFaturaTip ftipi, string tcvknno, string belgeno)
        {
            return _client.FaturaSonlandir((int)ftipi, tcvknno, belgeno);
        }
        #endregion

        /// <summary>
        /// BEKLEME FORMUNU GÖSTERİR VE ÖKC CİHAZINA BAĞLANTI KURAR.
        /// </summary>
        /// <returns></returns>
        public async Task<OkcSonucDto> tekSeferlikEslesme()
        {
            BeklemeForm.Goster();
            // DoEvents lets the waiting form paint before the blocking connect call on the UI
            // thread.
            Application.DoEvents();
            return Baglanti();
        }
        #region LOG PROCESS

        /// <summary>
        /// İŞLEMİ SONLANDIRIR VE BEKLEME FORMUNU KAPATIR.
        /// </summary>
        /// <param name="basarili"></param>
        /// <param name="BelgeBarkod"></param>
        internal OkcSonucDto EndReceipt(bool basarili, string BelgeBarkod)
        {
            BeklemeForm.Kapat();
            // The register must answer and have no receipt still running; else the receipt did
            // not close on the device.
            var sonuc = _client.KasaDurum();
            if (sonuc.Durum && sonuc.EcrState == (int)Inpos.InposEcrState.Inpos_Ecr_SlipRunning)
                return new OkcSonucDto { Durum = false, EcrState = sonuc.EcrState, HataDetay = "Fiş kapanmadı" };
            return sonuc;
        }

        /// <summary>
        /// TSM OSA LOG UTMA
        /// </summary>
        /// <param name="format">string olarak logtutma</param>
        /// <param name="args">parametresi</param>
        public void Log(string format, params object[] args)
        {
            Logtutma.Log(args.Length == 0 ? format : string.Format(format, args));
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Dispose metodu ile ÖKÇ Bağlantısı düzgün bir şekilde öldürülür.
        /// </summary>
        public void Dispose()
        {
            _client?.Durdur();
            _client?.Dispose();
        }
        #endregion
    }
}

#region Model Classes
namespace Inpos_Model
{
    /// <summary>
    /// ÖKC TİPLERİ ENUM OLARAK BELİRLENDİ
    /// </summary>
    public enum inpFaturaTip
    {
        FATURA = 0,
        EFATURA = 1,
        EARSIV = 2,
        KurumsalSatis = 3,
    }
    /// <summary>
    /// ÖKC TARAFINDA KULLANILAN ÖDEME TİPLERİ ENUM OLARAK BELİRLENDİ
    /// </summary>
    public enum inpOdemeTip
    {
        /// <summary>
        /// The numeric values go to the device as OdemeTipi, so reordering these members changes
        /// which payment type is sent.
        /// </summary>
        KrediKarti = 0,
        Nakit = 1,
        YemekKarti = 2,
        CreditPayment = 3,
        NoPayment = 4,
        Acik = 5,
        HavaleEFT = 6,
    }
}
#endregion
