using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    /// <summary>
    /// The account screens on rows of their own, with unique codes.
    /// </summary>
    public class CariEkranTestleri
    {
        private readonly string kod = "T9-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly int firma;

        public CariEkranTestleri()
        {
            Kur();
            Program.OturumAc();
            firma = GenelFormBase.Genel.Firma.ID;
        }

        private static IEnumerable<T> Bul<T>(Control kap) where T : Control =>
            kap.Controls.OfType<T>().Concat(kap.Controls.OfType<Control>().SelectMany(Bul<T>));

        private static List<T> Satirlar<T>(object nesne, string grid) =>
            (Alan<MyDataGridView>(nesne, grid).DataSource as IEnumerable<T>)?.ToList() ?? new List<T>();

        private static void Bekle(Func<bool> kosul)
        {
            var son = DateTime.Now.AddSeconds(30);
            while (!kosul() && DateTime.Now < son)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(kosul());
        }

        /// <summary>
        /// The main window with its first screen loaded (every grid and total filled).
        /// </summary>
        private static FormYonetici AnaPencere(out AccountsForm panel)
        {
            var ana = new FormYonetici();
            ana.Show();
            var p = panel = Bul<AccountsForm>(ana).Single();
            Bekle(() => new[] { "salesInvoicesGrid", "purchaseInvoicesGrid", "accountsGrid", "accountMovementsGrid", "stockMovementsGrid", "chequesGrid" }.All(g => Alan<MyDataGridView>(p, g).DataSource != null)
                && new[] { "chequeTotal", "debtTotal", "receivableTotal", "balanceTotal", "activeAccountsTotal", "passiveAccountsTotal" }.All(t => Alan<MyToplamlar>(p, t).panelTutar != ""));
            return ana;
        }

        private CariHesaplar CariEkle()
        {
            var cari = new CariHesaplar { CariKodu = kod, CariAdi = kod + " AŞ", FirmaID = firma, Durum = 1 };
            cari.ID = BrineriaRepo.Cari.Insert(cari);
            return cari;
        }

        [Fact]
        public void AnaSayfa_ToplamlarVeListelerYuklenir_CariDetayiAcilir()
        {
            var cari = CariEkle();
            BrineriaRepo.CariHareket.Insert(new CariHareketler { FirmaID = firma, CariID = cari.ID, Tarih = DateTime.Today, BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad, FaturaNumarasi = kod, Borc = 150 });
            BrineriaRepo.CariHareket.Insert(new CariHareketler { FirmaID = firma, CariID = cari.ID, Tarih = DateTime.Today, BelgeTuru = TanimTurleri.FINANS.Ad, Alacak = 40 });
            BrineriaRepo.Fatura.Insert(new Fatura { FirmaID = firma, CariID = cari.ID, Tarih = DateTime.Today, FaturaNumarasi = kod, BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad, GenelToplam = 150 });
            BrineriaRepo.Fatura.Insert(new Fatura { FirmaID = firma, CariID = cari.ID, Tarih = DateTime.Today, FaturaNumarasi = kod + "A", BelgeTuru = TanimTurleri.ALIS_FATURASI.Ad, GenelToplam = 60 });
            BrineriaRepo.StokHareket.Insert(new StokHareketleri { FirmaID = firma, CariID = cari.ID, Tarih = DateTime.Today, FaturaNumarasi = kod, BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad, StokKodu = "P-KAGIT", Miktar = 3 });
            BrineriaRepo.CekSenetHareket.Insert(new CekSenetHareketleri { FirmaID = firma, CariID = cari.ID, CekSenetNumarasi = kod, OdemeTuru = OdemeTurleri.CEK.Ad, Vade = DateTime.Today, Tutar = 75, Durum = 1 });
            Ui(() =>
            {
                using var ana = AnaPencere(out var panel);
                Assert.Equal(110m, Satirlar<CariHesaplar>(panel, "accountsGrid").Single(c => c.CariKodu == kod).Bakiye);
                Assert.Equal(TanimTurleri.SATIS_FATURASI.Ad, Satirlar<Fatura>(panel, "salesInvoicesGrid").Single(f => f.CariID == cari.ID).BelgeTuru);
                Assert.Equal(kod + "A", Satirlar<Fatura>(panel, "purchaseInvoicesGrid").Single(f => f.CariID == cari.ID).FaturaNumarasi);
                Assert.Equal(3m, Satirlar<StokHareketleri>(panel, "stockMovementsGrid").Single(h => h.CariID == cari.ID).Miktar);
                Assert.Equal(2, Satirlar<CariHareketler>(panel, "accountMovementsGrid").Count(h => h.CariID == cari.ID));
                var cek = Satirlar<CekSenetHareketleri>(panel, "chequesGrid").Single(c => c.CekSenetNumarasi == kod);
                Assert.Equal((cari.CariAdi, OdemeTurleri.CEK.Kodu), (cek.CariledekiYeri.CariAdi, cek.CekSenetTipi.Kodu));
                // The totals as the firm's rows stand now (other tests add rows of their own).
                var hareketler = BrineriaRepo.CariHareket.ToList(x => x.FirmaID == firma);
                var cekler = BrineriaRepo.CekSenetHareket.ToList(x => x.FirmaID == firma && x.Durum == 1);
                Assert.Equal(new[] { hareketler.Sum(x => x.Borc), hareketler.Sum(x => x.Alacak), hareketler.Sum(x => x.Borc - x.Alacak), cekler.Sum(x => x.Tutar) }.Select(x => x.ToString("N2")),
                    new[] { "debtTotal", "receivableTotal", "balanceTotal", "chequeTotal" }.Select(t => Alan<MyToplamlar>(panel, t).panelTutar));

                // A double click on the account's row opens its detail, titled by the account.
                Alan<XtraTabControl>(panel, "tabControl").SelectedTabPage = Alan<XtraTabPage>(panel, "accountsPage");
                Application.DoEvents();
                var grid = Alan<MyDataGridView>(panel, "accountsGrid");
                ((GridView)grid.MainView).FocusedRowHandle = Satirlar<CariHesaplar>(panel, "accountsGrid").FindIndex(c => c.CariKodu == kod);
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.Controls.OfType<DataGridView>().Single(), new object[] { EventArgs.Empty });
                var detay = Bul<AccountDetailForm>(ana).Single();
                Assert.Equal(StringTable.eot(-684833148) + cari.CariAdi, detay.Text);
                Assert.Equal(new object[] { "Ana Sayfa", detay.Text }, Alan<ComboBoxEdit>(ana, "cmbFormlar").Properties.Items);
                Assert.Equal(2, Satirlar<CariHareketler>(detay, "documentGrid").Count);
                Assert.Equal(110m.ToString("N2"), Alan<LabelControl>(detay, "infoLabel").Text);
            });
        }

        [Fact]
        public void AnaSayfa_VeritabaniYokken_CekListesiVeCariToplamlariHataGosterir()
        {
            Ui(() =>
            {
                using var panel = new AccountsForm();
                // The settings name a port where no server answers; they are stored back after.
                AyarlariKaydet("127.0.0.1", Veritabani, "postgres", "1", "postgres");
                try
                {
                    var mesajlar = Mesajlar(() => panel.FormYenile(), 10);
                    Assert.Contains(mesajlar, m => m.StartsWith("Çek/senet listesi yüklenemedi: "));
                    Assert.Contains(mesajlar, m => m.StartsWith("Cari toplamları hesaplanamadı: "));
                }
                finally
                {
                    AyarlariKaydet("127.0.0.1", Veritabani, "postgres", Port, "postgres");
                }
            });
        }

        [Fact]
        public void CariDetay_KodlaBaskaCariyeGecer_BilinmeyenKoduReddeder()
        {
            var cari = CariEkle();
            Ui(() =>
            {
                using var ana = AnaPencere(out _);
                var detay = new AccountDetailForm(cari);
                ana.FormAc(detay);
                detay.FormYenile();
                var kodu = Alan<ButtonEdit>(detay, "accountEdit");
                kodu.Text = "YOK-" + kod;
                Assert.Equal("Cari bulunamadı: YOK-" + kod, Assert.Single(Mesajlar(() => kodu.Properties.Buttons[0].PerformClick())));
                Assert.Equal(StringTable.eot(-684833148) + cari.CariAdi, detay.Text);
                kodu.Text = "PK";
                kodu.Properties.Buttons[0].PerformClick();
                Assert.Equal(StringTable.eot(-684833148) + "PERAKENDE SATIŞ", detay.Text);
                Assert.Equal(detay.Text, Alan<ComboBoxEdit>(ana, "cmbFormlar").Properties.Items[1]);
                Assert.Equal("PK", Alan<TextEdit>(detay, "textEdit1").Text);
            });
        }

        [Fact]
        public void YeniCari_KodUretilir_BosAdReddedilir_KaydedilirVeDuzenlenir()
        {
            Ui(() =>
            {
                using var ana = AnaPencere(out _);
                var menu = (ToolStripMenuItem)Bul<MenuStrip>(ana).Single().Items[0];
                menu.DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "Yeni Cari").PerformClick();
                var ekran = Bul<AccountEditForm>(ana).Single();
                var kodu = Alan<TextEdit>(ekran, "txtCariKodu").Text;
                Assert.Matches("^C-[0-9]{8}$", kodu);
                Assert.Equal("Cari adı boş olamaz.", Assert.Single(Mesajlar(() => ekran.commandButton.PerformClick())));
                Alan<TextEdit>(ekran, "textAdi").Text = kod;
                Alan<XtraTabControl>(ekran, "tabControl").SelectedTabPage = Alan<XtraTabPage>(ekran, "tabPage2");
                Alan<TextEdit>(ekran, "txtRiskLimiti").Text = "2500";
                ekran.commandButton.PerformClick();
                Assert.Empty(Bul<AccountEditForm>(ana));
                var kayit = BrineriaRepo.Cari.FirstOrDefault(x => x.CariKodu == kodu);
                Assert.Equal((kod, 2500m, 1, 1, firma), (kayit.CariAdi, kayit.RiskLimiti, kayit.Durum, kayit.FirmaOrtakCari, kayit.FirmaID));

                // Edited from its detail screen: the copy is saved, the detail shows it again.
                var detay = new AccountDetailForm(kayit);
                ana.FormAc(detay);
                detay.FormYenile();
                Alan<SimpleButton>(detay, "button1").PerformClick();
                var duzenle = Bul<AccountEditForm>(ana).Single();
                Alan<TextEdit>(duzenle, "textAdi").Text = kod + " Ltd";
                duzenle.commandButton.PerformClick();
                Assert.Equal(kod + " Ltd", BrineriaRepo.Cari.FirstOrDefault(x => x.ID == kayit.ID).CariAdi);
                Assert.Equal(kod, kayit.CariAdi);
                Assert.Equal(StringTable.eot(-684833148) + kod + " Ltd", detay.Text);
            });
        }

        [Fact]
        public void CariResmi_DokumanlaraKaydedilirVeGeriGelir()
        {
            var cari = CariEkle();
            using var resim = new Bitmap(3, 2);
            using var akis = new MemoryStream();
            resim.Save(akis, ImageFormat.Png);
            Ui(() =>
            {
                using (var ekran = new AccountEditForm(cari))
                {
                    ekran.Show();
                    Assert.Null(Alan<PictureEdit>(ekran, "resimpictureEdit").Image);
                    Alan<PictureEdit>(ekran, "resimpictureEdit").EditValue = akis.ToArray();
                    ekran.commandButton.PerformClick();
                }
                Assert.Equal(1, BrineriaRepo.Dokuman.Count(x => x.DocID == cari.ID && x.Aciklama == "Cari"));
                using var yeniden = new AccountEditForm(cari);
                Assert.Equal(new Size(3, 2), Alan<PictureEdit>(yeniden, "resimpictureEdit").Image.Size);
            });
        }

        [Fact]
        public void FirmaBilgileri_YeniFirmaKaydedilirDuzenlenirSilinir()
        {
            Ui(() =>
            {
                using var ekran = new CompanyInfoForm();
                ekran.Show();
                Assert.Equal(GenelFormBase.Genel.Firma.FirmaAdi, ekran.Text);
                var gorunum = Alan<GridView>(ekran, "gridView1");
                ekran.addButton.PerformClick();
                gorunum.SetRowCellValue(gorunum.FocusedRowHandle, gorunum.Columns["FirmaAdi"], kod);
                Assert.Equal("Kaydedildi!", Assert.Single(Mesajlar(() => ekran.editButton.PerformClick())));
                var yeni = BrineriaRepo.Firma.FirstOrDefault(x => x.FirmaAdi == kod);
                gorunum.SetRowCellValue(gorunum.FocusedRowHandle, gorunum.Columns["VergiNo"], "1234567890");
                Mesajlar(() => ekran.editButton.PerformClick());
                Assert.Equal("1234567890", BrineriaRepo.Firma.FirstOrDefault(x => x.ID == yeni.ID).VergiNo);
                ekran.deleteButton.PerformClick();
                Assert.Equal(0, BrineriaRepo.Firma.Count(x => x.ID == yeni.ID));
            });
        }

        [Fact]
        public void BelgeAcici_BosVeTanimsizSatirdaEkranAcmaz()
        {
            Ui(() =>
            {
                using var ana = AnaPencere(out _);
                NullableValueHolders.OpenDocument(null);
                NullableValueHolders.OpenDocument(new CariHareketler { BelgeTuru = "Tanımsız", BelgeID = 1 });
                Assert.Equal(new object[] { "Ana Sayfa" }, Alan<ComboBoxEdit>(ana, "cmbFormlar").Properties.Items);
            });
        }
    }
}
