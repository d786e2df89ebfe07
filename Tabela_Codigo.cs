/*
 * Row shape of Tabela_Codigo, with each public property a column sized by DbTamanho. No property
 * carries a key attribute, so creating the table adds no primary key constraint.
 */
using System;

namespace Garlavel
{
  /// <summary>
  /// Tabela TABELA_CODIGO
  /// </summary>
  public class Tabela_Codigo : DbTabelaDef
  {
    [DbTamanhoAttribute(20)]
    public string Barras { get; set; }
    [DbTamanhoAttribute(40)]
    public string Codigo { get; set; }
    [DbTamanhoAttribute(3)]
    public string Cor { get; set; }
    [DbTamanhoAttribute(3)]
    public string Tamanho { get; set; }
    public DateTime? Data_Atualizado { get; set; }
    public DateTime? Data_gpo { get; set; }
    public DateTime? Data_WEB { get; set; }
    /// <summary>
    /// Written only when version 11 is active and both version-11 columns exist.
    /// </summary>
    [DbVersao11Attribute]
    [DbTamanhoAttribute(15)]
    public decimal? Quantidade { get; set; }
    [DbTamanhoAttribute(15)]
    [DbVersao11Attribute]
    public decimal? Preco_Venda { get; set; }
    /// <summary>
    /// Kept out of CREATE TABLE, the column updates and Gravar.
    /// </summary>
    [DbNaoPersistirAttribute]
    public bool Selecionado { get; set; }

  }
}
