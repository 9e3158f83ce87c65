// Stand-in for MS SQL Server's System.Data.SqlClient: the SQL given to it is handed to SQLite through Microsoft.Data.Sqlite.
//
// Only the members the game's scripts call are here. The connection string's `database=NAME` names
// the database; its file is Path.Combine(SqlConnection.dbFolder_str, NAME + ".db") and the hosts named
// in the string are never contacted. A missing file is created from the schema db/NAME.sql next to the
// program. The few T-SQL forms the scripts use are translated (GETDATE(), IF EXISTS (...) ... ELSE ...,
// OUTPUT Inserted.col); integers come back as int where they fit, as the scripts cast them with (int).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        /// <summary>Folder of the database files: the environment variable MG_DB_DIR, else dbdata/ in the current folder.</summary>
        public static string dbFolder_str = Environment.GetEnvironmentVariable("MG_DB_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "dbdata");

        private readonly string database_str;
        internal SqliteConnection inner;

        public SqlConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"(?:^|;)\s*database\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            database_str = m.Success ? m.Groups[1].Value.Trim() : "";
        }

        public void Open()
        {
            string file = Path.Combine(dbFolder_str, database_str + ".db");
            string schema = Path.Combine(AppContext.BaseDirectory, "db", database_str + ".sql");
            bool create = !File.Exists(file);
            if (create && (database_str.Length == 0 || !File.Exists(schema)))
                throw new InvalidOperationException("Cannot open database \"" + database_str + "\" requested by the login.");
            Directory.CreateDirectory(dbFolder_str);
            inner = new SqliteConnection("Data Source=" + file);
            inner.Open();
            if (create) new SqliteCommand(File.ReadAllText(schema), inner).ExecuteNonQuery();
        }

        public void Close()
        {
            if (inner != null) inner.Dispose();
            inner = null;
        }

        public void Dispose() { Close(); }
    }

    public class SqlCommand
    {
        private readonly string text_str;
        private readonly SqlConnection connection;
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            text_str = cmdText;
            this.connection = connection;
        }

        public int ExecuteNonQuery()
        {
            string sql = translate_func(text_str);
            // IF EXISTS (query) A ELSE B: the query picks the statement to run.
            Match m = Regex.Match(sql, @"^\s*IF\s+EXISTS\s*\(([^()]*)\)(.*)\bELSE\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
                sql = Convert.ToInt64(make_func("SELECT EXISTS (" + m.Groups[1].Value + ")").ExecuteScalar()) != 0 ? m.Groups[2].Value : m.Groups[3].Value;
            return make_func(sql).ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader() { return new SqlDataReader(make_func(translate_func(text_str)).ExecuteReader()); }

        public object ExecuteScalar()
        {
            using (SqlDataReader reader = ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        /// <summary>GETDATE() is the local time; INSERT ... OUTPUT Inserted.x VALUES (...) becomes INSERT ... VALUES (...) RETURNING x.</summary>
        private static string translate_func(string sql)
        {
            sql = Regex.Replace(sql, @"\bGETDATE\(\)", "datetime('now', 'localtime')", RegexOptions.IgnoreCase);
            Match m = Regex.Match(sql, @"\s*\bOUTPUT\s+Inserted\.(\w+)", RegexOptions.IgnoreCase);
            if (m.Success) sql = sql.Remove(m.Index, m.Length) + " RETURNING " + m.Groups[1].Value;
            return sql;
        }

        private SqliteCommand make_func(string sql)
        {
            if (connection.inner == null) throw new InvalidOperationException("The connection is closed.");
            SqliteCommand cmd = new SqliteCommand(sql, connection.inner);
            foreach (SqlParameter p in Parameters.items_lst)
            {
                // SQLite refuses parameters that its text does not name.
                if (Regex.IsMatch(sql, Regex.Escape(p.name_str) + @"\b", RegexOptions.IgnoreCase))
                    cmd.Parameters.AddWithValue(p.name_str, p.sqliteValue_func());
            }
            return cmd;
        }
    }

    public class SqlParameter
    {
        internal string name_str;
        private SqlDbType? type_sdt;
        private int size_int;
        public object Value { get; set; }

        public SqlParameter(string parameterName, SqlDbType dbType) { name_str = parameterName; type_sdt = dbType; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { size_int = size; }
        internal SqlParameter(string parameterName, object value) { name_str = parameterName; Value = value; }

        /// <summary>The value as the server would take it for the declared type: ints rounded, text cut to its size.</summary>
        internal object sqliteValue_func()
        {
            object v = Value ?? DBNull.Value;
            if (v is DBNull) return v;
            if (type_sdt == SqlDbType.Int) return Convert.ToInt32(v, CultureInfo.InvariantCulture);
            if (type_sdt == SqlDbType.DateTime) return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            if (type_sdt != null)
            {
                string s = Convert.ToString(v, CultureInfo.InvariantCulture);
                return size_int > 0 && s.Length > size_int ? s.Substring(0, size_int) : s;
            }
            return v is decimal ? (object)(double)(decimal)v : v;
        }
    }

    public class SqlParameterCollection
    {
        internal List<SqlParameter> items_lst = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value) { items_lst.Add(value); return value; }
        public SqlParameter AddWithValue(string parameterName, object value) { return Add(new SqlParameter(parameterName, value)); }
        public SqlParameter this[string parameterName] { get { return items_lst.Find(p => p.name_str == parameterName); } }
    }

    public class SqlDataReader : IDisposable
    {
        internal readonly SqliteDataReader inner;
        internal SqlDataReader(SqliteDataReader reader) { inner = reader; }

        public bool Read() { return inner.Read(); }
        public object this[int i] { get { return value_func(inner.GetValue(i)); } }
        public object this[string name] { get { return this[inner.GetOrdinal(name)]; } }
        public void Close() { inner.Dispose(); }
        public void Dispose() { Close(); }

        /// <summary>Integers that fit come back as int, as SQL Server's int columns do.</summary>
        internal static object value_func(object v)
        {
            return v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? (object)(int)(long)v : v;
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand command;
        public SqlDataAdapter(SqlCommand selectCommand) { command = selectCommand; }

        public int Fill(DataTable dataTable)
        {
            int count = 0;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.inner.FieldCount; i++)
                    if (!dataTable.Columns.Contains(reader.inner.GetName(i))) dataTable.Columns.Add(reader.inner.GetName(i), typeof(object));
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.inner.FieldCount; i++) row[reader.inner.GetName(i)] = reader[i];
                    dataTable.Rows.Add(row);
                    count++;
                }
            }
            return count;
        }
    }
}
