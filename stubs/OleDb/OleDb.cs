// Stand-in for System.Data.OleDb and the Access (ACE) engine, handing on to SQLite
// through Mono.Data.Sqlite. Only the members that src calls. The Access SQL that src
// sends is rewritten for SQLite in AccessSql.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Runs ADO.NET-style OleDb calls on SQLite through Mono.Data.Sqlite: a command's Access SQL is
    /// rewritten, its parameters are bound by position, and SQLite errors are rethrown as
    /// OleDbException. In this stub the enum defines only VarBinary, while the real OleDbType has
    /// many members.
    /// </summary>
    public enum OleDbType
    {
        VarBinary = 204,
    }

    /// <summary>
    /// This stub's exception carries only a message and an inner exception; the real OleDbException
    /// also exposes an Errors collection of provider errors.
    /// </summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    // Sum(x) as Access sums a Currency column: exactly, in decimal. SQLite's own SUM adds the
    // stored doubles, and 100.10 + 200.20 is then not 300.30. Mono.Data.Sqlite registers it for
    // every connection from its attribute.
    [SqliteFunction(Name = "SUM", Arguments = 1, FuncType = FunctionType.Aggregate)]
    sealed class ExactSum : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            if (args[0] == null || args[0] is DBNull) return;
            decimal value;
            if (!decimal.TryParse(Convert.ToString(args[0], Globalization.CultureInfo.InvariantCulture),
                    Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out value))
                value = 0;
            contextData = (contextData == null ? 0m : (decimal)contextData) + value;
        }

        public override object Final(object contextData)
        {
            return contextData == null ? (object)DBNull.Value : (double)(decimal)contextData;
        }
    }

    public sealed class OleDbConnection
    {
        string _connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (Inner != null)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                _connectionString = value ?? "";
            }
        }

        public ConnectionState State { get { return Inner != null ? ConnectionState.Open : ConnectionState.Closed; } }

        public void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            if (_connectionString.Trim().Length == 0)
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            string path = ResolvePath(DataSource(_connectionString));
            if (!File.Exists(path))
                throw new OleDbException("Could not find file '" + path + "'.", null);
            var b = new SqliteConnectionStringBuilder();
            b.DataSource = path;
            b.FailIfMissing = true;
            var c = new SqliteConnection(b.ConnectionString);
            try { c.Open(); }
            catch (SqliteException ex) { c.Dispose(); throw new OleDbException(ex.Message, ex); }
            Inner = c;
        }

        public void Close()
        {
            if (Inner == null) return;
            Inner.Close();   // a pending transaction is rolled back, as Access does
            Inner.Dispose();
            Inner = null;
        }

        public OleDbTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }

        /// <summary>
        /// The isolationLevel argument is ignored here and ReadCommitted is always used, while the
        /// real class hands the requested level to the provider.
        /// </summary>
        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            // Mono.Data.Sqlite accepts only Serializable and ReadCommitted; SQLite has a single
            // level anyway. A deferred BEGIN takes no lock until the first write, like Access.
            try { return new OleDbTransaction(Inner.BeginTransaction(IsolationLevel.ReadCommitted)); }
            catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
        }

        // "Provider=...; Data Source=C:\x\mivitra.accdb; Jet OLEDB:Database Password=..."
        static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                if (string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('"', '\'');
            }
            throw new OleDbException("The connection string has no Data Source.", null);
        }

        // '\' separators become '/'; where the path does not exist as written, each part is
        // matched without case, as MONO_IOMAP=all does for the program's own file IO.
        static string ResolvePath(string path)
        {
            path = path.Replace('\\', '/');
            if (File.Exists(path) || path.Length == 0) return path;
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string cur = path.StartsWith("/") ? "/" : ".";
            foreach (string p in parts)
            {
                string next = Path.Combine(cur, p);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(cur))
                {
                    foreach (string e in Directory.GetFileSystemEntries(cur))
                        if (string.Equals(Path.GetFileName(e), p, StringComparison.OrdinalIgnoreCase)) { next = e; break; }
                }
                cur = next;
            }
            return File.Exists(cur) ? cur : path;
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit()
        {
            try { Inner.Commit(); }
            catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
        }

        public void Rollback()
        {
            try { Inner.Rollback(); }
            catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
        }
    }

    public sealed class OleDbParameter
    {
        internal OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType dataType, int size) { ParameterName = name; OleDbType = dataType; Size = size; }

        public string ParameterName { get; private set; }
        public OleDbType OleDbType { get; private set; }
        public int Size { get; private set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        /// <summary>
        /// Count and the indexer are internal in this stub; the real collection exposes them
        /// publicly.
        /// </summary>
        internal int Count { get { return _items.Count; } }
        internal OleDbParameter this[int index] { get { return _items[index]; } }

        public OleDbParameter Add(OleDbParameter value) { _items.Add(value); return value; }
        public OleDbParameter AddWithValue(string parameterName, object value) { return Add(new OleDbParameter(parameterName, value)); }
        public void Clear() { _items.Clear(); }
    }

    public sealed class OleDbCommand
    {
        readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return _parameters; } }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build("ExecuteNonQuery"))
            {
                try { return c.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand c = Build("ExecuteScalar"))
            {
                try { return c.ExecuteScalar(); }
                catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
            }
        }

        // The SQLite command for this one: Access SQL rewritten, parameters bound by position.
        internal SqliteCommand Build(string method)
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            int count;
            string sql = AccessSql.Rewrite(CommandText ?? "", out count);
            if (count > _parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.", null);
            var c = Connection.Inner.CreateCommand();
            c.CommandText = sql;
            // When Transaction is left null on a connection with a pending transaction, the
            // command here just runs on that connection, while the real OleDbCommand throws
            // InvalidOperationException in that case.
            if (Transaction != null) c.Transaction = Transaction.Inner;
            for (int i = 0; i < count; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, AccessSql.ParameterValue(_parameters[i].Value)));
            return c;
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable);
            return Fill(table);
        }

        // Like DbDataAdapter.Fill: opens the connection if it is closed (and closes it again),
        // adds the missing columns with the type that the declared column type gives.
        public int Fill(DataTable dataTable)
        {
            OleDbConnection conn = SelectCommand.Connection;
            bool opened = false;
            if (conn != null && conn.State == ConnectionState.Closed) { conn.Open(); opened = true; }
            try
            {
                using (SqliteCommand c = SelectCommand.Build("Fill"))
                using (SqliteDataReader r = ExecuteReader(c))
                {
                    int n = r.FieldCount;
                    var names = new string[n];
                    var types = new Type[n];
                    var declared = new bool[n];
                    var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < n; i++)
                    {
                        string name = r.GetName(i);
                        if (string.IsNullOrEmpty(name)) name = "Expr" + (1000 + i);
                        string unique = name;
                        for (int k = 1; !seen.Add(unique); k++) unique = name + k;
                        names[i] = unique;
                        types[i] = r.GetFieldType(i);
                        declared[i] = !string.IsNullOrEmpty(r.GetDataTypeName(i));
                    }
                    var rows = new List<object[]>();
                    while (Read(r))
                    {
                        var values = new object[n];
                        for (int i = 0; i < n; i++)
                        {
                            try { values[i] = r.GetValue(i); }
                            catch (Exception ex) when (!(ex is OleDbException))
                            {
                                throw new OleDbException("Column '" + names[i] + "': " + ex.Message, ex);
                            }
                        }
                        rows.Add(values);
                    }
                    for (int i = 0; i < n; i++)
                        if (!declared[i]) types[i] = ExpressionColumn(rows, i);
                    var map = new DataColumn[n];
                    for (int i = 0; i < n; i++)
                        map[i] = dataTable.Columns[names[i]] ?? dataTable.Columns.Add(names[i], types[i]);
                    dataTable.BeginLoadData();
                    try
                    {
                        foreach (object[] v in rows)
                        {
                            DataRow row = dataTable.NewRow();
                            for (int i = 0; i < n; i++) row[map[i]] = v[i] ?? DBNull.Value;
                            dataTable.Rows.Add(row);
                        }
                    }
                    finally { dataTable.EndLoadData(); }
                    return rows.Count;
                }
            }
            finally
            {
                if (opened) conn.Close();
            }
        }

        // A column without declared type (an expression: Sum(cargo), Max(fecha), Month(fecha))
        // comes from SQLite with a type per row: Sum gives Int64 for one group and Double for
        // the next. One type for the column, and its values converted to it: Decimal if numbers
        // (Access sums a Currency column as Currency), DateTime if all are canonical dates (Access
        // gives a date back for Max(fecha)), else String.
        static Type ExpressionColumn(List<object[]> rows, int i)
        {
            bool any = false, numbers = true, dates = true, blobs = true;
            foreach (object[] v in rows)
            {
                object x = v[i];
                if (x == null || x is DBNull) continue;
                any = true;
                if (!(x is long) && !(x is double)) numbers = false;
                if (!(x is string) || !AccessSql.IsCanonicalDate((string)x)) dates = false;
                if (!(x is byte[])) blobs = false;
            }
            Type t = !any ? typeof(object) : numbers ? typeof(decimal)
                   : dates ? typeof(DateTime) : blobs ? typeof(byte[]) : typeof(string);
            if (t == typeof(object) || t == typeof(byte[])) return t;
            foreach (object[] v in rows)
            {
                object x = v[i];
                if (x == null || x is DBNull) continue;
                if (t == typeof(decimal)) v[i] = Convert.ToDecimal(x);
                else if (t == typeof(DateTime)) v[i] = AccessSql.ParseCanonicalDate((string)x);
                else if (!(x is string)) v[i] = Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture);
            }
            return t;
        }

        static SqliteDataReader ExecuteReader(SqliteCommand c)
        {
            try { return c.ExecuteReader(); }
            catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
        }

        static bool Read(SqliteDataReader r)
        {
            try { return r.Read(); }
            catch (SqliteException ex) { throw new OleDbException(ex.Message, ex); }
        }
    }
}
