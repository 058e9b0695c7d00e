// T-SQL -> SQLite, for the forms WelraLix's own SQL uses: the batch is cut into statements and
// IF/BEGIN/END blocks (Parser), and each statement's tokens are rewritten (Translator).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum K { Word, Quoted, Str, Num, Param, Op }

    class Tok
    {
        public K Kind;
        public string Text;

        public Tok(K kind, string text) { Kind = kind; Text = text; }

        public bool Is(string word) => Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == K.Op && Text == op;
        public bool IsName => Kind == K.Quoted || (Kind == K.Word && !Translator.Keywords.Contains(Text));
        public string Lower => Text.ToLowerInvariant();
    }

    abstract class Node { }
    class Stmt : Node { public List<Tok> Toks; }
    class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }
    class Block : Node { public List<Node> Body = new List<Node>(); }

    /// <summary>Cuts a batch into statements: T-SQL needs no ';' between them.</summary>
    class Parser
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "insert", "update", "delete", "create", "alter", "drop", "truncate",
            "if", "else", "begin", "end", "declare", "set", "exec", "execute", "print", "return", "use"
        };

        readonly List<Tok> t;
        int p;

        public Parser(string sql) { t = Translator.Tokenize(sql); }

        public List<Node> ParseAll()
        {
            List<Node> list = new List<Node>();
            while (p < t.Count)
            {
                if (t[p].IsOp(";")) { p++; continue; }
                list.Add(ParseOne());
            }
            return list;
        }

        Node ParseOne()
        {
            while (p < t.Count && t[p].IsOp(";")) p++;
            if (p < t.Count && t[p].Is("begin"))
            {
                p++;
                Block b = new Block();
                while (p < t.Count && !t[p].Is("end"))
                {
                    if (t[p].IsOp(";")) { p++; continue; }
                    b.Body.Add(ParseOne());
                }
                p++;
                return b;
            }
            if (p < t.Count && t[p].Is("if"))
            {
                p++;
                IfNode n = new IfNode { Cond = Collect("if") };
                n.Then = ParseOne();
                while (p < t.Count && t[p].IsOp(";")) p++;
                if (p < t.Count && t[p].Is("else"))
                {
                    p++;
                    n.Else = ParseOne();
                }
                return n;
            }
            List<Tok> toks = Collect(p < t.Count ? t[p].Lower : "");
            if (toks.Count == 0 && p < t.Count) toks.Add(t[p++]);  // a stray END or ELSE: SQLite will refuse it
            return new Stmt { Toks = toks };
        }

        List<Tok> Collect(string first)
        {
            List<Tok> list = new List<Tok>();
            int depth = 0, caseDepth = 0;
            bool insertHasSource = false;
            while (p < t.Count)
            {
                Tok k = t[p];
                if (depth == 0 && caseDepth == 0 && (list.Count > 0 || first == "if"))
                {
                    if (k.IsOp(";")) break;
                    if (k.Kind == K.Word && Starters.Contains(k.Text) && !Continues(first, k, list, insertHasSource)) break;
                }
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (k.Is("case")) caseDepth++;
                else if (k.Is("end") && caseDepth > 0) caseDepth--;
                if (depth == 0 && (k.Is("values") || (k.Is("select") && list.Count > 0))) insertHasSource = true;
                list.Add(k);
                p++;
            }
            return list;
        }

        static bool Continues(string first, Tok k, List<Tok> list, bool insertHasSource)
        {
            string prev = list.Count > 0 ? list[list.Count - 1].Lower : "";
            if (k.Is("select"))
                return prev == "union" || prev == "all" || prev == "except" || prev == "intersect" || (first == "insert" && !insertHasSource);
            if (k.Is("set")) return first == "update";
            if (k.Is("alter") || k.Is("drop")) return first == "alter";
            return false;
        }
    }

    /// <summary>What one statement became: SQLite statements, and what DONE tells of it.</summary>
    class Translated
    {
        public List<string> Sql = new List<string>();
        public int CurCmd;            // TdsWriter.Cmd*, 0 when no row count goes back
        public bool ChangesSchema;
    }

    class Translator
    {
        public static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "in", "exists", "values", "as", "on", "join", "inner",
            "left", "right", "outer", "cross", "full", "is", "null", "like", "between", "case", "when", "then",
            "else", "end", "set", "update", "insert", "into", "delete", "create", "table", "index", "alter", "add",
            "drop", "group", "order", "by", "having", "union", "all", "distinct", "top", "desc", "asc", "primary",
            "key", "constraint", "clustered", "nonclustered", "with", "identity", "default", "unique", "begin",
            "if", "column", "except", "intersect", "limit", "collate"
        };

        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "replace", "substring", "substr", "left", "right", "upper", "lower", "ltrim", "rtrim", "trim", "char", "nchar", "space", "str"
        };

        static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "char", "varchar", "nchar", "nvarchar", "text", "ntext", "xml", "sysname"
        };

        readonly IDictionary<string, object> prms;
        readonly IDictionary<string, HashSet<string>> tableTextColumns;
        HashSet<string> textColumns;  // the string columns of the tables that the statement names

        /// <param name="prms">The RPC parameters (for their names and whether they are strings).</param>
        /// <param name="tableTextColumns">Each table's string columns.</param>
        public Translator(IDictionary<string, object> prms, IDictionary<string, HashSet<string>> tableTextColumns)
        {
            this.prms = prms;
            this.tableTextColumns = tableTextColumns;
        }

        // ---------------------------------------------------------------- tokens

        public static List<Tok> Tokenize(string s)
        {
            List<Tok> list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
                if ((c == 'N' || c == 'n') && At(s, i + 1) == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close)
                        {
                            if (At(s, i + 1) == close) { sb.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || At(s, i + 1) == '-' || At(s, i + 1) == '+')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    list.Add(new Tok(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (IsWordChar(c) || c == '@' || c == '#')
                {
                    int st = i++;
                    while (i < s.Length && (IsWordChar(s[i]) || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Tok(c == '@' ? K.Param : K.Word, w));
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||") { list.Add(new Tok(K.Op, two)); i += 2; continue; }
                list.Add(new Tok(K.Op, c.ToString()));
                i++;
            }
            return list;
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        string Render(List<Tok> toks)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < toks.Count; i++)
            {
                Tok k = toks[i];
                bool glue = k.IsOp(".") || (i > 0 && toks[i - 1].IsOp("."));
                if (sb.Length > 0 && !glue) sb.Append(' ');
                switch (k.Kind)
                {
                    case K.Str: sb.Append('\'').Append(k.Text.Replace("'", "''")).Append('\''); break;
                    case K.Quoted: sb.Append('[').Append(k.Text).Append(']'); break;
                    case K.Param: sb.Append(ParamName(k.Text)); break;
                    default: sb.Append(k.Text); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>T-SQL parameter names ignore case; SQLite's don't: use the name the client sent.</summary>
        string ParamName(string name)
        {
            foreach (string key in prms.Keys)
                if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase)) return key;
            return name;
        }

        static int Match(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            return t.Count - 1;
        }

        static int MatchBack(List<Tok> t, int close)
        {
            int depth = 0;
            for (int i = close; i >= 0; i--)
            {
                if (t[i].IsOp(")")) depth++;
                else if (t[i].IsOp("(") && --depth == 0) return i;
            }
            return 0;
        }

        /// <summary>Index of the first depth-0 token from 'from' on that satisfies 'pred', or -1.</summary>
        static int FindTop(List<Tok> t, int from, Func<Tok, bool> pred)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (depth == 0 && pred(t[i])) return i;
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
            }
            return -1;
        }

        // ---------------------------------------------------------------- statements

        /// <summary>The condition of IF as a SQLite query giving 1 or 0.</summary>
        public string Condition(List<Tok> cond)
        {
            List<Tok> t = Expressions(cond);
            return "select case when " + Render(t) + " then 1 else 0 end";
        }

        public Translated Statement(List<Tok> toks)
        {
            Translated r = new Translated();
            List<Tok> t = Expressions(toks);
            if (t.Count == 0) return r;
            string first = t[0].Lower;
            string second = t.Count > 1 ? t[1].Lower : "";

            if (first == "create" && second == "table")
            {
                r.ChangesSchema = true;
                r.Sql.Add(CreateTable(t));
            }
            else if (first == "create")
            {
                // CREATE [UNIQUE] [CLUSTERED|NONCLUSTERED] INDEX ix ON t (cols) [WITH (...)] [ON [PRIMARY]]
                r.ChangesSchema = true;
                t.RemoveAll(k => k.Is("clustered") || k.Is("nonclustered"));
                int open = FindTop(t, 0, k => k.IsOp("("));
                // Everything after the column list is cut off: WITH options, the filegroup,
                // INCLUDE columns and a filtered index's WHERE. A filtered UNIQUE index therefore
                // covers every row here, whereas SQL Server applies the filter.
                if (open >= 0) t.RemoveRange(Match(t, open) + 1, t.Count - Match(t, open) - 1);
                // SQL Server names an index within its table, SQLite within the database: table$index
                int ix = FindTop(t, 0, k => k.Is("index"));
                int on = FindTop(t, 0, k => k.Is("on"));
                if (ix >= 0 && on > ix + 1 && on + 1 < t.Count)
                    t[ix + 1] = new Tok(K.Quoted, t[on + 1].Text + "$" + t[ix + 1].Text);
                r.Sql.Add(Render(t));
            }
            else if (first == "alter" && second == "table")
            {
                r.ChangesSchema = true;
                AlterTable(t, r);
            }
            else if (first == "drop" && second == "index")
            {
                // DROP INDEX ix ON t, or DROP INDEX t.ix
                r.ChangesSchema = true;
                int on = FindTop(t, 2, k => k.Is("on"));
                string sTable = on >= 0 && on + 1 < t.Count ? t[t.Count - 1].Text : (t.Count > 4 && t[t.Count - 2].IsOp(".") ? t[t.Count - 3].Text : "");
                if (on >= 0) t.RemoveRange(on, t.Count - on);
                r.Sql.Add("drop index " + Render(new List<Tok> { new Tok(K.Quoted, sTable + "$" + t[t.Count - 1].Text) }));
            }
            else if (first == "drop")
            {
                r.ChangesSchema = true;
                r.Sql.Add(Render(t));
            }
            else if (first == "truncate")
            {
                // SQL Server's TRUNCATE TABLE also resets the IDENTITY seed. This DELETE keeps
                // SQLite's AUTOINCREMENT counter, so rows added afterwards go on numbering from
                // the highest number used before.
                r.Sql.Add("delete from " + Render(t.GetRange(2, t.Count - 2)));
            }
            else if (first == "insert")
            {
                if (!t[1].Is("into")) t.Insert(1, new Tok(K.Word, "into"));
                r.CurCmd = TdsWriter.CmdInsert;
                r.Sql.Add(Render(t));
            }
            else if (first == "delete")
            {
                if (!t[1].Is("from")) t.Insert(1, new Tok(K.Word, "from"));
                r.CurCmd = TdsWriter.CmdDelete;
                r.Sql.Add(Render(t));
            }
            else if (first == "update")
            {
                UpdateFrom(t);
                r.CurCmd = TdsWriter.CmdUpdate;
                r.Sql.Add(Render(t));
            }
            else if (first == "select")
            {
                // SELECT list INTO t FROM ... -> CREATE TABLE t AS SELECT list FROM ...
                int into = FindTop(t, 0, k => k.Is("into"));
                if (into > 0)
                {
                    Tok name = t[into + 1];
                    t.RemoveRange(into, 2);
                    // SQL Server's SELECT INTO gives the new table the source's column types,
                    // nullability and IDENTITY property. SQLite's CREATE TABLE AS keeps none of
                    // these, nor the nocase collation that CreateTable gives string columns, so
                    // the copy compares strings with case and fills no identity column by itself.
                    t.InsertRange(0, new[] { new Tok(K.Word, "create"), new Tok(K.Word, "table"), name, new Tok(K.Word, "as") });
                    r.ChangesSchema = true;
                }
                else
                {
                    r.CurCmd = TdsWriter.CmdSelect;
                }
                r.Sql.Add(Render(t));
            }
            else
            {
                r.Sql.Add(Render(t));
            }
            return r;
        }

        /// <summary>CREATE TABLE rebuilt column by column; the T-SQL type names stay as declared types.</summary>
        string CreateTable(List<Tok> t)
        {
            int open = FindTop(t, 0, k => k.IsOp("("));
            int close = Match(t, open);
            string name = Render(t.GetRange(2, open - 2));
            List<List<Tok>> items = new List<List<Tok>>();
            foreach (List<Tok> item in SplitTop(t.GetRange(open + 1, close - open - 1)))
            {
                // SQL Server also takes the table's key with no comma after the last column:
                // "[x] [int] NOT NULL CONSTRAINT [PK] PRIMARY KEY CLUSTERED ([a], [b])"
                int k = IsKey(item, 0) ? -1 : FindTop(item, 1, x => x.Is("constraint") || x.Is("primary") || x.Is("unique"));
                if (k > 0 && IsKey(item, k))
                {
                    items.Add(item.GetRange(0, k));
                    items.Add(item.GetRange(k, item.Count - k));
                }
                else items.Add(item);
            }

            List<string> defs = new List<string>();
            string identity = null;
            List<string> keys = new List<string>();
            foreach (List<Tok> item in items)
            {
                List<Tok> it = item;
                if (it[0].Is("constraint")) it = it.GetRange(2, it.Count - 2);
                if (it[0].Is("primary") || it[0].Is("unique"))
                {
                    int o = FindTop(it, 0, k => k.IsOp("("));
                    List<Tok> cols = it.GetRange(o + 1, Match(it, o) - o - 1);
                    cols.RemoveAll(k => k.Is("asc") || k.Is("desc"));
                    // SQLite lets a primary key column that is not an INTEGER PRIMARY KEY hold
                    // NULL unless it is declared not null, and lets a UNIQUE column hold any
                    // number of NULLs. SQL Server makes primary key columns NOT NULL and allows a
                    // single NULL under UNIQUE.
                    keys.Add((it[0].Is("primary") ? "primary key (" : "unique (") + Render(cols) + ")");
                    continue;
                }
                string def = ColumnDef(it, out bool isIdentity);
                if (isIdentity) identity = Render(new List<Tok> { it[0] });
                defs.Add(def);
            }
            foreach (string key in keys)
            {
                // The IDENTITY column already is SQLite's INTEGER PRIMARY KEY; another key stays unique.
                if (identity != null && key.StartsWith("primary key"))
                {
                    if (key == "primary key (" + identity + ")") continue;
                    defs.Add("unique" + key.Substring("primary key".Length));
                }
                else defs.Add(key);
            }
            return "create table " + name + " (" + string.Join(", ", defs) + ")";
        }

        /// <summary>A table key from i on: [CONSTRAINT name] PRIMARY KEY|UNIQUE ... (columns)</summary>
        static bool IsKey(List<Tok> it, int i)
        {
            if (it[i].Is("constraint")) i += 2;
            return i < it.Count && (it[i].Is("primary") || it[i].Is("unique")) && FindTop(it, i, x => x.IsOp("(")) > 0;
        }

        /// <summary>name type[(n)] [IDENTITY(1,1)] [NOT NULL|NULL] [DEFAULT x] [PRIMARY KEY ...]</summary>
        string ColumnDef(List<Tok> it, out bool isIdentity)
        {
            isIdentity = false;
            string col = Render(new List<Tok> { it[0] });
            string type = it.Count > 1 ? it[1].Text : "";
            string typeArgs = "";
            int i = 2;
            if (i < it.Count && it[i].IsOp("("))
            {
                int c = Match(it, i);
                typeArgs = "(" + Render(it.GetRange(i + 1, c - i - 1)) + ")";
                // (max) is no length SQLite takes; the column is a plain text column there.
                if (typeArgs.IndexOf("max", StringComparison.OrdinalIgnoreCase) >= 0) typeArgs = "";
                i = c + 1;
            }
            List<string> parts = new List<string>();
            while (i < it.Count)
            {
                Tok k = it[i];
                if (k.Is("identity"))
                {
                    isIdentity = true;
                    i++;
                    // The seed and step in IDENTITY(seed, step) are skipped, so SQLite numbers
                    // from 1 upward by one. SQL Server starts at the seed and adds the step:
                    // IDENTITY(100, 10) gives 100, 110, 120 there but 1, 2, 3 here.
                    if (i < it.Count && it[i].IsOp("(")) i = Match(it, i) + 1;
                }
                else if (k.Is("not") && i + 1 < it.Count && it[i + 1].Is("null")) { parts.Add("not null"); i += 2; }
                else if (k.Is("null")) { i++; }
                else if (k.Is("constraint")) { i += 2; }
                else if (k.Is("default"))
                {
                    i++;
                    int st = i;
                    if (it[i].IsOp("(")) i = Match(it, i) + 1;
                    else { if (it[i].IsOp("-")) i++; i++; }
                    List<Tok> v = it.GetRange(st, i - st);
                    parts.Add("default " + (v.Count == 1 ? Render(v) : "(" + Render(v) + ")"));
                }
                else if (k.Is("primary")) { parts.Add("primary key"); i += 2; while (i < it.Count && (it[i].Is("clustered") || it[i].Is("nonclustered"))) i++; }
                else if (k.Is("collate")) { i += 2; }
                else i++;
            }
            if (isIdentity) return col + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
            // The length survives only as part of the declared type. SQLite stores a longer value
            // in a varchar(10) column, whereas SQL Server refuses it with a truncation error.
            string decl = col + " " + type + typeArgs;
            // SQLite's nocase folds only the ASCII letters A to Z, whereas SQL Server's
            // case-insensitive collations fold the case of every letter. A COLLATE that the column
            // declares itself is skipped above, so even a column declared case-sensitive ignores
            // ASCII case here.
            if (TextTypes.Contains(type)) decl += " collate nocase";
            return parts.Count > 0 ? decl + " " + string.Join(" ", parts) : decl;
        }

        static List<List<Tok>> SplitTop(List<Tok> t)
        {
            List<List<Tok>> items = new List<List<Tok>>();
            int st = 0;
            while (true)
            {
                int comma = FindTop(t, st, k => k.IsOp(","));
                int end = comma < 0 ? t.Count : comma;
                if (end > st) items.Add(t.GetRange(st, end - st));
                if (comma < 0) return items;
                st = comma + 1;
            }
        }

        /// <summary>ALTER TABLE t ADD c type ..., | ALTER COLUMN c type | DROP COLUMN c</summary>
        void AlterTable(List<Tok> t, Translated r)
        {
            string table = Render(new List<Tok> { t[2] });
            Tok verb = t[3];
            List<Tok> rest = t.GetRange(4, t.Count - 4);
            if (verb.Is("add"))
            {
                if (rest.Count > 0 && rest[0].Is("column")) rest.RemoveAt(0);
                foreach (List<Tok> item in SplitTop(rest))
                    r.Sql.Add("alter table " + table + " add column " + ColumnDef(item, out bool _));
            }
            else if (verb.Is("drop"))
            {
                if (rest.Count > 0 && rest[0].Is("column")) rest.RemoveAt(0);
                foreach (List<Tok> item in SplitTop(rest))
                    r.Sql.Add("alter table " + table + " drop column " + Render(item));
            }
            else if (verb.Is("alter"))
            {
                // SQLite keeps any value in any column: a new type or length changes nothing stored.
                // The column must exist, as in SQL Server.
                r.Sql.Add("select " + Render(new List<Tok> { rest[1] }) + " from " + table + " where 0");
            }
            else r.Sql.Add(Render(t));
        }

        /// <summary>
        /// T-SQL's UPDATE t SET ... FROM t x JOIN u ON c (t's own row named x) becomes SQLite's
        /// UPDATE t AS x SET ... FROM u WHERE c; in SQLite, t in FROM would be a second copy of t.
        /// </summary>
        void UpdateFrom(List<Tok> t)
        {
            int set = FindTop(t, 0, k => k.Is("set"));
            int from = FindTop(t, set + 1, k => k.Is("from"));
            if (set != 2 || from < 0) return;
            string target = t[1].Text;
            int i = from + 1;
            Tok table = t[i];
            Tok alias = null;
            int j = i + 1;
            if (j < t.Count && t[j].Is("as")) j++;
            if (j < t.Count && t[j].IsName) alias = t[j++];
            bool same = string.Equals(table.Text, target, StringComparison.OrdinalIgnoreCase)
                || (alias != null && string.Equals(alias.Text, target, StringComparison.OrdinalIgnoreCase));
            if (!same) return;

            List<Tok> cond = null;
            if (j < t.Count && t[j].IsOp(","))
            {
                t.RemoveRange(i, j + 1 - i);
            }
            else if (j < t.Count && (t[j].Is("inner") || t[j].Is("join") || t[j].Is("left") || t[j].Is("cross")))
            {
                int joinWord = FindTop(t, j, k => k.Is("join"));
                int on = FindTop(t, joinWord + 1, k => k.Is("on"));
                int end = FindTop(t, on + 1, k => k.Is("inner") || k.Is("join") || k.Is("left") || k.Is("right") || k.Is("cross") || k.Is("where"));
                if (end < 0) end = t.Count;
                cond = t.GetRange(on + 1, end - on - 1);
                t.RemoveRange(on, end - on);
                t.RemoveRange(i, joinWord + 1 - i);
            }
            else
            {
                t.RemoveRange(from, j - from);
            }
            if (cond != null)
            {
                int where = FindTop(t, from, k => k.Is("where"));
                List<Tok> add = new List<Tok> { new Tok(K.Op, "(") };
                add.AddRange(cond);
                add.Add(new Tok(K.Op, ")"));
                if (where < 0) { t.Add(new Tok(K.Word, "where")); t.AddRange(add); }
                else
                {
                    // the statement's own condition in brackets: an OR in it must not take the join's condition apart
                    add.Add(new Tok(K.Word, "and"));
                    add.Add(new Tok(K.Op, "("));
                    t.InsertRange(where + 1, add);
                    t.Add(new Tok(K.Op, ")"));
                }
            }
            t[1] = table;
            if (alias != null) t.InsertRange(2, new[] { new Tok(K.Word, "as"), alias });
        }

        // ---------------------------------------------------------------- expressions

        /// <summary>The rewrites every statement and condition gets.</summary>
        List<Tok> Expressions(List<Tok> input)
        {
            List<Tok> t = new List<Tok>(input);
            for (int i = 0; i < t.Count; i++)
            {
                // dbo.x, [dbo].[x] -> x ; sys.indexes, information_schema.columns -> the catalog tables
                if (i + 2 < t.Count && t[i + 1].IsOp(".") && (t[i].Kind == K.Word || t[i].Kind == K.Quoted))
                {
                    string schema = t[i].Lower;
                    if (schema == "dbo") { t.RemoveRange(i, 2); }
                    else if (schema == "sys" || schema == "information_schema")
                    {
                        t[i] = new Tok(K.Word, schema + "_" + t[i + 2].Lower);
                        t.RemoveRange(i + 1, 2);
                    }
                }
                // WITH (NOLOCK): SQLite takes no table hints
                if (t[i].Is("with") && i + 3 < t.Count && t[i + 1].IsOp("(") && t[i + 2].Is("nolock"))
                {
                    t.RemoveRange(i, Match(t, i + 1) - i + 1);
                    i--;
                    continue;
                }
                if (t[i].Is("isnull")) t[i] = new Tok(K.Word, "ifnull");
                // convert(varchar, x, style) -> convert('varchar', x, style): a function of Executor
                if (t[i].Is("convert") && i + 3 < t.Count && t[i + 1].IsOp("(") && t[i + 2].Kind == K.Word)
                    t[i + 2] = new Tok(K.Str, t[i + 2].Text);
            }
            for (int i = t.Count - 1; i >= 0; i--)
                if (t[i].Is("select")) Select(t, i);
            Concat(t);
            return t;
        }

        /// <summary>TOP n -> LIMIT n at the end of that SELECT; "alias = expr" items -> "expr as alias".</summary>
        static void Select(List<Tok> t, int sel)
        {
            int j = sel + 1;
            if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all"))) j++;
            string limit = null;
            if (j < t.Count && t[j].Is("top"))
            {
                if (t[j + 1].IsOp("(")) { limit = t[j + 2].Text; t.RemoveRange(j, 4); }
                else { limit = t[j + 1].Text; t.RemoveRange(j, 2); }
            }

            int depth = 0, itemStart = j, end = t.Count;
            for (int k = j; k <= t.Count; k++)
            {
                Tok tk = k < t.Count ? t[k] : null;
                bool stop = tk == null || (depth == 0 && (tk.IsOp(")") || tk.Is("from") || tk.Is("into") || tk.Is("where")
                    || tk.Is("group") || tk.Is("order") || tk.Is("having") || tk.Is("union") || tk.Is("except") || tk.Is("intersect")));
                if (stop || (depth == 0 && tk.IsOp(",")))
                {
                    if (k - itemStart >= 3 && (t[itemStart].IsName || t[itemStart].Kind == K.Str) && t[itemStart + 1].IsOp("="))
                    {
                        Tok alias = t[itemStart];
                        t.RemoveRange(itemStart, 2);
                        t.Insert(k - 2, new Tok(K.Word, "as"));
                        t.Insert(k - 1, alias.Kind == K.Str ? new Tok(K.Quoted, alias.Text) : alias);
                    }
                    itemStart = k + 1;
                    if (stop) { end = k; break; }
                    continue;
                }
                if (tk.IsOp("(")) depth++;
                else if (tk.IsOp(")")) depth--;
            }
            if (limit == null) return;

            // the SELECT ends at the ')' that closes it, at UNION, or at the end
            depth = 0;
            for (int k = end; k <= t.Count; k++)
            {
                if (k == t.Count || (depth == 0 && (t[k].IsOp(")") || t[k].Is("union") || t[k].Is("except") || t[k].Is("intersect"))))
                {
                    t.InsertRange(k, new[] { new Tok(K.Word, "limit"), new Tok(K.Num, limit) });
                    return;
                }
                if (t[k].IsOp("(")) depth++;
                else if (t[k].IsOp(")")) depth--;
            }
        }

        /// <summary>
        /// '+' between strings is T-SQL's concatenation, SQLite's '||'. A '+' joins strings when an
        /// operand beside it is a string literal, a string parameter, a string column of the database,
        /// a string function, or another '+' of the same chain that does. Columns are looked up in the
        /// tables that the statement names.
        /// </summary>
        void Concat(List<Tok> t)
        {
            textColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Tok k in t)
                if (k.IsName && tableTextColumns.TryGetValue(k.Text, out HashSet<string> cols)) textColumns.UnionWith(cols);
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 1; i + 1 < t.Count; i++)
                {
                    if (!t[i].IsOp("+")) continue;
                    int ls = OperandStart(t, i - 1), re = OperandEnd(t, i + 1);
                    bool join = IsString(t, ls, i - 1) || IsString(t, i + 1, re)
                        || (ls > 0 && t[ls - 1].IsOp("||")) || (re + 1 < t.Count && t[re + 1].IsOp("||"));
                    // Where neither operand can be seen to be a string, '+' stays as it is. That
                    // covers a column of a table the statement does not name, a subquery, or a
                    // function not in StringFunctions. SQLite then turns both sides into numbers,
                    // so 'a' + 'b' from such columns gives 0, where SQL Server would give 'ab'.
                    if (join) { t[i] = new Tok(K.Op, "||"); changed = true; }
                }
            }
        }

        static int OperandStart(List<Tok> t, int e)
        {
            if (t[e].IsOp(")"))
            {
                int o = MatchBack(t, e);
                return o > 0 && t[o - 1].Kind == K.Word && !Keywords.Contains(t[o - 1].Text) ? o - 1 : o;
            }
            if (e >= 2 && t[e - 1].IsOp(".")) return e - 2;
            return e;
        }

        static int OperandEnd(List<Tok> t, int s)
        {
            if (s + 1 < t.Count && t[s + 1].IsOp("(") && t[s].Kind == K.Word) return Match(t, s + 1);
            if (t[s].IsOp("(")) return Match(t, s);
            if (s + 2 < t.Count && t[s + 1].IsOp(".")) return s + 2;
            return s;
        }

        bool IsString(List<Tok> t, int s, int e)
        {
            Tok k = t[s];
            if (s == e)
            {
                if (k.Kind == K.Str) return true;
                if (k.Kind == K.Param) return prms.TryGetValue(k.Text, out object v) && v is string;
                return k.IsName && textColumns.Contains(k.Text);
            }
            if (e == s + 2 && t[s + 1].IsOp(".")) return t[e].IsName && textColumns.Contains(t[e].Text);
            if (k.IsOp("("))
            {
                if (t[s + 1].Is("select")) return false;
                for (int i = s + 1; i < e; i++) if (t[i].IsOp("||")) return true;
                return IsString(t, s + 1, OperandEnd(t, s + 1));
            }
            if (k.Kind == K.Word && t[s + 1].IsOp("("))
            {
                if (StringFunctions.Contains(k.Text)) return true;
                if (k.Is("convert")) return t[s + 2].Kind == K.Str && TextTypes.Contains(t[s + 2].Text);
                if (k.Is("cast")) { int a = FindTop(t, s + 2, x => x.Is("as")); return a > 0 && a < e && TextTypes.Contains(t[a + 1].Text); }
                if (k.Is("ifnull") || k.Is("coalesce"))
                {
                    int a = s + 2;
                    while (a < e)
                    {
                        int ae = OperandEnd(t, a);
                        if (IsString(t, a, ae)) return true;
                        a = FindTop(t, a, x => x.IsOp(",") || x.IsOp(")"));
                        if (a < 0 || t[a].IsOp(")")) break;
                        a++;
                    }
                }
            }
            return false;
        }
    }
}
