// SQL Server stand-in (a TDS server that hands the SQL to PostgreSQL), used because SQL Server
// can't be had here. This file: T-SQL -> PostgreSQL translation (lexer, statement splitter,
// translator). PostgreSQL does the work; helper functions it relies on are in PgSetup.cs.
//
// Conventions: every identifier is folded to lower case ([X] -> "x", bare X -> x); string
// columns are citext (case-insensitive like SQL Server's default collation); bit is smallint.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Turns T-SQL text into PostgreSQL. Lex makes tokens, Split cuts a batch into statements, and
/// Statement with Tr rewrites each one, sending CREATE TABLE, CREATE INDEX and ALTER TABLE through
/// the DDL helpers and function calls through Function. Ctx supplies parameters, identity values
/// and counters, and records how each name was spelled. Several clauses that SQL Server would act
/// on are dropped here or mapped to something looser, as noted below.
/// </summary>
public enum TK { Word, Ident, Str, Num, Hex, Var, SysVar, Op, LP, RP, Comma, Semi, Dot }

public sealed class Tok
{
    public readonly TK K; public readonly string T; public readonly bool LineStart;
    public Tok(TK k, string t, bool lineStart = false) { K = k; T = t; LineStart = lineStart; }
    public bool Is(string w) => K == TK.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => K == TK.Ident || (K == TK.Word && !Translator.Keywords.Contains(T.ToUpperInvariant()));
    public override string ToString() => K switch
    {
        TK.Ident => "[" + T + "]", TK.Str => "'" + T.Replace("'", "''") + "'", TK.Var => "@" + T,
        TK.SysVar => "@@" + T, _ => T
    };
}

public sealed class TsqlException : Exception
{
    public readonly int Number;
    public TsqlException(int number, string msg) : base(msg) { Number = number; }
}

/// <summary>What a statement's translation needs from the session.</summary>
public sealed class Ctx
{
    public Func<string, string> Param = n => throw new TsqlException(137, $"Must declare the scalar variable \"@{n}\".");
    public string ScopeIdentity = "NULL", Identity = "NULL";
    public long RowCount; public int TranCount;
    public readonly Dictionary<string, string> Names = new(); // lower-case name -> spelling seen in the T-SQL
}

public static class Translator
{
    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","FROM","WHERE","AND","OR","NOT","IN","IS","NULL","AS","ON","JOIN","LEFT","RIGHT","INNER","OUTER",
        "FULL","CROSS","APPLY","GROUP","BY","ORDER","HAVING","UNION","ALL","EXCEPT","INTERSECT","DISTINCT","TOP",
        "CASE","WHEN","THEN","ELSE","END","EXISTS","BETWEEN","LIKE","ASC","DESC","INSERT","INTO","VALUES","UPDATE",
        "SET","DELETE","CREATE","TABLE","DROP","ALTER","ADD","PRIMARY","KEY","FOREIGN","REFERENCES","DEFAULT",
        "CONSTRAINT","UNIQUE","CHECK","IDENTITY","OVER","PARTITION","WITH","ESCAPE","COLLATE","IF","BEGIN","USE",
        "DECLARE","EXEC","EXECUTE","CLUSTERED","NONCLUSTERED","INDEX","COLUMN","TRUNCATE","OFFSET","FETCH","NEXT",
        "ROWS","ONLY","PERCENT","TIES","COMMIT","ROLLBACK","TRAN","TRANSACTION","PRINT","GO","RETURN","WHILE"
    };

    // ---------------------------------------------------------------- lexer
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0; bool ls = true;
        while (i < s.Length)
        {
            char c = s[i]; char n = i + 1 < s.Length ? s[i + 1] : '\0';
            if (c == '\n') { ls = true; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && n == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; continue; }
            bool atLs = ls; ls = false;
            if ((c == 'N' || c == 'n') && n == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= s.Length) throw new TsqlException(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(c == '\'' ? TK.Str : TK.Ident, sb.ToString(), atLs));
            }
            else if (c == '@')
            {
                bool sys = n == '@'; int st = i + (sys ? 2 : 1), j = st;
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '#' || s[j] == '$' || s[j] == '@')) j++;
                r.Add(new Tok(sys ? TK.SysVar : TK.Var, s.Substring(st, j - st), atLs)); i = j;
            }
            else if (c == '0' && (n == 'x' || n == 'X'))
            {
                int j = i + 2; while (j < s.Length && Uri.IsHexDigit(s[j])) j++;
                r.Add(new Tok(TK.Hex, s.Substring(i + 2, j - i - 2), atLs)); i = j;
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
            {
                int j = i; while (j < s.Length && char.IsDigit(s[j])) j++;
                if (j < s.Length && s[j] == '.') { j++; while (j < s.Length && char.IsDigit(s[j])) j++; }
                if (j < s.Length && (s[j] == 'e' || s[j] == 'E') && j + 1 < s.Length && (char.IsDigit(s[j + 1]) || s[j + 1] == '+' || s[j + 1] == '-'))
                { j += 2; while (j < s.Length && char.IsDigit(s[j])) j++; }
                r.Add(new Tok(TK.Num, s.Substring(i, j - i), atLs)); i = j;
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int j = i; while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#' || s[j] == '@')) j++;
                r.Add(new Tok(TK.Word, s.Substring(i, j - i), atLs)); i = j;
            }
            else
            {
                TK k = c switch { '(' => TK.LP, ')' => TK.RP, ',' => TK.Comma, ';' => TK.Semi, '.' => TK.Dot, _ => TK.Op };
                string two = s.Substring(i, Math.Min(2, s.Length - i));
                if (k == TK.Op && two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=")
                { r.Add(new Tok(TK.Op, two, atLs)); i += 2; }
                else { r.Add(new Tok(k, c.ToString(), atLs)); i++; }
            }
        }
        return r;
    }

    // ---------------------------------------------------------------- statement splitter
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT","INSERT","UPDATE","DELETE","CREATE","DROP","ALTER","TRUNCATE","DECLARE","SET","IF","ELSE","BEGIN",
      "END","COMMIT","ROLLBACK","SAVE","USE","EXEC","EXECUTE","PRINT","WITH","GO" };

    /// <summary>Splits a batch into statements; T-SQL needs no semicolons between them.</summary>
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>();
        int depth = 0, caseDepth = 0; bool sawBody = false, sawSet = false;
        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); caseDepth = 0; sawBody = false; sawSet = false; }
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (depth == 0)
            {
                if (k.K == TK.Semi) { Flush(); continue; }
                if (k.Is("GO") && k.LineStart) { Flush(); if (i + 1 < t.Count && t[i + 1].K == TK.Num && !t[i + 1].LineStart) i++; continue; }
                if (k.K == TK.Word && caseDepth == 0 && cur.Count > 0 && Starters.Contains(k.T) && StartsNew(t, i, cur, sawBody, sawSet)) Flush();
                if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                if (cur.Count > 0 && (k.Is("VALUES") || k.Is("SELECT"))) sawBody = true;
                if (cur.Count > 0 && k.Is("SET")) sawSet = true;
            }
            if (k.K == TK.LP) depth++;
            else if (k.K == TK.RP) depth--;
            cur.Add(k);
            // a single-word BEGIN / END / ELSE is a statement of its own (block structure)
            if (depth == 0 && cur.Count == 1 && (k.Is("ELSE") || k.Is("END") || (k.Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION")))))) Flush();
        }
        Flush();
        return res;
    }

    static bool StartsNew(List<Tok> t, int i, List<Tok> cur, bool sawBody, bool sawSet)
    {
        var k = t[i]; var prev = cur[^1]; var head = cur[0];
        if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return false;
        if (prev.Is("ON") && (k.Is("DELETE") || k.Is("UPDATE"))) return false;   // FOREIGN KEY ... ON DELETE
        if (prev.Is("AS") && (k.Is("SELECT") || k.Is("WITH"))) return false;     // CREATE VIEW v AS SELECT
        if (k.Is("WITH") && !(i + 2 < t.Count && t[i + 1].IsName && (t[i + 2].Is("AS") || t[i + 2].K == TK.LP))) return false;
        if (head.Is("CREATE") || head.Is("ALTER") || head.Is("DROP") || head.Is("TRUNCATE"))
            return k.LineStart && !(head.Is("ALTER") && (k.Is("ALTER") || k.Is("DROP")) && i + 1 < t.Count && t[i + 1].Is("COLUMN"));
        if (head.Is("INSERT") && k.Is("SELECT") && !sawBody) return false;
        if (head.Is("WITH") && !sawBody && (k.Is("SELECT") || k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE"))) return false;
        if (head.Is("UPDATE") && k.Is("SET") && !sawSet) return false;
        if (head.Is("BEGIN") || head.Is("COMMIT") || head.Is("ROLLBACK") || head.Is("SAVE"))
            return !(k.Is("TRAN") || k.Is("TRANSACTION") || k.Is("WORK"));
        return true;
    }

    // ---------------------------------------------------------------- translation
    public static int Match(List<Tok> t, int lp)
    {
        int d = 0;
        for (int i = lp; i < t.Count; i++)
        {
            if (t[i].K == TK.LP) d++;
            else if (t[i].K == TK.RP && --d == 0) return i;
        }
        throw new TsqlException(102, "Incorrect syntax: unbalanced parentheses.");
    }

    public static string Id(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    static List<(int a, int b)> Args(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); int d = 0, st = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].K == TK.LP) d++; else if (t[i].K == TK.RP) d--;
            else if (t[i].K == TK.Comma && d == 0) { r.Add((st, i)); st = i + 1; }
        }
        if (b > a) r.Add((st, b));
        return r;
    }

    sealed class Out
    {
        readonly StringBuilder sb = new();
        public void W(string s)
        {
            if (sb.Length > 0 && s.Length > 0)
            {
                char last = sb[^1], first = s[0];
                if (!(last == '(' || last == '.' || last == ' ' || first == ')' || first == ',' || first == '.')) sb.Append(' ');
            }
            sb.Append(s);
        }
        public void Glue(string s) => sb.Append(s);
        public void Insert(int at, string s) => sb.Insert(at, s);
        public int Length => sb.Length;
        public override string ToString() => sb.ToString();
    }

    /// <summary>Translates one statement (DDL forms included).</summary>
    public static string Statement(List<Tok> t, Ctx c)
    {
        foreach (var k in t)
            if ((k.K == TK.Ident || k.K == TK.Word) && !c.Names.ContainsKey(k.T.ToLowerInvariant())) c.Names[k.T.ToLowerInvariant()] = k.T;
        if (t[0].Is("CREATE") && t.Count > 2 && t[1].Is("TABLE")) return CreateTable(t, c);
        if (t[0].Is("CREATE") && t.Exists(x => x.Is("INDEX"))) return CreateIndex(t, c);
        if (t[0].Is("ALTER") && t.Count > 3 && t[1].Is("TABLE")) return AlterTable(t, c);
        if (t[0].Is("TRUNCATE")) return Tr(t, 0, t.Count, c) + " RESTART IDENTITY"; // SQL Server reseeds on TRUNCATE
        return Tr(t, 0, t.Count, c);
    }

    /// <summary>Translates the tokens t[a..b) (one query level; parenthesised parts recurse).</summary>
    public static string Tr(List<Tok> t, int a, int b, Ctx c)
    {
        var o = new Out(); string limit = null; int branch = 0;
        for (int i = a; i < b; i++)
        {
            var k = t[i]; var nx = i + 1 < b ? t[i + 1] : null;
            switch (k.K)
            {
                case TK.Str: o.W(Lit(k.T)); break;
                case TK.Num: o.W(k.T); break;
                case TK.Hex: o.W("'\\x" + k.T + "'::bytea"); break;
                case TK.Var: o.W(c.Param(k.T.ToLowerInvariant())); break;
                case TK.SysVar: o.W(SysVar(k.T, c)); break;
                case TK.Comma: o.W(","); break;
                case TK.Dot: o.Glue("."); break;
                case TK.Semi: break;
                case TK.RP: throw new TsqlException(102, "Incorrect syntax near ')'.");
                case TK.LP:
                    {
                        int e = Match(t, i);
                        o.W("(" + Tr(t, i + 1, e, c) + ")"); i = e; break;
                    }
                case TK.Op:
                    o.W(k.T switch { "^" => "#", "!<" => ">=", "!>" => "<=", _ => k.T }); break;
                case TK.Ident:
                    if (SkipSchema(t, i, b, out int skip)) { i += skip; break; }
                    o.W(Id(k.T)); break;
                case TK.Word:
                    {
                        string u = k.T.ToUpperInvariant();
                        if (SkipSchema(t, i, b, out int skip2)) { i += skip2; break; }
                        bool tableName = i > a && (t[i - 1].K == TK.Dot || t[i - 1].Is("INTO") || t[i - 1].Is("TABLE") || t[i - 1].Is("FROM") ||
                                                   t[i - 1].Is("JOIN") || t[i - 1].Is("UPDATE") || t[i - 1].Is("REFERENCES"));
                        if (nx != null && nx.K == TK.LP && !Keywords.Contains(u) && !tableName)
                        { i = Function(t, i, b, c, o); break; }
                        if (nx != null && nx.K == TK.LP && (u is "LEFT" or "RIGHT"))
                        { i = Function(t, i, b, c, o); break; }
                        if (u == "TOP")
                        {
                            if (nx != null && nx.K == TK.LP) { int e = Match(t, i + 1); limit = Tr(t, i + 2, e, c); i = e; }
                            else { limit = Tr(t, i + 1, i + 2, c); i++; }
                            // PERCENT is skipped, so TOP (10) PERCENT becomes LIMIT 10 and returns
                            // ten rows, whereas SQL Server returns ten percent of the rows.
                            if (i + 1 < b && t[i + 1].Is("PERCENT")) i++;
                            break;
                        }
                        if ((u == "OUTER" || u == "CROSS") && nx != null && nx.Is("APPLY"))
                        {
                            o.W(u == "OUTER" ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL"); i += 2;
                            if (i < b && t[i].K == TK.LP) { int e = Match(t, i); o.W("(" + Tr(t, i + 1, e, c) + ")"); i = e; }
                            if (i + 1 < b && t[i + 1].Is("AS")) { o.W("AS"); i++; }
                            if (i + 1 < b && t[i + 1].IsName) { o.W(Name(t[i + 1])); i++; }
                            if (u == "OUTER") o.W("ON true");
                            break;
                        }
                        // ILIKE follows PostgreSQL pattern rules, so bracket classes such as
                        // [a-c], which SQL Server's LIKE treats as wildcards, match only literally
                        // here.
                        if (u == "LIKE") { o.W("ILIKE"); break; }
                        // Table hints such as NOLOCK or UPDLOCK are removed together with their
                        // parentheses. None of the locking or isolation that SQL Server would
                        // apply for them takes place.
                        if (u == "WITH" && nx != null && nx.K == TK.LP && i + 2 < b && t[i + 2].K == TK.Word &&
                            t[i + 2].T.ToUpperInvariant() is "NOLOCK" or "READUNCOMMITTED" or "UPDLOCK" or "ROWLOCK" or "HOLDLOCK" or "TABLOCK" or "TABLOCKX" or "READPAST" or "XLOCK" or "NOWAIT" or "INDEX" or "PAGLOCK" or "SERIALIZABLE" or "READCOMMITTED" or "REPEATABLEREAD")
                        { i = Match(t, i + 1); break; }
                        if (u == "NOLOCK") break;
                        // The COLLATE keyword and its collation name are both dropped, whereas SQL
                        // Server would compare and sort by that collation.
                        if (u == "COLLATE") { i++; break; }
                        if (u is "CLUSTERED" or "NONCLUSTERED") break;
                        if (u == "CURRENT_TIMESTAMP") { o.W("getdate()"); break; }
                        if (u == "UNION" || u == "EXCEPT" || u == "INTERSECT")
                        {
                            // TOP in a union branch limits that branch alone: (SELECT ... LIMIT n) UNION ...
                            if (limit != null) { o.Insert(branch, "("); o.W("LIMIT " + limit + ")"); limit = null; }
                            o.W(u); if (nx != null && nx.Is("ALL")) { o.W("ALL"); i++; }
                            branch = o.Length;
                            break;
                        }
                        o.W(Keywords.Contains(u) ? u : k.T.ToLowerInvariant());
                        break;
                    }
            }
        }
        if (limit != null) o.W("LIMIT " + limit);
        return o.ToString();
    }

    static string Name(Tok k) => k.K == TK.Ident ? Id(k.T) : k.T.ToLowerInvariant();

    /// <summary>[dbo]. / db.dbo. prefixes: returns how many extra tokens to skip.</summary>
    static bool SkipSchema(List<Tok> t, int i, int b, out int skip)
    {
        skip = 0;
        bool IsDbo(Tok x) => (x.K == TK.Ident || x.K == TK.Word) && string.Equals(x.T, "dbo", StringComparison.OrdinalIgnoreCase);
        if (i > 0 && t[i - 1].K == TK.Dot) return false;
        if (IsDbo(t[i]) && i + 1 < b && t[i + 1].K == TK.Dot) { skip = 1; return true; }
        if (i + 3 < b && t[i + 1].K == TK.Dot && IsDbo(t[i + 2]) && t[i + 3].K == TK.Dot) { skip = 3; return true; }
        return false;
    }

    static string SysVar(string n, Ctx c) => n.ToUpperInvariant() switch
    {
        "ROWCOUNT" => c.RowCount.ToString(CultureInfo.InvariantCulture),
        "IDENTITY" => c.Identity,
        "TRANCOUNT" => c.TranCount.ToString(CultureInfo.InvariantCulture),
        "ERROR" => "0",
        "DATEFIRST" => "7",
        "SPID" => "51",
        "VERSION" => "'Microsoft SQL Server 2012 (SQL Server stand-in on PostgreSQL)'",
        "SERVERNAME" => "'localhost'",
        _ => throw new TsqlException(137, "Must declare the scalar variable \"@@" + n + "\".")
    };

    static string DatePart(Tok k)
    {
        string p = (k.K == TK.Str ? k.T : k.T).ToLowerInvariant();
        return p switch
        {
            "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
            "dayofyear" or "dy" or "y" => "dayofyear", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week",
            "weekday" or "dw" or "w" => "weekday", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
            "second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond",
            "microsecond" or "mcs" => "microsecond", "nanosecond" or "ns" => "nanosecond",
            _ => throw new TsqlException(155, $"'{k.T}' is not a recognized datepart option.")
        };
    }

    /// <summary>word ( args ) -- a function call. Returns index of the closing paren (or of a following OVER group).</summary>
    static int Function(List<Tok> t, int i, int b, Ctx c, Out o)
    {
        string u = t[i].T.ToUpperInvariant(); int lp = i + 1, rp = Match(t, lp);
        var args = Args(t, lp + 1, rp);
        string A(int n) => Tr(t, args[n].a, args[n].b, c);
        string All() => string.Join(", ", args.Select(x => Tr(t, x.a, x.b, c)));
        switch (u)
        {
            case "CONVERT":
            case "TRY_CONVERT":
                {
                    var (ty, targs) = TypeAt(t, args[0].a, args[0].b);
                    o.W(Convert(ty, targs, A(1), args.Count > 2 ? A(2) : null)); return rp;
                }
            case "CAST":
            case "TRY_CAST":
                {
                    int asAt = -1, d = 0;
                    for (int j = lp + 1; j < rp; j++)
                    {
                        if (t[j].K == TK.LP) d++; else if (t[j].K == TK.RP) d--;
                        else if (d == 0 && t[j].Is("AS")) asAt = j;
                    }
                    if (asAt < 0) throw new TsqlException(102, "Incorrect syntax near 'CAST'.");
                    var (ty, targs) = TypeAt(t, asAt + 1, rp);
                    o.W(Convert(ty, targs, Tr(t, lp + 1, asAt, c), null)); return rp;
                }
            case "ISNULL": o.W("COALESCE(" + All() + ")"); return rp;
            case "IIF": o.W($"(CASE WHEN {A(0)} THEN {A(1)} ELSE {A(2)} END)"); return rp;
            case "REPLICATE": o.W("repeat(" + All() + ")"); return rp;
            case "SPACE": o.W("repeat(' ', " + All() + ")"); return rp;
            case "LOG": o.W((args.Count == 2 ? "log(" + A(1) + ", " + A(0) + ")" : "ln(" + A(0) + ")")); return rp;
            case "LOG10": o.W("log(" + All() + ")"); return rp;
            case "ATN2": o.W("atan2(" + All() + ")"); return rp;
            // The seed argument is ignored, whereas in SQL Server RAND(seed) returns the same
            // value for the same seed.
            case "RAND": o.W("random()"); return rp;
            case "SCOPE_IDENTITY": o.W(c.ScopeIdentity); return rp;
            case "DB_NAME": o.W("current_database()"); return rp;
            case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": o.W("current_user"); return rp;
            case "YEAR": case "MONTH": case "DAY":
                o.W($"datepart('{u.ToLowerInvariant()}', {A(0)})"); return rp;
            case "DATEPART": o.W($"datepart('{DatePart(t[args[0].a])}', {A(1)})"); return rp;
            case "DATENAME":
                {
                    string p = DatePart(t[args[0].a]);
                    o.W(p switch
                    {
                        "month" => $"CAST(to_char({A(1)}, 'FMMonth') AS citext)",
                        "weekday" => $"CAST(to_char({A(1)}, 'FMDay') AS citext)",
                        _ => $"CAST(datepart('{p}', {A(1)}) AS citext)"
                    });
                    return rp;
                }
            case "DATEADD": o.W($"dateadd('{DatePart(t[args[0].a])}', {A(1)}, {A(2)})"); return rp;
            case "DATEDIFF": case "DATEDIFF_BIG": o.W($"datediff('{DatePart(t[args[0].a])}', {A(1)}, {A(2)})"); return rp;
            case "COUNT": case "SUM": case "AVG":
                {
                    string call = (u == "COUNT" ? "count(" : u == "SUM" ? "tsum(" : "tavg(") + All() + ")";
                    int end = rp;
                    if (rp + 2 < b && t[rp + 1].Is("OVER") && t[rp + 2].K == TK.LP)
                    { end = Match(t, rp + 2); call += " OVER (" + Tr(t, rp + 3, end, c) + ")"; }
                    o.W(u == "COUNT" ? "CAST(" + call + " AS integer)" : call);
                    return end;
                }
            case "COUNT_BIG": o.W("count(" + All() + ")"); return rp;
            default:
                o.W(t[i].T.ToLowerInvariant() + "(" + All() + ")"); return rp;
        }
    }

    /// <summary>A T-SQL type name at t[a..b): name plus its (n[,m]) / (MAX) arguments.</summary>
    static (string name, List<string> args) TypeAt(List<Tok> t, int a, int b)
    {
        string name = t[a].T.ToLowerInvariant(); var args = new List<string>(); int j = a + 1;
        if (j < b && t[j].Is("VARYING")) { name += " varying"; j++; }
        if (j < b && t[j].K == TK.LP)
            for (int e = Match(t, j), q = j + 1; q < e; q++) if (t[q].K != TK.Comma) args.Add(t[q].T.ToLowerInvariant());
        return (name, args);
    }

    static int Arg(List<string> a, int n, int dflt) => a.Count > n && int.TryParse(a[n], out int v) ? v : dflt;

    /// <summary>PostgreSQL column type for a T-SQL type.</summary>
    public static string PgType(string name, List<string> a) => name switch
    {
        "bit" => "smallint",
        "tinyint" or "smallint" or "int" or "integer" => "integer",
        "bigint" => "bigint",
        "float" => Arg(a, 0, 53) <= 24 ? "real" : "double precision",
        "real" => "real",
        "decimal" or "numeric" or "dec" => $"numeric({Arg(a, 0, 18)},{Arg(a, 1, 0)})",
        "money" => "numeric(19,4)",
        "smallmoney" => "numeric(10,4)",
        "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" or "character"
            or "character varying" or "national" or "sql_variant" => "citext",
        "datetime" => "timestamp(3)",
        "smalldatetime" => "timestamp(0)",
        "datetime2" => $"timestamp({Math.Min(6, Arg(a, 0, 7))})",
        "date" => "date",
        "time" => $"time({Math.Min(6, Arg(a, 0, 7))})",
        "datetimeoffset" => "timestamptz",
        "uniqueidentifier" => "uuid",
        "binary" or "varbinary" or "image" or "rowversion" or "timestamp" => "bytea",
        _ => throw new TsqlException(2715, $"Column, parameter, or variable: Cannot find data type {name}.")
    };

    static string Convert(string ty, List<string> a, string x, string style)
    {
        switch (ty)
        {
            case "bit": return $"to_bit({x})";
            case "int": case "integer": case "smallint": case "tinyint": return $"to_int({x})";
            case "bigint": return $"to_bigint({x})";
            case "char": case "nchar": case "varchar": case "nvarchar": case "sysname": case "text": case "ntext":
                {
                    string s = style != null && StyleFormat(style) is string f ? $"to_char({x}, '{f}')" : $"CAST({x} AS text)";
                    int n = a.Count > 0 && a[0] != "max" ? Arg(a, 0, 30) : (a.Count == 0 ? 30 : -1);
                    return n > 0 ? $"CAST(left({s}, {n}) AS citext)" : $"CAST({s} AS citext)";
                }
            default: return $"CAST({x} AS {PgType(ty, a)})";
        }
    }

    /// <summary>
    /// Only these styles are mapped; others that SQL Server accepts, such as 106, fall back to a
    /// plain cast. A style given with a non-string target is ignored, although SQL Server uses it
    /// when it parses a string into a date.
    /// </summary>
    static string StyleFormat(string style) => style.Trim() switch
    {
        "101" => "MM/DD/YYYY", "103" => "DD/MM/YYYY", "104" => "DD.MM.YYYY", "105" => "DD-MM-YYYY",
        "111" => "YYYY/MM/DD", "112" => "YYYYMMDD", "23" => "YYYY-MM-DD", "120" => "YYYY-MM-DD HH24:MI:SS",
        "121" => "YYYY-MM-DD HH24:MI:SS.MS", "126" => "YYYY-MM-DD\"T\"HH24:MI:SS.MS", "108" => "HH24:MI:SS",
        _ => null
    };

    // ---------------------------------------------------------------- DDL
    static string CreateTable(List<Tok> t, Ctx c)
    {
        int j = 2;
        while (j < t.Count && t[j].K != TK.LP) j++;
        string tname = Tr(t, 2, j, c);
        if (j >= t.Count) throw new TsqlException(102, "Incorrect syntax near 'TABLE'.");
        int e = Match(t, j);
        var defs = Args(t, j + 1, e).Select(d => Def(t, d.a, d.b, c));
        return $"CREATE TABLE {tname} (\n  {string.Join(",\n  ", defs)}\n)"; // ON [PRIMARY], TEXTIMAGE_ON ... dropped
    }

    static readonly HashSet<string> ConstraintStart = new(StringComparer.OrdinalIgnoreCase) { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" };

    /// <summary>A column definition or table constraint of CREATE/ALTER TABLE.</summary>
    static string Def(List<Tok> t, int a, int b, Ctx c)
    {
        if (t[a].K == TK.Word && ConstraintStart.Contains(t[a].T)) return Constraint(t, a, b, c);
        var o = new StringBuilder(Name(t[a]));
        var (ty, targs) = TypeAt(t, a + 1, b);
        int j = a + 2; if (j < b && t[j - 1].T.Equals("varying", StringComparison.OrdinalIgnoreCase)) j++;
        if (j < b && t[j].K == TK.LP) j = Match(t, j) + 1;
        // A computed column becomes an ordinary text column with no expression, so its values are
        // not derived from other columns the way SQL Server computes them.
        if (t[a + 1].Is("AS")) return Name(t[a]) + " text"; // computed column: not supported, keep the column
        // PgType loosens several SQL Server types. tinyint and smallint become integer, so
        // out-of-range values are accepted. Every string type becomes citext without its length
        // limit. bit becomes smallint and keeps values other than 0 and 1. datetime2 and time lose
        // the seventh fractional digit. datetimeoffset becomes timestamptz, which keeps no offset.
        // rowversion becomes plain bytea that is not refreshed on each write.
        o.Append(' ').Append(PgType(ty, targs));
        int rest = j;
        for (int q = j; q < b; q++)
        {
            if (t[q].Is("IDENTITY"))
            {
                o.Append(' ').Append(Tr(t, rest, q, c)); string ident = " GENERATED BY DEFAULT AS IDENTITY";
                if (q + 1 < b && t[q + 1].K == TK.LP)
                {
                    int e = Match(t, q + 1); var ia = Args(t, q + 2, e);
                    if (ia.Count == 2) ident += $" (START WITH {Tr(t, ia[0].a, ia[0].b, c)} INCREMENT BY {Tr(t, ia[1].a, ia[1].b, c)})";
                    q = e;
                }
                o.Append(ident); rest = q + 1;
            }
            else if (t[q].Is("ROWGUIDCOL") || t[q].Is("SPARSE") || t[q].Is("FILESTREAM"))
            { o.Append(' ').Append(Tr(t, rest, q, c)); rest = q + 1; }
        }
        o.Append(' ').Append(Tr(t, rest, b, c));
        return o.ToString().TrimEnd();
    }

    static string Constraint(List<Tok> t, int a, int b, Ctx c)
    {
        // drop CLUSTERED / ASC / DESC inside key lists, WITH (...) options and ON [filegroup]
        var keep = new List<Tok>();
        for (int q = a; q < b; q++)
        {
            var k = t[q];
            // Key order and clustering are dropped from constraints, along with WITH options and
            // the ON filegroup. A DESC key or a CLUSTERED primary key therefore has no effect
            // here, unlike in SQL Server.
            if (k.Is("ASC") || k.Is("DESC") || k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) continue;
            if (k.Is("WITH") && q + 1 < b && t[q + 1].K == TK.LP) { q = Match(t, q + 1); continue; }
            if (k.Is("ON") && q + 1 < b && (t[q + 1].K == TK.Ident || t[q + 1].Is("PRIMARY")) && !(q > a && (t[q - 1].Is("DELETE") || t[q - 1].Is("UPDATE")))) { q++; continue; }
            keep.Add(k);
        }
        return Tr(keep, 0, keep.Count, c);
    }

    static string CreateIndex(List<Tok> t, Ctx c)
    {
        var keep = new List<Tok>();
        for (int q = 0; q < t.Count; q++)
        {
            var k = t[q];
            // CLUSTERED is ignored and WITH options are cut out, so no index is made clustered and
            // options such as a fill factor are lost, unlike in SQL Server.
            if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) continue;
            if (k.Is("WITH") && q + 1 < t.Count && t[q + 1].K == TK.LP) { q = Match(t, q + 1); continue; }
            if (k.Is("ON") && keep.Exists(x => x.Is("ON"))) { q++; continue; } // ON [filegroup]
            keep.Add(k);
        }
        return Tr(keep, 0, keep.Count, c);
    }

    static string AlterTable(List<Tok> t, Ctx c)
    {
        int j = 2; while (j < t.Count && !(t[j].K == TK.Word && Keywords.Contains(t[j].T))) j++;
        string tname = Tr(t, 2, j, c);
        if (j < t.Count && t[j].Is("WITH") && j + 1 < t.Count && (t[j + 1].Is("CHECK") || t[j + 1].Is("NOCHECK"))) j += 2;
        if (j < t.Count && t[j].Is("ADD"))
        {
            var defs = Args(t, j + 1, t.Count).Select(d =>
            {
                string def = Def(t, d.a, d.b, c);
                return t[d.a].K == TK.Word && ConstraintStart.Contains(t[d.a].T) ? "ADD " + def : "ADD COLUMN " + def;
            });
            return $"ALTER TABLE {tname} {string.Join(", ", defs)}";
        }
        if (j + 2 < t.Count && t[j].Is("ALTER") && t[j + 1].Is("COLUMN"))
        {
            string col = Name(t[j + 2]); var (ty, targs) = TypeAt(t, j + 3, t.Count);
            string s = $"ALTER TABLE {tname} ALTER COLUMN {col} TYPE {PgType(ty, targs)}";
            if (t[^1].Is("NULL")) s += t[^2].Is("NOT") ? $", ALTER COLUMN {col} SET NOT NULL" : $", ALTER COLUMN {col} DROP NOT NULL";
            return s;
        }
        return Tr(t, 0, t.Count, c);
    }
}
