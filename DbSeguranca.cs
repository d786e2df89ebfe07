using System;

namespace Garlavel {
  /// <summary>
  /// The user's permissions and saved orderings, one Tabela_Seguranca row per employee and
  /// function code.
  /// </summary>
  public class DbSeguranca {
    private readonly DbConfig fConfig;

    public DbSeguranca(DbConfig config) {
      fConfig = config;
    }

    /// <summary>
    /// Reads the stored value of one column, or with escrita stores valor and returns it; a code
    /// with no row gives valor.
    /// </summary>
    private object Valor(string coluna, int codigo, int funcionario, bool escrita, object valor) {
      using (DbSql dbSql = new DbSql(fConfig)) {
        object atual = dbSql.ExecuteScalar("SELECT " + coluna + " FROM Tabela_Seguranca WHERE Funcionario = ? AND Codigo = ?", funcionario, codigo);
        if (!escrita)
          return atual == null || atual == DBNull.Value ? valor : atual;
        if (atual == null)
          dbSql.ExecuteNonQuery("INSERT INTO Tabela_Seguranca (Funcionario, Codigo, " + coluna + ") VALUES (?, ?, ?)", funcionario, codigo, valor);
        else
          dbSql.ExecuteNonQuery("UPDATE Tabela_Seguranca SET " + coluna + " = ? WHERE Funcionario = ? AND Codigo = ?", valor, funcionario, codigo);
        return valor;
      }
    }

    public bool PermissoesV6(int codigo, int funcionario, bool escrita, bool defaultValue) {
      return Convert.ToBoolean(Valor("Permissao", codigo, funcionario, escrita, defaultValue));
    }

    public int Ordenacao(int codigo, int funcionario, bool escrita, int defaultValue) {
      return Convert.ToInt32(Valor("Ordenacao", codigo, funcionario, escrita, defaultValue));
    }
  }
}
