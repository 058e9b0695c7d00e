// Runs translated statements on the SQLite file and turns what they give into TDS tokens:
// result sets typed from the columns' declared T-SQL types, row counts, errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Executor
    {
        static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d\d\d$");
        static readonly Regex CatalogRef = new Regex(@"\b(sysobjects|sysindexes|sys_indexes|information_schema_columns)\b", RegexOptions.IgnoreCase);

        readonly SqliteConnection conn;
        readonly object gate = new object();
        Dictionary<string, HashSet<string>> textColumns;
        Dictionary<string, string> declaredTypes;

        public Executor(string path)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            conn = new SqliteConnection("Data Source=" + path + ";Pooling=False");
            conn.Open();
            Exec("pragma journal_mode=wal; pragma synchronous=normal;");
            RegisterFunctions();
        }

        /// <summary>T-SQL functions SQLite lacks or has with other behaviour.</summary>
        void RegisterFunctions()
        {
            // Returns text in the stored-date format rather than a datetime, as SQL Server would.
            // ColumnFor later types such values as datetime when every value of a computed column
            // matches that format.
            conn.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), false);
            conn.CreateFunction("len", (object v) => IsNull(v) ? null : (object)(long)Text(v).TrimEnd(' ').Length);
            conn.CreateFunction("charindex", (string find, string s) => Index(find, s, 1));
            conn.CreateFunction("charindex", (string find, string s, long start) => Index(find, s, start));
            // A negative length gives an empty string here, where SQL Server raises an error.
            conn.CreateFunction("substring", (string s, long start, long length) => Substring(s, start, length));
            // The target type argument is ignored: every convert yields text, and only style 112
            // on a date string changes the result. SQL Server converts to the named type and
            // applies its other styles too.
            conn.CreateFunction("convert", (string type, object v) => Convert(v, -1));
            conn.CreateFunction("convert", (string type, object v, long style) => Convert(v, style));
        }

        static object Index(string find, string s, long start)
        {
            if (find == null || s == null) return null;
            int from = (int)Math.Max(0, start - 1);
            if (from > s.Length) return 0L;
            return (long)(s.IndexOf(find, from, StringComparison.OrdinalIgnoreCase) + 1);
        }

        static string Substring(string s, long start, long length)
        {
            if (s == null) return null;
            long first = Math.Max(start, 1), last = Math.Min(start + length - 1, s.Length);
            return last < first ? string.Empty : s.Substring((int)first - 1, (int)(last - first + 1));
        }

        /// <summary>convert(varchar, value[, 112]): the value as text, a date as yyyyMMdd with style 112.</summary>
        static object Convert(object v, long style)
        {
            if (IsNull(v)) return null;
            if (style == 112 && (v is string) && TryDate(v, out DateTime d)) return d.ToString("yyyyMMdd");
            return Text(v);
        }

        static bool IsNull(object v) => v == null || v is DBNull;

        static string Text(object v) => v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);

        static bool TryDate(object v, out DateTime d)
        {
            string s = Text(v);
            return DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        void Exec(string sql)
        {
            using (SqliteCommand c = conn.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        // ---------------------------------------------------------------- batches

        /// <summary>Runs one batch (or sp_executesql's statement); the tokens go into w.</summary>
        public void Run(string sql, IDictionary<string, object> prms, TdsWriter w, bool rpc)
        {
            byte done = rpc ? TdsWriter.DONEINPROC : TdsWriter.DONE;
            // Every batch through this executor runs under this one lock, one after another,
            // whereas SQL Server runs sessions concurrently.
            lock (gate)
            {
                try
                {
                    if (textColumns == null) LoadSchema();
                    Translator tr = new Translator(prms, textColumns);
                    foreach (Node n in new Parser(sql).ParseAll()) RunNode(n, tr, prms, w, done);
                }
                catch (Exception ex)
                {
                    textColumns = null;  // a statement before the failing one may have changed the schema
                    ErrorReply(ex, w, done);
                }
            }
        }

        void RunNode(Node n, Translator tr, IDictionary<string, object> prms, TdsWriter w, byte done)
        {
            if (n is Block b)
            {
                foreach (Node c in b.Body) RunNode(c, tr, prms, w, done);
            }
            else if (n is IfNode f)
            {
                string cond = tr.Condition(f.Cond);
                RefreshCatalog(cond);
                bool yes;
                using (SqliteCommand c = Command(cond, prms)) yes = System.Convert.ToInt64(c.ExecuteScalar()) == 1;
                Node next = yes ? f.Then : f.Else;
                if (next != null) RunNode(next, tr, prms, w, done);
            }
            else
            {
                Translated t = tr.Statement(((Stmt)n).Toks);
                foreach (string sql in t.Sql) RunStatement(sql, t, prms, w, done);
                if (t.ChangesSchema) LoadSchema();
            }
        }

        void RunStatement(string sql, Translated t, IDictionary<string, object> prms, TdsWriter w, byte done)
        {
            RefreshCatalog(sql);
            using (SqliteCommand c = Command(sql, prms))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                if (r.FieldCount == 0)
                {
                    bool counted = t.CurCmd == TdsWriter.CmdInsert || t.CurCmd == TdsWriter.CmdUpdate || t.CurCmd == TdsWriter.CmdDelete;
                    w.Done(done, TdsWriter.DoneMore | (counted ? TdsWriter.DoneCount : 0), t.CurCmd, counted ? r.RecordsAffected : 0);
                    return;
                }
                List<object[]> rows = new List<object[]>();
                string[] declared = DeclaredTypes(r);
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
                List<Column> cols = new List<Column>();
                for (int i = 0; i < r.FieldCount; i++) cols.Add(ColumnFor(r.GetName(i), declared[i], rows, i));
                w.ColMetadata(cols);
                foreach (object[] row in rows)
                {
                    for (int i = 0; i < cols.Count; i++) row[i] = Coerce(row[i], cols[i]);
                    w.Row(cols, row);
                }
                w.Done(done, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows.Count);
            }
        }

        SqliteCommand Command(string sql, IDictionary<string, object> prms)
        {
            SqliteCommand c = conn.CreateCommand();
            c.CommandText = sql;
            foreach (KeyValuePair<string, object> p in prms)
                if (sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                    c.Parameters.AddWithValue(p.Key, Bindable(p.Value));
            return c;
        }

        /// <summary>RPC values as SQLite stores them: decimals as doubles.</summary>
        static object Bindable(object v)
        {
            switch (v)
            {
                // Decimals are bound as doubles, so values with more significant digits than a
                // double holds lose precision, unlike SQL Server's exact decimal parameters.
                case decimal m: return (double)m;
                default: return v ?? DBNull.Value;
            }
        }

        static void ErrorReply(Exception ex, TdsWriter w, byte done)
        {
            string msg = Regex.Replace(ex.Message, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline);
            // Only the six mapped SQLite messages get SQL Server's own error numbers; any other
            // failure is reported as 50000 with SQLite's text.
            int number = 50000;
            Match m;
            if ((m = Regex.Match(msg, @"no such table: (?:main\.)?(\S+)")).Success) { number = 208; msg = "Invalid object name '" + m.Groups[1].Value + "'."; }
            else if ((m = Regex.Match(msg, @"(?:no such column|has no column named): (\S+)")).Success) { number = 207; msg = "Invalid column name '" + m.Groups[1].Value + "'."; }
            else if ((m = Regex.Match(msg, @"(?:table|index) (\S+) already exists")).Success) { number = 2714; msg = "There is already an object named '" + m.Groups[1].Value + "' in the database."; }
            else if (msg.Contains("UNIQUE constraint failed")) { number = 2627; msg = "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + msg + ")."; }
            else if (msg.Contains("NOT NULL constraint failed")) { number = 515; msg = "Cannot insert the value NULL into column (" + msg + ")."; }
            else if (msg.Contains("syntax error")) { number = 102; msg = "Incorrect syntax: " + msg; }
            w.Error(number, msg);
            w.Done(done, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
        }

        // ---------------------------------------------------------------- types

        /// <summary>
        /// The declared type of each result column with its length, precision and scale (the reader's
        /// own type name drops them): looked up in the column's table when it comes from one, else "".
        /// </summary>
        string[] DeclaredTypes(SqliteDataReader r)
        {
            string[] decl = new string[r.FieldCount];
            System.Data.DataTable schema = r.GetSchemaTable();
            for (int i = 0; i < r.FieldCount; i++)
            {
                System.Data.DataRow row = schema.Rows[i];
                string table = row["BaseTableName"] as string, column = row["BaseColumnName"] as string;
                decl[i] = "";
                if (!string.IsNullOrEmpty(table) && !string.IsNullOrEmpty(column)
                    && declaredTypes.TryGetValue(table + "." + column, out string type)) decl[i] = type;
            }
            return decl;
        }

        /// <summary>The T-SQL type of a result column: its declared type, or for an expression what its values are.</summary>
        static Column ColumnFor(string name, string decl, List<object[]> rows, int i)
        {
            Column c = new Column { Name = name };
            string baseType = Regex.Match(decl, @"^[a-z0-9_]+").Value;
            Match args = Regex.Match(decl, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
            bool fitsInt = rows.All(row => !(row[i] is long l) || (l >= int.MinValue && l <= int.MaxValue));
            switch (baseType)
            {
                // An int column that holds a value outside the int range is reported as bigint;
                // SQL Server would keep it as int and could not store such a value.
                case "int": case "integer": c.Type = fitsInt ? SqlType.Int : SqlType.BigInt; break;
                case "bigint": c.Type = SqlType.BigInt; break;
                case "smallint": c.Type = SqlType.SmallInt; break;
                case "tinyint": c.Type = SqlType.TinyInt; break;
                case "bit": c.Type = SqlType.Bit; break;
                case "float": case "double": case "real": c.Type = SqlType.Float; break;
                // Money columns are reported as decimal(19,4), not as SQL Server's money type.
                case "money": case "smallmoney": c.Type = SqlType.Decimal; c.Precision = 19; c.Scale = 4; break;
                case "decimal": case "numeric":
                    c.Type = SqlType.Decimal;
                    c.Precision = args.Success ? byte.Parse(args.Groups[1].Value) : (byte)18;
                    c.Scale = args.Success && args.Groups[2].Success ? byte.Parse(args.Groups[2].Value) : (byte)0;
                    break;
                // Date, smalldatetime and datetime2 all come back as datetime, where SQL Server
                // keeps each declared type.
                case "datetime": case "smalldatetime": case "date": case "datetime2": c.Type = SqlType.DateTime; break;
                case "image": case "varbinary": case "binary": c.Type = SqlType.VarBinary; break;
                // Every character type is sent as nvarchar, so a varchar or char column does not
                // keep its declared type or length as it would in SQL Server.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml":
                    c.Type = SqlType.NVarChar; break;
                default:
                    // an expression: SQLite's storage classes of its values
                    List<object> vals = rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList();
                    if (vals.Count > 0 && vals.All(v => v is long)) c.Type = fitsInt ? SqlType.Int : SqlType.BigInt;
                    else if (vals.Count > 0 && vals.All(v => v is long || v is double)) c.Type = SqlType.Float;
                    else if (vals.Count > 0 && vals.All(v => v is byte[])) c.Type = SqlType.VarBinary;
                    else if (vals.Count > 0 && vals.All(v => v is string s && StoredDate.IsMatch(s))) c.Type = SqlType.DateTime;  // getdate(), max(date column)
                    else c.Type = SqlType.NVarChar;
                    break;
            }
            if (c.Type == SqlType.NVarChar)
                c.Max = rows.Any(row => row[i] != null && !(row[i] is DBNull) && Text(row[i]).Length > 4000);
            return c;
        }

        /// <summary>A stored value as the column's .NET type (SQLite keeps whatever was put in).</summary>
        static object Coerce(object v, Column c)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (c.Type == SqlType.NVarChar) return v is byte[] bytes ? Encoding.UTF8.GetString(bytes) : Text(v);
            if (c.Type == SqlType.VarBinary) return v is byte[] ? v : Encoding.UTF8.GetBytes(Text(v));
            // '' where a number or date was declared: SQL Server turns '' into 0 and 1900-01-01
            bool blank = v is string str && str.Trim().Length == 0;
            if (c.Type == SqlType.DateTime)
            {
                if (blank) return new DateTime(1900, 1, 1);
                if (TryDate(v, out DateTime dt)) return dt;
                throw new FormatException("Conversion failed when converting date and/or time from character string.");
            }
            decimal m = blank ? 0m : v is long l ? l : v is double d ? (decimal)d : decimal.Parse(Text(v), NumberStyles.Float, CultureInfo.InvariantCulture);
            switch (c.Type)
            {
                case SqlType.Float: return v is double dd ? dd : (double)m;
                case SqlType.Decimal: return m;
                default: return (long)decimal.Truncate(m);
            }
        }

        // ---------------------------------------------------------------- catalog

        /// <summary>Reads every table's columns: their declared types, and which hold strings (catalog tables' too).</summary>
        void LoadSchema()
        {
            StringComparer ci = StringComparer.OrdinalIgnoreCase;
            textColumns = new Dictionary<string, HashSet<string>>(ci)
            {
                ["sysobjects"] = new HashSet<string>(ci) { "name", "xtype" },
                ["sysindexes"] = new HashSet<string>(ci) { "name" },
                ["sys_indexes"] = new HashSet<string>(ci) { "name" },
                ["information_schema_columns"] = new HashSet<string>(ci) { "table_name", "column_name" },
            };
            declaredTypes = new Dictionary<string, string>(ci);
            using (SqliteCommand c = conn.CreateCommand())
            {
                c.CommandText = "select m.name, p.name, p.type from sqlite_master m, pragma_table_info(m.name) p where m.type = 'table'";
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read())
                    {
                        string type = r.GetString(2).ToLowerInvariant();
                        declaredTypes[r.GetString(0) + "." + r.GetString(1)] = type;
                        if (!textColumns.ContainsKey(r.GetString(0))) textColumns[r.GetString(0)] = new HashSet<string>(ci);
                        if (Regex.IsMatch(type, "char|text|xml")) textColumns[r.GetString(0)].Add(r.GetString(1));
                    }
            }
        }

        /// <summary>
        /// SQL Server's catalog views that the code asks (sysobjects, sysindexes, sys.indexes,
        /// information_schema.columns), built as temporary tables from sqlite_master before a statement that names them.
        /// </summary>
        void RefreshCatalog(string sql)
        {
            if (!CatalogRef.IsMatch(sql)) return;
            List<(long id, string name, string type, string table)> objs = new List<(long, string, string, string)>();
            using (SqliteCommand c = conn.CreateCommand())
            {
                c.CommandText = "select rowid, name, type, tbl_name from main.sqlite_master where name not like 'sqlite_%' order by rowid";
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read()) objs.Add((r.GetInt64(0), r.GetString(1), r.GetString(2), r.GetString(3)));
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("drop table if exists temp.sysobjects; drop table if exists temp.sysindexes; drop table if exists temp.sys_indexes; drop table if exists temp.information_schema_columns;");
            sb.Append("create temp table sysobjects (id integer, name text collate nocase, xtype text);");
            sb.Append("create temp table sysindexes (id integer, indid integer, name text collate nocase, rows integer);");
            sb.Append("create temp table sys_indexes (name text collate nocase);");
            sb.Append("create temp table information_schema_columns (table_name text collate nocase, column_name text collate nocase);");
            // sysobjects gets only tables (U) and views (V), with just id, name and xtype. SQL
            // Server also lists procedures, constraints and other objects and has many more
            // columns.
            sb.Append("insert into sysobjects select rowid, name, case type when 'table' then 'U' else 'V' end from main.sqlite_master where type in ('table', 'view') and name not like 'sqlite_%';");
            sb.Append("insert into information_schema_columns select m.name, p.name from main.sqlite_master m, pragma_table_info(m.name) p where m.type = 'table' and m.name not like 'sqlite_%';");
            Exec(sb.ToString());

            foreach (var t in objs.Where(o => o.type == "table"))
            {
                long rows;
                using (SqliteCommand c = conn.CreateCommand())
                {
                    c.CommandText = "select count(*) from main.[" + t.name + "]";
                    rows = (long)c.ExecuteScalar();
                }
                // the table itself: indid 1 (its key, PK_name) or 0 (a heap, named after the table); then its indexes
                bool keyed = HasKey(t.name);
                AddIndexRow(t.id, keyed ? 1 : 0, keyed ? "PK_" + t.name : t.name, rows);
                int indid = 2;
                foreach (var ix in objs.Where(o => o.type == "index" && o.table == t.name))
                    AddIndexRow(t.id, indid++, ix.name.StartsWith(t.name + "$", StringComparison.OrdinalIgnoreCase) ? ix.name.Substring(t.name.Length + 1) : ix.name, rows);
            }
        }

        bool HasKey(string table)
        {
            using (SqliteCommand c = conn.CreateCommand())
            {
                c.CommandText = "select count(*) from pragma_table_info(@t) where pk > 0";
                c.Parameters.AddWithValue("@t", table);
                return (long)c.ExecuteScalar() > 0;
            }
        }

        void AddIndexRow(long id, int indid, string name, long rows)
        {
            using (SqliteCommand c = conn.CreateCommand())
            {
                c.CommandText = "insert into sysindexes values (@id, @indid, @name, @rows); insert into sys_indexes values (@name)";
                c.Parameters.AddWithValue("@id", id);
                c.Parameters.AddWithValue("@indid", indid);
                c.Parameters.AddWithValue("@name", name);
                c.Parameters.AddWithValue("@rows", rows);
                c.ExecuteNonQuery();
            }
        }
    }
}
