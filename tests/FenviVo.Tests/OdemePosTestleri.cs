using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Ayarlar;
using DevExpress.XtraEditors;
using FenviVo;
using Newtonsoft.Json.Linq;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    /// <summary>
    /// The Hugin T300 stand-in beside the tests on a free port of 127.0.0.1 (the Inpos helper
    /// stand-in is started by 006 itself from InposExt\).
    /// </summary>
    public sealed class HuginCihazi : IDisposable
    {
        public readonly int Port;
        private readonly Process cihaz;

        public HuginCihazi()
        {
            var bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            Port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            cihaz = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HuginT300.exe")}\" {Port}") { UseShellExecute = false });
            for (var i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
        }

        public void Dispose() => cihaz.Kill();
    }

    public class OdemePosTestleri : IClassFixture<HuginCihazi>
    {
        private readonly int huginPort;
        private static readonly string InposFisler = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InposExt", "Fisler");
        private static readonly string HuginFisler = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fisler");

        public OdemePosTestleri(HuginCihazi cihaz)
        {
            huginPort = cihaz.Port;
            Kur();
            Program.OturumAc();
        }

        private static string Yeni() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static CariHesaplar Cari()
        {
            var cari = new CariHesaplar { CariKodu = Yeni(), CariAdi = "Ödeme Testi", FirmaID = GenelFormBaseGenel.Firma.ID, Durum = 1, VergiTcNo = "1234567890" };
            cari.ID = BrineriaRepo.Cari.Insert(cari);
            return cari;
        }

        private static Brineria.Data.GenelBilgi GenelFormBaseGenel => Brineria.Component.Formlar.GenelFormBase.Genel;

        /// <summary>
        /// Does the action on the first dialog of type T that opens (from a timer, while the caller
        /// is in ShowDialog).
        /// </summary>
        private static void Diyalogda<T>(Action<T> eylem) where T : Form
        {
            var zamanlayici = new System.Windows.Forms.Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                zamanlayici.Dispose();
                eylem(f);
            };
            zamanlayici.Start();
        }

        private static void Tikla(object form, string dugme) => Alan<SimpleButton>(form, dugme).PerformClick();

        /// <summary>
        /// One line of the payment type's screen, entered and added.
        /// </summary>
        private static void Satir(PaymentForm3 fis, string turDugmesi, decimal tutar)
        {
            Diyalogda<PaymentForm>(f => { Alan<TextEdit>(f, "textEdit1").Text = tutar.ToString(); Tikla(f, "simpleButton1"); });
            Tikla(fis, turDugmesi);
        }

        private static JObject SonFis(string klasor) => JObject.Parse(File.ReadAllText(Directory.GetFiles(klasor, "*.json").OrderBy(f => f, StringComparer.Ordinal).Last()));

        [Fact]
        public void TahsilatVeOdemeFisi_NakitVeKartla_EkstredeVeHareketlerdeGorunur()
        {
            var cari = Cari();
            Ui(() =>
            {
                foreach (var (islem, kart, alan) in new[] { (IslemTurleri.TAHSILAT, "simpleButton5", "Alacak"), (IslemTurleri.ODEME, "simpleButton4", "Borc") })
                {
                    using var fis = new PaymentForm3(cari, islem);
                    fis.Show();
                    Satir(fis, "simpleButton3", 100);
                    Satir(fis, kart, 50);
                    Assert.Equal("150.00", Alan<TextEdit>(fis, "textEdit3").Text);
                    Tikla(fis, "simpleButton1");
                    Assert.False(Alan<SimpleButton>(fis, "simpleButton1").Enabled);
                    var ekstre = (List<CariHareketler>)Alan<MyDataGridView>(fis, "dataGridView1").DataSource;
                    var satir = ekstre.Single(h => h.FaturaNumarasi == Alan<TextEdit>(fis, "textEdit1").Text);
                    Assert.Equal(150m, alan == "Borc" ? satir.Borc : satir.Alacak);
                    Assert.Equal(alan == "Borc" ? "0.00 ₺" : "-150.00 ₺", Alan<LabelControl>(fis, "balanceLabel").Text);
                    Assert.Equal(islem.Ad, satir.IslemTuru);
                }
            });
            var odemeler = BrineriaRepo.OdemeHareket.ToList(h => h.CariID == cari.ID);
            Assert.Equal(new[] { "Nakit:100:0", "Kredi Kartı:50:0", "Nakit:0:100", "Kredi Kartı:0:50" }, odemeler.OrderBy(h => h.ID).Select(h => $"{h.OdemeTuru}:{h.Giren:0}:{h.Cikan:0}"));
            Assert.Equal(2, BrineriaRepo.KasaHareket.Count(h => h.CariID == cari.ID));
            Assert.Equal(2, BrineriaRepo.BankaPosHareket.Count(h => h.CariID == cari.ID));
            // The movements list's ORDER BY and select list are hidden strings; the stand-in's text
            // is no SQL, so the list shows the database's refusal instead of the rows.
            Ui(() =>
            {
                using var liste = new PaymentMovementsForm();
                Assert.StartsWith("42P10: ORDER BY position -684773009", Assert.Single(Mesajlar(() => liste.Show())));
            });
        }

        [Fact]
        public void DevirFisi_TekNakitSatiriylaKaydedilirVeAcilir()
        {
            var cari = Cari();
            Ui(() =>
            {
                using var fis = new PaymentForm3(cari, IslemTurleri.TAHSILAT, 0, TanimTurleri.FINANSDEVIR);
                fis.Show();
                Assert.False(Alan<DevExpress.Utils.Layout.TablePanel>(fis, "paymentTypePanel").Visible);
                var gorunum = Alan<MyGridView>(fis, "paymentLinesView");
                gorunum.SetRowCellValue(0, gorunum.Columns["Giren"], 250m);
                Tikla(fis, "simpleButton1");
            });
            var hareket = BrineriaRepo.CariHareket.FirstOrDefault(h => h.CariID == cari.ID);
            Assert.Equal((TanimTurleri.FINANSDEVIR.Ad, 250m), (hareket.BelgeTuru, hareket.Alacak));
            Ui(() =>
            {
                // The statement row opens the stored slip through the document opener.
                using var ana = new FormYonetici();
                NullableValueHolders.OpenDocument(hareket);
                var acilan = Alan<List<Brineria.Component.Formlar.GenelFormBase>>(ana, "formlar").OfType<PaymentForm3>().Single();
                var satir = Assert.Single(Alan<OdemeBilgi>(acilan, "paymentInfo").odemeHareket);
                Assert.Equal(("Nakit", 250m), (satir.OdemeTuru, satir.Giren));
                Assert.Equal("Önceki Hesap Bakiyesi: 0.00 ₺", Alan<LabelControl>(acilan, "previousBalanceLabel").Text);
                Assert.Equal("-250.00 ₺", Alan<LabelControl>(acilan, "balanceLabel").Text);
                Assert.False(Alan<SimpleButton>(acilan, "simpleButton1").Enabled);
            });
        }

        [Fact]
        public void OdemeTuruEkrani_KartSatirlariniPosVeTaksitleVerir()
        {
            var pos = new BankaPosTanimlari { FirmaID = GenelFormBaseGenel.Firma.ID, PosTanim = Yeni(), BankaAdi = "Banka", Durum = 1 };
            pos.ID = BrineriaRepo.BankaPos.Insert(pos);
            var cari = Cari();
            var bilgi = new OdemeBilgi { cariHesap = cari, odeme = new Odeme { CariID = cari.ID, FirmaID = pos.FirmaID, Islem = IslemTurleri.TAHSILAT.Ad, Tarih = DateTime.Today } };
            Ui(() =>
            {
                using var ekran = new PaymentForm(bilgi, OdemeTurleri.VISA);
                ekran.Show();
                Alan<CheckEdit>(ekran, "checkEdit1").Checked = false;
                Assert.Equal("Tutar giriniz.", Assert.Single(Mesajlar(() => Tikla(ekran, "simpleButton1"))));
                var banka = Alan<ComboBoxEdit>(ekran, "comboBoxEdit1");
                banka.SelectedIndex = banka.Properties.Items.IndexOf(pos.PosTanim);
                Alan<ComboBoxEdit>(ekran, "comboBoxEdit2").SelectedIndex = 2;
                foreach (var tutar in new[] { "40", "60" })
                {
                    Alan<TextEdit>(ekran, "textEdit1").Text = tutar;
                    Tikla(ekran, "simpleButton1");
                }
                Assert.Equal("100.00", Alan<TextEdit>(ekran, "textEdit4").Text);
                Tikla(ekran, "simpleButton2");
                Assert.Equal(DialogResult.OK, ekran.DialogResult);
                Assert.Equal(new[] { "Kredi Kartı:40:3", "Kredi Kartı:60:3" }, ekran.Movements.Select(h => $"{h.OdemeTuru}:{h.Giren:0}:{h._Taksit}"));
                Assert.All(ekran.Movements, h => Assert.Equal(pos.ID, h.BankaID));
            });
        }

        [Theory]
        [InlineData(-684726988, "Inpos")]
        [InlineData(-684727040, "Hugin")]
        public void PosTahsilat_FaturaninOdemeleriKasayaGider(int marka, string cihaz)
        {
            int kasa = new Random().Next(100000, int.MaxValue);
            BrineriaRepo.PosTerazi.Insert(new PosTeraziTanim { KasaId = kasa, Marka = StringTable.eot(marka), SeriNo = "AV0000001", IpAdres = "127.0.0.1", PortNo = cihaz == "Inpos" ? "4444" : huginPort.ToString(), Durum = 1 });
            var belge = new BelgeBilgi { fatura = new Fatura { FaturaNumarasi = Yeni(), GenelToplam = 150 }, cariHesap = Cari() };
            Ui(() =>
            {
                using var ekran = new PosPaymentForm(belge, new PosAyarlar { YazarkasaModel = "OKC", KasaID = kasa });
                ekran.Show();
                Alan<TextEdit>(ekran, "textEdit2").Text = "100";
                Tikla(ekran, "simpleButton2");
                Assert.False(ekran.btnKaydet.Enabled);
                Tikla(ekran, "simpleButton3");
                ekran.btnKaydet.PerformClick();
                Assert.Equal(DialogResult.OK, ekran.DialogResult);
            });
            var fis = SonFis(cihaz == "Inpos" ? InposFisler : HuginFisler);
            Assert.Equal(("Tahsilat", belge.fatura.FaturaNumarasi), ((string)fis["Tur"], (string)fis["Fis"]["BelgeNo"]));
            Assert.Equal(new[] { 100m, 50m }, fis["Fis"]["Payments"].Select(p => (decimal)p["Amount"]));
        }

        [Theory]
        [InlineData("Inpos", "120.MUSTAHSİL")]
        [InlineData("Inpos", "C-1")]
        [InlineData("Hugin", "00016")]
        [InlineData("Hugin", "C-1")]
        public void MaliSatis_FaturaFisVeyaFaturaOlarakKesilir(string cihaz, string cariKodu)
        {
            var ad = Yeni();
            var belge = new BelgeBilgi
            {
                fatura = new Fatura { FaturaNumarasi = Yeni(), Tarih = DateTime.Today },
                cariHesap = new CariHesaplar { CariKodu = cariKodu, VergiTcNo = "12345678901" },
                faturaHareket = new List<FaturaHareketleri> { new FaturaHareketleri { StokAdi = ad, Birim = "ADET", _KDV = 20, _Miktar = 2, _BirimFiyatDahil = 12 } },
                odemeHareket = new List<OdemeHareket> { new OdemeHareket { OdemeTuru = OdemeTurleri.NAKIT.Ad, Giren = 24, _EslesmeAlan = Guid.NewGuid() } }
            };
            var pos = new PosTeraziTanim { SeriNo = "AV0000001", IpAdres = "127.0.0.1", PortNo = cihaz == "Inpos" ? "4444" : huginPort.ToString() };
            IPosDocumentSender gonderici = cihaz == "Inpos" ? new FiscalSaleService() : new HuginInvoiceSubmitter();
            bool sonuc = false;
            Ui(() => sonuc = gonderici.SendDocumentAsync(belge, pos, BrineriaRepo.Kdv.ToList()).Result);

            Assert.True(sonuc);
            var fis = SonFis(cihaz == "Inpos" ? InposFisler : HuginFisler);
            Assert.Equal(cariKodu == "C-1" ? "Fatura" : "Fis", (string)fis["Tur"]);
            Assert.Equal((ad, 4, 24m), ((string)fis["Fis"]["Items"][0]["Name"], (int)fis["Fis"]["Items"][0]["Department"], (decimal)fis["Fis"]["Total"]));
            if (cariKodu == "C-1")
                Assert.Equal(("12345678901", belge.fatura.FaturaNumarasi), ((string)fis["Fis"]["TcVknNo"], (string)fis["Fis"]["BelgeNo"]));
        }

        [Fact]
        public void MaliSatis_VergiNumarasizCaride_HataVerirBeklemeEkraniKapanir()
        {
            var belge = new BelgeBilgi
            {
                fatura = new Fatura { FaturaNumarasi = Yeni(), Tarih = DateTime.Today },
                cariHesap = new CariHesaplar { CariKodu = "C-1" },
                faturaHareket = new List<FaturaHareketleri> { new FaturaHareketleri { StokAdi = Yeni(), Birim = "ADET", _KDV = 20, _Miktar = 1, _BirimFiyatDahil = 12 } },
                odemeHareket = new List<OdemeHareket> { new OdemeHareket { OdemeTuru = OdemeTurleri.NAKIT.Ad, Giren = 12, _EslesmeAlan = Guid.NewGuid() } }
            };
            var pos = new PosTeraziTanim { SeriNo = "AV0000001", IpAdres = "127.0.0.1", PortNo = "4444" };
            Ui(() =>
            {
                Assert.ThrowsAny<Exception>(() => new FiscalSaleService().SendDocumentAsync(belge, pos, BrineriaRepo.Kdv.ToList()).Wait());
                Assert.Empty(Application.OpenForms.OfType<BeklemeForm>());
            });
        }

        [Fact]
        public void HuginKartReddi_FisiIptalEderSonrakiFaturaKesilir()
        {
            var pos = new PosTeraziTanim { SeriNo = "AV0000001", IpAdres = "127.0.0.1", PortNo = huginPort.ToString() };
            var sonuclar = new List<bool>();
            // A card may not pay more than the 24 due; the refused invoice must not block the next.
            foreach (var (tur, tutar) in new[] { (OdemeTurleri.VISA.Ad, 30m), (OdemeTurleri.NAKIT.Ad, 24m) })
            {
                var belge = new BelgeBilgi
                {
                    fatura = new Fatura { FaturaNumarasi = Yeni(), Tarih = DateTime.Today },
                    cariHesap = new CariHesaplar { CariKodu = "C-1", VergiTcNo = "12345678901" },
                    faturaHareket = new List<FaturaHareketleri> { new FaturaHareketleri { StokAdi = Yeni(), Birim = "ADET", _KDV = 20, _Miktar = 2, _BirimFiyatDahil = 12 } },
                    odemeHareket = new List<OdemeHareket> { new OdemeHareket { OdemeTuru = tur, Giren = tutar, _EslesmeAlan = Guid.NewGuid() } }
                };
                Ui(() => sonuclar.Add(new HuginInvoiceSubmitter().SendDocumentAsync(belge, pos, BrineriaRepo.Kdv.ToList()).Result));
            }
            Assert.Equal(new[] { false, true }, sonuclar);
        }

        [Fact]
        public void TutarEkranlari_BosVeBuyukTutariReddeder()
        {
            Ui(() =>
            {
                using var giris = new AmountEntryForm(5, restrictKeys: true);
                giris.Show();
                Assert.False(Alan<MyRoundedLabel>(giris, "roundedLabel3").Enabled);
                var tamam = Alan<SimpleButton>(giris, "okButton");
                Assert.Equal("Tutar giriniz.", Assert.Single(Mesajlar(() => { Alan<ButtonEdit>(giris, "amountEdit").Text = ""; tamam.PerformClick(); })));
                Alan<ButtonEdit>(giris, "amountEdit").Text = "8";
                Assert.Equal("Tutar 5.00 tutarından büyük olamaz.", Assert.Single(Mesajlar(() => tamam.PerformClick())));
                Alan<ButtonEdit>(giris, "amountEdit").Text = "3";
                tamam.PerformClick();
                Assert.Equal((DialogResult.OK, 3m), (giris.DialogResult, giris.Amount));

                using var tutar = new AmountInputForm(100);
                tutar.Show();
                Assert.Equal("Tutar giriniz.", Assert.Single(Mesajlar(() => tutar.OkButton.PerformClick())));
                Alan<TextEdit>(tutar, "textEdit1").Text = "150";
                Assert.Equal("Tutar 100.00 tutarından büyük olamaz.", Assert.Single(Mesajlar(() => tutar.OkButton.PerformClick())));
                Alan<TextEdit>(tutar, "textEdit1").Text = "";
                Alan<SimpleButton>(tutar, "button4").PerformClick();
                tutar.OkButton.PerformClick();
                Assert.Equal((DialogResult.OK, 50m), (tutar.DialogResult, tutar.Balance));
            });
        }
    }
}
