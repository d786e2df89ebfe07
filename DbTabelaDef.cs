/*
 * Maps a class onto a database table by reflection: the type name is the table name, and the
 * public properties declared on that type are the columns. These are read once into DbCampo
 * entries, with key, size, persist and auto-increment flags taken from attributes. The loaders
 * build SELECT statements, create instances with Activator and copy matching columns into
 * properties, turning DBNull into null. Gravar trims strings to their size, hands the row to
 * DbSql.Update and copies the key and complementary values back, while DbAtualizador reads Campos
 * to create or alter tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace Garlavel {
  /// <summary>
  /// Description define a definição de tabela para catálogo
  /// </summary>
  public class DbTabelaDef {
    /// <summary>
    /// Subclasses can override this to map a type onto a table with another name; ToString and
    /// every SQL builder here go through it.
    /// </summary>
    public virtual string GetNome() {
      return this.GetType().Name;
    }
    
    /// <summary>
    /// Filled on the first access to Campos or Infos and never refreshed; both lists keep property
    /// order.
    /// </summary>
    private List<DbCampo> fCampos = new List<DbCampo>();
    private List<PropertyInfo> fInfos = new List<PropertyInfo>();
    private PropertyInfo fKeyInfo, fComplementarInfo;
    
    public IEnumerable<DbCampo> Campos {
      get {
        atualizaCampos();
        return fCampos;
      }
    }
    
    public IEnumerable<PropertyInfo> Infos {
      get {
        atualizaCampos();
        return fInfos;
      }
    }
    
    public virtual bool Unico() {
      return false;
    }
    
    /// <summary>
    /// Exact, case-sensitive match; returns null when no field has that name.
    /// </summary>
    public DbCampo this[string name] {
      get {
        return Campos.FirstOrDefault(f => f.Nome == name);
      }
    }
    
    private void atualizaCampos() {
      // The count doubles as the loaded flag, and fInfos is only appended here, so it stays in
      // step with fCampos.
      if (fCampos.Count > 0) return;
      // Only properties declared on the concrete type count, so properties inherited from a base
      // subclass are not columns.
      fInfos.AddRange(this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType.Equals(this.GetType())));
      bool isAuto = false;
      DbCampoChaves chave;
      {
        foreach (PropertyInfo info in fInfos) {
          isAuto = false;
          // When several properties carry key attributes, the last one wins; the same holds for
          // the complementary attribute below.
          if (DbChaveSimplesAttribute.IsDefined(info) || DbChaveCalculadaAttribute.IsDefined(info))
            fKeyInfo = info;
          if (DbComplementarAttribute.IsDefined(info))
            fComplementarInfo = info;
          chave = DbCampoChaves.Nenhuma;
          if (DbChaveSimplesAttribute.IsDefined(info)) {
            DbChaveSimplesAttribute simple = info.GetCustomAttributes(typeof (DbChaveSimplesAttribute), true).FirstOrDefault() as DbChaveSimplesAttribute;
            // Auto-increment is read only from a simple key, so calculated keys never
            // auto-increment.
            if (simple != null && simple.AutoIncrement) {
              isAuto = true;
            }
            chave = DbCampoChaves.Simples;
          } else if (DbChaveCalculadaAttribute.IsDefined(info)) {
            chave = DbCampoChaves.Calculada;
          }
          fCampos.Add(new DbCampo {
                        Info = info,
                        Nome = info.Name,
                        Tipo = info.PropertyType,
                        Chave = chave,
                        Persistir = !DbNaoPersistirAttribute.IsDefined(info),
                        Tamanho = DbTamanhoAttribute.GetTamanho(info),
                        Autocontador = isAuto
                      });
        }
      }
    }
    
    public override string ToString() {
      return GetNome();
    }
    
    
    public bool CarregaPrimeiro(DbSql dbSql) {
      bool result = false;
      // There is no ORDER BY, so which row counts as first depends on the database.
      string sql = String.Format("SELECT TOP 1 * FROM {0}", ToString());
      using (DataTable table = dbSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          result = true;
          object obj;
          foreach (PropertyInfo info in this.Infos) {
            if (table.Columns.Contains(info.Name)) {
              obj = table.Rows[0][info.Name];
              if (obj == DBNull.Value) {
                obj = null;
              }
              // Values are set unconverted, so the column type must already fit the property.
              info.SetValue(this, obj, null);
            }
          }
        }
      }
      return result;
    }
    
    public static List<T> CarregarTodos<T>(DbSql dbSql, string sort = "") where T : DbTabelaDef {
      List<T> result = new List<T>();
      // The sort text goes after ORDER BY as given, for example "Nome DESC".
      if (!string.IsNullOrEmpty(sort)) sort = " ORDER BY " + sort;
      // A throwaway instance supplies the table name, so T needs a public parameterless
      // constructor.
      string sql = String.Format("SELECT * FROM {0}{1}", Activator.CreateInstance<T>().GetNome(), sort);
      using (DataTable table = dbSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          T initem;
          object obj;
          foreach (DataRow row in table.Rows) {
            initem = Activator.CreateInstance<T>();
            foreach (PropertyInfo info in initem.Infos) {
              if (table.Columns.Contains(info.Name)) {
                obj = row[info.Name];
                if (obj == DBNull.Value) {
                  obj = null;
                }
                info.SetValue(initem, obj, null);
              }
            }
            result.Add(initem);
          }
        }
      }
      return result;
    }
    
    public static List<T> Carregar<T>(DbSql dbSql, string where) where T : DbTabelaDef {
      List<T> result = new List<T>();
      if (String.IsNullOrEmpty(where))
        where = "1 = 0";
      string sql = String.Format("SELECT * FROM {0} WHERE {1}", Activator.CreateInstance<T>().GetNome(), where);
      using (DataTable table = dbSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          T initem;
          object obj;
          foreach (DataRow row in table.Rows) {
            initem = Activator.CreateInstance<T>();
            foreach (PropertyInfo info in initem.Infos) {
              if (table.Columns.Contains(info.Name)) {
                obj = row[info.Name];
                if (obj == DBNull.Value) {
                  obj = null;
                }
                info.SetValue(initem, obj, null);
              }
            }
            result.Add(initem);
          }
        }
      }
      return result;
    }
    
    public static List<T> CarregarSql<T>(DbSql dbSql, string sql) where T : DbTabelaDef {
      List<T> result = new List<T>();
      using (DataTable table = dbSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          T initem;
          object obj;
          Type tp;
          foreach (DataRow row in table.Rows) {
            initem = Activator.CreateInstance<T>();
            foreach (PropertyInfo info in initem.Infos) {
              if (table.Columns.Contains(info.Name)) {
                obj = row[info.Name];
                if (obj == DBNull.Value) {
                  obj = null;
                }
                if (obj == null) {
                  info.SetValue(initem, obj, null);
                } else {
                  tp = info.PropertyType;
                  // Nullable properties are converted to their underlying type, so an int column
                  // read into a decimal? property becomes a decimal.
                  if (Nullable.GetUnderlyingType(tp) != null)
                    tp = Nullable.GetUnderlyingType(tp);
                  info.SetValue(initem, Convert.ChangeType(obj, tp), null);
                }
              }
            }
            result.Add(initem);
          }
        }
      }
      return result;
    }
    
    
    
    public static Exception Excluir<T>(DbSql dbSql, T registro) where T : DbTabelaDef {
      Exception result = null;
      // The type must mark a key property, because fKeyInfo is read here, outside the try.
      registro.atualizaCampos();
      string sql = String.Format("DELETE FROM {0} WHERE {1} = {2}", registro.GetNome(),
                                 registro.fKeyInfo.Name,
                                 registro.fKeyInfo.GetValue(registro, null));
      // Only a failing execution is caught; it comes back as the return value, which is null on
      // success.
      try {
        dbSql.ExecuteNonQuery(sql);
      } catch (Exception e) {
        result = e;
      }
      return result;
    }
    
    
    
    public bool Gravar(DbSql dbSql) {
      bool result = true;

      foreach (DbCampo campo in Campos) {
        // Strings over their size are cut, so a 25-character Barras with size 20 keeps its first
        // 20 characters; this changes the object itself.
        if (campo.Tipo.Equals(typeof(string)) && campo.Tamanho > 0) {
          object txt = campo.Info.GetValue(this, null);
          if (txt != null && txt.ToString().Length > campo.Tamanho) {
            campo.Info.SetValue(this, txt.ToString().Substring(0, campo.Tamanho), null);
          }
        }
      }
      
      var item = new DbSqlRow(ToString());
      {
        PropertyInfo ainfo = null;
        foreach (PropertyInfo info in Infos) {
          bool isComp = DbComplementarAttribute.IsDefined(info);
          bool isAuto = false;
          if (isComp)
            ainfo = info;

          DbCampoChaves chave = DbCampoChaves.Nenhuma;
          if (DbChaveSimplesAttribute.IsDefined(info)) {
            var simple = info.GetCustomAttributes(typeof (DbChaveSimplesAttribute), true).FirstOrDefault() as DbChaveSimplesAttribute;
            if (simple != null)
              isAuto = simple.AutoIncrement;
            chave = DbCampoChaves.Simples;
          } else if (DbChaveCalculadaAttribute.IsDefined(info)) {
            chave = DbCampoChaves.Calculada;
          }
          if (!DbNaoPersistirAttribute.IsDefined(info)) {
            // This reads as (versao11 and both Tabela_Codigo columns exist) or not a version-11
            // field, so version-11 properties are written only when the database has the
            // Quantidade and Preco_Venda columns, whatever table is being saved.
            if (Program.versao11 && dbSql.CampoExiste("Tabela_Codigo","Quantidade") && dbSql.CampoExiste("Tabela_Codigo","Preco_Venda") || !DbVersao11Attribute.IsDefined(info)) {
              
              var fld = new DbSqlField(info.Name, info.GetValue(this, null), info.PropertyType, isComp);
              fld.Chave = chave;
              fld.AutoIncrement = isAuto;
              item.Add(fld);
            }
          }
        }
        item.Single = this.Unico();
        dbSql.Update(item, true);
        // After Update, the key and the complementary property are read back from the row and
        // converted to their underlying type, so values the row holds after Update reach the
        // object.
        if (fKeyInfo != null) {
          var tp = fKeyInfo.PropertyType;
          if (Nullable.GetUnderlyingType(tp) != null)
            tp = Nullable.GetUnderlyingType(fKeyInfo.PropertyType);
          fKeyInfo.SetValue(this, Convert.ChangeType(item[fKeyInfo.Name].Value, tp), null);
        }
        if (ainfo != null) {
          var tp = ainfo.PropertyType;
          if (Nullable.GetUnderlyingType(tp) != null)
            tp = Nullable.GetUnderlyingType(ainfo.PropertyType);
          ainfo.SetValue(this, Convert.ChangeType(item[ainfo.Name].Value, tp), null);
        }
        
      
        // The result is never set to false in this method.
        return  result;
      }
    }
    
    public bool Carregar(DbSql dbSql, string filtro) {
      bool result = false;
      // The filter is inserted after WHERE as given and only the first row is used; when no row
      // matches, the method returns false and leaves the object untouched.
      string sql = String.Format("SELECT TOP 1 * FROM {0} WHERE {1}", ToString(), filtro);
      using (DataTable table = dbSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          object obj;
          foreach (PropertyInfo info in this.Infos) {
            // Properties without a matching column keep their current value.
            obj = table.Columns.Contains(info.Name) ? table.Rows[0][info.Name] : null;
            if (obj == DBNull.Value) {
              obj = null;
            }
            if (table.Columns.Contains(info.Name))
              info.SetValue(this, obj, null);
          }          
          result = true;
        }
      }
      return result;
    }
    
    

    public int GetTamanho(string campo) {
      // Unlike the indexer, this match ignores case; an unknown name yields 0, and
      // GetTamanho("barras") on Tabela_Codigo gives 20.
      return Campos.Where(item => string.Compare(item.Nome, campo, true) == 0).Select(item => item.Tamanho).FirstOrDefault();
    }
    
    
    public SqlINSERTResult INSERT(DbSql dbSql) {
      SqlINSERTResult result = new SqlINSERTResult();
      result.Sucesso = false;
      
      return result;
    }
      
      public SqlUPDATEResult UPDATE(DbSql dbSql) {
      SqlUPDATEResult result = new SqlUPDATEResult();
      result.Sucesso = false;
      
      return result;
    }
    
  }  
}
