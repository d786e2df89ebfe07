/*
 * Wraps one ADO.NET connection to an Access database. The constructor works out the file path,
 * mapping it through App.config and making it absolute against the application folder, and then
 * builds the connection from the provider and connection-string settings for Tipo. Every command
 * goes through Comando, which opens the connection on first use and joins the transaction that
 * Begin starts; Commit and Rollback clear that transaction, and Dispose rolls back any that is
 * still open. Fill and the Result methods turn exceptions into failures, while ExecuteScalar and
 * ExecuteNonQuery let them through. Update inserts or updates a DbSqlRow.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Garlavel
{
  /// <summary>
  /// Connection to the Garlavel database (an Access file). The ADO.NET provider and its connection
  /// string come from App.config ("Provider.Access", "ConnectionString.Access"); a setting named
  /// after a database path maps that path to a file on this machine.
  /// </summary>
  public class DbSql : IDisposable
  {
    /// <summary>
    /// There is one connection per instance. It is opened on demand by Comando or Begin and stays
    /// open until Dispose.
    /// </summary>
    private readonly DbConnection fConexao;
    /// <summary>
    /// This is null outside Begin and Commit/Rollback. While it is set, every command made by
    /// Comando runs inside it.
    /// </summary>
    private DbTransaction fTransacao;

    /// <summary>
    /// Reads DbArquivo straight from App.config, without any value a host container might supply.
    /// </summary>
    public DbSql() : this(ConfigurationManager.AppSettings["DbArquivo"])
    {
    }

    public DbSql(DbConfig config) : this(config.DbArquivo)
    {
    }

    public DbSql(string mdbPath)
    {
      // A setting whose key equals the given path replaces that path. A null path looks up the
      // empty key.
      string mapeado = ConfigurationManager.AppSettings[mdbPath ?? ""];
      if (!string.IsNullOrEmpty(mapeado))
        mdbPath = mapeado;
      // Relative paths resolve against the application's base folder, not the current working
      // directory.
      if (!Path.IsPathRooted(mdbPath))
        mdbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, mdbPath);
      Arquivo = mdbPath;
      DbProviderFactory factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["Provider." + Tipo]);
      fConexao = factory.CreateConnection();
      // The {0} in the connection-string setting receives the resolved file path.
      fConexao.ConnectionString = string.Format(ConfigurationManager.AppSettings["ConnectionString." + Tipo], mdbPath);
    }

    public Tipos Tipo
    {
      // Tipo is always Access, so the constructor always reads the ".Access" settings.
      get { return Tipos.Access; }
    }

    public string Arquivo { get; private set; }

    /// <summary>
    /// The current unit (tabela_config.Unidade); 0 when it is not set.
    /// </summary>
    public int IdUnidadeAtual
    {
      get
      {
        // Checking the column first means a database without it gives 0 instead of a failing
        // query.
        object res = CampoExiste("tabela_config", "Unidade") ? ExecuteScalar("SELECT TOP 1 Unidade FROM tabela_config") : null;
        return res == null || res == DBNull.Value ? 0 : Convert.ToInt32(res);
      }
    }

    private DbCommand Comando(string sql, object[] valores)
    {
      // Parameters are unnamed and positional, so they fill the ? placeholders in order. A null
      // value is sent as DBNull.
      if (fConexao.State != ConnectionState.Open)
        fConexao.Open();
      DbCommand cmd = fConexao.CreateCommand();
      cmd.CommandText = sql;
      cmd.Transaction = fTransacao;
      foreach (object valor in valores ?? new object[0])
      {
        DbParameter p = cmd.CreateParameter();
        p.Value = valor ?? DBNull.Value;
        cmd.Parameters.Add(p);
      }
      return cmd;
    }

    /// <summary>
    /// Runs a query; values fill its ? placeholders in order. Gives null when the query fails.
    /// </summary>
    public DataTable Fill(string sql, params object[] valores)
    {
      // Failures come back as null, with no message; callers that need the error use FillResult.
      ItemResult<DataTable> result = FillResult(sql, valores);
      return result.Sucesso ? result.Dados : null;
    }

    public ItemResult<DataTable> FillResult(string sql, params object[] valores)
    {
      var result = new ItemResult<DataTable>();
      try
      {
        using (DbCommand cmd = Comando(sql, valores))
        using (DbDataReader reader = cmd.ExecuteReader())
        {
          var table = new DataTable();
          // Load reads every row before the reader is disposed, so the table stays usable
          // afterwards.
          table.Load(reader);
          result.Dados = table;
          result.Sucesso = true;
        }
      }
      catch (Exception e)
      {
        result.Sucesso = false;
        result.Mensagem = e.Message;
      }
      return result;
    }

    public object ExecuteScalar(string sql, params object[] valores)
    {
      // Returns null when the query yields no row and DBNull when the value is null, so callers
      // check for both. Exceptions propagate.
      using (DbCommand cmd = Comando(sql, valores))
        return cmd.ExecuteScalar();
    }

    public int ExecuteNonQuery(string sql, params object[] valores)
    {
      using (DbCommand cmd = Comando(sql, valores))
        return cmd.ExecuteNonQuery();
    }

    public ItemResult<int> ExecuteNonQueryResult(string sql, params object[] valores)
    {
      var result = new ItemResult<int>();
      try
      {
        result.Dados = ExecuteNonQuery(sql, valores);
        result.Sucesso = true;
      }
      catch (Exception e)
      {
        result.Sucesso = false;
        result.Mensagem = e.Message;
      }
      return result;
    }

    public void Begin()
    {
      // BeginTransaction needs an open connection.
      if (fConexao.State != ConnectionState.Open)
        fConexao.Open();
      fTransacao = fConexao.BeginTransaction();
    }

    public void Commit()
    {
      // Clearing the field makes later commands run outside any transaction. Calling Commit
      // without Begin does nothing.
      if (fTransacao != null) fTransacao.Commit();
      fTransacao = null;
    }

    public void Rollback()
    {
      if (fTransacao != null) fTransacao.Rollback();
      fTransacao = null;
    }

    #region Literais

    public string Con_Texto(string texto)
    {
      // Doubles each single quote, so d'agua becomes 'd''agua'. Null gives an unquoted NULL.
      return texto == null ? "NULL" : "'" + texto.Replace("'", "''") + "'";
    }

    public string Con_Boolean(bool test)
    {
      return test ? "True" : "False";
    }

    /// <summary>
    /// A date literal. By default only the date is kept (midnight); endOfDay keeps the time of
    /// day as given; with setarTempo the time is set to 00:00:00, or to 23:59:59 with endOfDay.
    /// </summary>
    public string Con_DataHora(DateTime data, bool endOfDay = false, bool setarTempo = false)
    {
      // For a value at 10:30, the default gives 00:00:00, endOfDay alone keeps 10:30, and
      // setarTempo with endOfDay gives 23:59:59 of the same day.
      if (setarTempo)
        data = endOfDay ? data.Date.AddDays(1).AddSeconds(-1) : data.Date;
      else if (!endOfDay)
        data = data.Date;
      // Access date literals are delimited by #. The invariant culture fixes the digits and
      // separators.
      return data.ToString("#yyyy-MM-dd HH:mm:ss#", CultureInfo.InvariantCulture);
    }

    public string Con_Valor(decimal valor)
    {
      // Uses a dot separator with two to ten decimals: 5 gives "5.00" and 1.2345 gives "1.2345".
      return valor.ToString("0.00########", CultureInfo.InvariantCulture);
    }

    #endregion

    #region Estrutura

    /// <summary>
    /// The table's columns, with the declared size of text columns in MaxLength; null when the
    /// table does not exist.
    /// </summary>
    public DataTable GetSchema(string tabela)
    {
      try
      {
        // WHERE 1 = 0 returns no rows and SchemaOnly reads only column metadata. A DbException
        // here means the table is missing, which TabelaExiste and CampoExiste rely on.
        using (DbCommand cmd = Comando(string.Format("SELECT * FROM {0} WHERE 1 = 0", tabela), null))
        using (DbDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
        {
          var table = new DataTable(tabela);
          foreach (DataRow coluna in reader.GetSchemaTable().Rows)
          {
            DataColumn col = table.Columns.Add(coluna["ColumnName"].ToString(), (Type)coluna["DataType"]);
            int tamanho = Convert.ToInt32(coluna["ColumnSize"]);
            if (col.DataType == typeof(string) && tamanho > 0)
              col.MaxLength = tamanho;
          }
          return table;
        }
      }
      catch (DbException)
      {
        return null;
      }
    }

    public bool TabelaExiste(string tabela)
    {
      using (DataTable schema = GetSchema(tabela))
        return schema != null;
    }

    public bool CampoExiste(string tabela, string campo)
    {
      using (DataTable schema = GetSchema(tabela))
        return schema != null && schema.Columns.Contains(campo);
    }

    public string GetTypeName(Type tipo, int tamanho)
    {
      // Nullable types are unwrapped, so int? maps like int. For text, (string, 50) gives TEXT(50)
      // and size 0 gives MEMO.
      tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
      if (tipo == typeof(string))
        return tamanho > 0 ? string.Format("TEXT({0})", tamanho) : "MEMO";
      if (tipo == typeof(int) || tipo == typeof(long) || tipo == typeof(short))
        return "INTEGER";
      if (tipo == typeof(decimal))
        return "CURRENCY";
      if (tipo == typeof(double) || tipo == typeof(float))
        return "DOUBLE";
      if (tipo == typeof(DateTime))
        return "DATETIME";
      if (tipo == typeof(bool))
        return "YESNO";
      throw new NotSupportedException("Tipo sem coluna correspondente: " + tipo.Name);
    }

    /// <summary>
    /// The column definition of an auto-numbered key.
    /// </summary>
    public string GetPrimaryKey(string nome, DbCampoChaves chave, Type tipo, int tamanho)
    {
      // Always gives COUNTER, whatever the key kind, type or size.
      return string.Format("{0} COUNTER", nome);
    }

    public void UpdateDatabaseAdicionaCampo(string tabela, string campo, int tamanho, Type tipo, bool autoIncremento, object valorPadrao)
    {
      // autoIncremento overrides the type with COUNTER.
      string tipoNome = autoIncremento ? "COUNTER" : GetTypeName(tipo, tamanho);
      ExecuteNonQuery(string.Format("ALTER TABLE {0} ADD COLUMN {1} {2}", tabela, campo, tipoNome));
      // Existing rows get the default value through one UPDATE; a null default leaves them empty.
      if (valorPadrao != null)
        ExecuteNonQuery(string.Format("UPDATE {0} SET {1} = ?", tabela, campo), valorPadrao);
    }

    public void UpdateDatabaseAumentaCampoTexto(string tabela, string campo, int tamanho)
    {
      ExecuteNonQuery(string.Format("ALTER TABLE {0} ALTER COLUMN {1} TEXT({2})", tabela, campo, tamanho));
    }

    #endregion

    #region Gravação

    public int Excluir(string tabela, string campo, object valor)
    {
      return ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE {1} = ?", tabela, campo), valor);
    }

    private static bool vazio(object valor)
    {
      // Null, DBNull and any integer or decimal of 0 or less count as empty, so a key of 0 or -1
      // is treated as unset. Strings and other types are never empty.
      if (valor == null || valor == DBNull.Value) return true;
      if (valor is int || valor is long || valor is short || valor is decimal)
        return Convert.ToDecimal(valor) <= 0;
      return false;
    }

    /// <summary>
    /// Inserts the row, or updates it when its key is set and already stored (a single-row table
    /// is always updated in place). A new row gets its auto-numbered or calculated key, and its
    /// complementary field, when empty, takes the key's value; with retornarValores these reach
    /// the row's fields.
    /// </summary>
    public void Update(DbSqlRow row, bool retornarValores)
    {
      // Only the first key field and the first complementary field get special handling; any
      // others are saved as plain values.
      DbSqlField chave = row.FirstOrDefault(f => f.Chave != DbCampoChaves.Nenhuma);
      DbSqlField complementar = row.FirstOrDefault(f => f.Complementar);
      string tabela = row.Tabela;

      bool existe;
      // In a single-row table, any existing row means the row is updated.
      if (row.Single)
        existe = Convert.ToInt32(ExecuteScalar(string.Format("SELECT COUNT(*) FROM {0}", tabela))) > 0;
      else
        existe = chave != null && !vazio(chave.Value) &&
          Convert.ToInt32(ExecuteScalar(string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = ?", tabela, chave.Nome), chave.Value)) > 0;

      if (existe)
      {
        // A single-row update sets every field, key included, with no WHERE. Otherwise the key is
        // left out of SET and used in WHERE.
        List<DbSqlField> campos = row.Where(f => f != chave || row.Single).ToList();
        string sql = string.Format("UPDATE {0} SET {1}", tabela, string.Join(", ", campos.Select(f => f.Nome + " = ?")));
        var valores = campos.Select(f => f.Value).ToList();
        if (!row.Single)
        {
          sql += string.Format(" WHERE {0} = ?", chave.Nome);
          valores.Add(chave.Value);
        }
        ExecuteNonQuery(sql, valores.ToArray());
        return;
      }

      object valorChave = chave == null ? null : chave.Value;
      // An empty auto-increment key is left out of the INSERT so the database numbers it.
      bool gerada = chave != null && chave.AutoIncrement && vazio(valorChave);
      if (chave != null && chave.Chave == DbCampoChaves.Calculada && vazio(valorChave))
      {
        object max = ExecuteScalar(string.Format("SELECT MAX({0}) FROM {1}", chave.Nome, tabela));
        // A calculated key takes the table's maximum plus one: a maximum of 41 gives 42, and an
        // empty table gives 1.
        valorChave = (max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
      }

      List<DbSqlField> inseridos = row.Where(f => f != chave || !gerada).ToList();
      ExecuteNonQuery(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", tabela,
                                    string.Join(", ", inseridos.Select(f => f.Nome)),
                                    string.Join(", ", inseridos.Select(f => "?"))),
                      inseridos.Select(f => f == chave ? valorChave : f.Value).ToArray());
      if (gerada)
        valorChave = Convert.ToInt32(ExecuteScalar("SELECT @@IDENTITY"));

      object valorComplementar = complementar == null ? null : complementar.Value;
      if (complementar != null && chave != null && vazio(valorComplementar))
      {
        valorComplementar = valorChave;
        // The row is already inserted, so a second UPDATE copies the key into the empty
        // complementary field.
        ExecuteNonQuery(string.Format("UPDATE {0} SET {1} = ? WHERE {2} = ?", tabela, complementar.Nome, chave.Nome), valorComplementar, valorChave);
      }

      if (retornarValores)
      {
        if (chave != null) chave.Value = valorChave;
        if (complementar != null) complementar.Value = valorComplementar;
      }
    }

    #endregion

    public void Dispose()
    {
      // Any transaction not committed is rolled back, so its work is discarded.
      Rollback();
      fConexao.Dispose();
    }
  }
}
