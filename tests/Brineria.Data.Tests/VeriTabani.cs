using Brineria.Data;
using Brineria.Data.Araclar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brineria.Data.Tests
{
    /// <summary>
    /// A fresh database on the private cluster of tests/run.sh, its settings stored in Brineria.db
    /// the way the settings screen stores them, and the schema and seed made by the program.
    /// </summary>
    public static class VeriTabani
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("BRINERIA_PG_PORT") ?? "55432";
#if NETFRAMEWORK
        public const string Ad = "brineria_data_net48";
#else
        public const string Ad = "brineria_data_net10";
#endif
        private static bool kuruldu;

        public static string Baglanti(string veritabani) =>
            $"Server=127.0.0.1;Database={veritabani};Username=postgres;Port={Port};Password=postgres;";

        public static void Kur()
        {
            if (kuruldu) return;
            using (var db = new SqlBaglantilari().Varsayilan(Baglanti("postgres")))
            {
                db.Ado.ExecuteCommand($"DROP DATABASE IF EXISTS {Ad} WITH (FORCE)");
                db.Ado.ExecuteCommand($"CREATE DATABASE {Ad}");
            }
            AyarlariKaydet("127.0.0.1", Ad, "postgres", Port, "postgres");
            BrineriaRepo.ResetConnection();
            BrineriaRepo.InitTables();
            kuruldu = true;
        }

        public static void AyarlariKaydet(string sunucu, string veritabani, string kullanici, string port, string sifre)
        {
            GirisBilgileri.Yukle();
            using (var db = new SqlBaglantilari().BaglantiSqlite())
            {
                db.Deleteable<TblConnection>().Where(x => x.ConnectID == "1").ExecuteCommand();
                db.Insertable(new TblConnection
                {
                    ConnectID = "1",
                    Server = GuvenliSifreleme.Sifrele(sunucu),
                    DatabaseName = GuvenliSifreleme.Sifrele(veritabani),
                    Username = GuvenliSifreleme.Sifrele(kullanici),
                    Port = GuvenliSifreleme.Sifrele(port),
                    Password = GuvenliSifreleme.Sifrele(sifre)
                }).ExecuteCommand();
            }
        }
    }
}
