using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// The local settings in Brineria.db. SqlBaglantilari reads the connections through the
    /// GirisBilgileri view, which names the TblConnection rows the settings screens write:
    /// ConnectID 1 is the program's PostgreSQL database, any other the SQL Server one.
    /// </summary>
    public class GirisBilgileri
    {
        private static bool hazir;

        public bool LogTutma { get; set; }

        /// <summary>
        /// Makes sure the settings table and its view exist, once per process.
        /// </summary>
        public static GirisBilgileri Yukle()
        {
            if (!hazir)
            {
                using (var db = new SqlSugarClient(new ConnectionConfig { ConnectionString = SqlBaglantilari.Baglanti, DbType = SqlSugar.DbType.Sqlite, InitKeyType = InitKeyType.Attribute, IsAutoCloseConnection = true }))
                {
                    if (!db.DbMaintenance.IsAnyTable("TblConnection", false))
                        db.CodeFirst.InitTables<TblConnection>();
                    db.Ado.ExecuteCommand("CREATE VIEW IF NOT EXISTS GirisBilgileri AS SELECT CASE ConnectID WHEN '1' THEN 'BrineriaUygulama' ELSE 'BrineriaUygulamaSQLServer' END AS Baglanti, " +
                        "Server AS Sunucu, DatabaseName AS VeritabaniAdi, Username AS KullaniciAdi, Port, Password AS Sifre FROM TblConnection");
                }
                hazir = true;
            }
            return new GirisBilgileri();
        }
    }
}
