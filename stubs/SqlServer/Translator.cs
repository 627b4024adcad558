/*
 * Rewrites T-SQL batches into MariaDB statements. Sql.Parse tokenizes the text and nests
 * parentheses, and Batch.Split cuts out statements and IF/ELSE blocks. Translator inlines
 * parameters, rewrites functions and system views, and turns each statement into Steps that tell
 * the caller whether to run it, count rows or return a result set.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

// T-SQL as the program sends it -> MariaDB SQL. Tokens are nested by parentheses (Group).
enum K { Word, Ident, Str, Num, Param, Sym, Group }

class N
{
    public K Kind; public string T; public List<N> Kids; public string ParamName;
    public N(K k, string t) { Kind = k; T = t; }
    public static N G(List<N> kids) => new N(K.Group, "()") { Kids = kids };
    public bool Is(string w) => (Kind == K.Word) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => Kind == K.Sym && T == s;
    public bool IsName => Kind == K.Word || Kind == K.Ident;
    public string U => T.ToUpperInvariant();
    public override string ToString() => Sql.Emit(new List<N> { this });
}

static class Sql
{
    public static List<N> Parse(string s)
    {
        var flat = new List<N>(); int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == '\'') { if (At(s, i + 1) == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                flat.Add(new N(K.Str, sb.ToString())); continue;
            }
            if (c == '[' || c == '"' || c == '`')
            {
                char close = c == '[' ? ']' : c; int e = s.IndexOf(close, i + 1); if (e < 0) e = s.Length;
                flat.Add(new N(K.Ident, s.Substring(i + 1, e - i - 1))); i = e + 1; continue;
            }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                int st = i;
                if (c == '0' && (At(s, i + 1) == 'x' || At(s, i + 1) == 'X')) { i += 2; while (i < s.Length && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || At(s, i + 1) == '-')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    if (i < s.Length && (char.IsLetter(s[i]) || s[i] == '_')) { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++; flat.Add(new N(K.Word, s[st..i])); continue; }
                }
                flat.Add(new N(K.Num, s[st..i])); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                int st = i; i++;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                var w = s[st..i];
                flat.Add(w.StartsWith("@@") ? new N(K.Word, w) : w[0] == '@' ? new N(K.Param, w) : new N(K.Word, w)); continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=") { flat.Add(new N(K.Sym, two)); i += 2; continue; }
            flat.Add(new N(K.Sym, c.ToString())); i++;
        }
        int p = 0; return Nest(flat, ref p);
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    static List<N> Nest(List<N> flat, ref int p)
    {
        var r = new List<N>();
        while (p < flat.Count)
        {
            var t = flat[p++];
            if (t.IsSym("(")) r.Add(N.G(Nest(flat, ref p)));
            else if (t.IsSym(")")) return r;
            else r.Add(t);
        }
        return r;
    }

    // Names that T-SQL takes bare but MariaDB reserves.
    static readonly HashSet<string> MariaReserved = new(StringComparer.OrdinalIgnoreCase) { "long" };

    public static string Emit(List<N> l)
    {
        var sb = new StringBuilder(); N prev = null;
        foreach (var t in l)
        {
            if (prev != null && !(t.IsSym(".") || t.IsSym(",") || prev.IsSym(".") || (t.Kind == K.Group && prev.IsName && !prev.Is("INTERVAL") && !prev.Is("AS") && !prev.Is("IN") && !prev.Is("EXISTS") && !prev.Is("AND") && !prev.Is("OR") && !prev.Is("ON") && !prev.Is("WHERE"))))
                sb.Append(' ');
            sb.Append(t.Kind switch
            {
                K.Group => "(" + Emit(t.Kids) + ")",
                K.Str => "'" + t.T.Replace("'", "''") + "'",
                K.Ident => "`" + t.T.Replace("`", "``") + "`",
                K.Word when MariaReserved.Contains(t.T) => "`" + t.T + "`",
                _ => t.T
            });
            prev = t;
        }
        return sb.ToString();
    }

    public static List<List<N>> SplitComma(List<N> l)
    {
        var r = new List<List<N>> { new() };
        foreach (var t in l) if (t.IsSym(",")) r.Add(new()); else r[^1].Add(t);
        return r;
    }

    public static List<N> JoinComma(IEnumerable<List<N>> parts)
    {
        var r = new List<N>(); bool first = true;
        foreach (var p in parts) { if (!first) r.Add(new N(K.Sym, ",")); r.AddRange(p); first = false; }
        return r;
    }

    public static List<N> P(string s) => Parse(s);
    public static N W(string s) => new(K.Word, s);
    public static N S(string s) => new(K.Str, s);
}

// Statement tree of a batch: plain statements and IF/ELSE.
class Stmt { public List<N> Toks; public List<N> Cond; public List<Stmt> Then, Else; }

static class Batch
{
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "TRUNCATE", "MERGE", "SET", "USE", "IF", "BEGIN", "EXEC", "EXECUTE", "PRINT", "DECLARE", "WITH", "COMMIT", "ROLLBACK" };

    public static List<Stmt> Split(List<N> t)
    {
        int p = 0; var r = new List<Stmt>();
        while (p < t.Count) { var s = One(t, ref p); if (s != null) r.Add(s); }
        return r;
    }

    static Stmt One(List<N> t, ref int p)
    {
        while (p < t.Count && t[p].IsSym(";")) p++;
        if (p >= t.Count) return null;
        var f = t[p];
        if (f.Is("BEGIN") && !(p + 1 < t.Count && (t[p + 1].Is("TRAN") || t[p + 1].Is("TRANSACTION"))))
        {
            p++; var block = new List<Stmt>();
            while (p < t.Count && !t[p].Is("END")) { var s = One(t, ref p); if (s != null) block.Add(s); else break; }
            p++;
            return new Stmt { Then = block };
        }
        if (f.Is("IF"))
        {
            p++; var cond = new List<N>();
            while (p < t.Count && !(Starts.Contains(t[p].T) && t[p].Kind == K.Word && !t[p].Is("IF"))) cond.Add(t[p++]);
            var st = new Stmt { Cond = cond, Then = new() { One(t, ref p) } };
            while (p < t.Count && t[p].IsSym(";") && p + 1 < t.Count && t[p + 1].Is("ELSE")) p++;
            if (p < t.Count && t[p].Is("ELSE")) { p++; st.Else = new() { One(t, ref p) }; }
            return st;
        }
        var toks = new List<N> { t[p++] };
        string first = f.U; bool setSeen = false, insertBody = false; int caseDepth = f.Is("CASE") ? 1 : 0;
        while (p < t.Count)
        {
            var x = t[p];
            if (x.IsSym(";")) { p++; break; }
            if (x.Is("CASE")) caseDepth++;
            else if (caseDepth > 0 && x.Is("END")) caseDepth--;
            else if (caseDepth == 0 && (x.Is("END") || x.Is("ELSE"))) break;
            if (x.Kind == K.Word && Starts.Contains(x.T) && first != "MERGE")
            {
                var prev = toks[^1]; string u = x.U;
                bool cont = u switch
                {
                    "SELECT" => prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS") || (first == "INSERT" && !insertBody) || (first == "WITH"),
                    "SET" => (first == "UPDATE" && !setSeen),
                    "ALTER" or "DROP" => p + 1 < t.Count && (t[p + 1].Is("COLUMN") || t[p + 1].Is("CONSTRAINT") || t[p + 1].Is("INDEX")) || prev.Is("ON"),
                    "UPDATE" or "DELETE" => prev.Is("ON"),
                    "WITH" => true,
                    _ => false
                };
                if (!cont) break;
                if (u == "SET") setSeen = true;
                if (u == "SELECT") insertBody = true;
            }
            if (first == "INSERT" && x.Is("VALUES")) insertBody = true;
            toks.Add(x); p++;
        }
        return new Stmt { Toks = toks };
    }
}

// One step for MariaDB. Mode: 0 run, 1 count rows, 2 result set.
record Step(string Sql, int Mode);

class Translator
{
    public Func<string, List<object[]>> Query;
    public bool InTransaction;
    public Dictionary<string, HashSet<string>> ColTypes; // column name -> data types in the database
    public Dictionary<string, string> Names = new(StringComparer.OrdinalIgnoreCase); // spelling of names used

    const string SysObjects = "(SELECT table_name AS name, 'U' AS xtype, 'U' AS type FROM information_schema.tables WHERE table_schema=DATABASE() " +
        "UNION SELECT constraint_name, 'K', 'UQ' FROM information_schema.table_constraints WHERE constraint_schema=DATABASE() AND constraint_type<>'PRIMARY KEY' " +
        "UNION SELECT SUBSTRING(table_comment,4), 'PK', 'PK' FROM information_schema.tables WHERE table_schema=DATABASE() AND table_comment LIKE 'PK=%')";

    // ---------- parameters ----------
    public void Inline(List<N> l, Dictionary<string, object> ps)
    {
        // Parameters are put into the SQL text as literals, not sent as bound values. String
        // values take a date or bit form from the types of the columns they are compared with,
        // aliased as or inserted into.
        for (int i = 0; i < l.Count; i++)
        {
            var t = l[i];
            if (t.Kind == K.Group) { Inline(t.Kids, ps); continue; }
            if (t.Kind == K.Str && Regex.IsMatch(t.T, @"^\d{1,2}/\d{1,2}/\d{4}( |$)")) { var d = DateText(t.T, false); if (d != null) t.T = d; }
            if (t.Kind != K.Param) continue;
            if (!ps.TryGetValue(t.T, out var v)) continue;
            var cands = new List<string> { t.T[1..] };
            if (i >= 2 && l[i - 1].Kind == K.Sym && l[i - 1].T is "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=" && l[i - 2].IsName) cands.Add(l[i - 2].T);
            if (i >= 2 && l[i - 1].Is("BETWEEN") && l[i - 2].IsName) cands.Add(l[i - 2].T);
            if (i >= 4 && l[i - 1].Is("AND") && l[i - 3].Is("BETWEEN") && l[i - 4].IsName) cands.Add(l[i - 4].T);
            if (i + 2 < l.Count && l[i + 1].Is("AS") && l[i + 2].IsName) cands.Add(l[i + 2].T);
            if (i + 1 < l.Count && l[i + 1].IsName && !Kw(l[i + 1])) cands.Add(l[i + 1].T);
            l[i] = Literal(v, cands);
        }
        // INSERT (cols) VALUES (@a, ...): the value takes its column's type
        for (int i = 2; i < l.Count; i++)
            if (l[i].Kind == K.Group && l[i - 1].Is("VALUES") && l[i - 2].Kind == K.Group)
            {
                var cols = Sql.SplitComma(l[i - 2].Kids); var kids = l[i].Kids;
                for (int j = 0, k = 0; k < kids.Count && j < cols.Count; k++)
                {
                    bool single = (k == 0 || kids[k - 1].IsSym(",")) && (k + 1 == kids.Count || kids[k + 1].IsSym(","));
                    if (single && kids[k].Kind == K.Str && kids[k].ParamName != null && cols[j].Count > 0) kids[k] = Literal(kids[k].ParamName, new() { cols[j][^1].T });
                    if (kids[k].IsSym(",")) j++;
                }
            }
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    { "AND", "OR", "WHERE", "FROM", "THEN", "ELSE", "END", "WHEN", "AS", "ORDER", "GROUP", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "UNION", "SET", "VALUES", "IS", "NOT", "NULL", "IN", "LIKE", "BETWEEN", "SELECT", "INTO", "HAVING", "OUTPUT", "BY", "ASC", "DESC", "CROSS", "FULL", "OUTER", "LIMIT", "WITH", "USING", "INSERT", "UPDATE", "DELETE", "FOR", "OVER", "PARTITION", "EXISTS", "CASE" };
    static bool Kw(N t) => t.Kind == K.Word && Keywords.Contains(t.T);

    N Literal(object v, List<string> cands)
    {
        switch (v)
        {
            case null: return Sql.W("NULL");
            case bool b: return new N(K.Num, b ? "1" : "0");
            case DateTime d: return Sql.S(d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            case TimeSpan ts: return Sql.S(ts.ToString(@"hh\:mm\:ss\.fffffff"));
            case byte[] bytes: return new N(K.Num, bytes.Length == 0 ? "''" : "0x" + Convert.ToHexString(bytes));
            case Guid g: return Sql.S(g.ToString().ToUpperInvariant());
            case string s:
                {
                    var n = Sql.S(s); n.ParamName = s;
                    var types = new HashSet<string>(); bool known = false;
                    foreach (var c in cands)
                        if (ColTypes != null && ColTypes.TryGetValue(c, out var ts)) { known = true; types.UnionWith(ts); }
                    bool dateCol = types.Overlaps(new[] { "date", "datetime", "timestamp", "time" });
                    if (s.Length > 0 && (dateCol || !known))
                    {
                        var d = DateText(s, dateCol && !types.Contains("time"));
                        if (d != null && (dateCol || Regex.IsMatch(s, @"/|[AP]M", RegexOptions.IgnoreCase))) n.T = d;
                    }
                    if (known && types.Count == 1 && types.Contains("bit"))
                    {
                        if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) n.T = "1";
                        else if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) n.T = "0";
                    }
                    return n;
                }
            case IFormattable f: return new N(K.Num, f.ToString(null, CultureInfo.InvariantCulture));
        }
        return Sql.S(v.ToString());
    }

    static readonly string[] DateFormats = { "M/d/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm", "M-d-yyyy", "M-d-yyyy h:mm:ss tt", "M-d-yyyy H:mm:ss",
        "d-MMM-yyyy", "dd-MMM-yyyy", "yyyy-MM-dd h:mm:ss tt", "yyyy-M-d h:mm:ss tt", "yyyy/MM/dd", "yyyy/M/d H:mm:ss", "M/d/yyyy h:mm:ss.fff tt" };
    static readonly string[] TimeFormats = { "h:mm:ss tt", "h:mm tt", "hh:mm:ss tt", "h:mm:sstt" };

    static string DateText(string s, bool dateOnlyColumn)
    {
        var ci = CultureInfo.InvariantCulture; s = s.Trim();
        if (DateTime.TryParseExact(s, DateFormats, ci, DateTimeStyles.AllowWhiteSpaces, out var d))
            return d.ToString(d.TimeOfDay == TimeSpan.Zero && !s.Contains(':') ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", ci);
        if (DateTime.TryParseExact(s, TimeFormats, ci, DateTimeStyles.AllowWhiteSpaces, out d))
            return (dateOnlyColumn ? "1900-01-01 " : "") + d.ToString("HH:mm:ss", ci);
        if (dateOnlyColumn && Regex.IsMatch(s, @"^\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?$")) return "1900-01-01 " + s;
        return null;
    }

    // ---------- expressions ----------
    public List<N> Expr(List<N> l)
    {
        var r = new List<N>();
        for (int i = 0; i < l.Count; i++)
        {
            var t = l[i];
            N next = i + 1 < l.Count ? l[i + 1] : null;
            if (t.IsName) Names.TryAdd(t.T, t.T);
            if ((t.Is("dbo") || (t.Kind == K.Ident && t.T.Equals("dbo", StringComparison.OrdinalIgnoreCase))) && next != null && next.IsSym(".")) { i++; continue; }
            if (t.Is("sys") && next != null && next.IsSym(".") && i + 2 < l.Count)
            {
                var what = l[i + 2].U; i += 2;
                r.Add(N.G(Sql.P(what switch
                {
                    "TABLES" => "SELECT table_name AS name, 'U' AS type FROM information_schema.tables WHERE table_schema=DATABASE() AND table_type='BASE TABLE'",
                    "OBJECTS" => "SELECT * FROM " + SysObjects + " o",
                    _ => "SELECT table_name AS name, column_name AS cname FROM information_schema.columns WHERE table_schema=DATABASE()"
                })));
                if (!Aliased(l, i + 1)) { r.Add(Sql.W("AS")); r.Add(Sql.W("sys_" + what.ToLowerInvariant())); }
                continue;
            }
            if (t.Is("sysobjects")) { r.AddRange(Sql.P(SysObjects)); if (!Aliased(l, i + 1)) r.AddRange(Sql.P("AS sysobjects")); continue; }
            if (t.Is("INFORMATION_SCHEMA") && next != null && next.IsSym(".") && i + 2 < l.Count)
            {
                var what = l[i + 2].U; i += 2;
                r.Add(N.G(Sql.P($"SELECT * FROM information_schema.{what} WHERE table_schema=DATABASE()")));
                if (!Aliased(l, i + 1)) { r.Add(Sql.W("AS")); r.Add(Sql.W(what)); }
                continue;
            }
            // NOLOCK and UPDLOCK hints are dropped, and so is COLLATE with its name. The query
            // therefore runs with MariaDB's default locking and collation.
            if (t.Is("WITH") && next?.Kind == K.Group && next.Kids.Count > 0 && (next.Kids[0].Is("NOLOCK") || next.Kids[0].Is("UPDLOCK"))) { i++; continue; }
            if (t.Is("COLLATE") && next != null) { i++; continue; }
            // @@IDENTITY and SCOPE_IDENTITY() both become LAST_INSERT_ID(), so the scope
            // difference that SQL Server makes between them is lost.
            if (t.Is("@@IDENTITY")) { r.AddRange(Sql.P("LAST_INSERT_ID()")); continue; }
            if (t.Is("GETDATE") || t.Is("SYSDATETIME") || t.Is("CURRENT_TIMESTAMP"))
            {
                if (next?.Kind == K.Group) i++;
                var now = Sql.P("NOW(3)");
                if (i + 2 < l.Count && (l[i + 1].IsSym("-") || l[i + 1].IsSym("+")) && l[i + 2].Kind == K.Num)
                {
                    now = Sql.P($"DATE_ADD(NOW(3), INTERVAL {(l[i + 1].T == "-" ? "-" : "")}{l[i + 2].T} DAY)"); i += 2;
                }
                r.AddRange(now); continue;
            }
            if (t.Kind == K.Word && next?.Kind == K.Group) { var f = Func(t, next); if (f != null) { r.AddRange(f); i++; continue; } }
            if (t.Kind == K.Group) { r.Add(N.G(Expr(Top(t.Kids)))); continue; }
            r.Add(t);
        }
        return Concat(r);
    }

    static bool Aliased(List<N> l, int i) => i < l.Count && (l[i].Is("AS") || (l[i].IsName && !Kw(l[i])));

    List<N> Arg(List<N> a) => Expr(a);

    List<N> Func(N name, N g)
    {
        var a = Sql.SplitComma(g.Kids);
        string A(int i) => Sql.Emit(Expr(a[i]));
        string DateArg(int i) => a[i].Count == 1 && a[i][0].Kind == K.Num && a[i][0].T == "0" ? "CAST('1900-01-01' AS DATETIME)" : A(i);
        switch (name.U)
        {
            case "ISNULL": return Call("IFNULL", g);
            case "IIF": return Call("IF", g);
            case "LEN": return Sql.P($"CHAR_LENGTH(RTRIM({A(0)}))");
            case "CHARINDEX": return Call("LOCATE", g);
            case "SCOPE_IDENTITY": return Sql.P("LAST_INSERT_ID()");
            case "NEWID": return Sql.P("UUID()");
            case "DB_NAME": return Sql.P("DATABASE()");
            case "EOMONTH": return Sql.P($"LAST_DAY({A(0)})");
            case "DATEADD": return Sql.P($"DATE_ADD({DateArg(2)}, INTERVAL ({A(1)}) {Unit(a[0])})");
            case "DATEPART": return Sql.P($"EXTRACT({Unit(a[0])} FROM {DateArg(1)})");
            case "DATEDIFF":
                {
                    // Only DAY, MONTH, YEAR, HOUR and MINUTE count boundaries crossed, as SQL
                    // Server does. Other units fall to TIMESTAMPDIFF, which counts whole elapsed
                    // units. For example, DATEDIFF(week, ...) from a Saturday to the next Sunday
                    // gives 0 here but 1 in SQL Server.
                    string u = Unit(a[0]), x = DateArg(1), y = DateArg(2);
                    return Sql.P(u switch
                    {
                        "DAY" => $"DATEDIFF({y}, {x})",
                        "MONTH" => $"((YEAR({y})*12+MONTH({y}))-(YEAR({x})*12+MONTH({x})))",
                        "YEAR" => $"(YEAR({y})-YEAR({x}))",
                        "HOUR" => $"TIMESTAMPDIFF(HOUR, DATE_FORMAT({x},'%Y-%m-%d %H:00:00'), DATE_FORMAT({y},'%Y-%m-%d %H:00:00'))",
                        "MINUTE" => $"TIMESTAMPDIFF(MINUTE, DATE_FORMAT({x},'%Y-%m-%d %H:%i:00'), DATE_FORMAT({y},'%Y-%m-%d %H:%i:00'))",
                        _ => $"TIMESTAMPDIFF({u}, {x}, {y})"
                    });
                }
            case "CONVERT":
                {
                    int p = 0; var type = CastType(a[0], ref p);
                    if (a.Count > 2 && type.StartsWith("CHAR"))
                    {
                        // Styles not listed fall back to the ISO date-time form instead of SQL
                        // Server's own output for that style.
                        string fmt = a[2][0].T switch { "20" or "120" => "%Y-%m-%d %H:%i:%s", "23" => "%Y-%m-%d", "101" => "%m/%d/%Y", "103" => "%d/%m/%Y", "105" => "%d-%m-%Y", "108" => "%H:%i:%s", _ => "%Y-%m-%d %H:%i:%s" };
                        return Sql.P($"DATE_FORMAT({A(1)}, '{fmt}')");
                    }
                    return Sql.P($"CAST({A(1)} AS {type})");
                }
            case "CAST":
                {
                    int asAt = g.Kids.FindLastIndex(x => x.Is("AS"));
                    if (asAt < 0) return null;
                    int p = asAt + 1;
                    return Sql.P($"CAST({Sql.Emit(Expr(g.Kids.GetRange(0, asAt)))} AS {CastType(g.Kids, ref p)})");
                }
            case "FORMAT":
                if (a.Count == 2 && a[1].Count == 1 && a[1][0].Kind == K.Str)
                    return Sql.P($"DATE_FORMAT({A(0)}, '{NetFormat(a[1][0].T)}')");
                return null;
            case "STUFF":
                {
                    // STUFF((SELECT ',' + x FROM ... FOR XML PATH(''), TYPE).value('.', ...), 1, 1, '')
                    var inner = a[0]; N sub = inner.Count > 0 && inner[0].Kind == K.Group ? inner[0] : null;
                    if (sub == null || !sub.Kids.Exists(x => x.Is("XML"))) return null;
                    var k = sub.Kids; int from = k.FindIndex(x => x.Is("FROM")), forAt = k.FindIndex(x => x.Is("FOR"));
                    var sel = k.GetRange(1, from - 1); string sep = ",";
                    if (sel.Count > 2 && sel[0].Kind == K.Str && sel[1].IsSym("+")) { sep = sel[0].T; sel = sel.GetRange(2, sel.Count - 2); }
                    var rest = k.GetRange(from, forAt - from);
                    int ob = rest.FindIndex(x => x.Is("ORDER")); string order = "";
                    if (ob >= 0) { order = " " + Sql.Emit(Expr(rest.GetRange(ob, rest.Count - ob))); rest = rest.GetRange(0, ob); }
                    return new List<N> { N.G(Sql.P($"SELECT GROUP_CONCAT({Sql.Emit(Expr(sel))}{order} SEPARATOR '{sep.Replace("'", "''")}') {Sql.Emit(Expr(rest))}")) };
                }
            case "OBJECT_ID":
                return new List<N> { N.G(Sql.P($"SELECT 1 FROM {SysObjects} o WHERE o.name='{Bare(a[0])}' LIMIT 1")) };
            case "COL_LENGTH":
                return new List<N> { N.G(Sql.P("SELECT CASE WHEN data_type IN ('varchar','char') THEN character_maximum_length*2 WHEN data_type IN ('longtext','longblob') THEN -1 " +
                    "WHEN data_type IN ('int','date') THEN 4 WHEN data_type IN ('bigint','datetime','double') THEN 8 WHEN data_type IN ('tinyint','smallint') THEN 2 ELSE COALESCE(character_octet_length, 9) END " +
                    $"FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{Bare(a[0])}' AND column_name='{Bare(a[1])}'")) };
            case "COLUMNPROPERTY":
                {
                    var tab = a[0].Count == 2 && a[0][1].Kind == K.Group ? Bare(a[0][1].Kids) : Bare(a[0]);
                    return new List<N> { N.G(Sql.P($"SELECT IF(extra LIKE '%auto_increment%',1,0) FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{tab}' AND column_name='{Bare(a[1])}'")) };
                }
        }
        return null;
    }

    List<N> Call(string fn, N g) => new() { Sql.W(fn), N.G(Expr(g.Kids)) };

    static string Bare(List<N> a)
    {
        var s = a.Count > 0 && a[0].Kind == K.Str ? a[0].T : Sql.Emit(a);
        s = s.Replace("[", "").Replace("]", "").Replace("`", "");
        if (s.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) s = s[4..];
        return s.Replace("'", "''");
    }

    /// <summary>
    /// DW and WEEKDAY map to DAY, so DATEPART(dw, x) gives the day of the month here, not the day
    /// of the week as in SQL Server.
    /// </summary>
    static string Unit(List<N> a) => a[0].U switch
    {
        "DAY" or "DD" or "D" or "DAYS" => "DAY", "HH" or "HOUR" => "HOUR", "MONTH" or "MM" or "M" => "MONTH", "YEAR" or "YY" or "YYYY" => "YEAR",
        "MI" or "N" or "MINUTE" => "MINUTE", "SS" or "S" or "SECOND" => "SECOND", "WEEK" or "WK" or "WW" => "WEEK", "DW" or "WEEKDAY" => "DAY", _ => a[0].U
    };

    static string NetFormat(string f)
    {
        var sb = new StringBuilder(); int i = 0;
        string[] map = { "yyyy", "%Y", "yy", "%y", "MMMM", "%M", "MMM", "%b", "MM", "%m", "M", "%c", "dddd", "%W", "ddd", "%a", "dd", "%d", "d", "%e", "HH", "%H", "H", "%k", "hh", "%h", "h", "%l", "mm", "%i", "ss", "%s", "tt", "%p", "fff", "%f" };
        while (i < f.Length)
        {
            bool hit = false;
            for (int k = 0; k < map.Length; k += 2)
                if (string.CompareOrdinal(f, i, map[k], 0, map[k].Length) == 0) { sb.Append(map[k + 1]); i += map[k].Length; hit = true; break; }
            if (!hit) { sb.Append(f[i] == '%' ? "%%" : f[i].ToString()); i++; }
        }
        return sb.ToString().Replace("'", "''");
    }

    // SQL Server type in CAST/CONVERT -> MariaDB cast type
    static string CastType(List<N> l, ref int p)
    {
        var t = l[p].U; p++;
        N arg = p < l.Count && l[p].Kind == K.Group ? l[p++] : null;
        string args = arg == null ? "" : Sql.Emit(arg.Kids);
        return t switch
        {
            "NVARCHAR" or "VARCHAR" or "NCHAR" or "CHAR" or "TEXT" or "NTEXT" => arg == null ? "CHAR(30)" : args.Equals("MAX", StringComparison.OrdinalIgnoreCase) ? "CHAR" : $"CHAR({args})",
            "INT" or "BIGINT" or "SMALLINT" or "TINYINT" or "BIT" or "INTEGER" => "SIGNED",
            "FLOAT" or "REAL" => "DOUBLE",
            "MONEY" => "DECIMAL(19,4)",
            "NUMERIC" or "DECIMAL" => arg == null ? "DECIMAL(18,0)" : $"DECIMAL({args})",
            "DATETIME" or "DATETIME2" or "SMALLDATETIME" => "DATETIME(3)",
            "DATE" => "DATE", "TIME" => "TIME",
            "VARBINARY" or "BINARY" or "IMAGE" => "BINARY",
            _ => t
        };
    }

    // SELECT [DISTINCT] TOP n ... -> ... LIMIT n (also UPDATE/DELETE TOP)
    static List<N> Top(List<N> l)
    {
        for (int i = 0; i + 1 < l.Count; i++)
        {
            if (!(l[i].Is("SELECT") || l[i].Is("DISTINCT") || l[i].Is("UPDATE") || l[i].Is("DELETE")) || !l[i + 1].Is("TOP")) continue;
            var n = l[i + 2];
            var r = new List<N>(l); r.RemoveRange(i + 1, 2);
            // TOP n PERCENT becomes LIMIT n, so n is taken as a row count, not as a percentage of
            // the rows.
            if (i + 1 < r.Count && r[i + 1].Is("PERCENT")) r.RemoveAt(i + 1);
            r.Add(Sql.W("LIMIT")); r.AddRange(n.Kind == K.Group ? n.Kids : new List<N> { n });
            return r;
        }
        return l;
    }

    // a + 'x' + b -> CONCAT(a, 'x', b) when a string literal and no number is among the operands
    static readonly HashSet<string> Bound = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "AS", "WHEN", "THEN", "ELSE", "AND", "OR", "FROM", "WHERE", "ON", "SET", "BY", "LIKE", "IN", "IS", "NOT", "VALUES", "END", "CASE", "DISTINCT", "BETWEEN", "HAVING", "LIMIT", "JOIN" };
    static bool IsBound(N t) => (t.Kind == K.Word && Bound.Contains(t.T)) || (t.Kind == K.Sym && t.T is "," or "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=" or "-" or ";");

    static List<N> Concat(List<N> l)
    {
        int plus = l.FindIndex(t => t.IsSym("+"));
        if (plus < 0) return l;
        var r = new List<N>(); int i = 0;
        while (i < l.Count)
        {
            // find a run [s, e) without bounds that contains '+'
            if (IsBound(l[i])) { r.Add(l[i++]); continue; }
            int s = i; while (i < l.Count && !IsBound(l[i])) i++;
            var run = l.GetRange(s, i - s);
            var ops = new List<List<N>> { new() };
            foreach (var t in run) if (t.IsSym("+")) ops.Add(new()); else ops[^1].Add(t);
            bool str = ops.Exists(o => o.Count == 1 && o[0].Kind == K.Str) || ops.Exists(o => o.Count > 0 && (o[0].Is("CAST") || o[0].Is("CHAR_LENGTH") == false && o[0].Is("CONCAT")) && Sql.Emit(o).Contains(" AS CHAR"));
            bool num = ops.Exists(o => o.Count == 1 && o[0].Kind == K.Num);
            if (ops.Count > 1 && str && !num && !ops.Exists(o => o.Count == 0)) { r.Add(Sql.W("CONCAT")); r.Add(N.G(Sql.JoinComma(ops))); }
            else r.AddRange(run);
        }
        return r;
    }

    // ---------- statements ----------
    public List<Step> Translate(List<N> s)
    {
        var f = s[0];
        if (f.Kind == K.Group) return new() { new(Sql.Emit(Expr(s)), 2) };
        switch (f.U)
        {
            case "SELECT": case "WITH": return new() { new(Sql.Emit(Expr(Top(s))), 2) };
            // SET, PRINT and DECLARE yield no step. Session options, variables and PRINT messages
            // therefore have no effect here.
            case "SET": case "PRINT": case "DECLARE": return new();
            case "INSERT": return new() { new(Sql.Emit(Insert(Expr(s))), 1) };
            case "UPDATE": return new() { new(Sql.Emit(Update(Expr(Top(s)))), 1) };
            case "DELETE": return new() { new(Sql.Emit(Delete(Expr(Top(s)))), 1) };
            case "TRUNCATE":
                {
                    var name = Sql.Emit(Expr(s.GetRange(2, s.Count - 2)));
                    // Inside a transaction TRUNCATE becomes DELETE, because MariaDB's TRUNCATE
                    // TABLE commits implicitly, while SQL Server keeps TRUNCATE inside the
                    // transaction.
                    return new() { new(InTransaction ? "DELETE FROM " + name : "TRUNCATE TABLE " + name, 0) };
                }
            case "DROP": return new() { new(Sql.Emit(Expr(s)), 0) };
            case "CREATE": return CreateStmt(Expr(s));
            case "ALTER": return AlterStmt(Expr(s));
            case "MERGE": return Merge(Expr(s));
        }
        throw new SqlError(2812, $"Could not find stored procedure '{f.T}'.");
    }

    List<N> Insert(List<N> s)
    {
        int i = 1; if (s[i].Is("INTO")) i++;
        int nameEnd = i + 1; while (nameEnd + 1 < s.Count && s[nameEnd].IsSym(".")) nameEnd += 2;
        if (nameEnd < s.Count && s[nameEnd].Kind != K.Group)
        {
            var table = s[nameEnd - 1].T.Replace("'", "''");
            // Without a column list, the insert gets every column that is not auto-increment, in
            // table order. Values therefore line up as in SQL Server, which skips identity columns
            // too.
            var cols = Query($"SELECT column_name FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{table}' AND extra NOT LIKE '%auto_increment%' ORDER BY ordinal_position");
            var g = N.G(Sql.JoinComma(cols.Select(c => new List<N> { new N(K.Ident, c[0].ToString()) })));
            s = new List<N>(s); s.Insert(nameEnd, g);
        }
        return s;
    }

    // UPDATE x SET ... FROM t a JOIN ... WHERE ... -> UPDATE t a JOIN ... SET a.col = ... WHERE ...
    List<N> Update(List<N> s)
    {
        int set = s.FindIndex(t => t.Is("SET")), from = s.FindIndex(t => t.Is("FROM"));
        if (from < 0 || set < 0 || from < set) return s;
        int where = s.FindIndex(from, t => t.Is("WHERE")); if (where < 0) where = s.Count;
        int lim = s.FindIndex(from, t => t.Is("LIMIT")); if (lim >= 0 && lim < where) where = lim;
        var target = s[set - 1].T; var fromList = s.GetRange(from + 1, where - from - 1);
        string alias = target; bool inFrom = false;
        for (int i = 0; i < fromList.Count; i++)
            if (fromList[i].IsName && string.Equals(fromList[i].T, target, StringComparison.OrdinalIgnoreCase))
            {
                inFrom = true; int j = i + 1; if (j < fromList.Count && fromList[j].Is("AS")) j++;
                if (j < fromList.Count && fromList[j].IsName && !Kw(fromList[j])) alias = fromList[j].T;
                break;
            }
        var assigns = Sql.SplitComma(s.GetRange(set + 1, from - set - 1));
        foreach (var a in assigns) if (a.Count > 1 && !a[1].IsSym(".")) a.InsertRange(0, new[] { new N(K.Ident, alias), new N(K.Sym, ".") });
        var r = new List<N> { s[0] };
        if (!inFrom) { r.Add(new N(K.Ident, target)); r.Add(new N(K.Sym, ",")); }
        r.AddRange(fromList); r.Add(Sql.W("SET")); r.AddRange(Sql.JoinComma(assigns)); r.AddRange(s.GetRange(where, s.Count - where));
        return r;
    }

    List<N> Delete(List<N> s)
    {
        if (s.Count > 1 && !s[1].Is("FROM") && s[1].IsName)
        {
            int from = s.FindIndex(t => t.Is("FROM"));
            if (from < 0 || from > 2) { s = new List<N>(s); s.Insert(1, Sql.W("FROM")); return s; }
            // DELETE t FROM t a, ... -> DELETE a FROM t a, ...
            for (int i = from + 1; i + 1 < s.Count && !s[i].Is("WHERE"); i++)
                if (s[i].IsName && s[i].T.Equals(s[1].T, StringComparison.OrdinalIgnoreCase) && s[i + 1].IsName && !Kw(s[i + 1]))
                { s = new List<N>(s); s[1] = s[i + 1]; break; }
        }
        return s;
    }

    // ---------- DDL ----------
    List<Step> CreateStmt(List<N> s)
    {
        if (s[1].Is("TABLE")) return new() { new(CreateTable(s), 0) };
        if (s.Exists(t => t.Is("INDEX")))
        {
            var r = s.Where(t => !t.Is("CLUSTERED") && !t.Is("NONCLUSTERED")).ToList();
            int inc = r.FindIndex(t => t.Is("INCLUDE")); if (inc >= 0) r.RemoveRange(inc, 2);
            return new() { new(Sql.Emit(r), 0) };
        }
        return new() { new(Sql.Emit(s), 0) };
    }

    string CreateTable(List<N> s)
    {
        int g = s.FindIndex(t => t.Kind == K.Group);
        var name = Sql.Emit(s.GetRange(2, g - 2));
        var items = new List<List<N>>();
        foreach (var it in Sql.SplitComma(s[g].Kids))
        {
            if (it.Count == 0) continue;
            int pk = it.FindIndex(1, t => t.Is("PRIMARY"));
            int pg = pk + 2; while (pk > 0 && pg < it.Count && (it[pg].Is("CLUSTERED") || it[pg].Is("NONCLUSTERED"))) pg++;
            if (pk > 0 && pg < it.Count && it[pg].Kind == K.Group && !it[0].Is("CONSTRAINT"))
            {
                int cut = pk >= 2 && it[pk - 2].Is("CONSTRAINT") ? pk - 2 : pk;
                items.Add(it.GetRange(0, cut)); items.Add(it.GetRange(cut, it.Count - cut));
            }
            else items.Add(it);
        }
        string pkName = null; var defs = new List<string>(); var identity = new List<string>(); var keys = new List<List<string>>();
        var colSizes = new List<(int idx, string col, int n)>();
        foreach (var it in items)
        {
            if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE"))
            {
                var (def, pn, cols) = Constraint(it);
                if (pn != null) pkName = pn;
                if (cols != null) keys.Add(cols);
                defs.Add(def); continue;
            }
            var (cdef, ident, size) = Column(it);
            if (ident) identity.Add(it[0].T);
            if (it.Exists(t => t.Is("PRIMARY"))) keys.Add(new() { it[0].T });
            if (size > 0) colSizes.Add((defs.Count, it[0].T, size));
            defs.Add(cdef);
        }
        // MariaDB requires an AUTO_INCREMENT column to be indexed, so each identity column that
        // does not lead a key gets a plain KEY.
        foreach (var id in identity)
            if (!keys.Exists(k => k.Count > 0 && k[0].Equals(id, StringComparison.OrdinalIgnoreCase))) defs.Add($"KEY (`{id}`)");
        // keep under MariaDB's row size: long VARCHARs outside keys become TEXT
        long total = colSizes.Sum(c => (long)c.n * 4);
        // Example: three VARCHAR(8000) columns count 3 × 8000 × 4 = 96000. The largest non-key
        // column becomes TEXT, leaving 64000, then a second one does, leaving 32000, which stops
        // the loop below 60000.
        foreach (var c in colSizes.OrderByDescending(c => c.n))
        {
            if (total < 60000) break;
            if (keys.Exists(k => k.Contains(c.col, StringComparer.OrdinalIgnoreCase))) continue;
            defs[c.idx] = Regex.Replace(defs[c.idx], @"\bVARCHAR\(\d+\)", "TEXT"); total -= c.n * 4;
        }
        // MariaDB names every primary key PRIMARY, so the SQL Server constraint name is kept in
        // the table comment as PK=name. SysObjects and ALTER TABLE ... DROP CONSTRAINT read it
        // back from there.
        return $"CREATE TABLE {name} ({string.Join(", ", defs)})" + (pkName != null ? $" COMMENT='PK={pkName}'" : "");
    }

    // CONSTRAINT [x] PRIMARY KEY CLUSTERED (a ASC) / UNIQUE / DEFAULT ... FOR col
    (string def, string pkName, List<string> cols) Constraint(List<N> it)
    {
        string cname = it[0].Is("CONSTRAINT") ? it[1].T : null;
        var rest = it.Skip(cname != null ? 2 : 0).Where(t => !t.Is("CLUSTERED") && !t.Is("NONCLUSTERED")).ToList();
        var grp = rest.FirstOrDefault(t => t.Kind == K.Group);
        var cols = grp == null ? null : Sql.SplitComma(grp.Kids).Select(c => c[0].T).ToList();
        if (grp != null) grp.Kids = grp.Kids.Where(t => !t.Is("ASC") && !t.Is("DESC")).ToList();
        int w = rest.FindIndex(t => t.Is("WITH") || t.Is("ON")); if (w > 0 && rest[w].Is("WITH") || (w > 0 && rest[w].Is("ON") && w + 1 < rest.Count && (rest[w + 1].Is("PRIMARY") || rest[w + 1].Kind == K.Ident))) rest = rest.GetRange(0, w);
        if (rest[0].Is("PRIMARY")) return (Sql.Emit(rest), cname, cols);
        return ((cname != null ? $"CONSTRAINT `{cname}` " : "") + Sql.Emit(rest), null, rest[0].Is("UNIQUE") ? cols : null);
    }

    // name TYPE[(n)] [IDENTITY[(1,1)]] [NULL|NOT NULL] [DEFAULT x] ...
    (string def, bool identity, int size) Column(List<N> it)
    {
        var sb = new StringBuilder(Sql.Emit(new List<N> { new N(K.Ident, it[0].T) }));
        int p = 1; var (type, size) = ColType(it, ref p);
        sb.Append(' ').Append(type);
        bool ident = false;
        for (; p < it.Count; p++)
        {
            var t = it[p];
            if (t.Is("IDENTITY")) { ident = true; if (p + 1 < it.Count && it[p + 1].Kind == K.Group) p++; sb.Append(" AUTO_INCREMENT"); continue; }
            if (t.Is("CONSTRAINT")) { p++; continue; }
            if (t.Is("CLUSTERED") || t.Is("NONCLUSTERED") || t.Is("ROWGUIDCOL")) continue;
            if (t.Is("COLLATE")) { p++; continue; }
            if (t.Is("DEFAULT"))
            {
                var d = it[++p];
                while (d.Kind == K.Group && d.Kids.Count == 1 && d.Kids[0].Kind != K.Word) d = d.Kids[0];
                var e = Sql.Emit(Expr(new List<N> { d }));
                sb.Append(" DEFAULT ").Append(d.Kind == K.Group || d.Kind == K.Word ? $"({e.Trim('(', ')')})" : e);
                if (type.StartsWith("LONG") || type.StartsWith("TEXT")) { }
                continue;
            }
            sb.Append(' ').Append(Sql.Emit(new List<N> { t }));
        }
        return (sb.ToString(), ident, size);
    }

    static (string type, int size) ColType(List<N> it, ref int p)
    {
        var t = it[p].U; p++;
        N arg = p < it.Count && it[p].Kind == K.Group ? it[p++] : null;
        string a = arg == null ? null : Sql.Emit(arg.Kids);
        bool max = a != null && a.Equals("MAX", StringComparison.OrdinalIgnoreCase);
        int.TryParse(a, out int n);
        switch (t)
        {
            case "NVARCHAR": case "VARCHAR": return max ? ("LONGTEXT", 0) : ($"VARCHAR({(a == null ? 1 : n)})", a == null ? 1 : n);
            case "NCHAR": case "CHAR": return ($"CHAR({(a == null ? 1 : n)})", 0);
            case "TEXT": case "NTEXT": case "XML": return ("LONGTEXT", 0);
            case "BIT": return ("TINYINT(1)", 0);
            case "TINYINT": return ("TINYINT UNSIGNED", 0);
            case "INTEGER": return ("INT", 0);
            case "NUMERIC": case "DECIMAL": return (a == null ? "DECIMAL(18,0)" : $"DECIMAL({a})", 0);
            case "FLOAT": return ("DOUBLE", 0);
            case "REAL": return ("FLOAT", 0);
            case "MONEY": return ("DECIMAL(19,4)", 0);
            case "SMALLMONEY": return ("DECIMAL(10,4)", 0);
            case "DATETIME": case "SMALLDATETIME": return ("DATETIME(3)", 0);
            // DATETIME2 and TIME are capped at 6 fractional digits, where SQL Server defaults to
            // and allows 7.
            case "DATETIME2": return ($"DATETIME({Math.Min(a == null ? 6 : n, 6)})", 0);
            case "TIME": return ($"TIME({Math.Min(a == null ? 6 : n, 6)})", 0);
            case "UNIQUEIDENTIFIER": return ("CHAR(36)", 0);
            case "VARBINARY": case "BINARY": return max || a == null && t == "VARBINARY" ? ("LONGBLOB", 0) : ($"{t}({(a ?? "1")})", 0);
            case "IMAGE": return ("LONGBLOB", 0);
        }
        return (a == null ? t : $"{t}({a})", 0);
    }

    List<Step> AlterStmt(List<N> s)
    {
        if (!s[1].Is("TABLE")) return new() { new(Sql.Emit(s), 0) };
        int p = 2; var nameToks = new List<N> { s[p++] };
        while (p + 1 < s.Count && s[p].IsSym(".")) { nameToks.Add(s[p++]); nameToks.Add(s[p++]); }
        var name = Sql.Emit(nameToks); var table = nameToks[^1].T.Replace("'", "''");
        var act = s[p].U; var rest = s.GetRange(p + 1, s.Count - p - 1);
        var specs = new List<string>();
        switch (act)
        {
            case "ADD":
                foreach (var it in Sql.SplitComma(rest))
                {
                    if (it.Count == 0) continue;
                    if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE"))
                    {
                        int df = it.FindIndex(t => t.Is("DEFAULT"));
                        if (df >= 0 && it.Exists(t => t.Is("FOR")))
                        {
                            int f = it.FindIndex(t => t.Is("FOR"));
                            specs.Add($"ALTER COLUMN {Sql.Emit(it.GetRange(f + 1, 1))} SET DEFAULT {Sql.Emit(Expr(it.GetRange(df + 1, f - df - 1)))}");
                            continue;
                        }
                        var (def, pn, _) = Constraint(it);
                        specs.Add("ADD " + def);
                        if (pn != null) specs.Add($"COMMENT='PK={pn}'");
                        continue;
                    }
                    if (it[0].Is("COLUMN")) it.RemoveAt(0);
                    var (cdef, ident, _) = Column(it);
                    specs.Add("ADD COLUMN " + cdef);
                    if (ident) specs.Add($"ADD KEY (`{it[0].T}`)");
                }
                break;
            case "ALTER":
                {
                    var it = rest.GetRange(1, rest.Count - 1);
                    var (cdef, _, _) = Column(it);
                    // MODIFY COLUMN replaces the whole definition. Auto-increment and the existing
                    // default are therefore read from information_schema and added back, so they
                    // survive as they would under SQL Server's ALTER COLUMN.
                    var old = Query($"SELECT extra, column_default FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{table}' AND column_name='{it[0].T.Replace("'", "''")}'");
                    if (old.Count > 0)
                    {
                        if (old[0][0]?.ToString().Contains("auto_increment") == true) cdef += " AUTO_INCREMENT";
                        if (old[0][1] is string d && d != "NULL" && !cdef.Contains(" DEFAULT ")) cdef += " DEFAULT " + d;
                    }
                    specs.Add("MODIFY COLUMN " + cdef);
                    break;
                }
            case "DROP":
                // A constraint that is neither the stored primary key nor an index, such as a
                // default added through ADD CONSTRAINT ... DEFAULT ... FOR, gives no step. The
                // drop then succeeds without changing anything.
                if (rest[0].Is("CONSTRAINT"))
                {
                    var cn = rest[1].T.Replace("'", "''");
                    var isPk = Query($"SELECT 1 FROM information_schema.tables WHERE table_schema=DATABASE() AND table_name='{table}' AND table_comment='PK={cn}'").Count > 0;
                    if (isPk)
                    {
                        var ai = Query($"SELECT column_name FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{table}' AND extra LIKE '%auto_increment%'");
                        if (ai.Count > 0) specs.Add($"ADD KEY (`{ai[0][0]}`)");
                        specs.Add("DROP PRIMARY KEY"); specs.Add("COMMENT=''");
                    }
                    else if (Query($"SELECT 1 FROM information_schema.statistics WHERE table_schema=DATABASE() AND table_name='{table}' AND index_name='{cn}'").Count > 0)
                        specs.Add($"DROP INDEX `{rest[1].T}`");
                    else return new();
                }
                else
                {
                    var cols = rest[0].Is("COLUMN") ? rest.GetRange(1, rest.Count - 1) : rest;
                    foreach (var c in Sql.SplitComma(cols)) specs.Add("DROP COLUMN " + Sql.Emit(c));
                }
                break;
            default: return new() { new(Sql.Emit(s), 0) };
        }
        return new() { new($"ALTER TABLE {name} {string.Join(", ", specs)}", 0) };
    }

    // MERGE INTO T a USING src b ON (...) WHEN MATCHED THEN UPDATE SET ... WHEN NOT MATCHED THEN INSERT (...) VALUES (...) [OUTPUT INSERTED.x]
    List<Step> Merge(List<N> s)
    {
        int p = 1; if (s[p].Is("INTO")) p++;
        int tp = p; var target = Sql.Emit(s.GetRange(p, 1)); p++;
        if (s[p].Is("AS")) p++;
        string ta = "a"; if (!s[p].Is("USING")) ta = s[p++].T;
        p++; // USING
        var src = Sql.Emit(s.GetRange(p, 1)); p++;
        if (s[p].Is("AS")) p++;
        string sa = "b"; if (!s[p].Is("ON")) sa = s[p++].T;
        p++; // ON
        int w = s.FindIndex(p, t => t.Is("WHEN"));
        var on = Sql.Emit(s.GetRange(p, w - p));
        List<N> update = null, insCols = null, insVals = null, output = null; bool del = false;
        while (w >= 0 && w < s.Count)
        {
            int next = s.FindIndex(w + 1, t => t.Is("WHEN") || t.Is("OUTPUT")); if (next < 0) next = s.Count;
            var part = s.GetRange(w, next - w);
            int th = part.FindIndex(t => t.Is("THEN"));
            bool notMatched = part[1].Is("NOT");
            var body = part.GetRange(th + 1, part.Count - th - 1);
            if (!notMatched && body[0].Is("UPDATE")) update = body.GetRange(2, body.Count - 2);
            else if (!notMatched && body[0].Is("DELETE")) del = true;
            else if (notMatched && body[1].Is("VALUES"))
            {   // INSERT VALUES (...) without a column list: the table's columns in order, identity skipped
                var cols = Query($"SELECT column_name FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='{s[tp].T.Replace("'", "''")}' AND extra NOT LIKE '%auto_increment%' ORDER BY ordinal_position");
                insCols = Sql.JoinComma(cols.Select(c => new List<N> { new N(K.Ident, c[0].ToString()) })); insVals = body[2].Kids;
            }
            else if (notMatched) { insCols = body[1].Kids; insVals = body[3].Kids; }
            w = next;
            if (w < s.Count && s[w].Is("OUTPUT")) { output = s.GetRange(w + 1, s.Count - w - 1); break; }
        }
        // MERGE runs as separate statements, not as one atomic statement. The rows to insert are
        // copied into _merge_src before the update, so the insert sees the target as it was before
        // any change.
        var steps = new List<Step>();
        string a = $"`{ta}`", b = $"`{sa}`";
        if (insCols != null)
        {
            steps.Add(new("DROP TEMPORARY TABLE IF EXISTS `_merge_src`", 0));
            steps.Add(new($"CREATE TEMPORARY TABLE `_merge_src` AS SELECT {b}.* FROM {src} AS {b} WHERE NOT EXISTS (SELECT 1 FROM {target} AS {a} WHERE {on})", 0));
        }
        if (update != null)
        {
            var assigns = Sql.SplitComma(update);
            foreach (var x in assigns) if (x.Count > 1 && !x[1].IsSym(".")) x.InsertRange(0, new[] { new N(K.Ident, ta), new N(K.Sym, ".") });
            steps.Add(new($"UPDATE {target} AS {a} JOIN {src} AS {b} ON {on} SET {Sql.Emit(Sql.JoinComma(assigns))}", 1));
        }
        if (del) steps.Add(new($"DELETE {a} FROM {target} AS {a} JOIN {src} AS {b} ON {on}", 1));
        if (insCols != null)
        {
            steps.Add(new($"INSERT INTO {target} ({Sql.Emit(insCols)}) SELECT {Sql.Emit(insVals)} FROM `_merge_src` AS {b}", 1));
            steps.Add(new("DROP TEMPORARY TABLE `_merge_src`", 0));
        }
        if (output != null)
        {
            // OUTPUT is answered by a join after all changes, with both INSERTED and DELETED read
            // from the target. DELETED therefore shows post-change values, and rows removed by
            // WHEN MATCHED THEN DELETE do not appear, unlike in SQL Server.
            var cols = Sql.SplitComma(output).Select(o => Sql.Emit(o).Replace("INSERTED.", a + ".", StringComparison.OrdinalIgnoreCase).Replace("DELETED.", a + ".", StringComparison.OrdinalIgnoreCase));
            steps.Add(new($"SELECT {string.Join(", ", cols)} FROM {target} AS {a} JOIN {src} AS {b} ON {on}", 2));
        }
        return steps;
    }
}

class SqlError : Exception
{
    public int Number;
    public SqlError(int n, string m) : base(m) { Number = n; }
}
