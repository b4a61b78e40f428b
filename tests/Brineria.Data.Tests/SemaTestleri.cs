using System.Data.Common;
using Brineria.Data;
using Brineria.Data.Araclar;
using SqlSugar;
using Xunit;

namespace Brineria.Data.Tests
{
    /// <summary>
    /// A model of this test's own, for the sync of a table that already exists.
    /// </summary>
    public class SemaDenemesi
    {
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int ID { get; set; }

        [SugarColumn(ColumnName = "KayitNo")]
        public long Numara { get; set; }

        public DateTime Zaman { get; set; }
    }

    public class SemaTestleri
    {
        public SemaTestleri() => VeriTabani.Kur();

        [Fact]
        public void KurulanSemaUzunDizayniTutarAyniSeriNoyuReddeder()
        {
            string xml = "<Dizayn>" + new string('x', 5000) + "</Dizayn>";
            int id = BrineriaRepo.Dizayn.Insert(new Dizaynlar { Ad = "Fatura", Modul = "Fatura", XmlDizayn = xml, Durum = 1 });
            Assert.Equal(xml, BrineriaRepo.Dizayn.FirstOrDefault(x => x.ID == id).XmlDizayn);

            using (var db = new SqlBaglantilari().Varsayilan())
            {
                db.Insertable(new SerinoTanimlari { Serino = "SN-0001", StokID = 1, Durum = 1 }).ExecuteCommand();
                Assert.ThrowsAny<Exception>(() => db.Insertable(new SerinoTanimlari { Serino = "SN-0001", StokID = 2, Durum = 1 }).ExecuteCommand());
            }
        }

        [Fact]
        public void SenkronKolonAdiniEskiKolonuBuyukSayiyiVeSaatiKorur()
        {
            var zaman = new DateTime(2024, 5, 6, 14, 30, 0);
            using (var db = new SqlBaglantilari().Varsayilan())
            {
                SqlCreateScriptGenerator.CreateOrUpdateTable(db, typeof(SemaDenemesi));
                db.Insertable(new SemaDenemesi { Numara = 5000000000, Zaman = zaman }).ExecuteCommand();
                SqlCreateScriptGenerator.CreateOrUpdateTable(db, typeof(SemaDenemesi));
                var satir = db.Queryable<SemaDenemesi>().First();
                Assert.Equal((5000000000L, zaman), (satir.Numara, satir.Zaman));

                // A database from before FaturaNo became FaturaNumarasi keeps its numbers.
                db.Ado.ExecuteCommand("ALTER TABLE \"KasaHareketleri\" RENAME COLUMN \"FaturaNumarasi\" TO \"FaturaNo\"");
                db.Ado.ExecuteCommand("INSERT INTO \"KasaHareketleri\" (\"FaturaNo\", \"Giren\", \"Cikan\", \"BelgeTuru\") VALUES (@no, 0, 0, 'Kasa')", new SugarParameter("@no", "ESKI-1"));
                SqlCreateScriptGenerator.CreateOrUpdateTable(db, typeof(KasaHareketleri));
                var kasa = BrineriaRepo.KasaHareket.FirstOrDefault(x => x.FaturaNumarasi == "ESKI-1");
                Assert.NotNull(kasa);
                BrineriaRepo.KasaHareket.Delete(kasa.ID);
            }
        }

        [Fact]
        public void SystemHesabiKaynaktakiSifreyiAlmaz()
        {
            var system = BrineriaRepo.Kullanici.ToList().Single(x => GuvenliSifreleme.SifreCoz(x.KullaniciAdi) == "SYSTEM");
            Assert.NotEqual("<SYSTEM_PASSWORD>", GuvenliSifreleme.SifreCoz(system.Sifre));
        }

        [Fact]
        public void SqlServerAyarlariSunucuPortVeVeritabaniVerir()
        {
            using (var db = new SqlBaglantilari().BaglantiSqlite())
                db.Insertable(new TblConnection
                {
                    ConnectID = "2",
                    Server = GuvenliSifreleme.Sifrele("kaynak.local"),
                    Port = GuvenliSifreleme.Sifrele("1433"),
                    Username = GuvenliSifreleme.Sifrele("sa"),
                    Password = GuvenliSifreleme.Sifrele("gizli"),
                    DatabaseName = GuvenliSifreleme.Sifrele("Kaynak"),
                    Trusted = bool.FalseString
                }).ExecuteCommand();
            try
            {
                var ayar = new DbConnectionStringBuilder { ConnectionString = new SqlBaglantilari().BaglantiSqlServer().CurrentConnectionConfig.ConnectionString };
                Assert.Equal(("kaynak.local,1433", "Kaynak"), ((string)ayar["Data Source"], (string)ayar["Database"]));
                Assert.False(ayar.ContainsKey("Port"));
            }
            finally
            {
                using (var db = new SqlBaglantilari().BaglantiSqlite())
                    db.Deleteable<TblConnection>().Where(x => x.ConnectID == "2").ExecuteCommand();
            }
        }

        [Fact]
        public void VersiyonlarIkiBasamakliParcalardaSiraliKalir()
        {
            Assert.True(VersionOlustur.VersiyonuSayiyaCevir("1.10") < VersionOlustur.VersiyonuSayiyaCevir("2.0"));
            Assert.True(VersionOlustur.VersiyonuSayiyaCevir("1.2.10") < VersionOlustur.VersiyonuSayiyaCevir("1.3"));
        }
    }
}
