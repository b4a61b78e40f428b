// Stand-in for the SqlSugar ORM: lambda expressions to parameterised SQL.
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar;

/// <summary>
/// Translates lambdas over one or more tables. Lambda parameters map to the tables by position
/// (a one-parameter lambda on a join means the first table). Any subtree that touches no lambda
/// parameter is evaluated here and sent as a parameter; values are never written into the SQL.
/// </summary>
internal sealed class SqlTranslator
{
    readonly SqlSugarClient db;
    readonly List<SugarParameter> pars;
    readonly List<(EntityInfo Info, string Alias)> tables;
    readonly Dictionary<ParameterExpression, int> bound = new();
    readonly Dictionary<Expression, object> evaluated = new();

    public SqlTranslator(SqlSugarClient db, List<SugarParameter> pars, List<(EntityInfo, string)> tables)
    {
        this.db = db; this.pars = pars; this.tables = tables;
    }

    public string Param(object value)
    {
        var name = "@p" + pars.Count;
        pars.Add(new SugarParameter(name, value));
        return name;
    }

    public string Column(int table, ColumnMap c) => (tables[table].Alias == null ? "" : db.Q(tables[table].Alias) + ".") + db.Q(c.Name);

    /// <summary>Every mapped column of one table, each named by its column name.</summary>
    public string AllColumns(int table) =>
        string.Join(", ", tables[table].Info.Columns.Select(c => tables[table].Alias == null ? db.Q(c.Name) : Column(table, c) + " AS " + db.Q(c.Name)));

    public string Predicate(LambdaExpression l) { Bind(l); return Pred(l.Body); }

    public string Value(LambdaExpression l) { Bind(l); return Val(l.Body); }

    /// <summary>Keys of an OrderBy/GroupBy: one member, or several through an anonymous type.</summary>
    public List<string> Keys(LambdaExpression l)
    {
        Bind(l);
        return StripConvert(l.Body) is NewExpression n ? n.Arguments.Select(Val).ToList() : new List<string> { Val(l.Body) };
    }

    /// <summary>The property names chosen by x => x.A or x => new { x.A, x.B }.</summary>
    public static List<string> MemberNames(LambdaExpression l) =>
        (StripConvert(l.Body) is NewExpression n ? n.Arguments : new[] { l.Body }.AsEnumerable())
        .Select(a => StripConvert(a) is MemberExpression m ? m.Member.Name : throw new NotSupportedException($"SqlSugar: '{a}' is not a member."))
        .ToList();

    public string SelectList(LambdaExpression l)
    {
        Bind(l);
        switch (l.Body)
        {
            case NewExpression n when n.Members != null:
                return string.Join(", ", n.Arguments.Select((a, i) => Val(a) + " AS " + db.Q(MemberName(n.Members[i]))));
            case MemberInitExpression mi:
                return string.Join(", ", mi.Bindings.Select(b => b is MemberAssignment ma
                    ? Val(ma.Expression) + " AS " + db.Q(ma.Member.Name)
                    : throw new NotSupportedException($"SqlSugar: binding '{b}' is not supported in Select.")));
            case ParameterExpression p when bound.ContainsKey(p):
                return AllColumns(bound[p]);
            default:
                return Val(l.Body);
        }
    }

    /// <summary>x => new T { A = .., B = .. } as "A" = .., "B" = .. for an UPDATE.</summary>
    public string SetList(LambdaExpression l)
    {
        Bind(l);
        if (l.Body is not MemberInitExpression mi)
            throw new NotSupportedException("SqlSugar: SetColumns needs a member-init expression (x => new T { Column = value }).");
        return string.Join(", ", mi.Bindings.Cast<MemberAssignment>().Select(b =>
            db.Q(tables[0].Info.ColumnOrThrow(b.Member.Name).Name) + " = " + Val(b.Expression)));
    }

    static string MemberName(MemberInfo m) => m.Name.StartsWith("get_") ? m.Name.Substring(4) : m.Name;

    void Bind(LambdaExpression l)
    {
        for (int i = 0; i < l.Parameters.Count; i++) bound[l.Parameters[i]] = i;
    }

    static Expression StripConvert(Expression e)
    {
        while (e is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked
            || u.NodeType == ExpressionType.TypeAs || u.NodeType == ExpressionType.Quote))
            e = u.Operand;
        return e;
    }

    string Pred(Expression e)
    {
        if (!HasParam(e)) return Equals(Eval(e), true) ? "1=1" : "1=0";
        var s = StripConvert(e);
        switch (s.NodeType)
        {
            case ExpressionType.AndAlso:
            case ExpressionType.OrElse:
                var b = (BinaryExpression)s;
                return $"({Pred(b.Left)} {(s.NodeType == ExpressionType.AndAlso ? "AND" : "OR")} {Pred(b.Right)})";
            case ExpressionType.Not:
                return $"(NOT {Pred(((UnaryExpression)s).Operand)})";
        }
        if (s is MemberExpression m && (s.Type == typeof(bool) || s.Type == typeof(bool?)) && m.Member.Name != "HasValue")
            return $"({Val(s)} = 1)";
        return Val(s);
    }

    string Val(Expression e)
    {
        if (!HasParam(e)) return Param(Eval(e));
        switch (e)
        {
            case UnaryExpression u when u.NodeType is ExpressionType.Convert or ExpressionType.ConvertChecked or ExpressionType.TypeAs or ExpressionType.Quote:
                return Val(u.Operand);
            case UnaryExpression u when u.NodeType is ExpressionType.Negate or ExpressionType.NegateChecked:
                return $"(-{Val(u.Operand)})";
            case UnaryExpression u when u.NodeType == ExpressionType.Not:
                return Pred(u);
            case BinaryExpression b:
                return Binary(b);
            case MemberExpression m:
                return Member(m);
            case MethodCallExpression c:
                return Call(c);
        }
        throw new NotSupportedException($"SqlSugar: the expression '{e}' cannot be translated to SQL.");
    }

    string Binary(BinaryExpression b)
    {
        string op;
        switch (b.NodeType)
        {
            case ExpressionType.AndAlso:
            case ExpressionType.OrElse:
                return Pred(b);
            case ExpressionType.Equal:
            case ExpressionType.NotEqual:
                var isNot = b.NodeType == ExpressionType.NotEqual ? "NOT " : "";
                if (IsNull(b.Right)) return $"({Val(b.Left)} IS {isNot}NULL)";
                if (IsNull(b.Left)) return $"({Val(b.Right)} IS {isNot}NULL)";
                op = b.NodeType == ExpressionType.Equal ? "=" : "<>";
                break;
            case ExpressionType.LessThan: op = "<"; break;
            case ExpressionType.LessThanOrEqual: op = "<="; break;
            case ExpressionType.GreaterThan: op = ">"; break;
            case ExpressionType.GreaterThanOrEqual: op = ">="; break;
            case ExpressionType.Add:
            case ExpressionType.AddChecked:
                if (b.Type == typeof(string)) return "(" + db.Concat(Val(b.Left), Val(b.Right)) + ")";
                op = "+"; break;
            case ExpressionType.Subtract:
            case ExpressionType.SubtractChecked: op = "-"; break;
            case ExpressionType.Multiply:
            case ExpressionType.MultiplyChecked: op = "*"; break;
            case ExpressionType.Divide: op = "/"; break;
            case ExpressionType.Modulo: op = "%"; break;
            case ExpressionType.Coalesce: return $"COALESCE({Val(b.Left)}, {Val(b.Right)})";
            default: throw new NotSupportedException($"SqlSugar: the operator {b.NodeType} in '{b}' is not supported.");
        }
        return $"({Val(b.Left)} {op} {Val(b.Right)})";
    }

    string Member(MemberExpression m)
    {
        if (m.Expression != null && Nullable.GetUnderlyingType(m.Expression.Type) != null)
        {
            if (m.Member.Name == "Value") return Val(m.Expression);
            if (m.Member.Name == "HasValue") return $"({Val(m.Expression)} IS NOT NULL)";
        }
        if (StripConvert(m.Expression) is ParameterExpression p && bound.TryGetValue(p, out var i))
            return Column(i, tables[i].Info.ColumnOrThrow(m.Member.Name));
        throw new NotSupportedException($"SqlSugar: '{m}' is not a column of a queried table (navigation members cannot be used in SQL).");
    }

    string Call(MethodCallExpression c)
    {
        var name = c.Method.Name;
        if (c.Method.DeclaringType == typeof(SqlFunc) && name == nameof(SqlFunc.AggregateSum))
            return $"SUM({Val(c.Arguments[0])})";
        if (c.Method.DeclaringType == typeof(string) && c.Object != null && c.Arguments.Count >= 1
            && name is "Contains" or "StartsWith" or "EndsWith")
        {
            var col = Val(c.Object);
            var arg = Val(c.Arguments[0]);
            var pattern = name == "Contains" ? db.Concat("'%'", arg, "'%'") : name == "StartsWith" ? db.Concat(arg, "'%'") : db.Concat("'%'", arg);
            var like = db.Kind == DbType.PostgreSQL && db.CurrentConnectionConfig.MoreSettings?.EnableILike == true ? "ILIKE" : "LIKE";
            return $"({col} {like} ({pattern}))";
        }
        if (name == "Contains" && (c.Object != null ? c.Arguments.Count == 1 : c.Arguments.Count == 2))
        {
            // list.Contains(x.Col), Enumerable.Contains(array, x.Col), MemoryExtensions.Contains(span(array), x.Col)
            var source = c.Object ?? c.Arguments[0];
            var item = c.Object != null ? c.Arguments[0] : c.Arguments[1];
            while (true)
            {
                if (source is MethodCallExpression mc && mc.Method.Name is "op_Implicit" or "AsSpan" && mc.Arguments.Count == 1) source = mc.Arguments[0];
                else if (source is UnaryExpression u && u.NodeType == ExpressionType.Convert) source = u.Operand;
                else break;
            }
            if (!HasParam(source))
            {
                var values = (Eval(source) as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                return values.Count == 0 ? "(1=0)" : $"({Val(item)} IN ({string.Join(", ", values.Select(Param))}))";
            }
        }
        throw new NotSupportedException($"SqlSugar: the method call '{c}' cannot be translated to SQL.");
    }

    bool IsNull(Expression e) => !HasParam(e) && Eval(e) == null;

    bool HasParam(Expression e)
    {
        var finder = new ParamFinder(bound);
        finder.Visit(e);
        return finder.Found;
    }

    sealed class ParamFinder : ExpressionVisitor
    {
        readonly Dictionary<ParameterExpression, int> bound;
        public bool Found;
        public ParamFinder(Dictionary<ParameterExpression, int> bound) { this.bound = bound; }
        public override Expression Visit(Expression node) => Found ? node : base.Visit(node);
        protected override Expression VisitParameter(ParameterExpression node)
        {
            if (bound.ContainsKey(node)) Found = true;
            return node;
        }
    }

    /// <summary>Evaluates a subtree that uses no lambda parameter (captured values, static chains, method calls).</summary>
    object Eval(Expression e)
    {
        if (evaluated.TryGetValue(e, out var v)) return v;
        switch (e)
        {
            case ConstantExpression k:
                v = k.Value; break;
            case MemberExpression m when m.Member is FieldInfo f:
                v = f.GetValue(m.Expression == null ? null : Eval(m.Expression)); break;
            case MemberExpression m when m.Member is PropertyInfo p && p.GetIndexParameters().Length == 0:
                v = p.GetValue(m.Expression == null ? null : Eval(m.Expression)); break;
            default:
                v = Expression.Lambda<Func<object>>(Expression.Convert(e, typeof(object))).Compile()(); break;
        }
        evaluated[e] = v;
        return v;
    }
}
