// Stand-in for the SqlSugar ORM: queries (single table and left join), navigation loading, insert, update and delete.
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar;

public interface ISugarQueryable<T> : IEnumerable<T>
{
    ISugarQueryable<T> Where(Expression<Func<T, bool>> expression);
    ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> expression);
    ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
    ISugarQueryable<T> OrderBy(string orderByFields);
    ISugarQueryable<T> OrderByDescending(Expression<Func<T, object>> expression);
    ISugarQueryable<T> GroupBy(Expression<Func<T, object>> expression);
    ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression);
    ISugarQueryable<T> Select(string selectValue);
    ISugarQueryable<T> AS(string tableName);
    ISugarQueryable<T> With(string withString);
    ISugarQueryable<T> Includes<TReturn>(Expression<Func<T, TReturn>> include);
    ISugarQueryable<T> IncludesAllFirstLayer();
    ISugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> joinExpression);
    T First();
    T First(Expression<Func<T, bool>> expression);
    T FirstOrDefault(Expression<Func<T, bool>> expression);
    bool Any();
    int Count();
    int Count(Expression<Func<T, bool>> expression);
    TResult Sum<TResult>(Expression<Func<T, TResult>> expression);
    List<T> ToList();
    DataTable ToDataTable();
}

public interface ISugarQueryable<T, T2>
{
    ISugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> expression);
    ISugarQueryable<T, T2> Where(Expression<Func<T, bool>> expression);
    ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, T2, bool>> expression);
    ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, bool>> expression);
    ISugarQueryable<T, T2> GroupBy(Expression<Func<T, T2, object>> expression);
    ISugarQueryable<T, T2> OrderBy(Expression<Func<T, T2, object>> expression, OrderByType type = OrderByType.Asc);
    ISugarQueryable<T, T2> OrderBy(string orderByFields);
    ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression);
    ISugarQueryable<T> Select(string selectValue);
    int Count();
    List<T> ToList();
}

public interface IInsertable<T>
{
    int ExecuteCommand();
    int ExecuteReturnIdentity();
}

public interface IUpdateable<T>
{
    IUpdateable<T> Where(Expression<Func<T, bool>> expression);
    IUpdateable<T> SetColumns(Expression<Func<T, T>> columns);
    IUpdateable<T> UpdateColumns(Expression<Func<T, object>> columns);
    int ExecuteCommand();
}

public interface IDeleteable<T>
{
    IDeleteable<T> In(object primaryKeyValue);
    IDeleteable<T> Where(Expression<Func<T, bool>> expression);
    int ExecuteCommand();
}

/// <summary>Everything a query chain has collected; SQL is built from it when the query runs.</summary>
internal sealed class QueryState
{
    public readonly SqlSugarClient Db;
    public readonly Type Type;
    public readonly EntityInfo Info;
    public string Table, Alias, JoinAlias, Hint, RawSelect;
    public EntityInfo JoinInfo;
    public LambdaExpression JoinOn, Select;
    public readonly List<LambdaExpression> Wheres = new(), Groups = new();
    public readonly List<(LambdaExpression Key, string Raw, OrderByType Type)> Orders = new();
    public readonly List<PropertyInfo> Includes = new();
    public bool IncludeAll;

    public QueryState(SqlSugarClient db, Type type)
    {
        Db = db; Type = type; Info = EntityInfo.Get(type); Table = Info.Table;
    }

    SqlTranslator Translator(List<SugarParameter> ps)
    {
        var tables = new List<(EntityInfo, string)> { (Info, Alias) };
        if (JoinInfo != null) tables.Add((JoinInfo, JoinAlias));
        return new SqlTranslator(Db, ps, tables);
    }

    /// <summary>SELECT {select} FROM .. [LEFT JOIN ..] [WHERE ..] [GROUP BY ..] [ORDER BY ..] [LIMIT 1].</summary>
    public string Build(List<SugarParameter> ps, Func<SqlTranslator, string> select = null, bool order = true, bool top1 = false)
    {
        var tr = Translator(ps);
        var sqlServer = Db.Kind == DbType.SqlServer;
        var list = select != null ? select(tr) : RawSelect ?? (Select != null ? tr.SelectList(Select) : tr.AllColumns(0));
        var sql = "SELECT " + (top1 && sqlServer ? "TOP 1 " : "") + list + " FROM " + Db.QT(Table)
            + (Alias != null ? " " + Db.Q(Alias) : "") + (sqlServer && Hint != null ? " " + Hint : "");
        if (JoinInfo != null)
            sql += $" LEFT JOIN {Db.QT(JoinInfo.Table)} {Db.Q(JoinAlias)} ON {tr.Predicate(JoinOn)}";
        if (Wheres.Count > 0)
            sql += " WHERE " + string.Join(" AND ", Wheres.Select(tr.Predicate));
        if (Groups.Count > 0)
            sql += " GROUP BY " + string.Join(", ", Groups.SelectMany(tr.Keys));
        if (order && Orders.Count > 0)
            sql += " ORDER BY " + string.Join(", ", Orders.SelectMany(o => o.Raw != null ? new List<string> { o.Raw }
                : tr.Keys(o.Key).Select(k => k + (o.Type == OrderByType.Desc ? " DESC" : " ASC")).ToList()));
        if (top1 && !sqlServer) sql += " LIMIT 1";
        return sql;
    }

    public List<TResult> Run<TResult>(bool top1)
    {
        var ps = new List<SugarParameter>();
        var sql = Build(ps, top1: top1);
        var rows = Db.Query(sql, ps, typeof(TResult));
        if (typeof(TResult) == Type && Select == null && (IncludeAll || Includes.Count > 0)) LoadNavigations(rows);
        return rows.Cast<TResult>().ToList();
    }

    public int Count()
    {
        var ps = new List<SugarParameter>();
        var sql = Groups.Count > 0 ? $"SELECT COUNT(*) FROM ({Build(ps, _ => "1", order: false)}) cnt" : Build(ps, _ => "COUNT(*)", order: false);
        return Convert.ToInt32(Db.Scalar(sql, ps), CultureInfo.InvariantCulture);
    }

    public TResult Sum<TResult>(LambdaExpression e)
    {
        var ps = new List<SugarParameter>();
        var sql = Build(ps, tr => "SUM(" + tr.Value(e) + ")", order: false);
        return (TResult)Materializer.ConvertTo(Db.Scalar(sql, ps), typeof(TResult));
    }

    public DataTable ToDataTable()
    {
        var ps = new List<SugarParameter>();
        var sql = Build(ps);
        return Db.QueryTable(sql, ps);
    }

    /// <summary>One extra query per navigation property, matching keys with IN (..).</summary>
    void LoadNavigations(List<object> rows)
    {
        if (rows.Count == 0) return;
        foreach (var nav in (IncludeAll ? Info.Navigations : Includes).Distinct())
        {
            var attr = nav.GetCustomAttribute<Navigate>(true)
                ?? throw new NotSupportedException($"SqlSugar: {Type.Name}.{nav.Name} has no [Navigate] attribute.");
            if (attr.NavigateType == NavigateType.OneToMany)
            {
                var childType = nav.PropertyType.IsArray ? nav.PropertyType.GetElementType() : nav.PropertyType.GetGenericArguments()[0];
                var child = EntityInfo.Get(childType);
                var fk = child.ColumnOrThrow(attr.Name);
                var key = Info.Key ?? throw new NotSupportedException($"SqlSugar: {Type.Name} has no primary key for {nav.Name}.");
                var lookup = LoadIn(child, fk, rows.Select(r => key.Property.GetValue(r))).ToLookup(c => KeyText(fk.Property.GetValue(c)));
                foreach (var row in rows)
                {
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(childType));
                    foreach (var c in lookup[KeyText(key.Property.GetValue(row))]) list.Add(c);
                    nav.SetValue(row, list);
                }
            }
            else
            {
                var other = EntityInfo.Get(nav.PropertyType);
                var fk = Info.Property(attr.Name) ?? throw new NotSupportedException($"SqlSugar: {Type.Name}.{attr.Name} (named by {nav.Name}) does not exist.");
                var key = (attr.Name2 != null ? other.ColumnOrThrow(attr.Name2) : other.Key) ?? throw new NotSupportedException($"SqlSugar: {other.Type.Name} has no primary key for {nav.Name}.");
                var found = LoadIn(other, key, rows.Select(r => fk.GetValue(r))).GroupBy(o => KeyText(key.Property.GetValue(o))).ToDictionary(g => g.Key, g => g.First());
                foreach (var row in rows)
                    nav.SetValue(row, found.TryGetValue(KeyText(fk.GetValue(row)) ?? "", out var o) ? o : null);
            }
        }
    }

    static string KeyText(object v) => v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);

    List<object> LoadIn(EntityInfo info, ColumnMap column, IEnumerable<object> values)
    {
        var result = new List<object>();
        var distinct = values.Where(v => v != null).GroupBy(KeyText).Select(g => g.First()).ToList();
        for (int i = 0; i < distinct.Count; i += 500)
        {
            var ps = new List<SugarParameter>();
            var tr = new SqlTranslator(Db, ps, new List<(EntityInfo, string)> { (info, null) });
            var inList = string.Join(", ", distinct.Skip(i).Take(500).Select(tr.Param));
            result.AddRange(Db.Query($"SELECT {tr.AllColumns(0)} FROM {Db.QT(info.Table)} WHERE {Db.Q(column.Name)} IN ({inList})", ps, info.Type));
        }
        return result;
    }
}

internal sealed class SugarQueryable<T> : ISugarQueryable<T>
{
    readonly QueryState s;
    public SugarQueryable(QueryState state) { s = state; }

    public ISugarQueryable<T> Where(Expression<Func<T, bool>> expression) { s.Wheres.Add(expression); return this; }
    public ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> expression) => isWhere ? Where(expression) : this;
    public ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { s.Orders.Add((expression, null, type)); return this; }
    public ISugarQueryable<T> OrderBy(string orderByFields) { s.Orders.Add((null, orderByFields, OrderByType.Asc)); return this; }
    public ISugarQueryable<T> OrderByDescending(Expression<Func<T, object>> expression) => OrderBy(expression, OrderByType.Desc);
    public ISugarQueryable<T> GroupBy(Expression<Func<T, object>> expression) { s.Groups.Add(expression); return this; }
    public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression) { s.Select = expression; return new SugarQueryable<TResult>(s); }
    public ISugarQueryable<T> Select(string selectValue) { s.RawSelect = selectValue; return this; }
    public ISugarQueryable<T> AS(string tableName) { s.Table = tableName; return this; }
    public ISugarQueryable<T> With(string withString) { s.Hint = withString; return this; }
    public ISugarQueryable<T> IncludesAllFirstLayer() { s.IncludeAll = true; return this; }

    public ISugarQueryable<T> Includes<TReturn>(Expression<Func<T, TReturn>> include)
    {
        if (include.Body is not MemberExpression { Member: PropertyInfo p })
            throw new NotSupportedException($"SqlSugar: Includes needs a navigation property, not '{include.Body}'.");
        s.Includes.Add(s.Type.GetProperty(p.Name) ?? p);
        return this;
    }

    public ISugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> joinExpression)
    {
        s.Alias = joinExpression.Parameters[0].Name;
        s.JoinAlias = joinExpression.Parameters[1].Name;
        s.JoinInfo = EntityInfo.Get(typeof(T2));
        s.JoinOn = joinExpression;
        return new SugarQueryable<T, T2>(s);
    }

    public T First() => s.Run<T>(top1: true).FirstOrDefault();
    public T First(Expression<Func<T, bool>> expression) => Where(expression).First();
    public T FirstOrDefault(Expression<Func<T, bool>> expression) => Where(expression).First();
    public bool Any() => Count() > 0;
    public int Count() => s.Count();
    public int Count(Expression<Func<T, bool>> expression) => Where(expression).Count();
    public TResult Sum<TResult>(Expression<Func<T, TResult>> expression) => s.Sum<TResult>(expression);
    public List<T> ToList() => s.Run<T>(top1: false);
    public DataTable ToDataTable() => s.ToDataTable();
    public IEnumerator<T> GetEnumerator() => ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

internal sealed class SugarQueryable<T, T2> : ISugarQueryable<T, T2>
{
    readonly QueryState s;
    public SugarQueryable(QueryState state) { s = state; }

    public ISugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> expression) { s.Wheres.Add(expression); return this; }
    public ISugarQueryable<T, T2> Where(Expression<Func<T, bool>> expression) { s.Wheres.Add(expression); return this; }
    public ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, T2, bool>> expression) => isWhere ? Where(expression) : this;
    public ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, bool>> expression) => isWhere ? Where(expression) : this;
    public ISugarQueryable<T, T2> GroupBy(Expression<Func<T, T2, object>> expression) { s.Groups.Add(expression); return this; }
    public ISugarQueryable<T, T2> OrderBy(Expression<Func<T, T2, object>> expression, OrderByType type = OrderByType.Asc) { s.Orders.Add((expression, null, type)); return this; }
    public ISugarQueryable<T, T2> OrderBy(string orderByFields) { s.Orders.Add((null, orderByFields, OrderByType.Asc)); return this; }
    public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression) { s.Select = expression; return new SugarQueryable<TResult>(s); }
    public ISugarQueryable<T> Select(string selectValue) { s.RawSelect = selectValue; return new SugarQueryable<T>(s); }
    public int Count() => s.Count();
    public List<T> ToList() => s.Run<T>(top1: false);
}

internal sealed class InsertableProvider<T> : IInsertable<T>
{
    readonly SqlSugarClient db;
    readonly List<T> rows;
    readonly EntityInfo info = EntityInfo.Get(typeof(T));
    public InsertableProvider(SqlSugarClient db, List<T> rows) { this.db = db; this.rows = rows; }

    List<ColumnMap> Columns => info.Columns.Where(c => !c.IsIdentity).ToList();

    string Insert(List<T> chunk, List<SugarParameter> ps)
    {
        var cols = Columns;
        var tr = new SqlTranslator(db, ps, new List<(EntityInfo, string)> { (info, null) });
        var values = chunk.Select(r => "(" + string.Join(", ", cols.Select(c => tr.Param(c.Property.GetValue(r)))) + ")");
        return $"INSERT INTO {db.QT(info.Table)} ({string.Join(", ", cols.Select(c => db.Q(c.Name)))}) VALUES {string.Join(", ", values)}";
    }

    public int ExecuteCommand()
    {
        int total = 0, per = Math.Max(1, 900 / Math.Max(1, Columns.Count));
        for (int i = 0; i < rows.Count; i += per)
        {
            var ps = new List<SugarParameter>();
            total += db.NonQuery(Insert(rows.Skip(i).Take(per).ToList(), ps), ps);
        }
        return total;
    }

    /// <summary>Inserts row by row, sets each new identity on its entity and returns the last one.</summary>
    public int ExecuteReturnIdentity()
    {
        int last = 0;
        foreach (var row in rows)
        {
            var ps = new List<SugarParameter>();
            var sql = Insert(new List<T> { row }, ps);
            if (info.Identity == null) { db.NonQuery(sql, ps); continue; }
            sql += db.Kind switch
            {
                DbType.PostgreSQL => " RETURNING " + db.Q(info.Identity.Name),
                DbType.Sqlite => "; SELECT last_insert_rowid()",
                _ => "; SELECT CAST(SCOPE_IDENTITY() AS INT)",
            };
            last = Convert.ToInt32(db.Scalar(sql, ps), CultureInfo.InvariantCulture);
            info.Identity.Property.SetValue(row, Materializer.ConvertTo(last, info.Identity.Property.PropertyType));
        }
        return last;
    }
}

internal sealed class UpdateableProvider<T> : IUpdateable<T>
{
    readonly SqlSugarClient db;
    readonly T entity;
    readonly EntityInfo info = EntityInfo.Get(typeof(T));
    readonly List<LambdaExpression> wheres = new();
    LambdaExpression set, only;
    public UpdateableProvider(SqlSugarClient db, T entity) { this.db = db; this.entity = entity; }

    public IUpdateable<T> Where(Expression<Func<T, bool>> expression) { wheres.Add(expression); return this; }
    public IUpdateable<T> SetColumns(Expression<Func<T, T>> columns) { set = columns; return this; }
    public IUpdateable<T> UpdateColumns(Expression<Func<T, object>> columns) { only = columns; return this; }

    public int ExecuteCommand()
    {
        var ps = new List<SugarParameter>();
        var tr = new SqlTranslator(db, ps, new List<(EntityInfo, string)> { (info, null) });
        string sets;
        if (set != null) sets = tr.SetList(set);
        else
        {
            if (entity == null) throw new InvalidOperationException("SqlSugar: Updateable<T>() needs SetColumns.");
            var names = only == null ? null : SqlTranslator.MemberNames(only);
            var cols = info.Columns.Where(c => !c.IsKey && !c.IsIdentity && (names == null || names.Contains(c.Property.Name))).ToList();
            sets = string.Join(", ", cols.Select(c => db.Q(c.Name) + " = " + tr.Param(c.Property.GetValue(entity))));
        }
        string where;
        if (wheres.Count > 0) where = string.Join(" AND ", wheres.Select(tr.Predicate));
        else
        {
            if (entity == null || info.Key == null) throw new InvalidOperationException($"SqlSugar: update of {info.Table} needs Where(..) or an entity with a primary key.");
            where = db.Q(info.Key.Name) + " = " + tr.Param(info.Key.Property.GetValue(entity));
        }
        return db.NonQuery($"UPDATE {db.QT(info.Table)} SET {sets} WHERE {where}", ps);
    }
}

internal sealed class DeleteableProvider<T> : IDeleteable<T>
{
    readonly SqlSugarClient db;
    readonly EntityInfo info = EntityInfo.Get(typeof(T));
    readonly List<LambdaExpression> wheres = new();
    readonly List<object> keys = new();

    public DeleteableProvider(SqlSugarClient db, T entity)
    {
        this.db = db;
        if (entity != null) In(KeyColumn.Property.GetValue(entity));
    }

    ColumnMap KeyColumn => info.Key ?? throw new InvalidOperationException($"SqlSugar: {info.Type.Name} has no primary key.");

    public IDeleteable<T> In(object primaryKeyValue)
    {
        if (primaryKeyValue is IEnumerable many && primaryKeyValue is not string) keys.AddRange(many.Cast<object>());
        else keys.Add(primaryKeyValue);
        return this;
    }

    public IDeleteable<T> Where(Expression<Func<T, bool>> expression) { wheres.Add(expression); return this; }

    /// <summary>Deletes the rows matching every In/Where given; with none given, deletes all rows.</summary>
    public int ExecuteCommand()
    {
        var ps = new List<SugarParameter>();
        var tr = new SqlTranslator(db, ps, new List<(EntityInfo, string)> { (info, null) });
        var conditions = wheres.Select(tr.Predicate).ToList();
        if (keys.Count > 0) conditions.Add($"{db.Q(KeyColumn.Name)} IN ({string.Join(", ", keys.Select(tr.Param))})");
        var sql = $"DELETE FROM {db.QT(info.Table)}" + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "");
        return db.NonQuery(sql, ps);
    }
}
