using System;
using System.Collections.Generic;
using System.Linq;

namespace Garlavel
{
  /// <summary>
  /// A value to save in a column.
  /// </summary>
  public class DbSqlField
  {
    public DbSqlField(string nome, object value, Type tipo, bool complementar)
    {
      Nome = nome;
      Value = value;
      Tipo = tipo;
      Complementar = complementar;
    }

    public string Nome { get; private set; }
    public object Value { get; set; }
    public Type Tipo { get; private set; }
    public bool Complementar { get; private set; }
    public DbCampoChaves Chave { get; set; }
    public bool AutoIncrement { get; set; }
  }

  /// <summary>
  /// The fields of one row of a table, for DbSql.Update.
  /// </summary>
  public class DbSqlRow : List<DbSqlField>
  {
    public DbSqlRow(string tabela)
    {
      Tabela = tabela;
    }

    public string Tabela { get; private set; }

    /// <summary>The table holds a single row, which is updated in place.</summary>
    public bool Single { get; set; }

    public DbSqlField this[string nome]
    {
      get { return this.FirstOrDefault(f => string.Compare(f.Nome, nome, true) == 0); }
    }
  }
}
