using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Brineria.Component.Formlar;
using Brineria.Component.GerekliSiniflar;
using Brineria.Data;
using Brineria.Data.Tests;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Brineria.Component.Tests
{
    /// <summary>
    /// 003's controls on a shown form under Xvfb, bound to 004's accounts.
    /// </summary>
    public class BilesenTestleri : IDisposable
    {
        readonly Form form = new Form { Width = 900, Height = 400 };
        readonly List<CariHesaplar> cariler = new List<CariHesaplar>
        {
            new CariHesaplar { CariKodu = "C1", RiskLimiti = 10, Bakiye = 5, OlusturmaTarihi = new DateTime(2024, 3, 9) },
            new CariHesaplar { CariKodu = "C2", RiskLimiti = 1234.5m, Bakiye = -5 },
            new CariHesaplar { CariKodu = "C3", RiskLimiti = 30, Bakiye = 0 },
        };

        public void Dispose() => form.Dispose();

        MyDataGridView Grid(object kaynak = null)
        {
            var grid = new MyDataGridView { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = kaynak ?? cariler;
            Application.DoEvents();
            return grid;
        }
        static GridView View(MyDataGridView g) => (GridView)g.MainView;
        static DataGridView Tablo(MyDataGridView g) => g.Controls.OfType<DataGridView>().Single();

        // Clicks a context menu item by its path of captions.
        static void Tikla(MyDataGridView g, params string[] yol)
        {
            ToolStripItemCollection ogeler = g.contextMenu.Items;
            ToolStripMenuItem oge = null;
            foreach (var ad in yol)
            {
                oge = ogeler.OfType<ToolStripMenuItem>().Single(i => i.Text == ad);
                ogeler = oge.DropDownItems;
            }
            oge.PerformClick();
            Application.DoEvents();
        }

        // The footer text under a column.
        static string Alt(MyDataGridView g, string alan) => g.Controls.OfType<Panel>().Single(p => p.Dock == DockStyle.Bottom)
            .Controls.OfType<Label>().Single(l => ((GridColumn)l.Tag).FieldName == alan).Text;

        // Raises a control's input event through its protected On… method, as a key press or double click would.
        static void Olay(Control c, string yontem, EventArgs e) =>
            typeof(Control).GetMethod(yontem, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        // Once a modal window is open, hands it to the action (which closes it).
        static void ModalAcilinca(Action<Form> islem)
        {
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (f == null) return;
                t.Dispose();
                islem(f);
            };
            t.Start();
        }

        [Fact]
        public void GridSatirlariSayiVeTarihBicimleriyleListeler()
        {
            var tablo = Tablo(Grid());
            Assert.Equal(3, tablo.Rows.Count);
            Assert.Equal(1234.5m.ToString("#,0.####"), tablo.Rows[1].Cells["colRiskLimiti"].Value);
            Assert.Equal("09.03.2024", tablo.Rows[0].Cells["colOlusturmaTarihi"].Value);
            Assert.Equal(HorzAlignment.Far, View((MyDataGridView)tablo.Parent).Columns["RiskLimiti"].AppearanceCell.TextOptions.HAlignment);
        }

        [Fact]
        public void ToplamlarMenusuOdaktakiSutununAltinaYazar()
        {
            var g = Grid();
            View(g).FocusedColumn = View(g).Columns["RiskLimiti"];
            foreach (var (menu, deger) in new[] { ("Toplam", 1274.5m), ("Ortalama", 1274.5m / 3), ("Adet", 3), ("Minimum", 10), ("Maksimum", 1234.5m) })
            {
                Tikla(g, "Toplamlar", menu);
                Assert.Equal(menu + ": " + deger.ToString("#,0.####"), Alt(g, "RiskLimiti"));
            }
            Tikla(g, "Toplamlar", "Alt Toplamları Aç/Kapat");
            Assert.False(View(g).OptionsView.ShowFooter);
        }

        [Fact]
        public void YaziBicimiMenusuDuzeniDegistirirVarsayilanGorunumGeriAlir()
        {
            var g = Grid();
            var v = View(g);
            Tikla(g, "Yazı Biçimi", "Sütun Otomatik Genişlik");
            Tikla(g, "Yazı Biçimi", "Grup Paneli");
            Assert.False(v.OptionsView.ColumnAutoWidth);
            Assert.True(v.OptionsView.ShowGroupPanel && v.OptionsCustomization.AllowGroup);
            v.Columns["CariKodu"].Width = 3;
            Tikla(g, "Yazı Biçimi", "Sütunları Genişlet");
            Assert.True(v.Columns["CariKodu"].Width > 3);
            v.Columns["CariKodu"].Visible = false;

            Tikla(g, "Yazı Biçimi", "Varsayılan Görünüm");
            Assert.True(v.Columns["CariKodu"].Visible && v.OptionsView.ColumnAutoWidth && !v.OptionsView.ShowGroupPanel);
            Tikla(g, "Yazı Biçimi", "Sütun Seçici");
            Assert.Single(form.OwnedForms);
        }

        [Fact]
        public void GorunumKaydetKullaniciVeFormIcinSaklarSonrakiGridGeriYukler()
        {
            VeriTabani.Kur();
            var g = Grid();
            g.GorunumGetir(7, "CariListesi");
            View(g).Columns["CariKodu"].Visible = false;
            Tikla(g, "Yazı Biçimi", "Görünümü Kaydet");
            View(g).Columns["RiskLimiti"].Visible = false;
            Tikla(g, "Yazı Biçimi", "Görünümü Kaydet");
            Assert.Single(BrineriaRepo.Gorunum.ToList(x => x.KullaniciID == 7 && x.FormAdi == "CariListesi"));

            var yeni = Grid();
            Assert.True(View(yeni).Columns["CariKodu"].Visible);
            yeni.GorunumGetir(7, "CariListesi");
            Assert.False(View(yeni).Columns["CariKodu"].Visible || View(yeni).Columns["RiskLimiti"].Visible);
            Assert.True(View(yeni).Columns["CariAdi"].Visible);
        }

        [Fact]
        public void DisaAktarSecilenDosyayiYazar()
        {
            var g = Grid();
            var yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            ModalAcilinca(f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = yol;
                ((Button)f.AcceptButton).PerformClick();
            });
            Tikla(g, "Dışa Aktar");
            using (var kitap = new XSSFWorkbook(yol))
                Assert.Contains(kitap.GetSheetAt(0).GetRow(2).Cells, c => c.ToString() == "C2");
            File.Delete(yol);
        }

        [Fact]
        public void BakiyeArtidaYesilEksideMercanRenkliSifirdaRenksiz()
        {
            var tablo = Tablo(Grid());
            Color Renk(int satir) => tablo.Rows[satir].Cells["colBakiye"].Style.BackColor;
            Assert.Equal(Color.LightGreen, Renk(0));
            Assert.Equal(Color.LightCoral, Renk(1));
            Assert.True(Renk(2).IsEmpty);
        }

        [Fact]
        public void SonSatirdaTutarVeBakiyeBossaAltindaSifirYazar()
        {
            var tablo = new DataTable();
            tablo.Columns.Add("Amount", typeof(decimal));
            tablo.Columns.Add("Bakiye", typeof(decimal));
            tablo.Rows.Add(5m, 5m);
            tablo.Rows.Add(DBNull.Value, DBNull.Value);
            var g = Grid(tablo);
            Assert.Equal(0m.ToString("#,0.00"), Alt(g, "Amount"));
            Assert.Equal(0m.ToString("#,0.00"), Alt(g, "Bakiye"));
        }

        [Fact]
        public void BelgeAcmaOtomatikCiftTiklamaVeEnterdaSatiriAcar()
        {
            var g = Grid();
            var acilan = new List<object>();
            g.BelgeAciciMetot = acilan.Add;
            View(g).FocusedRowHandle = 1;
            Olay(Tablo(g), "OnDoubleClick", EventArgs.Empty);
            Assert.Empty(acilan);

            g.BelgeAcmaOtomatik = true;
            Olay(Tablo(g), "OnDoubleClick", EventArgs.Empty);
            Olay(Tablo(g), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(new object[] { cariler[1], cariler[1] }, acilan);
        }

        [Fact]
        public void MyLookUpEditTekSutunVeSatirSayisiAyarlar()
        {
            var lookUp = new MyLookUpEdit();
            lookUp.Properties.DisplayMember = "CariKodu";
            lookUp.Properties.DataSource = cariler;
            Assert.Equal("CariKodu", lookUp.Properties.Columns.Single().FieldName);
            Assert.Equal(3, lookUp.Properties.DropDownRows);
            lookUp.Properties.DataSource = Enumerable.Repeat(cariler[0], 20).ToList();
            Assert.Equal(7, lookUp.Properties.DropDownRows);
        }

        [Fact]
        public void MyButtonEditF4IlkDugmeyeBasar()
        {
            var edit = new MyButtonEdit();
            edit.Properties.Buttons.Add(new EditorButton());
            int basilan = 0;
            edit.ButtonClick += (s, e) => basilan++;
            Olay(edit, "OnKeyDown", new KeyEventArgs(Keys.F4));
            Assert.Equal(1, basilan);
        }

        [Fact]
        public void HizliButonFiyatMetniOkunupYazilincaAyniKalir()
        {
            var buton = new MyHizliButon { panelFiyatTutari = "12,50 TL" };
            buton.panelFiyatTutari = buton.panelFiyatTutari;
            Assert.Equal("12,50 TL", buton.panelFiyatTutari);
        }

        [Fact]
        public void HataMesajiPenceredeGosterilir()
        {
            var gorulen = new List<string>();
            void Yakala() => ModalAcilinca(f => { gorulen.Add(f.Text + "|" + ((frmHataUyari)f).txtmesaj.Text); f.Close(); });
            Yakala();
            HataUyariGoster.HataGoster("Kayıt bulunamadı", "Uyarı");
            using (var ekran = new GenelFormBase())
            {
                Yakala();
                ekran.HataGoster("Bağlantı yok");
            }
            Assert.Equal(new[] { "Uyarı|Kayıt bulunamadı", "|Bağlantı yok" }, gorulen);
        }

        sealed class Ekran : GenelFormBase
        {
            public bool kapanabilir = true;
            public override bool Kapanabilir => kapanabilir;
            public bool Bas(Keys tus) { var m = new Message(); return ProcessCmdKey(ref m, tus); }
        }

        [Fact]
        public void CtrlF4FormuKapatirKapanabilirYanlissaKapatmaz()
        {
            var kalan = new Ekran { kapanabilir = false };
            var kapanan = new Ekran();
            kalan.Show();
            kapanan.Show();
            Assert.True(kalan.Bas(Keys.Control | Keys.F4));
            kapanan.Bas(Keys.Control | Keys.F4);
            Assert.True(kalan.Visible && !kalan.IsDisposed);
            Assert.True(kapanan.IsDisposed);
            kalan.Dispose();
        }
    }
}
