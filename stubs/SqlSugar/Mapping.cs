// Stand-in for the SqlSugar ORM: options, attributes, small types and the attribute-to-table mapping.
using System.Collections.Concurrent;
using System.Reflection;

namespace SqlSugar;

public enum DbType { MySql, SqlServer, Sqlite, Oracle, PostgreSQL }
public enum InitKeyType { Attribute }
public enum LanguageType { Default, Chinese, English }
public enum OrderByType { Asc, Desc }
public enum NavigateType { OneToOne, OneToMany, ManyToOne }

public class ConnectionConfig
{
    public string ConnectionString { get; set; }
    public DbType DbType { get; set; }
    public InitKeyType InitKeyType { get; set; }
    public bool IsAutoCloseConnection { get; set; }
    public LanguageType LanguageType { get; set; }
    public ConnMoreSettings MoreSettings { get; set; }
}

public class ConnMoreSettings
{
    public bool PgSqlIsAutoToLower { get; set; }
    public bool PgSqlIsAutoToLowerCodeFirst { get; set; }
    public bool EnableILike { get; set; }
}

public class AopProvider
{
    public Action<string, SugarParameter[]> OnLogExecuting { get; set; }
}

public class SugarParameter
{
    public SugarParameter(string name, object value) { ParameterName = name; Value = value; }
    public string ParameterName { get; set; }
    public object Value { get; set; }
}

public class DbColumnInfo
{
    public string TableName { get; set; }
    public string DbColumnName { get; set; }
    public string DataType { get; set; }
    public int Length { get; set; }
    public int DecimalDigits { get; set; }
    public bool IsNullable { get; set; } = true;
    public bool IsIdentity { get; set; }
    public bool IsPrimarykey { get; set; }
}

public static class SqlWith
{
    public const string NoLock = "WITH(NOLOCK)";
}

/// <summary>Marker methods, only meaningful inside query expressions.</summary>
public static class SqlFunc
{
    public static TResult AggregateSum<TResult>(TResult thisValue) =>
        throw new NotSupportedException("SqlFunc.AggregateSum can only be used inside a query expression.");
}

[AttributeUsage(AttributeTargets.Class)]
public class SugarTable : Attribute
{
    public SugarTable(string tableName) { TableName = tableName; }
    public string TableName { get; set; }
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class SugarColumn : Attribute
{
    public string ColumnName { get; set; }
    public bool IsPrimaryKey { get; set; }
    public bool IsIdentity { get; set; }
    public bool IsIgnore { get; set; }
    public bool IsNullable { get; set; }
    public int Length { get; set; }
    public int DecimalDigits { get; set; }
    public object ExtendedAttribute { get; set; }
    public string OldColumnName { get; set; }
    public string ColumnDescription { get; set; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class SugarIndex : Attribute
{
    public SugarIndex(string indexName, string fieldName, OrderByType sortType, bool isUnique = false)
    {
        IndexName = indexName; IsUnique = isUnique;
        IndexFields = new Dictionary<string, OrderByType> { [fieldName] = sortType };
    }

    public SugarIndex(string indexName, string fieldName1, OrderByType sortType1, string fieldName2, OrderByType sortType2, bool isUnique = false)
    {
        IndexName = indexName; IsUnique = isUnique;
        IndexFields = new Dictionary<string, OrderByType> { [fieldName1] = sortType1, [fieldName2] = sortType2 };
    }

    public string IndexName { get; }
    public Dictionary<string, OrderByType> IndexFields { get; }
    public bool IsUnique { get; }
}

[AttributeUsage(AttributeTargets.Property)]
public class Navigate : Attribute
{
    public Navigate(NavigateType navigatType, string name) { NavigateType = navigatType; Name = name; }
    public Navigate(NavigateType navigatType, string name, string name2) : this(navigatType, name) { Name2 = name2; }
    public NavigateType NavigateType { get; }
    /// <summary>OneToOne/ManyToOne: the foreign-key property on this class; OneToMany: the property on the child class.</summary>
    public string Name { get; }
    /// <summary>OneToOne/ManyToOne: the other class's property Name matches (its primary key when not given).</summary>
    public string Name2 { get; }
}

internal sealed class ColumnMap
{
    public PropertyInfo Property;
    public string Name;
    public bool IsKey, IsIdentity, IsNullable;
    public int Length, DecimalDigits;
}

/// <summary>How one class maps to one table (cached per type).</summary>
internal sealed class EntityInfo
{
    static readonly ConcurrentDictionary<Type, EntityInfo> Cache = new();

    public Type Type;
    public string Table;
    public List<ColumnMap> Columns = new();
    public ColumnMap Key, Identity;
    public List<PropertyInfo> Navigations = new();
    readonly Dictionary<string, ColumnMap> byProperty = new(StringComparer.Ordinal);
    readonly Dictionary<string, PropertyInfo> settable = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, PropertyInfo> byColumnName = new(StringComparer.OrdinalIgnoreCase);

    public static EntityInfo Get(Type type) => Cache.GetOrAdd(type, t => new EntityInfo(t));

    EntityInfo(Type type)
    {
        Type = type;
        Table = type.GetCustomAttribute<SugarTable>(false)?.TableName ?? type.Name;
        // Most-derived declaration wins for hidden ("new") properties; base-class columns come first.
        var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.GetIndexParameters().Length == 0)
            .GroupBy(p => p.Name)
            .Select(g => g.OrderByDescending(p => Depth(p.DeclaringType)).First())
            .OrderBy(p => Depth(p.DeclaringType)).ToList();
        foreach (var p in props)
        {
            if (p.GetSetMethod() != null) settable[p.Name] = p;
            if (p.GetCustomAttribute<Navigate>(true) != null) { Navigations.Add(p); continue; }
            var a = p.GetCustomAttribute<SugarColumn>(true);
            if (a?.IsIgnore == true || p.GetGetMethod() == null || p.GetSetMethod() == null || !IsScalar(p.PropertyType)) continue;
            var c = new ColumnMap
            {
                Property = p, Name = string.IsNullOrEmpty(a?.ColumnName) ? p.Name : a.ColumnName,
                IsKey = a?.IsPrimaryKey == true, IsIdentity = a?.IsIdentity == true,
                IsNullable = a?.IsNullable == true, Length = a?.Length ?? 0, DecimalDigits = a?.DecimalDigits ?? 0,
            };
            Columns.Add(c);
            byProperty[p.Name] = c;
            byColumnName[c.Name] = p;
            if (c.IsKey && Key == null) Key = c;
            if (c.IsIdentity && Identity == null) Identity = c;
        }
    }

    static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

    /// <summary>The mapped column of a property, or null when the property is ignored, not scalar or unknown.</summary>
    public ColumnMap Column(string propertyName) => byProperty.TryGetValue(propertyName, out var c) ? c : null;

    public ColumnMap ColumnOrThrow(string propertyName) => Column(propertyName) ?? throw new NotSupportedException(
        $"SqlSugar: {Type.Name}.{propertyName} is not a mapped column of table {Table} (it is [SugarColumn(IsIgnore = true)], not a scalar, or does not exist).");

    /// <summary>Property that receives a result column: by mapped column name, then by property name (ignored ones too).</summary>
    public PropertyInfo Settable(string columnName) =>
        byColumnName.TryGetValue(columnName, out var p) && p.GetSetMethod() != null ? p
        : settable.TryGetValue(columnName, out p) ? p : null;

    public PropertyInfo Property(string name) => Type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

    public static bool IsScalar(Type t)
    {
        t = Nullable.GetUnderlyingType(t) ?? t;
        return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
            || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
    }
}
