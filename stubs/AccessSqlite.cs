// Stand-in for the Microsoft Access database engine (Jet/ACE OLE DB), which is not on Linux: a
// small ADO.NET provider over SQLite (Mono.Data.Sqlite). Commands take Access SQL as the program
// writes it and are rewritten for SQLite before they run: SELECT TOP n, #date# literals,
// ALTER COLUMN, SELECT @@IDENTITY, COUNTER, MEMO, CURRENCY and YESNO column types. Long integer columns read
// back as Int32, as they do from Access. A new database file gets the host's tables from schema.sql.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace AccessSqlite
{
    public sealed class AccessSqliteFactory : DbProviderFactory
    {
        public static readonly AccessSqliteFactory Instance = new AccessSqliteFactory();
        public override DbConnection CreateConnection() { return new AccessConnection(); }
        public override DbCommand CreateCommand() { return new AccessCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new AccessDataAdapter(); }
    }

    /// <summary>Rewrites Access SQL for SQLite, leaving quoted text as it is.</summary>
    public static class AccessSql
    {
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex Data = new Regex(@"#([^#']+)#");
        private static readonly Regex Counter = new Regex(@"(\w+)\s+COUNTER\b[^,)]*", RegexOptions.IgnoreCase);

        public static string Traduzir(string sql)
        {
            var sb = new StringBuilder();
            // Only the text outside single-quoted literals is rewritten.
            string[] partes = sql.Split('\'');
            for (int i = 0; i < partes.Length; i++)
            {
                if (i > 0) sb.Append('\'');
                sb.Append(i % 2 == 0 ? TraduzirTrecho(partes[i]) : partes[i]);
            }
            string result = sb.ToString();
            Match top = Top.Match(result);
            if (top.Success)
                result = "SELECT " + result.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            Match counter = Counter.Match(result);
            if (counter.Success)
            {
                result = Counter.Replace(result, "$1 INTEGER PRIMARY KEY AUTOINCREMENT");
                result = Regex.Replace(result, @",\s*CONSTRAINT\s+\w+\s+PRIMARY\s+KEY\s*\(\s*" + counter.Groups[1].Value + @"\s*\)", "", RegexOptions.IgnoreCase);
            }
            return result;
        }

        private static string TraduzirTrecho(string trecho)
        {
            trecho = Data.Replace(trecho, m =>
            {
                DateTime data;
                if (!DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                    return m.Value;
                return "'" + data.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            });
            trecho = Regex.Replace(trecho, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            trecho = Regex.Replace(trecho, @"\bMEMO\b", "TEXT", RegexOptions.IgnoreCase);
            trecho = Regex.Replace(trecho, @"\bCURRENCY\b", "DECIMAL", RegexOptions.IgnoreCase);
            trecho = Regex.Replace(trecho, @"\bYESNO\b", "BOOLEAN", RegexOptions.IgnoreCase);
            return trecho;
        }
    }

    public sealed class AccessConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        /// <summary>
        /// A database file that is not there yet is made with the host's tables, from the
        /// schema.sql beside the program, as the host would have made its .mdb.
        /// </summary>
        public override void Open()
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            bool novo = cs.ContainsKey("Data Source") && !System.IO.File.Exists(cs["Data Source"].ToString());
            Inner.Open();
            string schema = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
            if (!novo || !System.IO.File.Exists(schema))
                return;
            foreach (string sql in Regex.Replace(System.IO.File.ReadAllText(schema), @"--[^\n]*", "").Split(';'))
                if (sql.Trim().Length > 0)
                    using (DbCommand cmd = CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }
        /// <summary>
        /// The isolation level is ignored and SQLite's default is used, whereas
        /// OleDbConnection.BeginTransaction starts the transaction at the level it is given.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(); }
        protected override DbCommand CreateDbCommand() { return new AccessCommand { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class AccessCommand : DbCommand
    {
        private readonly SqliteCommand fInner = new SqliteCommand();
        private AccessConnection fConnection;

        public override string CommandText { get; set; }
        /// <summary>
        /// Stored but never passed to the SQLite command, so it has no effect here, whereas
        /// OleDbCommand defaults to 30 seconds and applies its timeout.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection
        {
            get { return fConnection; }
            set { fConnection = (AccessConnection)value; fInner.Connection = fConnection == null ? null : fConnection.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return fInner.Parameters; } }
        protected override DbTransaction DbTransaction
        {
            get { return fInner.Transaction; }
            set { fInner.Transaction = (SqliteTransaction)value; }
        }
        public override void Cancel() { fInner.Cancel(); }
        /// <summary>
        /// Does nothing in this stub, whereas OleDbCommand.Prepare creates a prepared version of
        /// the command on the data source.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        private SqliteCommand Preparar()
        {
            fInner.CommandText = AccessSql.Traduzir(CommandText);
            return fInner;
        }

        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+(\w+)\s+(.+?)\s*;?\s*$", RegexOptions.IgnoreCase);

        public override int ExecuteNonQuery()
        {
            Match alter = AlterColumn.Match(CommandText);
            return alter.Success ? AlterarColuna(alter.Groups[1].Value, alter.Groups[2].Value, AccessSql.Traduzir(alter.Groups[3].Value)) : Preparar().ExecuteNonQuery();
        }

        /// <summary>
        /// SQLite has no ALTER COLUMN: the table is made again with the column's new type and its
        /// rows copied over.
        /// </summary>
        private int AlterarColuna(string tabela, string coluna, string tipo)
        {
            var con = fConnection.Inner;
            string sql;
            using (var cmd = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", con))
            {
                cmd.Parameters.AddWithValue("@t", tabela);
                sql = (string)cmd.ExecuteScalar();
            }
            if (sql == null) throw new SqliteException("no such table: " + tabela);
            sql = Regex.Replace(sql, @"^\s*CREATE\s+TABLE\s+[""\[]?\w+[""\]]?", "CREATE TABLE " + tabela + "_alter", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"([(,]\s*[""\[]?" + coluna + @"[""\]]?\s+)\w+(\s*\(\d+\))?", "${1}" + tipo, RegexOptions.IgnoreCase);
            using (var tr = con.BeginTransaction())
            {
                foreach (string passo in new[] { sql, "INSERT INTO " + tabela + "_alter SELECT * FROM " + tabela, "DROP TABLE " + tabela, "ALTER TABLE " + tabela + "_alter RENAME TO " + tabela })
                    using (var cmd = new SqliteCommand(passo, con, tr)) cmd.ExecuteNonQuery();
                tr.Commit();
            }
            return 0;
        }
        public override object ExecuteScalar() { return Preparar().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new AccessDataReader(Preparar().ExecuteReader(behavior));
        }
        protected override void Dispose(bool disposing) { if (disposing) fInner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class AccessDataAdapter : DbDataAdapter
    {
    }

    /// <summary>Reads long integer columns as Int32 and text columns with their declared size.</summary>
    public sealed class AccessDataReader : DbDataReader
    {
        private readonly DbDataReader fInner;
        public AccessDataReader(DbDataReader inner) { fInner = inner; }

        private bool Inteiro(int i)
        {
            string tipo = (fInner.GetDataTypeName(i) ?? "").ToUpperInvariant();
            return tipo == "INTEGER" || tipo == "INT" || tipo == "LONG" || tipo == "COUNTER";
        }

        public override Type GetFieldType(int i) { return Inteiro(i) ? typeof(int) : fInner.GetFieldType(i); }
        public override object GetValue(int i)
        {
            object value = fInner.GetValue(i);
            return Inteiro(i) && value is long ? (object)Convert.ToInt32(value) : value;
        }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override DataTable GetSchemaTable()
        {
            DataTable schema = fInner.GetSchemaTable();
            if (schema == null) return null;
            foreach (DataRow row in schema.Rows)
            {
                int i = Convert.ToInt32(row["ColumnOrdinal"]);
                if (Inteiro(i)) row["DataType"] = typeof(int);
                Match size = Regex.Match(fInner.GetDataTypeName(i) ?? "", @"\((\d+)\)");
                if (size.Success) row["ColumnSize"] = int.Parse(size.Groups[1].Value);
                // Like the engine without KeyInfo: outer joins may bring nulls, and no key is reported.
                row["AllowDBNull"] = true; row["IsKey"] = false; row["IsUnique"] = false;
            }
            return schema;
        }

        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return fInner.Depth; } }
        public override int FieldCount { get { return fInner.FieldCount; } }
        public override bool HasRows { get { return fInner.HasRows; } }
        public override bool IsClosed { get { return fInner.IsClosed; } }
        public override int RecordsAffected { get { return fInner.RecordsAffected; } }
        public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public override byte GetByte(int i) { return fInner.GetByte(i); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int l) { return fInner.GetBytes(i, o, b, bo, l); }
        public override char GetChar(int i) { return fInner.GetChar(i); }
        public override long GetChars(int i, long o, char[] b, int bo, int l) { return fInner.GetChars(i, o, b, bo, l); }
        public override string GetDataTypeName(int i) { return fInner.GetDataTypeName(i); }
        public override DateTime GetDateTime(int i) { return fInner.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public override Guid GetGuid(int i) { return fInner.GetGuid(i); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public override string GetName(int i) { return fInner.GetName(i); }
        public override int GetOrdinal(string name) { return fInner.GetOrdinal(name); }
        public override string GetString(int i) { return Convert.ToString(GetValue(i)); }
        public override bool IsDBNull(int i) { return fInner.IsDBNull(i); }
        public override bool NextResult() { return fInner.NextResult(); }
        public override bool Read() { return fInner.Read(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override void Close() { fInner.Close(); }
    }
}
