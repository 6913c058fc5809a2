// Stands in for Oracle.ManagedDataAccess (ODP.NET managed driver) and the Oracle server behind it,
// which can't be had here. It plays an empty database: connections open, commands keep their text
// and parameters and find no rows (an empty reader, 0 rows affected, a null scalar), and a data
// adapter fills nothing. A SELECT still gives the columns its select list names, as an empty
// table would. Members are those the business layer calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        /// <summary>
        /// Only these three of the driver's OracleDbType members exist here, so code that names any
        /// other member does not build against this stub.
        /// </summary>
        Blob = 102,
        RefCursor = 121,
        Varchar2 = 126
    }

    public delegate void OracleInfoMessageEventHandler(object sender, OracleInfoMessageEventArgs eventArgs);

    public sealed class OracleInfoMessageEventArgs : EventArgs
    {
        internal OracleInfoMessageEventArgs(string message) { Message = message; }

        public string Message { get; }
    }

    public sealed class OracleClientFactory : DbProviderFactory
    {
        public static readonly OracleClientFactory Instance = new OracleClientFactory();

        public override DbConnection CreateConnection() { return new OracleConnection(); }
        public override DbCommand CreateCommand() { return new OracleCommand(); }
        public override DbParameter CreateParameter() { return new OracleParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new OracleDataAdapter(); }
    }

    public sealed class OracleConnection : DbConnection
    {
        private string connectionString = string.Empty;
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        // Raised by server messages; an empty database sends none.
        public event OracleInfoMessageEventHandler InfoMessage;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Parsing rejects a malformed string as the driver does.
                new DbConnectionStringBuilder { ConnectionString = value ?? string.Empty };
                connectionString = value ?? string.Empty;
            }
        }

        public override string Database { get { return string.Empty; } }

        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                return builder.TryGetValue("Data Source", out object value) ? Convert.ToString(value) : string.Empty;
            }
        }

        public override string ServerVersion { get { return string.Empty; } }
        public override ConnectionState State { get { return state; } }

        /// <summary>
        /// Open and Close only flip the state. Unlike the driver, Open reaches no server, so it
        /// never fails for a wrong host or wrong credentials.
        /// </summary>
        public override void Open() { state = ConnectionState.Open; }
        public override void Close() { state = ConnectionState.Closed; }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new OracleTransaction BeginTransaction() { return (OracleTransaction)base.BeginTransaction(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (state != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
            return new OracleTransaction(this, isolationLevel);
        }

        public new OracleCommand CreateCommand() { return new OracleCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private OracleConnection connection;
        private readonly IsolationLevel isolationLevel;

        internal OracleTransaction(OracleConnection connection, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.isolationLevel = isolationLevel;
        }

        public override IsolationLevel IsolationLevel { get { return isolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }

        // Nothing was written, so there is nothing to keep or undo.
        public override void Commit() { connection = null; }
        public override void Rollback() { connection = null; }
    }

    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand() { }
        public OracleCommand(string cmdText) { CommandText = cmdText; }
        public OracleCommand(string cmdText, OracleConnection conn) { CommandText = cmdText; Connection = conn; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// BindByName and ArrayBindCount are only stored and change nothing here. The driver binds
        /// parameters by position unless BindByName is true.
        /// </summary>
        public bool BindByName { get; set; }
        public int ArrayBindCount { get; set; }

        public new OracleConnection Connection { get; set; }
        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OracleConnection)value; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public new OracleParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public override void Cancel() { }
        public override void Prepare() { CheckOpen(); }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        public override int ExecuteNonQuery()
        {
            CheckOpen();
            return 0;
        }

        public override object ExecuteScalar()
        {
            CheckOpen();
            return null;
        }

        public new OracleDataReader ExecuteReader() { return (OracleDataReader)base.ExecuteReader(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            CheckOpen();
            // Only a Text command gets column names, and SelectColumns guesses them from its text.
            // A stored procedure's reader gets none, where the driver would describe the real
            // result.
            return new OracleDataReader(CommandType == CommandType.Text ? SelectColumns(CommandText) : new string[0],
                (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        private void CheckOpen()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
        }

        // The column names of a SELECT, as the server would describe its result: the alias where
        // one is given, else the column name, else the expression text in upper case. "*" names
        // nothing that is known without the tables.
        internal static string[] SelectColumns(string sql)
        {
            var columns = new List<string>();
            string text = (sql ?? string.Empty).Trim();
            // Text that does not open with "select" and whitespace gives no columns; a WITH query
            // is one case. Example: "select a.id, nvl(b.name,'x') nm from t" splits at the
            // top-level comma and at FROM into ID and NM. The depth count skips the comma inside
            // the call, and the quote flag skips 'x'.
            if (!text.StartsWith("select", StringComparison.OrdinalIgnoreCase) || text.Length < 7 || !char.IsWhiteSpace(text[6]))
                return columns.ToArray();
            int depth = 0, start = 6;
            bool quoted = false;
            for (int i = 6; i <= text.Length; i++)
            {
                // A comma is faked one past the end, so the last item is still closed when there
                // is no FROM.
                char c = i < text.Length ? text[i] : ',';
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                bool atFrom = depth == 0 && i < text.Length && char.IsWhiteSpace(text[i - 1]) && string.Compare(text, i, "from", 0, 4, StringComparison.OrdinalIgnoreCase) == 0
                    && (i + 4 == text.Length || !char.IsLetterOrDigit(text[i + 4]));
                if (depth == 0 && (c == ',' || atFrom || i == text.Length))
                {
                    string name = ColumnName(text.Substring(start, i - start).Trim());
                    if (name.Length > 0) columns.Add(name);
                    start = i + 1;
                    if (atFrom || i == text.Length) break;
                }
            }
            return columns.ToArray();
        }

        private static string ColumnName(string item)
        {
            if (item.Length == 0 || item == "*" || item.EndsWith(".*")) return string.Empty;
            if (item.StartsWith("distinct ", StringComparison.OrdinalIgnoreCase)) item = item.Substring(9).Trim();
            if (item.EndsWith("\"") && item.LastIndexOf('"', item.Length - 2) >= 0)
            {
                int open = item.LastIndexOf('"', item.Length - 2);
                // A double-quoted alias keeps its case and spaces, as Oracle keeps quoted names: x
                // "My Col" gives My Col.
                if (open == 0 || char.IsWhiteSpace(item[open - 1])) return item.Substring(open + 1, item.Length - open - 2);
            }
            int space = item.LastIndexOfAny(new[] { ' ', '\t', '\r', '\n' });
            string last = space < 0 ? item : item.Substring(space + 1);
            string before = space < 0 ? string.Empty : item.Substring(0, space).TrimEnd();
            // "expr alias" or "expr AS alias": the word before the alias ends a name, a call or a literal.
            if (IsIdentifier(last) && before.Length > 0 && (char.IsLetterOrDigit(before[before.Length - 1]) || ")'\"_".IndexOf(before[before.Length - 1]) >= 0)
                && !string.Equals(last, "END", StringComparison.OrdinalIgnoreCase)) return last.ToUpperInvariant();
            if (IsIdentifier(item.Replace(".", ""))) return item.Substring(item.LastIndexOf('.') + 1).ToUpperInvariant();
            // An expression with no alias keeps its text, with whitespace dropped and upper-cased,
            // so count( * ) gives COUNT(*).
            return string.Concat(item.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).ToUpperInvariant();
        }

        private static bool IsIdentifier(string token)
        {
            if (token.Length == 0 || !char.IsLetter(token[0])) return false;
            foreach (char c in token)
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '$' && c != '#') return false;
            return true;
        }
    }

    public sealed class OracleParameter : DbParameter
    {
        private OracleDbType oracleDbType;

        public OracleParameter() { }

        public OracleParameter(string parameterName, object obj)
        {
            ParameterName = parameterName;
            Value = obj;
        }

        public OracleDbType OracleDbType
        {
            get { return oracleDbType; }
            set
            {
                oracleDbType = value;
                DbType = value == OracleDbType.Blob ? DbType.Binary : value == OracleDbType.Varchar2 ? DbType.String : DbType.Object;
            }
        }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter param)
        {
            items.Add(param);
            return param;
        }

        public OracleParameter Add(string name, object val) { return Add(new OracleParameter(name, val)); }

        public OracleParameter Add(string name, OracleDbType dbType, object val, ParameterDirection dir)
        {
            return Add(new OracleParameter(name, val) { OracleDbType = dbType, Direction = dir });
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

        public override int Add(object value)
        {
            items.Add((OracleParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OracleParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OracleParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (OracleParameter)value); }
        public override void Remove(object value) { items.Remove(value as OracleParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OracleParameter)value; }
    }

    // A result with the columns the query names and no rows.
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly string[] columns;
        private OracleConnection closeWith;
        private bool closed;

        internal OracleDataReader(string[] columns, OracleConnection closeWith)
        {
            this.columns = columns;
            this.closeWith = closeWith;
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return columns.Length; } }
        public override bool HasRows { get { return false; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return columns.Length > 0 ? -1 : 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override void Close()
        {
            closed = true;
            if (closeWith != null) closeWith.Close();
            closeWith = null;
        }

        public override bool Read() { return false; }
        public override bool NextResult() { return false; }
        public override string GetName(int ordinal) { return columns[ordinal]; }
        /// <summary>
        /// Every column reports string and VARCHAR2, whatever its real type. The driver reports
        /// each column's own type.
        /// </summary>
        public override Type GetFieldType(int ordinal) { return typeof(string); }
        public override string GetDataTypeName(int ordinal) { return "VARCHAR2"; }

        public override int GetOrdinal(string name)
        {
            int index = Array.FindIndex(columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0) throw new IndexOutOfRangeException(name);
            return index;
        }

        public override DataTable GetSchemaTable()
        {
            // This schema table holds only five of the columns the driver's holds, and it gives
            // every column a fixed size of 4000.
            var schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < columns.Length; i++)
                schema.Rows.Add(columns[i], i, 4000, typeof(string), true);
            return schema;
        }

        // There is never a current row, so every read of a value fails as it does before Read().
        private static Exception NoRow() { return new InvalidOperationException("Operation is not valid due to the current state of the object"); }

        public override object GetValue(int ordinal) { throw NoRow(); }
        public override int GetValues(object[] values) { throw NoRow(); }
        public override bool IsDBNull(int ordinal) { throw NoRow(); }
        public override bool GetBoolean(int ordinal) { throw NoRow(); }
        public override byte GetByte(int ordinal) { throw NoRow(); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw NoRow(); }
        public override char GetChar(int ordinal) { throw NoRow(); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw NoRow(); }
        public override DateTime GetDateTime(int ordinal) { throw NoRow(); }
        public override decimal GetDecimal(int ordinal) { throw NoRow(); }
        public override double GetDouble(int ordinal) { throw NoRow(); }
        public override float GetFloat(int ordinal) { throw NoRow(); }
        public override Guid GetGuid(int ordinal) { throw NoRow(); }
        public override short GetInt16(int ordinal) { throw NoRow(); }
        public override int GetInt32(int ordinal) { throw NoRow(); }
        public override long GetInt64(int ordinal) { throw NoRow(); }
        public override string GetString(int ordinal) { throw NoRow(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand(selectCommandText, selectConnection);
        }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        // Even a result with no columns leaves the table the caller asked for in the DataSet, as
        // an empty one; a procedure with several ref cursor outputs leaves one table for each
        // (Table, Table1, ...).
        protected override int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable, IDbCommand command, CommandBehavior behavior)
        {
            int rows = base.Fill(dataSet, startRecord, maxRecords, srcTable, command, behavior);
            // The DataSet table name goes through TableMappings, so a mapping of srcTable is
            // followed; with no mapping, srcTable is used as given. Database.LoadDataSet passes
            // its tableName here, so "Orders" with two ref cursor outputs leaves tables Orders and
            // Orders1.
            string tableName = DataTableMappingCollection.GetTableMappingBySchemaAction(TableMappings, srcTable, srcTable, MissingMappingAction.Passthrough).DataSetTable;
            int cursors = 0;
            foreach (OracleParameter parameter in command.Parameters)
                if (parameter.OracleDbType == OracleDbType.RefCursor && parameter.Direction != ParameterDirection.Input)
                    cursors++;
            for (int i = 0; i < Math.Max(cursors, 1); i++)
                if (!dataSet.Tables.Contains(i == 0 ? tableName : tableName + i))
                    dataSet.Tables.Add(i == 0 ? tableName : tableName + i);
            return rows;
        }
    }
}
