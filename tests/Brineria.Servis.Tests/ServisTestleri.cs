using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Servis.Controllers;
using Brineria.Servis.Model;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Brineria.Servis.Tests
{
    /// <summary>
    /// The service's own host and controllers (test host) over a fresh database on the cluster of
    /// tests/run.sh: settings stored in Brineria.db by the program's settings code, schema and
    /// seed by BrineriaRepo.InitTables, then an account, stock cards and movements for the jobs.
    /// </summary>
    public class Ortam : IDisposable
    {
        public readonly WebApplicationFactory<GenelController> Fabrika = new();
        public readonly HttpClient Istemci;
        public readonly int CariID, StokID, DepoID;

        public Ortam()
        {
            var port = Environment.GetEnvironmentVariable("BRINERIA_PG_PORT") ?? "55432";
            using (var db = new SqlBaglantilari().Varsayilan($"Server=127.0.0.1;Database=postgres;Username=postgres;Port={port};Password=postgres;"))
            {
                db.Ado.ExecuteCommand("DROP DATABASE IF EXISTS brineria_servis WITH (FORCE)");
                db.Ado.ExecuteCommand("CREATE DATABASE brineria_servis");
            }
            GirisBilgileri.Yukle();
            using (var db = new SqlBaglantilari().BaglantiSqlite())
            {
                db.Deleteable<TblConnection>().Where(x => x.ConnectID == "1").ExecuteCommand();
                db.Insertable(new TblConnection { ConnectID = "1", Server = GuvenliSifreleme.Sifrele("127.0.0.1"), DatabaseName = GuvenliSifreleme.Sifrele("brineria_servis"),
                    Username = GuvenliSifreleme.Sifrele("postgres"), Port = GuvenliSifreleme.Sifrele(port), Password = GuvenliSifreleme.Sifrele("postgres") }).ExecuteCommand();
            }
            BrineriaRepo.ResetConnection();
            BrineriaRepo.InitTables();

            CariID = BrineriaRepo.Cari.Insert(new CariHesaplar { CariKodu = "S-0001", CariAdi = "SERVİS CARİ", Aciklama = "not", FirmaID = 1, Durum = 1 });
            BrineriaRepo.CariHareket.Insert(new CariHareketler { CariID = CariID, FirmaID = 1, Tarih = DateTime.Today.AddDays(-2), Saat = "10:00", FaturaNumarasi = "F-1", Borc = 100 });
            BrineriaRepo.CariHareket.Insert(new CariHareketler { CariID = CariID, FirmaID = 1, Tarih = DateTime.Today.AddDays(-1), Saat = "10:00", FaturaNumarasi = "F-2", Alacak = 30 });
            var eski = new DateTime(2020, 1, 1);
            StokID = BrineriaRepo.Stok.Insert(new StokKartlari { StokKodu = "STK-1", StokAdi = "KALEM", Barkod = "8690000000011", Birim = "Adet", FirmaID = 1, Durum = 1, OlusturmaTarihi = eski });
            BrineriaRepo.Stok.Insert(new StokKartlari { StokKodu = "ESKI-1", StokAdi = "ESKİ", FirmaID = 1, Durum = 1, OlusturmaTarihi = eski });
            BrineriaRepo.UrunFiyat.Insert(new UrunFiyatTablosu { StokID = StokID, FirmaID = 1, FiyatTarihi = DateTime.Now, Fiyat1 = 5 });
            BrineriaRepo.Barkod.Insert(new Barkodlar { StokID = StokID, Barkod = "8690000000011", Birim = "Adet", Durum = 1 });
            BrineriaRepo.OzelKod.Insert(new OzelKodTanimlari { OzelKod = "OZEL_KOD", OzelKodTanimi = "KIRMIZI", FirmaID = 1, Durum = 1 });
            BrineriaRepo.Dokuman.Insert(new Dokumanlar { DocID = StokID, Adi = "kalem", Aciklama = Araclar.Aciklama.STOK_RESIM, Dokuman = new byte[] { 1, 2, 3 }, Durum = 1 });
            BrineriaRepo.Dizayn.Insert(new Dizaynlar { Ad = "Raf", Modul = "Raf etiket", Durum = 1 });
            DepoID = BrineriaRepo.Depo.ToList().First().ID;
            Istemci = Fabrika.CreateClient();
        }

        public void Dispose() => Fabrika.Dispose();
    }

    public class ServisTestleri : IClassFixture<Ortam>
    {
        private readonly Ortam o;
        private readonly HttpClient c;

        public ServisTestleri(Ortam ortam)
        {
            o = ortam;
            c = ortam.Istemci;
        }

        [Theory]
        [InlineData("api/Banka/BankaListe", "Nakit Kasa")]
        [InlineData("api/Banka/PosListe", "Nakit Ödemeleri")]
        [InlineData("api/Banka/KartListe", "HALKKART")]
        [InlineData("api/Depo", "Merkez Şube")]
        [InlineData("api/Finans/OdemeTurler", "Kredi Kartı")]
        [InlineData("api/Finans/IslemTurler", "-994012218")]
        [InlineData("api/Genel/BaglantiDurum", "true")]
        [InlineData("api/Genel/EtiketTanimlari", "Raf etiket")]
        [InlineData("api/Kullanici", "DENEME")]
        [InlineData("api/Stok/Liste", "KALEM")]
        [InlineData("api/Stok/BarkodListe", "8690000000011")]
        [InlineData("api/Stok/OzelKodListe", "KIRMIZI")]
        [InlineData("api/Stok/KdvListe", "oran")]
        public async Task ListelerKayitlariVerir(string adres, string beklenen)
        {
            var cevap = await c.GetAsync(adres);
            Assert.Equal(HttpStatusCode.OK, cevap.StatusCode);
            Assert.Contains(beklenen, Regex.Unescape(await cevap.Content.ReadAsStringAsync()));
        }

        [Fact]
        public async Task CariListesiAdVeBakiyeVerir()
        {
            var liste = await c.GetFromJsonAsync<List<CariSatir>>("api/Cari/Liste");
            var cari = Assert.Single(liste, x => x.CariID == o.CariID);
            Assert.Equal("SERVİS CARİ", cari.CariAdi);
            Assert.Equal(70m, cari.Bakiye);
        }

        [Fact]
        public async Task CariOzetiYuruyenBakiyeVerir()
        {
            var satirlar = await (await c.PostAsync($"api/Cari/Ozet?CariID={o.CariID}", null)).Content.ReadFromJsonAsync<List<CariSatir>>();
            Assert.Equal(new[] { 100m, 70m }, satirlar.Take(2).Select(x => x.Bakiye));
        }

        [Fact]
        public async Task FinansFisiKaydedilirVeCariOzetindeGorunur()
        {
            int cari = BrineriaRepo.Cari.Insert(new CariHesaplar { CariKodu = "S-0002", CariAdi = "TAHSİLAT", FirmaID = 1, Durum = 1 });
            var fis = new FinansDTO
            {
                CariID = cari, BelgeTuru = TanimTurleri.FINANS.Ad, IslemTuru = IslemTurleri.TAHSILAT.Ad, FaturaNumarasi = "FN-1", Tarih = DateTime.Today, Saat = "12:00",
                Aciklama = "tahsilat", KullaniciID = 1, Detay = new() { new() { Tutar = 40, OdemeTuru = OdemeTurleri.NAKIT.Ad, Vade = DateTime.Today } }
            };
            var cevap = await c.PostAsJsonAsync("api/Finans/Ekle", fis);
            Assert.Equal(HttpStatusCode.OK, cevap.StatusCode);

            var satir = Assert.Single(await (await c.PostAsync($"api/Cari/Ozet?CariID={cari}", null)).Content.ReadFromJsonAsync<List<CariSatir>>());
            Assert.Equal("FN-1", satir.FaturaNumarasi);
            Assert.Equal(-40m, satir.Bakiye);
            var kasa = BrineriaRepo.KasaHareket.FirstOrDefault(x => x.CariID == cari);
            Assert.Equal((40m, "TL"), (kasa.Giren, kasa.DovizBirimi));
        }

        [Fact]
        public async Task BilinmeyenCariyeFisKaydedilmez()
        {
            var fis = new FinansDTO { CariID = 999999, BelgeTuru = "Finans", IslemTuru = IslemTurleri.ODEME.Ad, FaturaNumarasi = "FN-2", Detay = new() };
            Assert.Equal(HttpStatusCode.BadRequest, (await c.PostAsJsonAsync("api/Finans/Ekle", fis)).StatusCode);
            Assert.Null(BrineriaRepo.Odeme.FirstOrDefault(x => x.FaturaNumarasi == "FN-2"));
        }

        [Fact]
        public async Task GirisDogruSifreyleRolVerirYanlisSifreyleReddedilir()
        {
            var cevap = await c.PostAsync("api/Kullanici?Kullanici=DENEME&Sifre=0", null);
            Assert.Equal("{\"kullaniciAdi\":\"DENEME\",\"rol\":0}", await cevap.Content.ReadAsStringAsync());
            Assert.Equal(HttpStatusCode.BadRequest, (await c.PostAsync("api/Kullanici?Kullanici=DENEME&Sifre=1", null)).StatusCode);
        }

        [Fact]
        public async Task KullaniciListesiSifreVermez()
        {
            Assert.All(await c.GetFromJsonAsync<List<Kullanicilar>>("api/Kullanici"), k => Assert.Null(k.Sifre));
        }

        [Fact]
        public async Task StokResmiListelenirVeGetirilir()
        {
            Assert.Contains(o.StokID, await c.GetFromJsonAsync<List<int>>("api/Stok/ResimListele"));
            var resimler = await (await c.PostAsync($"api/Stok/ResimGetir?StokID={o.StokID}", null)).Content.ReadFromJsonAsync<List<byte[]>>();
            Assert.Equal(new byte[] { 1, 2, 3 }, Assert.Single(resimler));
        }

        [Fact]
        public async Task DegisenListeYeniFiyatliKartiVerir()
        {
            var kartlar = await (await c.PostAsync("api/Stok/DegisenListe?Gun=-1", null)).Content.ReadFromJsonAsync<List<StokKartlari>>();
            Assert.Contains(kartlar, x => x.StokKodu == "STK-1");
            Assert.DoesNotContain(kartlar, x => x.StokKodu == "ESKI-1");
        }

        [Fact]
        public async Task SayimBelgeNumarasiVeSatirlarIleKaydedilir()
        {
            var sayim = new SayimDTO { DepoID = o.DepoID, Adi = "Raf 1", Tarih = DateTime.Now, detay = new() { new() { StokKodu = "STK-1", Miktar = 5, Tarih = DateTime.Now } } };
            var cevap = await (await c.PostAsJsonAsync("api/Stok/Sayim", sayim)).Content.ReadFromJsonAsync<KaydetCevap>();
            Assert.True(cevap.Durum);
            Assert.StartsWith(TanimTurleri.SAYIM.DefaultOnEk, BrineriaRepo.Sayim.FirstOrDefault(x => x.ID == cevap.ID).SayimNumarasi);
            var satir = BrineriaRepo.SayimDetay.FirstOrDefault(x => x.SayimID == cevap.ID);
            Assert.Equal((o.StokID, 5m), (satir.StokID, satir.SayimAdet));
        }

        [Fact]
        public async Task EtiketIstegiKabulEdilirBilinmeyenStokKoduReddedilir()
        {
            var istek = new SayimDTO { detay = new() { new() { StokKodu = "STK-1", Miktar = 2 } } };
            Assert.True((await (await c.PostAsJsonAsync("api/Stok/Etiket", istek)).Content.ReadFromJsonAsync<KaydetCevap>()).Durum);
            foreach (var kod in new[] { "YOK-999", "STK" })
            {
                istek.detay[0].StokKodu = kod;
                Assert.Equal(HttpStatusCode.BadRequest, (await c.PostAsJsonAsync("api/Stok/Etiket", istek)).StatusCode);
            }
        }

        [Fact]
        public async Task BilinmeyenStokKoduylaSayimKaydedilmez()
        {
            var sayim = new SayimDTO { DepoID = o.DepoID, Adi = "Raf 2", Tarih = DateTime.Now, detay = new() { new() { StokKodu = "YOK-999", Miktar = 1, Tarih = DateTime.Now } } };
            Assert.Equal(HttpStatusCode.BadRequest, (await c.PostAsJsonAsync("api/Stok/Sayim", sayim)).StatusCode);
            Assert.Null(BrineriaRepo.Sayim.FirstOrDefault(x => x.Tanim == "Raf 2"));
        }

        public class CariSatir
        {
            public int CariID { get; set; }
            public string CariAdi { get; set; }
            public string FaturaNumarasi { get; set; }
            public decimal Bakiye { get; set; }
        }
    }
}
