using System.Reflection;
using System.Windows.Forms;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Brineria;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    public class FaturaSiparisTestleri
    {
        private readonly string kod = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly CariHesaplar cari;

        public FaturaSiparisTestleri()
        {
            Kur();
            Program.OturumAc();
            cari = new CariHesaplar { CariKodu = kod, CariAdi = "Fatura Testi " + kod, FirmaID = GenelFormBase.Genel.Firma.ID, Durum = 1 };
            cari.ID = BrineriaRepo.Cari.Insert(cari);
        }

        private StokKartlari Stok(int kdv, decimal fiyat, int kdvDahil = 0)
        {
            var s = new StokKartlari { StokKodu = kod + kdv, StokAdi = "Stok %" + kdv, Birim = "Adet", KDV = kdv, KDVDahil = kdvDahil, SatisFiyati = fiyat, AlisFiyati = fiyat / 2, FirmaID = GenelFormBase.Genel.Firma.ID, Durum = 1 };
            s.ID = BrineriaRepo.Stok.Insert(s);
            return s;
        }

        private static object Calistir(object form, string ad, params object[] args) =>
            form.GetType().GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);

        private static BelgeBilgi Belge(InvoiceForm f) => Alan<BelgeBilgi>(f, "documentInfo");

        private InvoiceForm Fatura(TanimTuruInfo tur, params (StokKartlari stok, decimal miktar)[] satirlar)
        {
            var form = new InvoiceForm(kod, tur);
            foreach (var (stok, miktar) in satirlar)
                form.StokEkle(stok, miktar);
            Assert.True((bool)Calistir(form, "SaveInvoice"));
            return form;
        }

        [Fact]
        public void SatisFaturasi_IkiKdvOraniyla_KaydedilirHesaptanAcilirDuzenlenir()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                var (s20, s10) = (Stok(20, 100), Stok(10, 50));
                using var form = new InvoiceForm(kod, TanimTurleri.SATIS_FATURASI);
                form.StokEkle(s20, 2);
                // The second line through the stock movement screen ("Stok Ekle").
                using (var hareket = new StockMovementForm(s10.ID, form, 3))
                {
                    hareket.Show();
                    Cagir(hareket, "simpleButton1_Click");
                }
                Assert.True((bool)Calistir(form, "SaveInvoice"));
                // 2 x 100 at 20% and 3 x 50 at 10%: 350 net, 40 + 15 VAT, 405 in all; the account owes it, the stock goes out.
                var f = BrineriaRepo.Fatura.FirstOrDefault(x => x.ID == Belge(form).fatura.ID);
                Assert.Equal((350m, 55m, 405m), (f.Tutar, f.KDVTutar, f.GenelToplam));
                Assert.Equal("KDV %10: 15,00  KDV %20: 40,00".Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Alan<LabelControl>(form, "labelControl27").Text);
                Assert.Equal(405m, BrineriaRepo.CariHareket.ToList(c => c.CariID == cari.ID).Single().Borc);
                Assert.Equal(new[] { 2m, 3m }, BrineriaRepo.StokHareket.Where(h => h.BelgeID == f.ID && h.BelgeTuru == f.BelgeTuru).OrderBy(h => h.StokID).ToList().Select(h => h.Cikan));

                // The invoice, opened from the main window's sales-invoice grid, edited and saved again.
                ana.Show();
                var grid = Alan<Brineria.Component.MyDataGridView>(Alan<List<GenelFormBase>>(ana, "formlar").OfType<AccountsForm>().Single(), "salesInvoicesGrid");
                for (var son = DateTime.Now.AddSeconds(30); grid.DataSource == null && DateTime.Now < son; Thread.Sleep(10))
                    Application.DoEvents();
                grid.BelgeAciciMetot(((List<Fatura>)grid.DataSource).Single(x => x.ID == f.ID));
                var acilan = Alan<List<GenelFormBase>>(ana, "formlar").OfType<InvoiceForm>().Single();
                Assert.Equal(2, Belge(acilan).faturaHareket.Count);
                Belge(acilan).faturaHareket[0]._Miktar = 1;
                Assert.True((bool)Calistir(acilan, "SaveInvoice"));
                Assert.Equal(285m, BrineriaRepo.Fatura.FirstOrDefault(x => x.ID == f.ID).GenelToplam);
                Assert.Equal(285m, BrineriaRepo.CariHareket.ToList(c => c.CariID == cari.ID).Single().Borc);
                Assert.Equal(new[] { 1m, 3m }, BrineriaRepo.StokHareket.Where(h => h.BelgeID == f.ID && h.BelgeTuru == f.BelgeTuru).OrderBy(h => h.StokID).ToList().Select(h => h.Cikan));
                acilan.Close();
            });
        }

        [Fact]
        public void AlisFaturasiVeIade_HesabaAlacakStogaGiris()
        {
            Ui(() =>
            {
                var s = Stok(20, 100);
                using var alis = Fatura(TanimTurleri.ALIS_FATURASI, (s, 4));
                using var iade = Fatura(TanimTurleri.SATISTAN_IADE_FATURASI, (s, 1));
                foreach (var (form, tutar) in new[] { (alis, 4 * 50m * 1.2m), (iade, 1 * 50m * 1.2m) })
                {
                    var f = Belge(form).fatura;
                    Assert.Equal((0m, tutar), BrineriaRepo.CariHareket.ToList(c => c.BelgeID == f.ID && c.BelgeTuru == f.BelgeTuru).Select(c => (c.Borc, c.Alacak)).Single());
                    Assert.True(BrineriaRepo.StokHareket.ToList(h => h.BelgeID == f.ID && h.BelgeTuru == f.BelgeTuru).Single().Giren > 0);
                }
            });
        }

        [Fact]
        public void StokEkle_BelgeninFiyatiyla_BarkodSeciciGibi()
        {
            Ui(() =>
            {
                // A card whose sale price 25 includes 20% VAT: net 25 / 1.2 on a sale, its purchase price 12.5 on a purchase.
                var s = Stok(20, 25, 1);
                foreach (var (tur, net) in new[] { (TanimTurleri.SATIS_FATURASI, 25m / 1.2m), (TanimTurleri.ALIS_FATURASI, 12.5m) })
                {
                    using var form = new InvoiceForm(kod, tur);
                    form.StokEkle(s, 1);
                    using (var hareket = new StockMovementForm(s.ID, form, 1))
                    {
                        hareket.Show();
                        Cagir(hareket, "simpleButton1_Click");
                    }
                    Assert.Equal(new[] { net, net }, Belge(form).faturaHareket.Select(h => h._BirimFiyat));
                }
            });
        }

        [Fact]
        public void Fatura_SatirIskontosuToplamlariHemenDegistirir()
        {
            Ui(() =>
            {
                using var form = new InvoiceForm(kod, TanimTurleri.SATIS_FATURASI);
                form.StokEkle(Stok(20, 100), 1);
                Belge(form).faturaHareket[0]._Isk3 = 10;
                Assert.Equal(10m.ToString("N2"), Alan<TextEdit>(form, "textEdit2").Text);
            });
        }

        [Fact]
        public void StokHareketleri_GridlerMiktariGosterir()
        {
            Ui(() =>
            {
                using var form = Fatura(TanimTurleri.SATIS_FATURASI, (Stok(20, 10), 2));
                using var ana = new FormYonetici();
                ana.Show();
                var grid = Alan<Brineria.Component.MyDataGridView>(Alan<List<GenelFormBase>>(ana, "formlar").OfType<AccountsForm>().Single(), "stockMovementsGrid");
                for (var son = DateTime.Now.AddSeconds(30); grid.DataSource == null && DateTime.Now < son; Thread.Sleep(10))
                    Application.DoEvents();
                var detay = new AccountDetailForm(cari);
                ana.FormAc(detay);
                detay.FormYenile();
                // Ana Sayfa's "Stok Hareketleri" and the account detail's stock movements.
                foreach (var v in new[] { (GridView)grid.MainView, Alan<GridView>(detay, "stockMovementsView") })
                    Assert.Equal(2m, v.GetRowCellValue(Enumerable.Range(0, v.RowCount).Single(i => ((StokHareketleri)v.GetRow(i)).CariID == cari.ID), v.Columns.Cast<GridColumn>().Single(c => c.Caption == "Miktar")));
            });
        }

        [Fact]
        public void Fatura_ToplamlariTahsilatlariBaskiOnizlemeVeYazdirma()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                using var form = Fatura(TanimTurleri.SATIS_FATURASI, (Stok(20, 100), 1));
                var f = Belge(form).fatura;
                BrineriaRepo.OdemeHareket.Insert(new OdemeHareket { FaturaNumarasi = f.FaturaNumarasi, CariID = cari.ID, FirmaID = f.FirmaID, Giren = 70, BelgeTuru = "Finans Fişi", Tarih = DateTime.Today, Durum = 1 });
                using var acilan = new InvoiceForm("", TanimTurleri.SATIS_FATURASI, f.ID);
                Assert.Equal(70m, Belge(acilan).odemeHareket.Sum(o => o.Giren));
                Assert.Equal(120m.ToString("N2"), Alan<TextEdit>(acilan, "textEdit5").Text);

                Calistir(acilan, "AntetEkle", acilan, EventArgs.Empty);
                Calistir(acilan, "PrintPreview");
                Assert.True(Alan<ReportDesignForm>(acilan, "reportDesignForm").goruntu.PageCount >= 1);
                var once = DateTime.Now.AddSeconds(-1);
                Calistir(acilan, "PrintInvoice");
                // The stand-in writes the printout to the default printer folder, the temp folder.
                var pdf = Directory.GetFiles(Path.GetTempPath(), f.BelgeTuru + " " + f.FaturaNumarasi + "-*.pdf").Single(p => File.GetLastWriteTime(p) >= once);
                Assert.Equal("%PDF", new string(File.ReadAllText(pdf).Take(4).ToArray()));
                Assert.True(BrineriaRepo.Fatura.FirstOrDefault(x => x.ID == f.ID).Yazdirildi);

                // "Yazdırma Ayarları" opened before the first save: the invoice prints with its folder,
                // its letterhead and the number the save gave.
                using var yeni = new InvoiceForm(kod, TanimTurleri.ALIS_FATURASI);
                yeni.StokEkle(Stok(20, 100), 1);
                Mesajlar(() => Alan<DevExpress.XtraBars.BarButtonItem>(yeni, "barButtonItem4").PerformClick());
                var ayar = Alan<DocumentInfoForm>(yeni, "documentInfoForm");
                Alan<ComboBoxEdit>(ayar, "comboBoxEdit1").Text = Path.Combine(Path.GetTempPath(), kod);
                Alan<CheckEdit>(ayar, "checkEdit2").Checked = true;
                Assert.True((bool)Calistir(yeni, "SaveInvoice"));
                Calistir(yeni, "PrintInvoice");
                var rapor = Alan<FastReport.Report>(ayar, "_report");
                var y = Belge(yeni).fatura;
                Assert.Equal((Path.Combine(Path.GetTempPath(), kod), true, y.BelgeTuru + " " + y.FaturaNumarasi), (Path.GetDirectoryName(rapor.PrintedFile), rapor.GetParameterValue("Firma") != null, rapor.Name));
            });
        }

        [Fact]
        public void SiparisVeTeklif_KaydedilirListelenirFaturayaDonusur()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                var s = Stok(10, 40);
                var formlar = new[] { TanimTurleri.ALINAN_SIPARIS, TanimTurleri.VERILEN_TEKLIF }.Select(t => new OrderQuoteForm(t.Ad, t)).ToList();
                foreach (var form in formlar)
                {
                    Alan<ButtonEdit>(form, "TxtCariKodu").Text = kod;
                    Calistir(form, "CariKoduAra");
                    form.StokEkle(s, 5);
                    Assert.True(form.Kaydet());
                }
                using var liste = new InvoiceMovementsForm();
                Alan<ButtonEdit>(liste, "txtCariKod").Text = kod;
                liste.Listele(true);
                Assert.Equal(new[] { 5m, 5m }, liste.invoiceMovements.Select(h => h._Miktar));

                var fatura = formlar[0].FaturayaDonustur();
                Assert.Equal(5m, Belge(fatura).faturaHareket.Single()._Miktar);
                Assert.True((bool)Calistir(fatura, "SaveInvoice"));
                var siparis = Alan<SiparisTeklifBilgi>(formlar[0], "siparis").siparis;
                Assert.True(BrineriaRepo.SiparisTeklif.FirstOrDefault(x => x.ID == siparis.ID).Donusum);
                Assert.Equal(Belge(fatura).fatura.ID, BrineriaRepo.FaturaDonusum.FirstOrDefault(d => d.EskiBelgeID == siparis.ID).YeniBelgeID);
                Assert.Equal(220m, Belge(fatura).fatura.GenelToplam);
                formlar.ForEach(f => f.Dispose());
            });
        }

        [Fact]
        public void FaturaHareketleri_HesabinBelgeleriniVeSatirlariniListeler()
        {
            Ui(() =>
            {
                using var form = Fatura(TanimTurleri.SATIS_FATURASI, (Stok(20, 10), 2), (Stok(10, 10), 1));
                using var liste = new InvoiceMovementsForm();
                Alan<ButtonEdit>(liste, "txtCariKod").Text = kod;
                liste.Listele(false);
                Assert.Equal(Belge(form).fatura.FaturaNumarasi, ((List<Fatura>)Alan<Brineria.Component.MyDataGridView>(liste, "myDataGridView1").DataSource).Single().FaturaNumarasi);
                Assert.Equal(new[] { 2m, 1m }, liste.invoiceMovements.Select(h => h._Miktar));
            });
        }

        [Fact]
        public void NotDefteri_KapanincaSaklarAcilincaGetirir()
        {
            Ui(() =>
            {
                var not = "Not " + kod;
                using (var ekran = new NoteEditorForm())
                {
                    ekran.Show();
                    Alan<RichTextBox>(ekran, "textBox").Text = not;
                    ekran.Close();
                }
                using var yeniden = new NoteEditorForm();
                Assert.Equal(not, Alan<RichTextBox>(yeniden, "textBox").Text);
            });
        }

        [Fact]
        public void Fatura_OlmayanIdIleHataGosterirAcilir()
        {
            Ui(() =>
            {
                InvoiceForm form = null;
                var mesajlar = Mesajlar(() => form = new InvoiceForm("", TanimTurleri.SATIS_FATURASI, int.MaxValue));
                Assert.Equal(int.MaxValue + " numaralı Satış Faturası bulunamadı, kontrol ediniz.", Assert.Single(mesajlar));
                form.Dispose();
            });
        }

        [Fact]
        public void BelgeTurleri_KlasorlerindeDurur()
        {
            foreach (var e in DocumentTypeCatalog.DocumentTypes.Where(e => e.Klasoru != null))
            {
                var k = e.Klasoru.Split(' ');
                Assert.Contains(k[0] == "Stok" ? k[0] + " " + k[1] : k[0], e.Adi);
            }
        }
    }
}
