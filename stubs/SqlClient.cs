// Stand-in for MS SQL Server's System.Data.SqlClient: the SQL given to it is handed to SQLite through Microsoft.Data.Sqlite.
//
// Only the members the game's scripts call are here. The connection string's `database=NAME`
// names the database; its file is Path.Combine(SqlConnection.dbFolder_str, NAME + ".db") and the
// hosts named in the string are never contacted. A missing file is created from the schema file
// db/NAME.sql next to the program (AppContext.BaseDirectory). Before the SQL reaches SQLite the few
// T-SQL forms the scripts use are translated: GETDATE(), IF [NOT] EXISTS (...) ... ELSE ...,
// OUTPUT Inserted.col, [bracketed] names. Integers come back as int (System.Int32) when they fit.

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>A connection to one database (a SQLite file) named by `database=` in the connection string.</summary>
    public sealed class SqlConnection : IDisposable
    {
        /// <summary>Folder holding the database files: MG_DB_DIR, else ./dbdata of the current directory.</summary>
        public static string dbFolder_str = DefaultFolder();

        private static readonly object createLock = new object();
        private SqliteConnection inner;

        private static string DefaultFolder()
        {
            string env = Environment.GetEnvironmentVariable("MG_DB_DIR");
            if (!string.IsNullOrEmpty(env)) return env;
            return Path.Combine(Directory.GetCurrentDirectory(), "dbdata");
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>The `database=` value of the connection string.</summary>
        public string Database
        {
            get
            {
                foreach (string part in (ConnectionString ?? string.Empty).Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq < 0) continue;
                    string key = part.Substring(0, eq).Trim().ToLowerInvariant();
                    if (key == "database" || key == "initial catalog")
                        return part.Substring(eq + 1).Trim();
                }
                return string.Empty;
            }
        }

        public ConnectionState State
        {
            get { return inner != null && inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        internal SqliteConnection Inner { get { return inner; } }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string name = Database;
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new InvalidOperationException("The connection string names no usable database.");
            string file = Path.Combine(dbFolder_str, name + ".db");
            if (!File.Exists(file)) CreateDatabase(name, file);
            var builder = new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadWrite };
            inner = new SqliteConnection(builder.ToString());
            inner.Open();
            using (var pragma = inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA busy_timeout = 5000;";
                pragma.ExecuteNonQuery();
            }
        }

        private static void CreateDatabase(string name, string file)
        {
            string schema = Path.Combine(AppContext.BaseDirectory, "db", name + ".sql");
            if (!File.Exists(schema))
                throw new InvalidOperationException("Cannot open database \"" + name + "\": no file " + file + " and no schema " + schema + ".");
            lock (createLock)
            {
                if (File.Exists(file)) return;
                // Pooled handles may still point at a deleted file of the same name.
                SqliteConnection.ClearAllPools();
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                // Built under a temporary name and moved into place, so a failed schema leaves no half-made database.
                string tmp = file + "." + Guid.NewGuid().ToString("N") + ".tmp";
                try
                {
                    var builder = new SqliteConnectionStringBuilder { DataSource = tmp, Mode = SqliteOpenMode.ReadWriteCreate, Pooling = false };
                    using (var c = new SqliteConnection(builder.ToString()))
                    {
                        c.Open();
                        using (var cmd = c.CreateCommand())
                        {
                            cmd.CommandText = File.ReadAllText(schema);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    try { File.Move(tmp, file); }
                    catch (IOException) { if (!File.Exists(file)) throw; }
                }
                finally
                {
                    if (File.Exists(tmp)) File.Delete(tmp);
                }
            }
        }

        public void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public void Dispose() { Close(); }
    }

    /// <summary>One SQL text (T-SQL as the scripts write it) with its parameters.</summary>
    public sealed class SqlCommand : IDisposable
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery()
        {
            SqliteConnection c = OpenConnection("ExecuteNonQuery");
            string sql = TSql.Translate(CommandText);
            TSql.IfExists branch = TSql.ParseIfExists(sql);
            if (branch != null)
            {
                using (var test = Make(c, "SELECT EXISTS (" + branch.Query + ")"))
                {
                    bool found = Convert.ToInt64(test.ExecuteScalar(), CultureInfo.InvariantCulture) != 0;
                    if (branch.Negated) found = !found;
                    string chosen = found ? branch.Then : branch.Else;
                    if (string.IsNullOrWhiteSpace(chosen)) return -1;
                    sql = chosen;
                }
            }
            using (var cmd = Make(c, sql))
                return cmd.ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            SqliteConnection c = OpenConnection("ExecuteReader");
            SqliteCommand cmd = Make(c, TSql.Translate(CommandText));
            return new SqlDataReader(cmd.ExecuteReader(), cmd);
        }

        public object ExecuteScalar()
        {
            SqliteConnection c = OpenConnection("ExecuteScalar");
            using (var cmd = Make(c, TSql.Translate(CommandText)))
            using (var r = cmd.ExecuteReader())
            {
                object result = null;
                if (r.Read() && r.FieldCount > 0) result = SqlDataReader.Convert(r.GetValue(0));
                // Step to the end so statements like INSERT ... RETURNING finish their work.
                while (r.Read()) { }
                return result;
            }
        }

        private SqliteConnection OpenConnection(string what)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(what + " requires an open and available Connection.");
            return Connection.Inner;
        }

        private SqliteCommand Make(SqliteConnection c, string sql)
        {
            SqliteCommand cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (SqlParameter p in parameters)
            {
                // SQLite rejects parameters that the text does not use, so only those it names are bound.
                if (Regex.IsMatch(sql, Regex.Escape(p.ParameterName) + @"(?![A-Za-z0-9_])", RegexOptions.IgnoreCase))
                    cmd.Parameters.AddWithValue(p.ParameterName, p.SqliteValue());
            }
            return cmd;
        }

        public void Dispose() { }
    }

    /// <summary>A named parameter of a SqlCommand.</summary>
    public sealed class SqlParameter
    {
        private bool typed;
        private SqlDbType dbType;

        public SqlParameter() { }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
            Size = size;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }

        public SqlDbType SqlDbType
        {
            get { return dbType; }
            set { dbType = value; typed = true; }
        }

        /// <summary>The value as SQLite gets it: coerced to the declared SqlDbType like SqlClient does.</summary>
        internal object SqliteValue()
        {
            object v = Value;
            if (v == null || v is DBNull) return DBNull.Value;
            if (typed)
            {
                var inv = CultureInfo.InvariantCulture;
                switch (dbType)
                {
                    case SqlDbType.Int: v = System.Convert.ToInt32(v, inv); break;
                    case SqlDbType.BigInt: v = System.Convert.ToInt64(v, inv); break;
                    case SqlDbType.SmallInt: v = System.Convert.ToInt16(v, inv); break;
                    case SqlDbType.TinyInt: v = System.Convert.ToByte(v, inv); break;
                    case SqlDbType.Bit: v = System.Convert.ToBoolean(v, inv) ? 1 : 0; break;
                    case SqlDbType.Float: v = System.Convert.ToDouble(v, inv); break;
                    case SqlDbType.Real: v = System.Convert.ToSingle(v, inv); break;
                    case SqlDbType.Decimal:
                    case SqlDbType.Money:
                    case SqlDbType.SmallMoney: v = System.Convert.ToDecimal(v, inv); break;
                    case SqlDbType.DateTime:
                    case SqlDbType.DateTime2:
                    case SqlDbType.SmallDateTime:
                    case SqlDbType.Date: v = System.Convert.ToDateTime(v, inv); break;
                    case SqlDbType.NVarChar:
                    case SqlDbType.VarChar:
                    case SqlDbType.NChar:
                    case SqlDbType.Char:
                    case SqlDbType.NText:
                    case SqlDbType.Text:
                        string s = System.Convert.ToString(v, inv);
                        if (Size > 0 && s.Length > Size) s = s.Substring(0, Size);
                        v = s;
                        break;
                }
            }
            // SQLite keeps decimals as text; as a number they compare and add like the server's.
            if (v is decimal) return (double)(decimal)v;
            return v;
        }
    }

    /// <summary>The parameters of a SqlCommand, by position or by name.</summary>
    public sealed class SqlParameterCollection : IEnumerable<SqlParameter>
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public int Count { get { return items.Count; } }

        public SqlParameter Add(SqlParameter value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, size));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public SqlParameter this[int index] { get { return items[index]; } }

        public SqlParameter this[string parameterName]
        {
            get
            {
                foreach (SqlParameter p in items)
                    if (string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)) return p;
                throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
            }
        }

        public void Clear() { items.Clear(); }

        public IEnumerator<SqlParameter> GetEnumerator() { return items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Forward-only rows of a query. Integers that fit come back as int, NULL as DBNull.Value.</summary>
    public sealed class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;
        private bool onRow;
        private bool closed;

        internal SqlDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public int FieldCount { get { return inner.FieldCount; } }
        public bool HasRows { get { return inner.HasRows; } }
        public bool IsClosed { get { return closed; } }

        public bool Read()
        {
            if (closed) throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            onRow = inner.Read();
            return onRow;
        }

        public object this[int i]
        {
            get
            {
                if (closed || !onRow) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                return Convert(inner.GetValue(i));
            }
        }

        public object this[string name] { get { return this[GetOrdinal(name)]; } }

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < inner.FieldCount; i++)
                if (inner.GetName(i) == name) return i;
            for (int i = 0; i < inner.FieldCount; i++)
                if (string.Equals(inner.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public string GetName(int i) { return inner.GetName(i); }

        public void Close()
        {
            if (closed) return;
            closed = true;
            inner.Dispose();
            command.Dispose();
        }

        public void Dispose() { Close(); }

        internal static object Convert(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is long)
            {
                long l = (long)v;
                if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
            }
            return v;
        }
    }

    /// <summary>Fills a DataTable from a SqlCommand's rows.</summary>
    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCommand SelectCommand { get; set; }

        /// <summary>Adds the rows to the table. Opens the connection if it is closed and then closes it again, as SqlClient does.</summary>
        public int Fill(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            SqlConnection conn = SelectCommand.Connection;
            bool opened = false;
            if (conn != null && conn.State != ConnectionState.Open) { conn.Open(); opened = true; }
            try
            {
                var names = new List<string>();
                var rows = new List<object[]>();
                using (SqlDataReader r = SelectCommand.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++) names.Add(r.GetName(i));
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = r[i];
                        rows.Add(row);
                    }
                }
                var cols = new int[names.Count];
                for (int i = 0; i < names.Count; i++)
                {
                    int existing = dataTable.Columns.IndexOf(names[i]);
                    if (existing < 0)
                    {
                        Type t = ColumnType(rows, i);
                        existing = dataTable.Columns.Add(names[i], t).Ordinal;
                        for (int k = 0; k < rows.Count; k++)
                            if (!(rows[k][i] is DBNull) && rows[k][i].GetType() != t)
                                rows[k][i] = System.Convert.ChangeType(rows[k][i], t, CultureInfo.InvariantCulture);
                    }
                    cols[i] = existing;
                }
                foreach (object[] row in rows)
                {
                    DataRow dr = dataTable.NewRow();
                    for (int i = 0; i < row.Length; i++) dr[cols[i]] = row[i];
                    dataTable.Rows.Add(dr);
                }
                return rows.Count;
            }
            finally
            {
                if (opened) conn.Close();
            }
        }

        // The one type that every non-null value of the column has: int if all are ints, long if
        // all are integers, double if all are numbers, else their common type or object.
        private static Type ColumnType(List<object[]> rows, int col)
        {
            Type t = null;
            foreach (object[] row in rows)
            {
                object v = row[col];
                if (v is DBNull) continue;
                Type vt = v.GetType();
                if (t == null || t == vt) { t = vt; continue; }
                if (IsNumber(t) && IsNumber(vt)) t = Wider(t, vt);
                else return typeof(object);
            }
            return t ?? typeof(object);
        }

        private static bool IsNumber(Type t) { return t == typeof(int) || t == typeof(long) || t == typeof(double); }

        private static Type Wider(Type a, Type b)
        {
            if (a == typeof(double) || b == typeof(double)) return typeof(double);
            return typeof(long);
        }

        public void Dispose() { }
    }

    /// <summary>The translation of the T-SQL forms the scripts use into SQLite's.</summary>
    internal static class TSql
    {
        internal sealed class IfExists
        {
            public bool Negated;
            public string Query;
            public string Then;
            public string Else;
        }

        /// <summary>GETDATE() becomes local time; [name] becomes "name"; OUTPUT Inserted.x becomes RETURNING x.</summary>
        public static string Translate(string sql)
        {
            if (sql == null) return string.Empty;
            var sb = new StringBuilder(sql.Length + 16);
            int i = 0;
            while (i < sql.Length)
            {
                char ch = sql[i];
                if (ch == '\'' || ch == '"')
                {
                    int end = SkipQuoted(sql, i, ch);
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (ch == '[')
                {
                    var name = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length)
                    {
                        if (sql[j] == ']')
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == ']') { name.Append(']'); j += 2; continue; }
                            break;
                        }
                        name.Append(sql[j]);
                        j++;
                    }
                    sb.Append('"').Append(name.ToString().Replace("\"", "\"\"")).Append('"');
                    i = j + 1;
                }
                else if (IsWordAt(sql, i, "GETDATE"))
                {
                    int j = i + "GETDATE".Length;
                    while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++;
                    if (j + 1 < sql.Length && sql[j] == '(' && sql.IndexOf(')', j) > j)
                    {
                        int close = sql.IndexOf(')', j);
                        if (sql.Substring(j + 1, close - j - 1).Trim().Length == 0)
                        {
                            sb.Append("strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')");
                            i = close + 1;
                            continue;
                        }
                    }
                    sb.Append(ch);
                    i++;
                }
                else
                {
                    sb.Append(ch);
                    i++;
                }
            }
            string result = sb.ToString();

            // INSERT INTO t (cols) OUTPUT Inserted.a[, Inserted.b] VALUES (...)  ->  INSERT INTO t (cols) VALUES (...) RETURNING a, b
            Match m = Regex.Match(result, @"\bOUTPUT\s+(INSERTED\.\w+(?:\s*,\s*INSERTED\.\w+)*)\s*", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string cols = Regex.Replace(m.Groups[1].Value, @"INSERTED\.", string.Empty, RegexOptions.IgnoreCase);
                result = result.Remove(m.Index, m.Length).Insert(m.Index, " ");
                result = result.TrimEnd().TrimEnd(';').TrimEnd() + " RETURNING " + cols;
            }
            return result;
        }

        /// <summary>IF [NOT] EXISTS (query) A ELSE B, or null when the text is not of that form.</summary>
        public static IfExists ParseIfExists(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
            if (!m.Success) return null;
            int open = m.Index + m.Length - 1;
            int close = MatchParen(sql, open);
            if (close < 0) throw new FormatException("Unbalanced parentheses in IF EXISTS.");
            string rest = sql.Substring(close + 1);
            int elseAt = FindTopLevelWord(rest, "ELSE");
            return new IfExists
            {
                Negated = m.Groups[1].Success,
                Query = sql.Substring(open + 1, close - open - 1),
                Then = StripBeginEnd(elseAt < 0 ? rest : rest.Substring(0, elseAt)),
                Else = elseAt < 0 ? null : StripBeginEnd(rest.Substring(elseAt + 4)),
            };
        }

        private static string StripBeginEnd(string s)
        {
            s = s.Trim().TrimEnd(';').Trim();
            Match m = Regex.Match(s, @"^BEGIN\b(.*)\bEND$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Trim() : s;
        }

        private static int SkipQuoted(string s, int start, char q)
        {
            int j = start + 1;
            while (j < s.Length)
            {
                if (s[j] == q)
                {
                    if (j + 1 < s.Length && s[j + 1] == q) { j += 2; continue; }
                    return j + 1;
                }
                j++;
            }
            return s.Length;
        }

        private static int MatchParen(string s, int open)
        {
            int depth = 0;
            for (int j = open; j < s.Length; j++)
            {
                char ch = s[j];
                if (ch == '\'' || ch == '"') { j = SkipQuoted(s, j, ch) - 1; continue; }
                if (ch == '(') depth++;
                else if (ch == ')' && --depth == 0) return j;
            }
            return -1;
        }

        private static int FindTopLevelWord(string s, string word)
        {
            int depth = 0;
            for (int j = 0; j < s.Length; j++)
            {
                char ch = s[j];
                if (ch == '\'' || ch == '"') { j = SkipQuoted(s, j, ch) - 1; continue; }
                if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (depth == 0 && IsWordAt(s, j, word)) return j;
            }
            return -1;
        }

        private static bool IsWordAt(string s, int i, string word)
        {
            if (i + word.Length > s.Length) return false;
            if (string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (i > 0 && (char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_' || s[i - 1] == '@')) return false;
            int after = i + word.Length;
            return after >= s.Length || !(char.IsLetterOrDigit(s[after]) || s[after] == '_');
        }
    }
}
