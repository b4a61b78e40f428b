using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// Builds SqlSugar clients for SQLite, PostgreSQL and SQL Server. PostgreSQL and SQL Server
    /// settings are read from the GirisBilgileri table of the local SQLite file.
    /// </summary>
    public class SqlBaglantilari
    {
        bool LogTut = false;
        /// <summary>
        /// The local SQLite file Brineria.db sits in the application base directory and holds the
        /// stored connection settings.
        /// </summary>
        internal static readonly string Baglanti = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brineria.db");

        public SqlBaglantilari()
        {
            // The logging flag is read once per instance, so a later settings change does not
            // affect clients from an existing instance.
            LogTut = LogTutmaOku();
        }

        /// <summary>
        /// Uygulama genel client nesnesi
        /// </summary>
        public SqlSugarClient Varsayilan(string con = null)
        {
            // The default client is PostgreSQL. A null or empty con falls back to the stored
            // "BrineriaUygulama" settings.
            return BaglantiPostgreSQL(con);
        }

        /// <summary>
        /// SQLite bağlantı client nesnesi
        /// </summary>
        public SqlSugarClient BaglantiSqlite()
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = Baglanti,
                DbType = SqlSugar.DbType.Sqlite,
                InitKeyType = InitKeyType.Attribute,
                IsAutoCloseConnection = true,
                LanguageType = LanguageType.English,
            });

            if (LogTut)
            {
                //Bağlantıları tut
                db.Aop.OnLogExecuting = (sql, pars) =>
                {
                };
            }

            return db;
        }

        public SqlSugarClient BaglantiPostgreSQL(string con = null)
        {
            // A null or empty con builds the connection string from the stored "BrineriaUygulama" row.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = String.IsNullOrEmpty(con) ? GetSifreliSqlBaglantiAdresi("BrineriaUygulama") : con,
                DbType = SqlSugar.DbType.PostgreSQL,
                InitKeyType = InitKeyType.Attribute,
                IsAutoCloseConnection = true,
                MoreSettings = new ConnMoreSettings()
                {
                    PgSqlIsAutoToLower = false,
                    PgSqlIsAutoToLowerCodeFirst = false,
                    EnableILike = true
                }
            });

            if (LogTut)
            {
                //Bağlantıları tut
                db.Aop.OnLogExecuting = (sql, pars) =>
                {
                };
            }

            return db;
        }

        /// <summary>
        /// PostgreSQL bağlantı client nesnesi
        /// </summary>
        public SqlSugarClient BaglantiPostgrePublic(string con = null)
        {
            // Uses the same stored row as BaglantiPostgreSQL, but passes "public" as verilenSifre,
            // which takes the place of the stored password.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = String.IsNullOrEmpty(con) ? GetSifreliSqlBaglantiAdresi("BrineriaUygulama", "public") : con,
                DbType = SqlSugar.DbType.PostgreSQL,
                InitKeyType = InitKeyType.Attribute,
                IsAutoCloseConnection = true,
                MoreSettings = new ConnMoreSettings()
                {
                    PgSqlIsAutoToLower = false,
                    PgSqlIsAutoToLowerCodeFirst = false,
                    EnableILike = true
                }
            });

            return db;
        }

        /// <summary>
        /// SQLServer bağlantı client nesnesi
        /// </summary>
        public SqlSugarClient BaglantiSqlServer(string con = null)
        {
            // SQL Server settings live under a separate name, "BrineriaUygulamaSQLServer", and get the
            // Data Source / USER ID string format.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = String.IsNullOrEmpty(con) ? GetSifreliSqlBaglantiAdresi("BrineriaUygulamaSQLServer") : con,
                DbType = SqlSugar.DbType.SqlServer,
                InitKeyType = InitKeyType.Attribute,
                IsAutoCloseConnection = true,
                LanguageType = LanguageType.English,
            });
            if (LogTut)
            {
                //Bağlantıları tut
                db.Aop.OnLogExecuting = (sql, pars) =>
                {
                };
            }

            return db;
        }

        /// <summary>
        /// Şifreli Connection String verir.
        /// </summary>
        private string GetSifreliSqlBaglantiAdresi(string baglantiAdi, string verilenSifre = null)
        {
            // Any failure, including a missing file, no matching row or a decryption error, is
            // thrown with the connection's name, rather than building a client with an empty string.
            try
            {
                using (SqlSugarClient db = BaglantiSqlite())
                {
                    // Only the first row is used. With no rows, Rows[0] throws and the catch
                    // reports it.
                    var dt = db.Ado.GetDataTable("SELECT *FROM GirisBilgileri WHERE Baglanti=@Baglanti", new SugarParameter("@Baglanti", baglantiAdi));
                    if (dt != null)
                    {
                        // Only "BrineriaUygulama" gets the Server/Database/Username format. Every
                        // other name gets SQL Server's format: Data Source=server,port and Database.
                        if (baglantiAdi == "BrineriaUygulama")
                        {
                            // Each stored field is decrypted on its own. A given verilenSifre is used
                            // as the password as it stands, without decryption.
                            var sifre = String.IsNullOrEmpty(verilenSifre) ?
                                GuvenliSifreleme.SifreCoz(dt.Rows[0]["Sifre"].ToString()) : verilenSifre;
                            return "Server=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["Sunucu"].ToString()) +
                                ";Database=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["VeritabaniAdi"].ToString()) +
                                ";Username=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["KullaniciAdi"].ToString()) +
                                ";Port=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["Port"].ToString()) +
                                ";Password=" + sifre + ";";
                        }
                        else
                        {
                            var port = GuvenliSifreleme.SifreCoz(dt.Rows[0]["Port"].ToString());
                            return "Data Source=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["Sunucu"].ToString()) + (port == "" ? "" : "," + port) +
                                ";Database=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["VeritabaniAdi"].ToString()) +
                                ";PASSWORD=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["Sifre"].ToString()) +
                                ";USER ID=" + GuvenliSifreleme.SifreCoz(dt.Rows[0]["KullaniciAdi"].ToString()) + ";";
                        }
                    }
                    else
                        return String.Empty;
                }
            }
            catch (Exception ex) { throw new InvalidOperationException(baglantiAdi + " bağlantı ayarları Brineria.db'den okunamadı.", ex); }
        }

        /// <summary>
        /// The logging flag comes from GirisBilgileri.Yukle().
        /// </summary>
        private bool LogTutmaOku()
        {
            return GirisBilgileri.Yukle().LogTutma;
        } 
    }
}
