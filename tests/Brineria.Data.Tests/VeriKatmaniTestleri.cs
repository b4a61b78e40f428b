using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Ekstre;
using Xunit;

namespace Brineria.Data.Tests
{
    public class VeriKatmaniTestleri
    {
        public VeriKatmaniTestleri() => VeriTabani.Kur();

        private static int Say(string sql) => Convert.ToInt32(BrineriaRepo.Ado.GetDataTable(sql).Rows[0][0]);

        [Fact]
        public void SemaVeVarsayilanlarKurulurIkinciKurulumHicbirSeyDegistirmez()
        {
            const string kolonlar = "SELECT count(*) FROM information_schema.columns WHERE table_schema = 'public'";
            int kolonSayisi = Say(kolonlar);
            Assert.Equal("Genel", BrineriaRepo.Firma.ToList().Single().FirmaAdi);
            Assert.Equal(81, BrineriaRepo.ILler.Count(x => x.Plaka > 0));
            Assert.Equal(13, BrineriaRepo.Birim.ToList().Count);
            Assert.Equal("DENEME", GuvenliSifreleme.SifreCoz(BrineriaRepo.Kullanici.ToList().First().KullaniciAdi));
            Assert.True(Say("SELECT count(*) FROM \"DonemTanimlari\"") == 1);

            BrineriaRepo.InitTables();

            Assert.Equal(kolonSayisi, Say(kolonlar));
            Assert.Single(BrineriaRepo.Firma.ToList());
            Assert.Single(BrineriaRepo.Cari.ToList(x => x.CariKodu == "PK"));
            Assert.Equal(13, BrineriaRepo.Birim.ToList().Count);
        }

        [Fact]
        public void KaydedilenAyarlarCalisanBaglantiVerir()
        {
            using (var db = new SqlBaglantilari().Varsayilan())
                Assert.Equal("Genel", db.Queryable<FirmaTanimlari>().First(x => x.Durum == 1).FirmaAdi);

            // Settings that point at a missing database give a client that cannot open.
            VeriTabani.AyarlariKaydet("127.0.0.1", "yok_boyle_bir_veritabani", "postgres", VeriTabani.Port, "postgres");
            try
            {
                using (var db = new SqlBaglantilari().Varsayilan())
                    Assert.ThrowsAny<Exception>(() => db.Queryable<FirmaTanimlari>().Count());
            }
            finally
            {
                VeriTabani.AyarlariKaydet("127.0.0.1", VeriTabani.Ad, "postgres", VeriTabani.Port, "postgres");
            }
        }

        [Fact]
        public void RepoEkleSorgulaGuncelleSil()
        {
            var firma = BrineriaRepo.Firma.ToList().First();
            int id = BrineriaRepo.Cari.Insert(new CariHesaplar { CariKodu = "T-0001", CariAdi = "DENEME CARİ", FirmaID = firma.ID, Durum = 1 });
            BrineriaRepo.Cari.Insert(new CariHesaplar { CariKodu = "X-0001", CariAdi = "BAŞKA", FirmaID = firma.ID, Durum = 1 });
            Assert.True(id > 0);

            string aranan = "t-00";
            var bulunan = BrineriaRepo.Cari.Where(x => x.CariKodu.Contains(aranan) && x.FirmaID == firma.ID && x.Durum == 1).ToList();
            Assert.Equal(id, Assert.Single(bulunan).ID);

            var cari = bulunan[0];
            cari.CariAdi = "DEĞİŞTİ";
            BrineriaRepo.Cari.Update(cari, x => x.ID == cari.ID);
            BrineriaRepo.Cari.UpdateColumns(x => x.CariKodu == "X-0001", x => new CariHesaplar { Durum = 0 });
            Assert.Equal("DEĞİŞTİ", BrineriaRepo.Cari.FirstOrDefault(x => x.ID == id).CariAdi);
            Assert.Equal(0, BrineriaRepo.Cari.FirstOrDefault(x => x.CariKodu == "X-0001").Durum);

            BrineriaRepo.Cari.Delete(id);
            Assert.Null(BrineriaRepo.Cari.FirstOrDefault(x => x.ID == id));
        }

        [Fact]
        public void FaturaSatiriKdvVeIskontoyuHesaplar()
        {
            var satir = new FaturaHareketleri { _KDV = 20, _BirimFiyat = 100 };
            // A total typed while the quantity is still 0 leaves the price as it was.
            satir._ToplamHaric = 250;
            satir._ToplamDahil = 300;
            Assert.Equal(100m, satir.BirimFiyat);
            satir._Miktar = 3;
            Assert.Equal(300m, satir.ToplamHaric);
            Assert.Equal(360m, satir.ToplamDahil);
            Assert.Equal(60m, satir.KDVTutari);

            satir._Isk1 = 10;
            Assert.Equal(30m, satir._IskToplam);
            Assert.Equal(54m, satir.KDVTutari);
        }

        [Fact]
        public void StokMaliyetiIlkGirenIlkCikarIleHesaplanir()
        {
            int firma = BrineriaRepo.Firma.ToList().First().ID;
            int stok = BrineriaRepo.Stok.Insert(new StokKartlari { StokKodu = "FIFO-1", StokAdi = "FIFO", AlisFiyati = 12, FirmaID = firma, Durum = 1 });
            var gun = DateTime.Today.AddDays(-10);
            BrineriaRepo.StokHareket.Insert(new StokHareketleri { StokID = stok, FirmaID = firma, Tarih = gun, Saat = "10:00:00", Giren = 5, NetFiyat = 10, BelgeTuru = "", FaturaNumarasi = "" });
            BrineriaRepo.StokHareket.Insert(new StokHareketleri { StokID = stok, FirmaID = firma, Tarih = gun.AddDays(1), Saat = "10:00:00", Giren = 5, NetFiyat = 11, BelgeTuru = "", FaturaNumarasi = "" });
            BrineriaRepo.StokHareket.Insert(new StokHareketleri { StokID = stok, FirmaID = firma, Tarih = gun.AddDays(2), Saat = "10:00:00", Cikan = 2, BelgeTuru = "", FaturaNumarasi = "" });

            // 3 left of the first lot at 10, then 5 at 11.
            Assert.Equal(3 * 10m + 4 * 11m, StokMaliyetHesaplama.Hesapla(stok, DateTime.Today, 7, firma));
            // 1 left at 11, the rest at the card's purchase price.
            Assert.Equal(11m + 2 * 12m, StokMaliyetHesaplama.Hesapla(stok, DateTime.Today, 3, firma));
            // Another firm's movements of the same card make a queue of their own.
            BrineriaRepo.StokHareket.Insert(new StokHareketleri { StokID = stok, FirmaID = firma + 1, Tarih = gun, Saat = "10:00:00", Giren = 4, NetFiyat = 20, BelgeTuru = "", FaturaNumarasi = "" });
            Assert.Equal(2 * 20m, StokMaliyetHesaplama.Hesapla(stok, DateTime.Today, 2, firma + 1));
            StokMaliyetHesaplama.Reset(stok);
        }

        [Fact]
        public void StokKartKlonuAyriBirKopyadir()
        {
            var kart = new StokKart { StokKodu = "K-1" };
            var kopya = kart.Klon();
            kopya.StokKodu = "K-2";
            Assert.Equal("K-1", kart.StokKodu);
        }

        [Fact]
        public void YetkiOnayiYalnizcaVerilenYetkiyeEvetDer()
        {
            YetkiKontrol.Oturum.Baslat(new GenelBilgi { Yetkiler = new Dictionary<string, bool> { ["CARI_EKLE"] = true, ["CARI_SIL"] = false } });
            Assert.True(YetkiKontrol.Onay("CARI_EKLE"));
            Assert.False(YetkiKontrol.Onay("CARI_SIL"));
            Assert.False(YetkiKontrol.Onay("STOK_EKLE"));
            YetkiKontrol.Oturum.Bitir();
        }
    }
}
