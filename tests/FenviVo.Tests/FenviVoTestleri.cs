using System.Diagnostics;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Ekstre;
using DevExpress.XtraEditors;
using Xunit;
using static FenviVo.Tests.Ortam;

namespace FenviVo.Tests
{
    public class BaslangicTestleri
    {
        [Fact]
        public void Baslangic_LisansKontroluylaBiter()
        {
            // The program as a user starts it; with no licence site answering the check gives 1 and the start ends.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(LicenseClient).Assembly.Location), "FenviVo.exe");
            var p = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false, EnvironmentVariables = { ["MONO_IOMAP"] = "all" } });
            Assert.True(p.WaitForExit(60000));
            Assert.Equal(1, p.ExitCode);
        }

        [Fact]
        public void LisansKontrolu_GizliAdresleHataKoduVerir()
        {
            // The check's address is a hidden string, so the request reaches no server: code 3 after its message.
            using var sunucu = LisansSunucusu();
            Ui(() =>
            {
                Task<int> sonuc = null;
                var mesajlar = Mesajlar(() => sonuc = new LicenseClient().Kontrol(0));
                Assert.StartsWith(StringTable.eot(-684784471), Assert.Single(mesajlar));
                Assert.Equal(3, sonuc.Result);
            });
        }

        [Fact]
        public async Task LisansKontrolu_AgYokken1Verir()
        {
            Assert.False(InternetKontrol.InternetVarmi());
            Assert.Equal(1, await new LicenseClient().Kontrol(0));
        }

        [Fact]
        public void IlkAyarlar_AyarEkraniylaKaydedilirVeVeriKatmaniOkur()
        {
            Kur();
            // A new machine: no settings row yet; the first save adds it.
            using (var db = new SqlBaglantilari().BaglantiSqlite())
                db.Deleteable<TblConnection>().Where(x => x.ConnectID == "1").ExecuteCommand();
            List<string> mesajlar = null;
            Ui(() => mesajlar = AyarlariKaydet("127.0.0.1", Veritabani, "postgres", Port, "postgres"));
            Assert.Equal("Kaydedildi!", Assert.Single(mesajlar));
            using (var db = new SqlBaglantilari().BaglantiSqlite())
                Assert.Equal(1, db.Queryable<TblConnection>().Count(x => x.ConnectID == "1"));
            using (var db = new SqlBaglantilari().Varsayilan())
                Assert.Equal(Veritabani, db.Ado.GetDataTable("SELECT current_database()").Rows[0][0]);
        }
    }

    public class OturumVeEkranTestleri
    {
        public OturumVeEkranTestleri()
        {
            Kur();
            Program.OturumAc();
        }

        [Fact]
        public void Oturum_TohumdanAcilir()
        {
            var genel = YetkiKontrol.Oturum.Aktif;
            Assert.Same(genel, GenelFormBase.Genel);
            Assert.Equal("Genel", genel.Firma.FirmaAdi);
            Assert.Equal(DateTime.Now.Year.ToString(), genel.Donem.DonemAdi);
            Assert.Equal("DENEME", GuvenliSifreleme.SifreCoz(genel.Kullanici.KullaniciAdi));
            Assert.All(new object[] { genel.Sube, genel.Kasa, genel.Depo }, Assert.NotNull);
        }

        [Fact]
        public void AnaPencere_EkranlariAcarVeListeler()
        {
            Ui(() =>
            {
                using var ana = new FormYonetici();
                ana.Show();
                var combo = Bul<ComboBoxEdit>(ana).Single();
                var menu = (ToolStripMenuItem)Bul<MenuStrip>(ana).Single().Items[0];
                menu.DropDownItems[0].PerformClick();
                menu.DropDownItems[1].PerformClick();
                Assert.Equal(new object[] { "Ana Sayfa", "Bağlantı Ayarları", "Lisans Kayıt" }, combo.Properties.Items);
                Assert.Equal("Lisans Kayıt", combo.Text);
                var ayarlar = Bul<ConnectionSettingsForm>(ana).Single();
                ayarlar.Text = "SQL Server";
                FormYonetici.Current.GuncelleComboMetni(ayarlar);
                Assert.Equal("SQL Server", combo.Properties.Items[1]);
                combo.SelectedIndex = 1;
                Assert.Equal(0, ayarlar.Parent.Controls.GetChildIndex(ayarlar));
                ayarlar.Close();
                Assert.Equal(new object[] { "Ana Sayfa", "Lisans Kayıt" }, combo.Properties.Items);
            });
        }

        [Fact]
        public void LisansKayit_BosVergiNumarasiReddedilir()
        {
            Ui(() =>
            {
                using var ekran = new AddressRegistrationForm();
                ekran.Show();
                var mesajlar = Mesajlar(() => Alan<MyButtonEdit>(ekran, "taxNumberEdit").Properties.Buttons[0].PerformClick());
                Assert.Equal("VERGİ/TCKN NUMARASI EKSİK.", Assert.Single(mesajlar));
            });
        }

        [Fact]
        public void LisansKayit_SorguVeGonderimSunucudanRetAlir()
        {
            using var sunucu = LisansSunucusu();
            Ui(() =>
            {
                using var ekran = new AddressRegistrationForm();
                ekran.Show();
                Alan<MyButtonEdit>(ekran, "taxNumberEdit").Text = "1234567890";
                var sorgu = Mesajlar(() => Alan<MyButtonEdit>(ekran, "taxNumberEdit").Properties.Buttons[0].PerformClick());
                Assert.Equal("FİRMA SORGULANAMADI.", Assert.Single(sorgu));
                Assert.True(ekran.SendButton.Enabled);
                foreach (var ad in new[] { "companyTypeEdit", "companyKindEdit", "workplaceCodeEdit" })
                    Alan<TextEdit>(ekran, ad).Text = "ANONİM";
                var gonderim = Mesajlar(() => ekran.SendButton.PerformClick());
                Assert.StartsWith("API güncelleme hatası: ", Assert.Single(gonderim));
                Assert.Contains("403", gonderim[0]);
            });
        }

        [Fact]
        public void BaglantiAyarlari_BosAlanlarVeKayit()
        {
            Ui(() =>
            {
                using var ekran = new ConnectionSettingsForm();
                ekran.Show();
                Cagir(ekran, "btnSilSql_Click");
                Assert.Equal("Sunucu Adı Giriniz !\nKullanıcı Adı Giriniz !\nŞifre Giriniz !\nVeritabanı Seçiniz !\n", Assert.Single(Mesajlar(() => Cagir(ekran, "simpleButton1_Click"))));
                Alan<TextEdit>(ekran, "txtSvrAdd").Text = "127.0.0.1";
                Alan<TextEdit>(ekran, "cbxLast").Text = "1433";
                Alan<CheckEdit>(ekran, "ckTrusted").Checked = true;
                Assert.StartsWith("Bağlantı Hatası: ", Assert.Single(Mesajlar(() => Cagir(ekran, "btnBaglan_Click"))));
                Alan<ComboBoxEdit>(ekran, "cmbVeritabani").Text = "KAYNAK";
                Assert.Equal("Kaydedildi!", Assert.Single(Mesajlar(() => Cagir(ekran, "simpleButton1_Click"))));
            });
            using var db = new SqlBaglantilari().BaglantiSqlite();
            var satir = db.Ado.GetDataTable("SELECT * FROM GirisBilgileri WHERE Baglanti = 'BrineriaUygulamaSQLServer'").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("KAYNAK", GuvenliSifreleme.SifreCoz(satir["VeritabaniAdi"].ToString()));
            Assert.Equal("127.0.0.1", GuvenliSifreleme.SifreCoz(satir["Sunucu"].ToString()));
        }

        private static IEnumerable<T> Bul<T>(Control kap) where T : Control =>
            kap.Controls.OfType<T>().Concat(kap.Controls.OfType<Control>().SelectMany(Bul<T>));
    }
}
