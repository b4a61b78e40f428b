using System.Reflection;
using System.Windows.Forms;
using Aktarim;
using Aktarim.Model;
using Brineria.Data;
using Brineria.Data.Araclar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aktarim.Tests
{
    /// <summary>
    /// frmAktarim as a user drives it, on a target database of the private cluster of tests/run.sh.
    /// The connection dialog takes no database name, so the login lands in the database named like
    /// the user: the test makes a user and a database both called Ad. Its schema and seed come from
    /// the program's own settings and BrineriaRepo.InitTables(). Message boxes and the dialog are
    /// answered by a timer that runs in their modal loops; SQL Server does not run here, so the
    /// source rows are handed over as the fetch hands them.
    /// </summary>
    public class AktarimTestleri : IDisposable
    {
        const string Ad = "brineria_aktarim";
        static readonly string Port = Environment.GetEnvironmentVariable("BRINERIA_PG_PORT") ?? "55432";
        static bool kuruldu;
        readonly List<string> Pencereler = new List<string>();
        readonly System.Windows.Forms.Timer zaman = new System.Windows.Forms.Timer { Interval = 50 };

        public void Dispose() => zaman.Dispose();

        static void Kur()
        {
            if (kuruldu) return;
            using (var db = new SqlBaglantilari().Varsayilan($"Server=127.0.0.1;Database=postgres;Username=postgres;Port={Port};Password=postgres;"))
            {
                db.Ado.ExecuteCommand($"DROP DATABASE IF EXISTS {Ad} WITH (FORCE)");
                db.Ado.ExecuteCommand($"DROP ROLE IF EXISTS {Ad}");
                db.Ado.ExecuteCommand($"CREATE ROLE {Ad} LOGIN SUPERUSER");
                db.Ado.ExecuteCommand($"CREATE DATABASE {Ad} OWNER {Ad}");
            }
            GirisBilgileri.Yukle();
            using (var db = new SqlBaglantilari().BaglantiSqlite())
            {
                db.Deleteable<TblConnection>().Where(x => x.ConnectID == "1").ExecuteCommand();
                db.Insertable(new TblConnection
                {
                    ConnectID = "1", Server = GuvenliSifreleme.Sifrele("127.0.0.1"), DatabaseName = GuvenliSifreleme.Sifrele(Ad),
                    Username = GuvenliSifreleme.Sifrele(Ad), Port = GuvenliSifreleme.Sifrele(Port), Password = GuvenliSifreleme.Sifrele("x")
                }).ExecuteCommand();
            }
            BrineriaRepo.ResetConnection();
            BrineriaRepo.InitTables();
            kuruldu = true;
        }

        static T Bul<T>(Control f, string ad) where T : Control => (T)f.Controls.Find(ad, true)[0];

        /// <summary>
        /// Opens the main window; its Shown handler opens the connection dialog. With hedef the
        /// target fields are filled and tested before the dialog is closed by its X.
        /// </summary>
        frmAktarim Ac(bool hedef = true)
        {
            Kur();
            bool dolduruldu = false;
            zaman.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm") { Pencereler.Add(f.Text); f.Close(); return; }
                    if (!(f is frmBaglanti b)) continue;
                    if (!dolduruldu) Pencereler.Add(b.Text);
                    if (hedef && !dolduruldu)
                    {
                        Bul<TextEdit>(b, "txtVeritabani_Oper").Text = "127.0.0.1";
                        Bul<TextEdit>(b, "txtPort_Oper").Text = Port;
                        Bul<TextEdit>(b, "txtKullanici_Oper").Text = Ad;
                        b.BeginInvoke(new Action(() => Bul<SimpleButton>(b, "btnTest_OCon").PerformClick()));
                    }
                    else if (!hedef || b.OCon.Length > 0) b.Close();
                    dolduruldu = true;
                }
            };
            zaman.Start();
            var frm = new frmAktarim();
            frm.Show();
            for (int i = 0; i < 100 && !(dolduruldu && Application.OpenForms.Count == 1); i++) { Application.DoEvents(); Thread.Sleep(20); }
            return frm;
        }

        /// <summary>The connected window with the target's first company and its period chosen.</summary>
        frmAktarim Hazir()
        {
            var frm = Ac();
            var firma = Bul<LookUpEdit>(frm, "gOFirma");
            firma.EditValue = ((IDictionary<string, object>)((List<dynamic>)firma.Properties.DataSource)[0])["ID"];
            var donem = Bul<LookUpEdit>(frm, "gODonem");
            donem.EditValue = ((IDictionary<string, object>)((List<dynamic>)donem.Properties.DataSource)[0])["ID"];
            return frm;
        }

        static SqlSugar.SqlSugarClient Hedef(frmAktarim frm) => new SqlBaglantilari().Varsayilan(frm.OCon);

        static List<TBLSTOKLAR> Stoklar() => new List<TBLSTOKLAR>
        {
            new TBLSTOKLAR
            {
                STOKKODU = "STK-001", MALINCINSI = "Deneme Kalem", ISTIHBARAT = "Mavi", ALISFIYATI = 5, ENVANTER = 12, ALISKDVORANI = 20, KOD1 = "KALEM",
                TBLBIRIMLER = new List<TBLBIRIMLER>
                {
                    new TBLBIRIMLER { STOKKODU = "STK-001", BIRIMADI = "ADET", BARCODE = "8690000000011", SATISFIYATI1 = 10, SATISFIYATI2 = 9, SATISFIYATI3 = 8, KDV = 20, KDVDAHIL = 1, CARPAN = 1 },
                    new TBLBIRIMLER { STOKKODU = "STK-001", BIRIMADI = "PAKET", BARCODE = "8690000000028", SATISFIYATI1 = 100, CARPAN = 12 }
                }
            }
        };

        void StokAktar(frmAktarim frm, List<TBLSTOKLAR> liste)
        {
            typeof(frmAktarim).GetField("StokList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, liste);
            Bul<GridControl>(frm, "gcStoklar").DataSource = liste;
            Bul<SimpleButton>(frm, "BtnStokAktar").PerformClick();
        }

        [Fact]
        public void Acilinca_baglantilari_sorar()
        {
            var frm = Ac(hedef: false);
            Assert.Equal(new[] { "SQL Veritabanı Ayarları" }, Pencereler);
            Assert.Equal("", frm.OCon);
            frm.Close();
            // No password comes with the program: the user types it for each test.
            using var b = new frmBaglanti();
            Assert.Equal(("", ""), (Bul<TextEdit>(b, "txtSifre").Text, Bul<TextEdit>(b, "txtSifre_Oper").Text));
        }

        [Fact]
        public void Ayar_yokken_sinanmadan_kapatilinca_pencere_acik_kalir_ve_eksigi_sorar()
        {
            Kur();
            // Brineria.db holds no "BrineriaUygulama" row while the dialog is closed untested.
            using var sqlite = new SqlBaglantilari().BaglantiSqlite();
            var satir = sqlite.Queryable<TblConnection>().Where(x => x.ConnectID == "1").ToList().Single();
            sqlite.Deleteable<TblConnection>().Where(x => x.ConnectID == "1").ExecuteCommand();
            try
            {
                var frm = Ac(hedef: false);
                Assert.True(frm.Visible);
                Pencereler.Clear();
                Bul<SimpleButton>(frm, "BtnStokAktar").PerformClick();
                Assert.Equal(new[] { "Bilgilendirme!" }, Pencereler);
                frm.Close();
            }
            finally
            {
                sqlite.Insertable(satir).ExecuteCommand();
            }
        }

        [Fact]
        public void Hedef_baglantisi_sinanir()
        {
            var frm = Ac();
            Assert.StartsWith($"Host=127.0.0.1; Port={Port};Username={Ad};", frm.OCon);
            Assert.Equal(2, Pencereler.Count); // the dialog and its "Bağlantı Başarılı!" box
            frm.Close();
        }

        [Fact]
        public void Hedef_firmalari_ve_donemleri_gelir()
        {
            var frm = Hazir();
            Assert.Equal("Genel", Bul<LookUpEdit>(frm, "gOFirma").Text);
            Assert.Equal(DateTime.Now.Year.ToString(), Bul<LookUpEdit>(frm, "gODonem").Text);
            frm.Close();
        }

        [Fact]
        public void Stoklar_birim_barkod_ve_fiyatlariyla_aktarilir_ikincisi_atlanir()
        {
            var frm = Hazir();
            StokAktar(frm, Stoklar());
            using var db = Hedef(frm);
            var kart = db.Queryable<StokKartlari>().Where(s => s.StokKodu == "STK-001").ToList().Single();
            Assert.Equal(("Adet", "Paket", 12, 10m, 5m), (kart.Birim, kart.Birim2, kart.Birim2Carpan, kart.SatisFiyati, kart.AlisFiyati));
            Assert.Equal(20, db.Queryable<KdvDepartman>().Where(k => k.ID == kart.KDVKisimID).ToList().Single().Oran);
            Assert.Equal(new[] { "8690000000011", "8690000000028" }, db.Queryable<Barkodlar>().Where(b => b.StokID == kart.ID).ToList().Select(b => b.Barkod).OrderBy(b => b));
            var fiyatlar = db.Queryable<StokFiyatlari>().Where(f => f.StokID == kart.ID).ToList();
            Assert.Equal(new[] { "Adet 1 10", "Adet 2 9", "Adet 3 8", "Paket 1 100" }, fiyatlar.Select(f => $"{f.Birim} {f.FiyatTanimID} {f.SatisFiyati:0}").OrderBy(x => x));
            Assert.Equal(12m, db.Queryable<SayimDetaylari>().Where(d => d.StokID == kart.ID).ToList().Single().SayimAdet);

            var ikinci = Stoklar();
            ikinci[0].MALINCINSI = "Başka Ad";
            StokAktar(frm, ikinci);
            Assert.Equal("Deneme Kalem", db.Queryable<StokKartlari>().Where(s => s.StokKodu == "STK-001").ToList().Single().StokAdi);
            Assert.Equal(2, db.Queryable<Barkodlar>().Where(b => b.StokID == kart.ID).Count());
            frm.Close();
        }

        [Fact]
        public void Fiyatlar_hedefin_fiyat_tanimlarina_adiyla_baglanir()
        {
            var frm = Hazir();
            using var db = Hedef(frm);
            // The target already has a price list of its own, so the three definitions get other IDs.
            db.Ado.ExecuteCommand("TRUNCATE \"FiyatTanimlari\" RESTART IDENTITY");
            db.Insertable(new FiyatTanimlari { FiyatTanim = "Kampanya Fiyatı", Durum = 1 }).ExecuteCommand();
            var liste = Stoklar();
            liste[0].STOKKODU = "STK-002";
            liste[0].TBLBIRIMLER.ForEach(b => b.BARCODE = null);
            StokAktar(frm, liste);
            var kart = db.Queryable<StokKartlari>().Where(s => s.StokKodu == "STK-002").ToList().Single();
            var tanimlar = db.Queryable<FiyatTanimlari>().ToList().ToDictionary(t => t.ID, t => t.FiyatTanim);
            var fiyatlar = db.Queryable<StokFiyatlari>().Where(f => f.StokID == kart.ID).ToList();
            Assert.Equal(new[] { "Adet Perakende Fiyatı 8", "Adet Satış Fiyatı 10", "Adet Toptan Satış Fiyatı 9", "Paket Satış Fiyatı 100" },
                fiyatlar.Select(f => $"{f.Birim} {tanimlar[f.FiyatTanimID]} {f.SatisFiyati:0}").OrderBy(x => x));
            db.Ado.ExecuteCommand("TRUNCATE \"FiyatTanimlari\" RESTART IDENTITY");
            frm.Close();
        }

        [Fact]
        public void Kaynak_firma_ve_yil_secilmeden_liste_getirilmez()
        {
            var frm = Hazir();
            frm.KCon = "Server=127.0.0.1, 1;User Id = sa;Password = ;";
            Pencereler.Clear();
            Bul<SimpleButton>(frm, "BtnStokGetir").PerformClick();
            Bul<DevExpress.XtraTab.XtraTabControl>(frm, "tcAktarim").SelectedTabPage = Bul<DevExpress.XtraTab.XtraTabPage>(frm, "tpCari");
            Bul<SimpleButton>(frm, "BtnCariGetir").PerformClick();
            Assert.Equal(new[] { "Bilgilendirme!", "Bilgilendirme!" }, Pencereler);
            frm.Close();
        }

        [Fact]
        public void Cari_devir_bakiyesiyle_aktarilir()
        {
            var frm = Hazir();
            var sekmeler = Bul<DevExpress.XtraTab.XtraTabControl>(frm, "tcAktarim");
            sekmeler.SelectedTabPage = Bul<DevExpress.XtraTab.XtraTabPage>(frm, "tpCari");
            Bul<GridControl>(frm, "gcCariHesaplar").DataSource = new List<CariHesaplar> { new CariHesaplar { CariKodu = "C-001", CariAdi = "Deneme Ltd", Bakiye = 250 } };
            Bul<SimpleButton>(frm, "BtnCariKaydet").PerformClick();
            using var db = Hedef(frm);
            var cari = db.Queryable<CariHesaplar>().Where(c => c.CariKodu == "C-001").ToList().Single();
            var odeme = db.Queryable<Odeme>().Where(o => o.CariID == cari.ID).ToList().Single();
            Assert.Equal(("Finansal Devir Fişi", 250m), (odeme.BelgeTuru, odeme.GenelToplam));
            var hareket = db.Queryable<OdemeHareket>().Where(h => h.OdemeID == odeme.ID).ToList().Single();
            Assert.Equal((250m, 0m), (hareket.Giren, hareket.Cikan));
            var cariHareket = db.Queryable<CariHareketler>().Where(h => h.CariID == cari.ID).ToList().Single();
            Assert.Equal((odeme.ID, hareket.ID, 250m, 0m, "Finansal Devir Fişi"), (cariHareket.BelgeID, cariHareket.HareketID, cariHareket.Borc, cariHareket.Alacak, cariHareket.BelgeTuru));
            frm.Close();
        }
    }
}
