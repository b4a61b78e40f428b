using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using NPOI.XSSF.UserModel;
using SqlSugar;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    public class RaporTanimAktarimTestleri
    {
        public RaporTanimAktarimTestleri()
        {
            Kur();
            Program.OturumAc();
        }

        [Fact]
        public void RaporMenuleri_KutularRaporTuruneGoreGrupluVeKutuRaporuAcar()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                ana.Show();
                string Grup(string tur) => tur + StringTable.eot(-684739794);
                var cari = new TileMenuForm(EntityKind.Cari);
                var stok = new TileMenuForm(EntityKind.Stok);
                ana.FormAc(cari);
                ana.FormAc(stok);
                var cariGruplar = Alan<TileControl>(cari, "tileControl1").Groups;
                Assert.Equal(new[] { (Grup("Liste"), 3), (Grup("Ekstre"), 2), (Grup("Bakiye"), 3) }, cariGruplar.Select(g => (g.Text, g.Items.Count)));
                var stokGruplar = Alan<TileControl>(stok, "tileControl1").Groups;
                Assert.Equal(new[] { (Grup("Liste"), 1), (Grup("Envanter"), 2), (Grup("Hareket"), 3), (Grup("KarZarar"), 1) }, stokGruplar.Select(g => (g.Text, g.Items.Count)));
                // The tile shows the hidden title and description as the stand-in gives them, and opens the report list under its title.
                var kutu = stokGruplar[1].Items[0];
                Assert.Equal(new[] { StringTable.eot(-684742905), StringTable.eot(-684742862) }, kutu.Elements.Select(e => e.Text));
                kutu.PerformItemClick();
                var rapor = Bul<ReportListForm>(ana).Single();
                Assert.Equal(StringTable.eot(-684742905), rapor.Text);
                Assert.Equal(rapor.Text, Alan<ComboBoxEdit>(ana, "cmbFormlar").Text);
                rapor.CloseButton.PerformClick();
                Assert.Empty(Bul<ReportListForm>(ana));
            });
        }

        [Fact]
        public void RaporListesi_ZorunluFiltreIstenirRaporTablosuFiltreyleSorulur()
        {
            var sorgular = new List<(string Sql, SugarParameter[] Degerler)>();
            Ui(() =>
            {
                using var ana = new FormYonetici();
                ana.Show();
                var cari = new TileMenuForm(EntityKind.Cari);
                ana.FormAc(cari);
                // The account statement: a select of its table, with a required account name.
                Alan<TileControl>(cari, "tileControl1").Groups[1].Items[0].PerformItemClick();
                var rapor = Bul<ReportListForm>(ana).Single();
                Assert.Equal(StringTable.eot(-684763932) + " boş olamaz.", Assert.Single(Mesajlar(() => rapor.RefreshButton.PerformClick())));
                Bul<ComboBoxEdit>(rapor).Last().Text = "Ali";
                BrineriaRepo.Context.Aop.OnLogExecuting = (sql, p) => sorgular.Add((sql, p));
                try { Assert.Contains($"\"{StringTable.eot(-684743926)}\"", Assert.Single(Mesajlar(() => rapor.RefreshButton.PerformClick()))); }
                finally { BrineriaRepo.Context.Aop.OnLogExecuting = null; }
            });
            var (sorgu, degerler) = sorgular.Last();
            Assert.Equal(("Ali", true), (degerler.Single().Value, sorgu.EndsWith($"\"{StringTable.eot(-684762143)}\" = @p0")));
        }

        [Fact]
        public void Tanimlar_BankaEklenirListelenirDuzeltilir()
        {
            var ad = "BANKA-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ui(() =>
            {
                using var ekran = new FenviVo.DefinitionsForm();
                ekran.Show();
                var sekmeler = Alan<XtraTabControl>(ekran, "xtraTabControl27");
                sekmeler.SelectedTabPage = Alan<XtraTabPage>(ekran, "xtraTabPage249");
                Alan<TextEdit>(ekran, "textEdit129").Text = ad;
                Alan<TextEdit>(ekran, "textEdit130").Text = "Merkez";
                var kaydet = Alan<SimpleButton>(ekran, "simpleButton82");
                Assert.Equal("Kaydedildi!", Assert.Single(Mesajlar(() => kaydet.PerformClick())));
                var grid = Alan<MyDataGridView>(ekran, "myDataGridView56");
                var gorunum = (GridView)grid.MainView;
                var satir = ((List<BankaTanimlari>)grid.DataSource).FindIndex(b => b.BankaAdi == ad);
                Assert.True(satir >= 0);
                // A double click brings the row into the fields; saving writes over it.
                gorunum.FocusedRowHandle = satir;
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.Controls.OfType<DataGridView>().Single(), new object[] { EventArgs.Empty });
                Assert.Equal("Merkez", Alan<TextEdit>(ekran, "textEdit130").Text);
                Alan<TextEdit>(ekran, "textEdit130").Text = "Kadıköy";
                Assert.Equal("Kaydedildi!", Assert.Single(Mesajlar(() => kaydet.PerformClick())));
                // A number field that is no number is refused.
                sekmeler.SelectedTabPage = Alan<XtraTabPage>(ekran, "xtraTabPage237");
                Alan<TextEdit>(ekran, "textEdit156").Text = "yirmi";
                Assert.StartsWith("Kayıt Hatası: ", Assert.Single(Mesajlar(() => Alan<SimpleButton>(ekran, "simpleButton90").PerformClick())));
            });
            var banka = Assert.Single(BrineriaRepo.Banka.ToList(b => b.BankaAdi == ad));
            Assert.Equal(("Kadıköy", GenelFormBase.Genel.Firma.ID), (banka.SubeAdi, banka.FirmaID));
        }

        [Fact]
        public void Tanimlar_YetkiGrubuYetkileriyleKopyalanir()
        {
            var ad = "YETKI-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var grupId = BrineriaRepo.Yetki.Insert(new YetkiGruplari { YetkiGrubu = ad, Durum = 1 });
            BrineriaRepo.YetkiDetay.Insert(new YetkiGrubuYetki { YetkiGrubuId = grupId, YetkiKodu = "CARI_EKLE", Onay = true });
            Ui(() =>
            {
                using var ekran = new FenviVo.DefinitionsForm();
                ekran.Show();
                var grid = Alan<MyDataGridView>(ekran, "myDataGridView60");
                ((GridView)grid.MainView).FocusedRowHandle = ((List<YetkiGruplari>)grid.DataSource).FindIndex(g => g.ID == grupId);
                grid.contextMenu.Items.OfType<ToolStripMenuItem>().Last().PerformClick();
                Assert.Contains((List<YetkiGruplari>)grid.DataSource, g => g.YetkiGrubu == ad + " - Kopya");
            });
            var kopya = Assert.Single(BrineriaRepo.Yetki.ToList(g => g.YetkiGrubu == ad + " - Kopya"));
            var yetki = Assert.Single(BrineriaRepo.YetkiDetay.ToList(y => y.YetkiGrubuId == kopya.ID));
            Assert.True(yetki.YetkiKodu == "CARI_EKLE" && yetki.Onay);
        }

        [Fact]
        public void ExcelAktarim_DosyadakiSiparislerYazilirEksikDosyaBildirilir()
        {
            var no = "XL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var dosya = ExcelYaz(no);
            Ui(() =>
            {
                using var ekran = new ExcelImportForm();
                ekran.Show();
                Alan<XtraTabControl>(ekran, "xtraTabControl1").SelectedTabPage = Alan<XtraTabPage>(ekran, "xtraTabPage2");
                var kutu = Alan<MyButtonEdit>(ekran, "myButtonEdit1");
                var dugme = Alan<SimpleButton>(ekran, "btnDosyadanAktar");
                kutu.Text = dosya + ".yok";
                Assert.Equal("Excel data==>" + kutu.Text, Assert.Single(Mesajlar(() => dugme.PerformClick())));
                kutu.Text = dosya;
                Assert.Equal("2 sipariş aktarıldı, 0 sipariş zaten vardı.", Assert.Single(Mesajlar(() => dugme.PerformClick())));
                Bekle(() => dugme.Enabled);
                // A second run finds the orders there.
                Assert.Equal("0 sipariş aktarıldı, 2 sipariş zaten vardı.", Assert.Single(Mesajlar(() => dugme.PerformClick())));
                Bekle(() => dugme.Enabled);
            });
            var siparis = BrineriaRepo.SiparisTeklif.FirstOrDefault(x => x.FaturaNumarasi == no + "-1");
            Assert.Equal((TanimTurleri.ALINAN_SIPARIS.Ad, new DateTime(2025, 3, 5), 29.5m), (siparis.BelgeTuru, siparis.Tarih.Date, siparis.GenelToplam));
            var satirlar = BrineriaRepo.SiparisTeklifHareket.ToList(x => x.BelgeID == siparis.ID);
            Assert.Equal(new[] { ("S1", 2m), ("S2", 1m) }, satirlar.OrderBy(s => s.StokKodu).Select(s => (s.StokKodu, s.Giren)));
            Assert.Equal(1, BrineriaRepo.SiparisTeklif.Count(x => x.FaturaNumarasi == no + "-2"));
        }

        [Fact]
        public void TabloAktarim_BaglantidakiSiparislerSunucudanOkunur()
        {
            var no = "GS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var port = ((Func<int>)(() => { var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); var p = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return p; }))();
            var dll = Directory.GetFiles(Path.Combine(Kok, "stubs", "TabloServisi", "bin"), "TabloServisi.dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTime).First();
            using var sunucu = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                sunucu.StandardOutput.ReadLine();
                using (var http = new HttpClient())
                    Assert.True(http.PutAsync($"http://127.0.0.1:{port}/spreadsheets/d/{no}", new ByteArrayContent(File.ReadAllBytes(ExcelYaz(no)))).Result.IsSuccessStatusCode);
                Ui(() =>
                {
                    using var ekran = new ExcelImportForm();
                    ekran.Show();
                    var dugme = Alan<SimpleButton>(ekran, "btnBaglanti");
                    Alan<MyButtonEdit>(ekran, "txtSpreadSheetLink").Text = $"http://127.0.0.1:{port}/spreadsheets/d/{no}/edit#gid=0";
                    Assert.Equal("2 sipariş aktarıldı, 0 sipariş zaten vardı.", Assert.Single(Mesajlar(() => dugme.PerformClick())));
                    Bekle(() => dugme.Enabled);
                    // A sheet the service does not have is an error.
                    Alan<MyButtonEdit>(ekran, "txtSpreadSheetLink").Text = $"http://127.0.0.1:{port}/spreadsheets/d/yok/edit";
                    Assert.StartsWith("Aktarım Hatası: ", Assert.Single(Mesajlar(() => dugme.PerformClick())));
                });
            }
            finally
            {
                sunucu.Kill();
            }
            Assert.Equal(1, BrineriaRepo.SiparisTeklif.Count(x => x.FaturaNumarasi == no + "-2"));
        }

        [Fact]
        public void TxtAktarim_DosyadakiUrunlerOkunur()
        {
            var dosya = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(dosya, "1001;Domates\n\n1002;Salatalık; iri\n");
            Ui(() =>
            {
                using var ekran = new FenviVo.TxtImportForm(dosya);
                ekran.Show();
                Alan<SimpleButton>(ekran, "simpleButton75").PerformClick();
                Assert.Equal(new[] { ("1001", "Domates"), ("1002", "Salatalık; iri") }, ekran.importedProducts.Select(u => (u.Kod, u.Adi)));
                Assert.Same(ekran.importedProducts, Alan<MyDataGridView>(ekran, "TeraziVeri").DataSource);
                Assert.Equal("2", Alan<TextEdit>(ekran, "textEdit175").Text);
            });
        }

        /// <summary>
        /// An Excel file of two orders, no-1 with two lines and no-2 with one.
        /// </summary>
        private static string ExcelYaz(string no)
        {
            var kitap = new XSSFWorkbook();
            var sayfa = kitap.CreateSheet("Siparisler");
            var satirlar = new object[][]
            {
                new object[] { "SiparisNo", "Tarih", "CariKodu", "CariAdi", "StokKodu", "StokAdi", "Miktar", "Fiyat", "KDV" },
                new object[] { no + "-1", "05.03.2025", "C1", "Ali Veli", "S1", "Domates", 2, 10, 20 },
                new object[] { no + "-1", "05.03.2025", "C1", "Ali Veli", "S2", "Biber", 1, 5, 10 },
                new object[] { no + "-2", "06.03.2025", "C2", "Ayşe", "S1", "Domates", 3, 10, 20 },
            };
            for (int i = 0; i < satirlar.Length; i++)
            {
                var satir = sayfa.CreateRow(i);
                for (int j = 0; j < satirlar[i].Length; j++)
                {
                    if (satirlar[i][j] is int sayi) satir.CreateCell(j).SetCellValue(sayi);
                    else satir.CreateCell(j).SetCellValue((string)satirlar[i][j]);
                }
            }
            var dosya = Path.Combine(Path.GetTempPath(), no + ".xlsx");
            using (var akis = File.Create(dosya))
                kitap.Write(akis);
            return dosya;
        }

        private static void Bekle(Func<bool> kosul)
        {
            var son = DateTime.Now.AddSeconds(30);
            while (!kosul() && DateTime.Now < son)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static IEnumerable<T> Bul<T>(Control kap) where T : Control =>
            kap.Controls.OfType<T>().Concat(kap.Controls.OfType<Control>().SelectMany(Bul<T>));
    }
}
