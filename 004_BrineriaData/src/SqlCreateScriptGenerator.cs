using Brineria.Data;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
public static class SqlCreateScriptGenerator
{
    /// <summary>
    /// Brineria.Data içindeki tüm IBaseModel türevi modelleri bulur ve eşleşen tabloyu oluşturur/günceller.
    /// </summary>
    public static void SyncAllModels(SqlSugarClient db)
    {
        // Brineria.Data assembly'deki tüm modelleri al
        var modelTypes = typeof(IBaseModel).Assembly
            .GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && typeof(IBaseModel).IsAssignableFrom(t))
            .ToList();

        // Tables are handled one at a time with no transaction, so a failure leaves the earlier
        // tables already changed.
        foreach (var type in modelTypes)
        {
            CreateOrUpdateTable(db, type);
        }
    }
    /// <summary>
    /// Verilen model tipine göre tabloyu oluşturur veya eksikse update eder.
    /// </summary>
    public static void CreateOrUpdateTable(SqlSugarClient db, Type type, string? explicitTableName = null)
    {
        // The model is registered with SqlSugar before its table is checked.
        db.InitMappingInfo(type);
        var tableAttr = type.GetCustomAttribute<SugarTable>();
        // An explicit name wins over the SugarTable name, which wins over the class name.
        var tableName = explicitTableName ?? tableAttr?.TableName ?? type.Name;

        if (!db.DbMaintenance.IsAnyTable(tableName, false))
        {
            string sql = GenerateCreateTableSql(type, tableName);
            db.Ado.ExecuteCommand(sql);
            // A new table already has every model column, so the add and drop steps are skipped.
            return;
        }

        var modelCols = type.GetProperties()
            .Where(p => p.GetCustomAttribute<SugarColumn>()?.IsIgnore != true)
            .ToDictionary(p => p.GetCustomAttribute<SugarColumn>()?.ColumnName ?? p.Name, p => p, StringComparer.OrdinalIgnoreCase);

        var dbCols = db.DbMaintenance.GetColumnInfosByTableName(tableName, true); // Db'deki gerçek kolonlar

        // Yeni kolonları ekle
        foreach (var prop in type.GetProperties())
        {
            var col = prop.GetCustomAttributes(true).OfType<SugarColumn>().FirstOrDefault();
            int length = col?.Length ?? 0;
            int decimalDigits = col?.DecimalDigits ?? 0;
            if (col?.IsIgnore == true) continue;
            string colName = col?.ColumnName ?? prop.Name;
            // The table name is lowercased for this lookup, while the ALTER statement below uses
            // it as given.
            if (!db.DbMaintenance.IsAnyColumn(tableName.ToLower(), colName, true))
            {
                // A column the model renamed (OldColumnName) is renamed in place, so its data stays.
                var eski = dbCols.FirstOrDefault(c => string.Equals(c.DbColumnName, col?.OldColumnName, StringComparison.OrdinalIgnoreCase));
                if (eski != null)
                {
                    db.Ado.ExecuteCommand($"ALTER TABLE \"{tableName}\" RENAME COLUMN \"{eski.DbColumnName}\" TO \"{colName}\"");
                    dbCols.Remove(eski);
                    continue;
                }
                // A large text (IsClob) column is TEXT.
                string sqlType = GetAttr(col?.ExtendedAttribute, "IsClob") == "True" ? "TEXT" : GetSqlType(prop.PropertyType, length, decimalDigits);
                // With no attribute, the column is nullable.
                string notNull = col?.IsNullable ?? true ? string.Empty : "NOT NULL";
                string unique = GetAttr(col?.ExtendedAttribute, "IsUnique") == "true" ? "UNIQUE" : string.Empty;
                db.Ado.ExecuteCommand($"ALTER TABLE \"{tableName}\" ADD \"{colName}\" {sqlType} {notNull} {unique}");
            }
        }

        // Model dışında artan kolonları (DB’de var ama modelde yok) sil ve bilgi olarak yaz
        foreach (var dbCol in dbCols)
        {
            var dbColName = dbCol.DbColumnName;
            // A database column is kept only if a non-ignored property maps to the same name (its
            // ColumnName, else its own name), case ignored; every other column is dropped along
            // with its data.
            if (!modelCols.TryGetValue(dbColName.ToLower(), out _))
            {
                db.Ado.ExecuteCommand($"ALTER TABLE \"{tableName}\" DROP COLUMN \"{dbColName}\"");
                Console.WriteLine($"INFO: Kolonlar {tableName} Drop Edildi {dbColName}\"");
            }
        }
    }

    /// <summary>
    /// Model için CREATE TABLE SQL’ini üretir.
    /// CreateTableSql gibi çıktı üretir, çalıştırmaz.
    /// </summary>
    public static string GenerateCreateTableSql(Type type, string tableName)
    {
        // The name is wrapped in double quotes so the database keeps it exactly as written.
        tableName = "\"" + tableName + "\"";
        var sb = new StringBuilder();
        sb.AppendLine($"CREATE TABLE {tableName} (");

        var props = type.GetProperties();
        var colLines = new List<string>();

        foreach (var prop in props)
        {
            var col = prop.GetCustomAttributes(true).OfType<SugarColumn>().FirstOrDefault();
            if (col?.IsIgnore == true) continue;

            var colName = col?.ColumnName ?? prop.Name;
            // Column names are quoted the same way as the table name, so their case is kept.
            colName = "\"" + colName + "\"";
            var isPrimary = col?.IsPrimaryKey ?? false;
            var isIdentity = col?.IsIdentity ?? false;
            var isNullable = col?.IsNullable ?? true;
            var isClob = GetAttr(col?.ExtendedAttribute, "IsClob") == "True";
            var length = col?.Length ?? 0;
            var decimalDigits = col?.DecimalDigits ?? 0;
            // A large text (IsClob) column is TEXT.
            var sqlType = isClob ? "TEXT" : GetSqlType(prop.PropertyType, length, decimalDigits);

            var line = $" {colName} {sqlType}";
            if (isIdentity)
                line += " GENERATED BY DEFAULT AS IDENTITY";
            if (isPrimary)
                line += " PRIMARY KEY";
            // A primary key is always written NOT NULL, even when the model marks it nullable.
            if (!isNullable || isPrimary)
                line += " NOT NULL";
            if (GetAttr(col?.ExtendedAttribute, "IsUnique") == "true")
                line += " UNIQUE";

            colLines.Add(line);
        }

        // Joining the lines puts commas only between columns, so the last column gets no trailing
        // comma.
        sb.AppendLine(string.Join("," + Environment.NewLine, colLines));
        sb.AppendLine(")");

        return sb.ToString();
    }

    // Attribute veya ExtendedAttribute'tan değer al
    private static string? GetAttr(object? attr, string key)
    {
        if (attr != null)
        {
            var parts = attr.ToString().Split('=');
            if (parts[0] == key)
            {
                return parts[1];
            }
        }
        return null;
    }


    // C# tipinden SQL tipine eşleme
    private static string GetSqlType(Type type, int length, int decimalDigits)
    {
        if (type == typeof(string))
        {
            // A zero or negative length means the model set none, so 4000 is used.
            if (length <= 0)
                return "VARCHAR(4000)"; // default
            return $"VARCHAR({length})";
        }
        if (type == typeof(int) || type == typeof(int?))
            return "INT";
        if (type == typeof(long) || type == typeof(long?))
            return "BIGINT";
        if (type == typeof(bool) || type == typeof(bool?))
            return "INT";
        if (type == typeof(DateTime) || type == typeof(DateTime?))
            return "TIMESTAMP";
        if (type == typeof(decimal) || type == typeof(decimal?))
        {
            // Both precision and scale must be positive to be used. Length 10 with 4 digits gives
            // DECIMAL(10,4), but length 10 with 0 digits falls back to DECIMAL(18,2).
            if (length <= 0 || decimalDigits <= 0)
                return "DECIMAL(18,2)"; // default
            return $"DECIMAL({length},{decimalDigits})";
        }
        if (type == typeof(double) || type == typeof(double?))
            return "DOUBLE PRECISION";
        if (type == typeof(byte) || type == typeof(byte?))
            return "SMALLINT";
        if (type == typeof(byte[]) || type == typeof(byte?[]))
            return "BYTEA";

        return "VARCHAR(4000)"; // fallback
    }
}
