using System;
using System.Reflection;

namespace Garlavel
{
  /// <summary>
  /// Base of the column attributes of a DbTabelaDef; IsDefined tells whether a property carries it.
  /// </summary>
  public abstract class DbAtributo : Attribute
  {
    protected static bool Definido<T>(PropertyInfo info) where T : Attribute
    {
      return info != null && Attribute.IsDefined(info, typeof(T), true);
    }
  }

  /// <summary>
  /// Simple key; with autoIncrement the database numbers the new rows.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbChaveSimplesAttribute : DbAtributo
  {
    public DbChaveSimplesAttribute(bool autoIncrement = false) { AutoIncrement = autoIncrement; }
    public bool AutoIncrement { get; private set; }
    /// <summary>Name of the primary key constraint; empty gives one made from the table name.</summary>
    public string Name { get; set; }
    public static bool IsDefined(PropertyInfo info) { return Definido<DbChaveSimplesAttribute>(info); }
  }

  /// <summary>
  /// Calculated key; with calcular a new row takes the highest value in the table plus one.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbChaveCalculadaAttribute : DbAtributo
  {
    public DbChaveCalculadaAttribute(bool calcular = false) { Calcular = calcular; }
    public bool Calcular { get; private set; }
    public string Name { get; set; }
    public static bool IsDefined(PropertyInfo info) { return Definido<DbChaveCalculadaAttribute>(info); }
  }

  /// <summary>
  /// Complementary value: a new row with none takes the value of its key.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbComplementarAttribute : DbAtributo
  {
    public static bool IsDefined(PropertyInfo info) { return Definido<DbComplementarAttribute>(info); }
  }

  /// <summary>
  /// Not a column: never created nor saved.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbNaoPersistirAttribute : DbAtributo
  {
    public static bool IsDefined(PropertyInfo info) { return Definido<DbNaoPersistirAttribute>(info); }
  }

  /// <summary>
  /// Saved only in version 11 mode (see DbTabelaDef.Gravar).
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbVersao11Attribute : DbAtributo
  {
    public static bool IsDefined(PropertyInfo info) { return Definido<DbVersao11Attribute>(info); }
  }

  /// <summary>
  /// Size of a text column; without a size the column is a memo.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DbTamanhoAttribute : DbAtributo
  {
    public DbTamanhoAttribute() { }
    public DbTamanhoAttribute(int tamanho) { Tamanho = tamanho; }
    public int Tamanho { get; private set; }

    /// <summary>The declared size, or 0 when the property has none.</summary>
    public static int GetTamanho(PropertyInfo info)
    {
      var atributo = Attribute.GetCustomAttribute(info, typeof(DbTamanhoAttribute), true) as DbTamanhoAttribute;
      return atributo == null ? 0 : atributo.Tamanho;
    }
  }

  /// <summary>
  /// A field of a DbTabelaDef as read from its property.
  /// </summary>
  public class DbCampo
  {
    public PropertyInfo Info { get; set; }
    public string Nome { get; set; }
    public Type Tipo { get; set; }
    public DbCampoChaves Chave { get; set; }
    public bool Persistir { get; set; }
    public int Tamanho { get; set; }
    public bool Autocontador { get; set; }
  }
}
