using System.Windows.Forms;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    public class StokEkranTestleri
    {
        public StokEkranTestleri()
        {
            Kur();
            Program.OturumAc();
        }

        private static string YeniKod() => "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Runs the action; when it opens a T as a dialog, icinde works that dialog.
        /// </summary>
        private static void Diyalog<T>(Action eylem, Action<T> icinde) where T : Form
        {
            Exception hata = null;
            var zamanlayici = new System.Windows.Forms.Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f == null) return;
                zamanlayici.Stop();
                try { icinde(f); } catch (Exception ex) { hata = ex; f.Close(); }
            };
            zamanlayici.Start();
            eylem();
            zamanlayici.Dispose();
            if (hata != null) throw hata;
        }

        private static void Odakla(Form f, string gorunum, Func<object, bool> satir)
        {
            var v = Alan<GridView>(f, gorunum);
            v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).First(i => satir(v.GetRow(i)));
        }

        private static StokKartlari KartEkle(string kod, string barkod)
        {
            var kart = new StokKartlari { StokKodu = kod, StokAdi = "Kart " + kod, Birim = "ADET", Barkod = barkod, Durum = 1, FirmaID = GenelFormBase.Genel.Firma.ID, KDVKisimID = BrineriaRepo.Kdv.ToList()[0].ID };
            kart.ID = BrineriaRepo.Stok.Insert(kart);
            BrineriaRepo.Barkod.Insert(new Barkodlar { StokID = kart.ID, Barkod = barkod, Birim = "ADET", Durum = 1 });
            return kart;
        }

        [Fact]
        public void StokKarti_AnaPenceredenHareketleriyleGorulur()
        {
            var kart = KartEkle(YeniKod(), YeniKod());
            foreach (var (giren, cikan) in new[] { (5m, 0m), (0m, 2m) })
                BrineriaRepo.StokHareket.Insert(new StokHareketleri { StokID = kart.ID, StokKodu = kart.StokKodu, Giren = giren, Cikan = cikan, Tarih = DateTime.Today, BelgeTuru = "Fatura", FaturaNumarasi = "F1" });
            Ui(() =>
            {
                using var ana = new FormYonetici();
                ana.Show();
                IEnumerable<Control> Tumu(Control c) => c.Controls.Cast<Control>().SelectMany(x => Tumu(x).Prepend(x));
                var menu = (ToolStripMenuItem)Tumu(ana).OfType<MenuStrip>().Single().Items[0];
                menu.DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "Stok Kartları").PerformClick();
                var liste = Tumu(ana).OfType<ProductGridForm>().Single();
                Odakla(liste, "gridView1", r => ((StokKartlari)r).ID == kart.ID);
                var tablo = Alan<MyDataGridView>(liste, "myDataGridView1").Controls.OfType<DataGridView>().Single();
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tablo, new object[] { EventArgs.Empty });
                var ekran = Tumu(ana).OfType<StockCardForm>().Single();
                Assert.Equal(Dil.RM.GetString("StokKartiDetayi") + kart.StokAdi, ekran.Text);
                Assert.Equal(ekran.Text, Tumu(ana).OfType<ComboBoxEdit>().Single().Text);
                Assert.Equal(3m.ToString("N2"), Alan<TextEdit>(ekran, "textEdit11").Text);
                Assert.Equal(2, Alan<GridView>(ekran, "movementsView").RowCount);
                Alan<ButtonEdit>(ekran, "buttonEdit1").Text = "YOK";
                Assert.Equal("Stok bulunamadı: YOK", Assert.Single(Mesajlar(() => Alan<ButtonEdit>(ekran, "buttonEdit1").Properties.Buttons[0].PerformClick())));
            });
        }

        [Fact]
        public void StokKarti_BirimBarkodVeKdvIleKaydedilirVeDuzenlenir()
        {
            string kod = YeniKod();
            var kdv = BrineriaRepo.Kdv.FirstOrDefault(x => x.Oran == 20);
            Ui(() =>
            {
                using var ekran = new StockCardForm2(new StokKartlari());
                ekran.Show();
                Assert.Equal("Yeni Stok Kartı", ekran.Text);
                Alan<TextEdit>(ekran, "txtStokKodu").Text = kod;
                Alan<TextEdit>(ekran, "txtStokAdi").Text = "Deneme";
                Alan<ButtonEdit>(ekran, "set_Barkod").Text = kod + "1";
                Alan<MyButtonEdit>(ekran, "set_Birim2Barkod").Text = kod + "2";
                // The unit comes from the unit definitions through the item picker.
                Diyalog<ItemPickerForm>(() => Alan<MyButtonEdit>(ekran, "set_StokBirimi").Properties.Buttons[0].PerformClick(),
                    f => { Odakla(f, "gridView1", r => ((ItemPickerForm.ListeItem)r).Ad == "ADET"); f.okButton.PerformClick(); });
                Alan<MyButtonEdit>(ekran, "set_Birim2").Text = "KKUTU";
                Alan<MyLookUpEdit>(ekran, "lookUpEdit1").EditValue = kdv.ID;
                Assert.Equal("20", Alan<TextEdit>(ekran, "textEdit1").Text);
                Cagir(ekran, "Kaydet_Click");
            });
            var kart = BrineriaRepo.Stok.FirstOrDefault(x => x.StokKodu == kod);
            Assert.Equal(("Deneme", "ADET", "KKUTU", 20, kdv.ID, 1, 1), (kart.StokAdi, kart.Birim, kart.Birim2, kart.KDV, kart.KDVKisimID, kart.KDVDahil, kart.Durum));
            string Barkodlar() => string.Join(",", BrineriaRepo.Barkod.ToList(x => x.StokID == kart.ID).Select(b => b.Barkod + "/" + b.Birim).OrderBy(x => x));
            Assert.Equal($"{kod}1/ADET,{kod}2/KKUTU", Barkodlar());

            // Editing: the second unit's barcode changes, so its old barcode leaves the card.
            Ui(() =>
            {
                using var ekran = new StockCardForm2(kart);
                ekran.Show();
                Assert.Equal("Deneme - Stok Kartı", ekran.Text);
                Assert.Equal(kod, Alan<TextEdit>(ekran, "txtStokKodu").Text);
                Alan<MyButtonEdit>(ekran, "set_Birim2Barkod").Text = kod + "3";
                Cagir(ekran, "Kaydet_Click");
            });
            Assert.Equal($"{kod}1/ADET,{kod}3/KKUTU", Barkodlar());
        }

        [Fact]
        public void YeniStokKarti_KaydedinceAnaPencereninListesindeAdiylaDurur()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                ana.Show();
                var ekran = new StockCardForm2(new StokKartlari());
                ana.FormAc(ekran);
                Alan<TextEdit>(ekran, "txtStokKodu").Text = YeniKod();
                Alan<TextEdit>(ekran, "txtStokAdi").Text = "Başlık";
                Cagir(ekran, "Kaydet_Click");
                Assert.Equal(new object[] { "Ana Sayfa", "Başlık - Stok Kartı" }, Alan<ComboBoxEdit>(ana, "cmbFormlar").Properties.Items);
            });
        }

        [Fact]
        public void StokKarti_KodsuzKaydedilmez()
        {
            string ad = YeniKod();
            Ui(() =>
            {
                using var ekran = new StockCardForm2(new StokKartlari());
                ekran.Show();
                Alan<TextEdit>(ekran, "txtStokAdi").Text = ad;
                Assert.Contains("StokKodu", Assert.Single(Mesajlar(() => Cagir(ekran, "Kaydet_Click"))));
                Assert.Equal(0, ekran.EditedStockCard.ID);
            });
            Assert.Equal(0, BrineriaRepo.Stok.Count(x => x.StokAdi == ad));
        }

        [Fact]
        public void StokKarti_KdvsizKartaIlkKdvAtanir()
        {
            var kart = KartEkle(YeniKod(), YeniKod());
            kart.KDVKisimID = 0;
            Ui(() =>
            {
                StockCardForm2 ekran = null;
                Assert.Equal("Stok Kartında KDV Atanmamış, İlk KDV Atanıyor", Assert.Single(Mesajlar(() => ekran = new StockCardForm2(kart))));
                Assert.Equal(BrineriaRepo.Kdv.ToList()[0].ID, Alan<MyLookUpEdit>(ekran, "lookUpEdit1").EditValue);
                ekran.Dispose();
            });
        }

        [Fact]
        public void YeniStokKarti_KdvDepartmaniYokkenAcilir()
        {
            // No VAT departments yet (deleted inside a transaction that is rolled back).
            BrineriaRepo.Context.BeginTran();
            try
            {
                BrineriaRepo.Context.Deleteable<KdvDepartman>().ExecuteCommand();
                Ui(() =>
                {
                    using var ekran = new StockCardForm2(new StokKartlari());
                    Assert.Equal(0, ekran.EditedStockCard.KDVKisimID);
                });
            }
            finally
            {
                BrineriaRepo.Context.RollbackTran();
            }
        }

        [Fact]
        public void BirimFiyati_KartinBirimFiyatlarindanSecilir()
        {
            var kart = KartEkle(YeniKod(), YeniKod());
            foreach (var (birim, fiyat) in new[] { ("ADET", 10m), ("ADET", 12.5m), ("KKUTU", 100m) })
                BrineriaRepo.StokFiyat.Insert(new StokFiyatlari { StokID = kart.ID, FirmaID = kart.FirmaID, Birim = birim, SatisFiyati = fiyat, FiyatTanim = fiyat.ToString(), DegistirmeTarihi = DateTime.Today });
            Ui(() =>
            {
                using var ekran = new StockCardForm2(kart);
                ekran.Show();
                Diyalog<StockPriceForm>(() => Alan<ButtonEdit>(ekran, "set_SatisFiyat").Properties.Buttons[0].PerformClick(), f =>
                {
                    Assert.Equal(2, Alan<GridView>(f, "priceView").RowCount);
                    Odakla(f, "priceView", r => ((StokFiyatlari)r).SatisFiyati == 12.5m);
                    Cagir(f, "button1_Click");
                });
                Assert.Equal(12.5m, ekran.EditedStockCard.SatisFiyati);
            });
        }

        [Fact]
        public void BarkodSecici_TekVeCokluSecim()
        {
            string barkod = YeniKod();
            var kart = KartEkle(YeniKod(), barkod);
            var ikinci = KartEkle(YeniKod(), YeniKod());
            Ui(() =>
            {
                using var tek = new BarcodeForm(false);
                tek.Show();
                Alan<ButtonEdit>(tek, "buttonEdit1").Text = barkod;
                Alan<ButtonEdit>(tek, "buttonEdit1").Properties.Buttons[0].PerformClick();
                Cagir(tek, "simpleButton1_Click");
                Assert.Equal(DialogResult.OK, tek.DialogResult);
                Assert.Equal(kart.ID, Assert.Single(tek.StockCards).ID);
                Assert.Equal(barkod, tek.StockCards[0]._ArananBirim.Barkod);
                Assert.Equal(kart.ID, tek.Barcode.StokID);

                using var coklu = new BarcodeForm(true);
                coklu.Show();
                Application.DoEvents();
                // The user clicks one card and Ctrl-clicks the other.
                Odakla(coklu, "grid", r => ((StokKartlari)r).ID == kart.ID);
                var tablo = Alan<MyDataGridView>(coklu, "grdAnaGrid").Controls.OfType<DataGridView>().Single();
                tablo.Rows.Cast<DataGridViewRow>().Single(r => ((StokKartlari)Alan<GridView>(coklu, "grid").GetRow((int)r.Tag)).ID == ikinci.ID).Selected = true;
                Cagir(coklu, "simpleButton1_Click");
                Assert.Equal(new[] { kart.ID, ikinci.ID }, coklu.StockCards.Select(k => k.ID).OrderBy(x => x));
            });
        }

        [Fact]
        public void BarkodSecici_YeniStokKartiEklenirVeSecilir()
        {
            string kod = YeniKod();
            Ui(() =>
            {
                using var secici = new BarcodeForm(false);
                secici.Show();
                var menu = Alan<MyDataGridView>(secici, "grdAnaGrid").contextMenu.Items.Cast<ToolStripItem>().Single(x => x.Text == "Yeni Stok Ekle");
                Diyalog<StockCardForm2>(() => menu.PerformClick(), f =>
                {
                    Alan<TextEdit>(f, "txtStokKodu").Text = kod;
                    Alan<TextEdit>(f, "txtStokAdi").Text = "Yeni";
                    Cagir(f, "Kaydet_Click");
                });
                Assert.Equal(kod, ((StokKartlari)Alan<GridView>(secici, "grid").GetFocusedRow()).StokKodu);
            });
            Assert.Equal(1, BrineriaRepo.Stok.Count(x => x.StokKodu == kod));
        }

        private sealed class Dinleyici : StockMovementListener
        {
            public List<StokHareketleri> Hareketler = new();
            public void StokHareketiEklendi(StokHareketleri hareket) => Hareketler.Add(hareket);
            public decimal StokFiyati(StokKartlari stok) => 0;
        }

        [Fact]
        public void StokHareketi_DinleyiciyeSatirGider()
        {
            var kart = KartEkle(YeniKod(), YeniKod());
            var dinleyici = new Dinleyici();
            Ui(() =>
            {
                // The invoice hands the card, its listener, the quantity and the price.
                using var ekran = new StockMovementForm(kart.ID, dinleyici, 3, 7.5m);
                ekran.Show();
                Assert.Equal(kart.StokAdi, Alan<TextEdit>(ekran, "textEdit2").Text);
                Alan<SimpleButton>(ekran, "simpleButton1").PerformClick();
            });
            var satir = Assert.Single(dinleyici.Hareketler);
            Assert.Equal((kart.ID, kart.StokKodu, 3m, 7.5m), (satir.StokID, satir.StokKodu, satir.Miktar, satir.Fiyat));
        }

        [Fact]
        public void TeraziTanimlari_EklenirListelenirDuzenlenir()
        {
            string tanim = YeniKod();
            Ui(() =>
            {
                using var ekran = new PosScaleForm();
                ekran.Show();
                Alan<TextEdit>(ekran, "textEdit1").Text = tanim;
                Alan<ComboBoxEdit>(ekran, "comboBoxEdit1").EditValue = StringTable.eot(-684726988);
                Alan<TextEdit>(ekran, "textEdit2").Text = "127.0.0.1";
                Alan<TextEdit>(ekran, "textEdit4").Text = "4444";
                ekran.addScaleButton.PerformClick();
                var liste = (List<PosTeraziTanim>)Alan<MyDataGridView>(ekran, "scalesGrid").DataSource;
                var kayit = liste.Single(x => x.Tanim == tanim);
                Assert.Equal((StringTable.eot(-684726988), "127.0.0.1", "4444", 1), (kayit.Marka, kayit.IpAdres, kayit.PortNo, kayit.Durum));
                // The grid's row comes into the fields; the context menu's save updates it.
                Odakla(ekran, "scalesView", r => r == kayit);
                var tablo = Alan<MyDataGridView>(ekran, "scalesGrid").Controls.OfType<DataGridView>().Single();
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tablo, new object[] { EventArgs.Empty });
                Assert.Equal("4444", Alan<TextEdit>(ekran, "textEdit4").Text);
                Alan<TextEdit>(ekran, "textEdit4").Text = "5555";
                Alan<MyDataGridView>(ekran, "scalesGrid").contextMenu.Items.Cast<ToolStripItem>().Single(x => x.Text == "Kaydet").PerformClick();
            });
            Assert.Equal("5555", BrineriaRepo.PosTerazi.FirstOrDefault(x => x.Tanim == tanim).PortNo);
            Assert.Equal(1, BrineriaRepo.PosTerazi.Count(x => x.Tanim == tanim));
        }

        [Fact]
        public void OgeSecici_SecilenOgeyiVerir()
        {
            var liste = new List<ItemPickerForm.ListeItem> { new() { Id = 1, Ad = "Bir" }, new() { Id = 2, Ad = "İki" } };
            Ui(() =>
            {
                using var secici = new ItemPickerForm(liste);
                secici.Show();
                Assert.False(Alan<GridView>(secici, "gridView1").Columns[0].Visible);
                Alan<GridView>(secici, "gridView1").FocusedRowHandle = 1;
                secici.okButton.PerformClick();
                Assert.Equal((DialogResult.OK, 2), (secici.DialogResult, secici.selectedItem.Id));
            });
        }
    }
}
