// Stand-in for the SqlSugar ORM: the client, raw SQL (Ado), row materialisation, DbMaintenance and CodeFirst.
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Globalization;
using System.Reflection;
#if NETFRAMEWORK
using System.Data.SqlClient;
#else
using Microsoft.Data.SqlClient;
#endif
using Microsoft.Data.Sqlite;
using Npgsql;

namespace SqlSugar;

public interface IAdo
{
    int ExecuteCommand(string sql, params SugarParameter[] parameters);
    int ExecuteCommand(string sql, object parameters);
    DataTable GetDataTable(string sql, params SugarParameter[] parameters);
    DataTable GetDataTable(string sql, object parameters);
    List<T> SqlQuery<T>(string sql, object parameters = null);
}

public class SqlSugarClient : IDisposable
{
    static readonly object SqliteInitLock = new();
    static bool sqliteReady;
    string connectionString;
    DbConnection tranConnection;
    DbTransaction transaction;

    public SqlSugarClient(ConnectionConfig config)
    {
        CurrentConnectionConfig = config ?? throw new ArgumentNullException(nameof(config));
        Ado = new AdoProvider(this);
        DbMaintenance = new DbMaintenanceProvider(this);
        CodeFirst = new CodeFirstProvider(this);
    }

    public ConnectionConfig CurrentConnectionConfig { get; }
    public AopProvider Aop { get; } = new();
    public IAdo Ado { get; }
    public DbMaintenanceProvider DbMaintenance { get; }
    public CodeFirstProvider CodeFirst { get; }

    internal DbType Kind => CurrentConnectionConfig.DbType;

    public ISugarQueryable<T> Queryable<T>() => new SugarQueryable<T>(new QueryState(this, typeof(T)));
    public IInsertable<T> Insertable<T>(T insertObj) => new InsertableProvider<T>(this, new List<T> { insertObj });
    public IInsertable<T> Insertable<T>(List<T> insertObjs) => new InsertableProvider<T>(this, insertObjs);
    public IUpdateable<T> Updateable<T>(T updateObj) => new UpdateableProvider<T>(this, updateObj);
    public IUpdateable<T> Updateable<T>() => new UpdateableProvider<T>(this, default);
    public IDeleteable<T> Deleteable<T>() => new DeleteableProvider<T>(this, default);
    public IDeleteable<T> Deleteable<T>(T deleteObj) => new DeleteableProvider<T>(this, deleteObj);
    public void InitMappingInfo(Type type) => EntityInfo.Get(type);

    public void BeginTran()
    {
        if (transaction != null) return;
        tranConnection = Open();
        transaction = tranConnection.BeginTransaction();
    }

    public void CommitTran() => EndTran(true);
    public void RollbackTran() => EndTran(false);

    void EndTran(bool commit)
    {
        if (transaction == null) return;
        try { if (commit) transaction.Commit(); else transaction.Rollback(); }
        finally
        {
            transaction.Dispose(); tranConnection.Dispose();
            transaction = null; tranConnection = null;
        }
    }

    public void Dispose() => EndTran(false);

    // ---- connections and commands ----

    DbConnection Open()
    {
        DbConnection c = Kind switch
        {
            DbType.PostgreSQL => new NpgsqlConnection(CurrentConnectionConfig.ConnectionString),
            DbType.SqlServer => new SqlConnection(CurrentConnectionConfig.ConnectionString),
            DbType.Sqlite => new SqliteConnection(connectionString ??= SqliteConnectionString(CurrentConnectionConfig.ConnectionString)),
            _ => throw new NotSupportedException($"SqlSugar: DbType {Kind} is not supported here."),
        };
        c.Open();
        return c;
    }

    static string SqliteConnectionString(string raw)
    {
        lock (SqliteInitLock)
        {
            if (!sqliteReady) { SQLitePCL.Batteries_V2.Init(); sqliteReady = true; }
        }
        // Keys such as Version=3;New=False;Compress=True (System.Data.SQLite) are rejected by Microsoft.Data.Sqlite: drop them.
        var src = new DbConnectionStringBuilder { ConnectionString = raw ?? "" };
        var dst = new SqliteConnectionStringBuilder();
        foreach (string key in src.Keys)
        {
            try { dst[key] = src[key]; } catch (Exception) { }
        }
        return dst.ConnectionString;
    }

    /// <summary>Runs one command: on the open transaction, or on a connection opened for it alone.</summary>
    internal T Run<T>(string sql, IList<SugarParameter> pars, Func<DbCommand, T> body)
    {
        pars ??= Array.Empty<SugarParameter>();
        Aop.OnLogExecuting?.Invoke(sql, pars.ToArray());
        var conn = tranConnection ?? Open();
        try
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = transaction;
            foreach (var p in pars)
            {
                var dp = cmd.CreateParameter();
                var name = p.ParameterName ?? "";
                dp.ParameterName = name.StartsWith("@") || name.StartsWith(":") || name.StartsWith("$") ? name : "@" + name;
                dp.Value = ToDbValue(p.Value);
                cmd.Parameters.Add(dp);
            }
            return body(cmd);
        }
        finally
        {
            if (tranConnection == null) conn.Dispose();
        }
    }

    object ToDbValue(object v)
    {
        switch (v)
        {
            case null: return DBNull.Value;
            case Enum e: return Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()), CultureInfo.InvariantCulture);
            case bool b when Kind == DbType.PostgreSQL: return b ? 1 : 0; // bool columns are INT in this schema
            case char ch: return ch.ToString();
            default: return v;
        }
    }

    internal List<object> Query(string sql, IList<SugarParameter> pars, Type type) => Run(sql, pars, cmd =>
    {
        using var r = cmd.ExecuteReader();
        var map = Materializer.For(type, r);
        var list = new List<object>();
        while (r.Read()) list.Add(map(r));
        return list;
    });

    internal DataTable QueryTable(string sql, IList<SugarParameter> pars) => Run(sql, pars, cmd =>
    {
        using var r = cmd.ExecuteReader();
        int n = r.FieldCount;
        var declared = new Type[n];
        for (int i = 0; i < n; i++)
        {
            try { declared[i] = r.GetFieldType(i); } catch (Exception) { declared[i] = typeof(object); }
        }
        var rows = new List<object[]>();
        while (r.Read()) { var v = new object[n]; r.GetValues(v); rows.Add(v); }
        var dt = new DataTable();
        for (int i = 0; i < n; i++)
        {
            // SQLite values may differ in type per row; a column of mixed types becomes object.
            Type t = null;
            foreach (var row in rows)
            {
                if (row[i] is DBNull) continue;
                if (t == null) t = row[i].GetType();
                else if (t != row[i].GetType()) { t = typeof(object); break; }
            }
            string name = r.GetName(i), unique = name;
            for (int k = 1; dt.Columns.Contains(unique); k++) unique = name + k;
            dt.Columns.Add(unique, t ?? declared[i] ?? typeof(object));
        }
        dt.BeginLoadData();
        foreach (var row in rows) dt.Rows.Add(row);
        dt.EndLoadData();
        return dt;
    });

    internal object Scalar(string sql, IList<SugarParameter> pars) => Run(sql, pars, cmd => cmd.ExecuteScalar());

    internal int NonQuery(string sql, IList<SugarParameter> pars)
    {
        DbMaintenance.ClearCache(); // a command may change the schema
        return Run(sql, pars, cmd => cmd.ExecuteNonQuery());
    }

    internal string Q(string name) => Kind == DbType.SqlServer ? "[" + name.Replace("]", "]]") + "]" : "\"" + name.Replace("\"", "\"\"") + "\"";

    /// <summary>Quotes a table name; a dotted name (db.schema.table) is quoted part by part.</summary>
    internal string QT(string table) => string.Join(".", table.Split('.').Select(Q));

    internal string Concat(params string[] parts) => string.Join(Kind == DbType.SqlServer ? " + " : " || ", parts);

    internal static SugarParameter[] ToParameters(object parameters)
    {
        switch (parameters)
        {
            case null: return Array.Empty<SugarParameter>();
            case SugarParameter p: return new[] { p };
            case IEnumerable<SugarParameter> list: return list.ToArray();
            default:
                return parameters.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0)
                    .Select(p => new SugarParameter("@" + p.Name, p.GetValue(parameters))).ToArray();
        }
    }
}

internal sealed class AdoProvider : IAdo
{
    readonly SqlSugarClient db;
    public AdoProvider(SqlSugarClient db) { this.db = db; }

    public int ExecuteCommand(string sql, params SugarParameter[] parameters) => db.NonQuery(sql, parameters);
    public int ExecuteCommand(string sql, object parameters) => db.NonQuery(sql, SqlSugarClient.ToParameters(parameters));
    public DataTable GetDataTable(string sql, params SugarParameter[] parameters) => db.QueryTable(sql, parameters);
    public DataTable GetDataTable(string sql, object parameters) => db.QueryTable(sql, SqlSugarClient.ToParameters(parameters));
    public List<T> SqlQuery<T>(string sql, object parameters = null) =>
        db.Query(sql, SqlSugarClient.ToParameters(parameters), typeof(T)).Cast<T>().ToList();
}

/// <summary>Turns result rows into objects: ExpandoObject for object/dynamic, the first column for scalars,
/// settable properties by name for classes, constructor parameters by name for anonymous types.</summary>
internal static class Materializer
{
    public static Func<IDataRecord, object> For(Type type, IDataRecord r)
    {
        var names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
        if (type == typeof(object) || type == typeof(ExpandoObject))
            return rec =>
            {
                IDictionary<string, object> e = new ExpandoObject();
                for (int i = 0; i < names.Length; i++) e[names[i]] = rec.IsDBNull(i) ? null : rec.GetValue(i);
                return e;
            };
        if (EntityInfo.IsScalar(type))
            return rec => ConvertTo(rec.GetValue(0), type);
        if (type.GetConstructor(Type.EmptyTypes) != null)
        {
            var info = EntityInfo.Get(type);
            var props = names.Select(info.Settable).ToArray();
            return rec =>
            {
                var o = Activator.CreateInstance(type);
                for (int i = 0; i < props.Length; i++)
                    if (props[i] != null) props[i].SetValue(o, ConvertTo(rec.GetValue(i), props[i].PropertyType));
                return o;
            };
        }
        var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
        var ps = ctor.GetParameters();
        var idx = ps.Select(p => Array.FindIndex(names, n => string.Equals(n, p.Name, StringComparison.OrdinalIgnoreCase))).ToArray();
        return rec => ctor.Invoke(ps.Select((p, k) => ConvertTo(idx[k] < 0 ? null : rec.GetValue(idx[k]), p.ParameterType)).ToArray());
    }

    public static object ConvertTo(object v, Type target)
    {
        var u = Nullable.GetUnderlyingType(target);
        if (v == null || v is DBNull)
            return target.IsValueType && u == null ? Activator.CreateInstance(target) : null;
        u ??= target;
        if (u.IsInstanceOfType(v)) return v;
        var inv = CultureInfo.InvariantCulture;
        if (u.IsEnum)
            return v is string es ? Enum.Parse(u, es, true) : Enum.ToObject(u, Convert.ToInt64(v, inv));
        if (u == typeof(bool))
            return v is string bs ? bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDecimal(v, inv) != 0;
        if (u == typeof(Guid))
            return v is byte[] gb ? new Guid(gb) : Guid.Parse(v.ToString());
        if (u == typeof(DateTime))
            return v is string ds ? DateTime.Parse(ds, inv) : v is DateTimeOffset dto ? dto.DateTime : Convert.ToDateTime(v, inv);
        if (u == typeof(TimeSpan))
            return v is string ts ? TimeSpan.Parse(ts, inv) : TimeSpan.FromTicks(Convert.ToInt64(v, inv));
        if (u == typeof(string))
            return v is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", inv) : Convert.ToString(v, inv);
        if (u == typeof(object)) return v;
        return Convert.ChangeType(v, u, inv);
    }
}

public sealed class DbMaintenanceProvider
{
    readonly SqlSugarClient db;
    readonly Dictionary<string, List<DbColumnInfo>> columnCache = new(StringComparer.OrdinalIgnoreCase);
    internal DbMaintenanceProvider(SqlSugarClient db) { this.db = db; }

    internal void ClearCache() { lock (columnCache) columnCache.Clear(); }

    // isCache only reuses column lists; the cache is dropped whenever this client runs a non-query command.
    public bool IsAnyTable(string tableName, bool isCache = true) => RealTableName(tableName) != null;

    public bool IsAnyColumn(string tableName, string columnName, bool isCache = true) =>
        GetColumnInfosByTableName(tableName, isCache).Any(c => string.Equals(c.DbColumnName, columnName, StringComparison.OrdinalIgnoreCase));

    /// <summary>The table's name as the database spells it (found case-insensitively), or null.</summary>
    internal string RealTableName(string tableName)
    {
        var sql = db.Kind switch
        {
            DbType.PostgreSQL => "SELECT table_name FROM information_schema.tables WHERE table_schema = current_schema() AND lower(table_name) = lower(@t)",
            DbType.Sqlite => "SELECT name FROM sqlite_master WHERE type = 'table' AND lower(name) = lower(@t)",
            _ => "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE LOWER(TABLE_NAME) = LOWER(@t)",
        };
        var names = db.Query(sql, new[] { new SugarParameter("@t", tableName) }, typeof(string)).Cast<string>().ToList();
        return names.Contains(tableName) ? tableName : names.FirstOrDefault();
    }

    public List<DbColumnInfo> GetColumnInfosByTableName(string tableName, bool isCache = true)
    {
        lock (columnCache)
        {
            if (isCache && columnCache.TryGetValue(tableName, out var cached)) return cached.ToList();
        }
        var list = ReadColumns(tableName);
        lock (columnCache) columnCache[tableName] = list;
        return list.ToList();
    }

    List<DbColumnInfo> ReadColumns(string tableName)
    {
        var real = RealTableName(tableName);
        if (real == null) return new List<DbColumnInfo>();
        DataTable t;
        if (db.Kind == DbType.Sqlite)
        {
            t = db.QueryTable($"PRAGMA table_info({db.Q(real)})", null);
            return t.Rows.Cast<DataRow>().Select(r =>
            {
                var type = Convert.ToString(r["type"]) ?? "";
                int open = type.IndexOf('(');
                var len = open < 0 ? 0 : int.TryParse(new string(type.Substring(open + 1).TakeWhile(char.IsDigit).ToArray()), out var l) ? l : 0;
                bool pk = Convert.ToInt64(r["pk"]) > 0;
                return new DbColumnInfo
                {
                    TableName = real, DbColumnName = (string)r["name"], DataType = open < 0 ? type : type.Substring(0, open).Trim(),
                    Length = len, IsNullable = Convert.ToInt64(r["notnull"]) == 0 && !pk, IsPrimarykey = pk,
                    IsIdentity = pk && type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase),
                };
            }).ToList();
        }
        var sql = db.Kind == DbType.PostgreSQL
            ? @"SELECT c.column_name AS n, c.data_type AS t, c.character_maximum_length AS l,
  CASE WHEN c.is_nullable = 'YES' THEN 1 ELSE 0 END AS nl,
  CASE WHEN c.is_identity = 'YES' OR c.column_default LIKE 'nextval%' THEN 1 ELSE 0 END AS id,
  (SELECT COUNT(*) FROM information_schema.table_constraints tc JOIN information_schema.key_column_usage k
     ON k.constraint_name = tc.constraint_name AND k.table_schema = tc.table_schema AND k.table_name = tc.table_name
   WHERE tc.constraint_type = 'PRIMARY KEY' AND tc.table_schema = c.table_schema AND tc.table_name = c.table_name AND k.column_name = c.column_name) AS pk
FROM information_schema.columns c WHERE c.table_schema = current_schema() AND c.table_name = @t ORDER BY c.ordinal_position"
            : @"SELECT c.COLUMN_NAME AS n, c.DATA_TYPE AS t, c.CHARACTER_MAXIMUM_LENGTH AS l,
  CASE WHEN c.IS_NULLABLE = 'YES' THEN 1 ELSE 0 END AS nl,
  COLUMNPROPERTY(OBJECT_ID(c.TABLE_SCHEMA + '.' + c.TABLE_NAME), c.COLUMN_NAME, 'IsIdentity') AS id,
  (SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k
     ON k.CONSTRAINT_NAME = tc.CONSTRAINT_NAME AND k.TABLE_SCHEMA = tc.TABLE_SCHEMA
   WHERE tc.CONSTRAINT_TYPE = 'PRIMARY KEY' AND tc.TABLE_SCHEMA = c.TABLE_SCHEMA AND tc.TABLE_NAME = c.TABLE_NAME AND k.COLUMN_NAME = c.COLUMN_NAME) AS pk
FROM INFORMATION_SCHEMA.COLUMNS c WHERE c.TABLE_NAME = @t ORDER BY c.ORDINAL_POSITION";
        t = db.QueryTable(sql, new[] { new SugarParameter("@t", real) });
        return t.Rows.Cast<DataRow>().Select(r => new DbColumnInfo
        {
            TableName = real, DbColumnName = (string)r["n"], DataType = (string)r["t"],
            Length = r["l"] is DBNull ? 0 : Convert.ToInt32(r["l"]), IsNullable = Convert.ToInt32(r["nl"]) == 1,
            IsIdentity = !(r["id"] is DBNull) && Convert.ToInt32(r["id"]) == 1, IsPrimarykey = Convert.ToInt32(r["pk"]) > 0,
        }).ToList();
    }

    /// <summary>Adds a column (type, length/digits, nullability; key and identity flags are not applied to an existing table).</summary>
    public bool AddColumn(string tableName, DbColumnInfo column)
    {
        var type = column.DataType;
        if (!type.Contains("(") && column.Length > 0 && (type.IndexOf("char", StringComparison.OrdinalIgnoreCase) >= 0
            || type.IndexOf("dec", StringComparison.OrdinalIgnoreCase) >= 0 || type.IndexOf("numeric", StringComparison.OrdinalIgnoreCase) >= 0))
            type += column.DecimalDigits > 0 ? $"({column.Length},{column.DecimalDigits})" : $"({column.Length})";
        var add = db.Kind == DbType.SqlServer ? "ADD" : "ADD COLUMN";
        db.NonQuery($"ALTER TABLE {db.QT(RealTableName(tableName) ?? tableName)} {add} {db.Q(column.DbColumnName)} {type}{(column.IsNullable ? " NULL" : " NOT NULL")}", null);
        return true;
    }
}

public sealed class CodeFirstProvider
{
    readonly SqlSugarClient db;
    internal CodeFirstProvider(SqlSugarClient db) { this.db = db; }

    public void InitTables<T>() => InitTables(typeof(T));

    /// <summary>Creates each missing table; on an existing table adds the mapped columns it lacks.</summary>
    public void InitTables(params Type[] entityTypes)
    {
        foreach (var type in entityTypes)
        {
            var info = EntityInfo.Get(type);
            if (!db.DbMaintenance.IsAnyTable(info.Table))
            {
                var cols = info.Columns.Select(c => db.Q(c.Name) + " " + (c.IsIdentity && c.IsKey ? IdentityKeyType(c) : ColumnType(c) + (c.IsKey ? " PRIMARY KEY" : "")));
                db.NonQuery($"CREATE TABLE {db.QT(info.Table)} (\n  {string.Join(",\n  ", cols)}\n)", null);
                continue;
            }
            var existing = db.DbMaintenance.GetColumnInfosByTableName(info.Table);
            foreach (var c in info.Columns.Where(c => !existing.Any(e => string.Equals(e.DbColumnName, c.Name, StringComparison.OrdinalIgnoreCase))))
                db.DbMaintenance.AddColumn(info.Table, new DbColumnInfo { DbColumnName = c.Name, DataType = ColumnType(c), IsNullable = true });
        }
    }

    string IdentityKeyType(ColumnMap c)
    {
        bool big = (Nullable.GetUnderlyingType(c.Property.PropertyType) ?? c.Property.PropertyType) == typeof(long);
        return db.Kind switch
        {
            DbType.Sqlite => "INTEGER PRIMARY KEY AUTOINCREMENT",
            DbType.PostgreSQL => (big ? "bigserial" : "serial") + " PRIMARY KEY",
            _ => (big ? "bigint" : "int") + " IDENTITY(1,1) PRIMARY KEY",
        };
    }

    string ColumnType(ColumnMap c)
    {
        var t = Nullable.GetUnderlyingType(c.Property.PropertyType) ?? c.Property.PropertyType;
        if (t.IsEnum) t = Enum.GetUnderlyingType(t);
        bool integral = t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)
            || t == typeof(uint) || t == typeof(ushort) || t == typeof(ulong) || t == typeof(bool);
        string dec = c.Length > 0 ? $"({c.Length},{c.DecimalDigits})" : $"(18,{(c.DecimalDigits > 0 ? c.DecimalDigits : 2)})";
        if (db.Kind == DbType.Sqlite)
            return integral ? "INTEGER" : t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? "REAL" : t == typeof(byte[]) ? "BLOB" : "TEXT";
        if (db.Kind == DbType.PostgreSQL)
            return t == typeof(long) ? "bigint" : t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) ? "smallint"
                : integral ? "integer" : t == typeof(decimal) ? "numeric" + dec : t == typeof(double) ? "double precision"
                : t == typeof(float) ? "real" : t == typeof(DateTime) ? "timestamp" : t == typeof(DateTimeOffset) ? "timestamptz"
                : t == typeof(TimeSpan) ? "interval" : t == typeof(Guid) ? "uuid" : t == typeof(byte[]) ? "bytea"
                : c.Length > 0 ? $"varchar({c.Length})" : "text";
        return t == typeof(long) ? "bigint" : t == typeof(short) ? "smallint" : t == typeof(byte) ? "tinyint" : t == typeof(bool) ? "bit"
            : integral ? "int" : t == typeof(decimal) ? "decimal" + dec : t == typeof(double) ? "float" : t == typeof(float) ? "real"
            : t == typeof(DateTime) ? "datetime" : t == typeof(DateTimeOffset) ? "datetimeoffset" : t == typeof(TimeSpan) ? "time"
            : t == typeof(Guid) ? "uniqueidentifier" : t == typeof(byte[]) ? "varbinary(max)"
            : c.Length > 0 ? $"nvarchar({c.Length})" : "nvarchar(max)";
    }
}
