// Stand-in for System.Data.SQLite: SQLiteConnection, SQLiteCommand (Parameters.AddWithValue) and
// SQLiteDataReader as DBSettings calls them, handing on to Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : IDisposable
    {
        static readonly object kilit = new object();
        static bool hazir;
        internal readonly SqliteConnection Baglanti;

        public SQLiteConnection(string connectionString)
        {
            lock (kilit)
            {
                if (!hazir) { SQLitePCL.Batteries_V2.Init(); hazir = true; }
            }
            // Version, New and Compress are System.Data.SQLite keys that Microsoft.Data.Sqlite rejects: dropped.
            var kaynak = new DbConnectionStringBuilder { ConnectionString = connectionString };
            foreach (var anahtar in new[] { "Version", "New", "Compress" }) kaynak.Remove(anahtar);
            Baglanti = new SqliteConnection(kaynak.ConnectionString);
        }

        public void Open() => Baglanti.Open();
        public void Close() => Baglanti.Close();
        public void Dispose() => Baglanti.Dispose();
    }

    public class SQLiteCommand : IDisposable
    {
        readonly SqliteCommand komut;

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            komut = connection.Baglanti.CreateCommand();
            komut.CommandText = commandText;
            Parameters = new SQLiteParameterCollection(komut.Parameters);
        }

        public SQLiteParameterCollection Parameters { get; }
        public string CommandText { get => komut.CommandText; set => komut.CommandText = value; }
        public int ExecuteNonQuery() => komut.ExecuteNonQuery();
        public SQLiteDataReader ExecuteReader() => new SQLiteDataReader(komut.ExecuteReader());
        public void Dispose() => komut.Dispose();
    }

    public class SQLiteParameterCollection
    {
        readonly SqliteParameterCollection parametreler;
        internal SQLiteParameterCollection(SqliteParameterCollection parametreler) { this.parametreler = parametreler; }
        public void AddWithValue(string parameterName, object value) => parametreler.AddWithValue(parameterName, value ?? DBNull.Value);
    }

    public class SQLiteDataReader : IDisposable
    {
        readonly SqliteDataReader okuyucu;
        internal SQLiteDataReader(SqliteDataReader okuyucu) { this.okuyucu = okuyucu; }
        public bool Read() => okuyucu.Read();
        public object this[string name] => okuyucu[name];
        public void Close() => okuyucu.Close();
        public void Dispose() => okuyucu.Dispose();
    }
}
