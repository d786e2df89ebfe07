/*
 * Creates or extends database tables so they match the table definitions registered on it.
 * Atualizar first lets OnAtualizar fill the list through Add, then calls OnAntesAtualizar. For
 * each definition it then either builds a CREATE TABLE from the fields or adds missing columns and
 * widens short text columns, and finally it calls OnDepoisAtualizar. All SQL runs through the
 * DbSql passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Garlavel {
  public class DbAtualizador {
    
    /// <summary>
    /// Subclasses share this connection object and run their own queries through it.
    /// </summary>
    protected DbSql CurrentSql;

    public DbAtualizador(DbSql dbSql) {
      CurrentSql = dbSql;      
    }

    /// <summary>
    /// The base registration adds only Tabela_Codigo; an override that calls base extends the list,
    /// and one that does not replaces it.
    /// </summary>
    protected virtual void OnAtualizar() {
      Add(new Tabela_Codigo());
    }

    protected virtual void OnAntesAtualizar() {
      
    }

    protected virtual void OnDepoisAtualizar() {
    }

    protected virtual void OnAtualizou() {
    }
    

    public void Atualizar() {
      // Tables are registered again on each call, so a second Atualizar lists the same definitions
      // twice unless an override runs LimparTabelas first; the duplicates then find their table
      // present and go through the column update.
      OnAtualizar();

      OnAntesAtualizar();
      
      foreach (DbTabelaDef tabela in Tabelas) {
        if (!existeTabela(tabela))
          criaTabela(tabela);
        else
          atualizaTabela(tabela);
      }
      
      OnDepoisAtualizar();
    }

    public void Carregar(DbTabelaDef tabela) {
      throw new NotImplementedException("DbAtualizador.Carregar");
    }
    public void Carregar(DbTabelaDef tabela, int value) {
      throw new NotImplementedException("DbAtualizador.Carregar");
    }
    
    public void Gravar(DbTabelaDef tabela) {
      throw new NotImplementedException("DbAtualizador.Gravar");
    }

    protected void LimparTabelas() {
      if (fTabelas == null) fTabelas = new List<DbTabelaDef>();
        fTabelas.Clear();
    }
    
    public void Add(DbTabelaDef tabela) {
      if (fTabelas == null) fTabelas = new List<DbTabelaDef>();
      fTabelas.Add(tabela);
    }
    
    private List<DbTabelaDef> fTabelas;
    public System.Collections.Generic.IEnumerable<DbTabelaDef> Tabelas {
      get {
          if (fTabelas == null)
            fTabelas = new List<DbTabelaDef>();
          return fTabelas;
      }
    }
    
    private bool existeTabela(DbTabelaDef tabela) {
      bool result = false;
      result = CurrentSql.TabelaExiste(tabela.GetNome());
      return result;
    }
    
    private void criaTabela(DbTabelaDef tabela) {
      List<String> campos = new List<String>();
      DbCampo autoinc = null;
      foreach (DbCampo campo in tabela.Campos) {
        // Only a simple key marked auto-increment gets the DBMS-specific primary key column text;
        // that field still becomes the constraint column below.
        if (campo.Chave == DbCampoChaves.Simples && campo.Autocontador) {
          autoinc = campo;
          campos.Add(CurrentSql.GetPrimaryKey(campo.Nome, campo.Chave, campo.Tipo, campo.Tamanho));
        } else if (campo.Chave == DbCampoChaves.Simples || campo.Chave == DbCampoChaves.Calculada) {
          // Every simple or calculated key overwrites autoinc, so the constraint names the last
          // key field in property order; key fields are written NOT NULL even when marked not to
          // persist, since this branch comes before the Persistir check.
          autoinc = campo;
          campos.Add(String.Format("{0} {1} NOT NULL", campo.Nome, CurrentSql.GetTypeName(campo.Tipo, campo.Tamanho)));
        } else if (campo.Persistir) {
          // Non-key fields marked not to persist are left out of the table.
          campos.Add(String.Format("{0} {1}", campo.Nome, CurrentSql.GetTypeName(campo.Tipo, campo.Tamanho)));
        }
      }
      
      {
        if (autoinc != null) {
          string primaryKeyName = null;
          if (DbChaveSimplesAttribute.IsDefined(autoinc.Info)) {
            primaryKeyName = ((DbChaveSimplesAttribute)autoinc.Info.GetCustomAttributes(typeof(DbChaveSimplesAttribute),false)[0]).Name;
          } else if (DbChaveCalculadaAttribute.IsDefined(autoinc.Info)) {
            primaryKeyName = ((DbChaveCalculadaAttribute)autoinc.Info.GetCustomAttributes(typeof(DbChaveCalculadaAttribute),false)[0]).Name;
          } 
          
          
          // Without a name on the key attribute, the constraint name is derived from the table
          // name: for Tabela_Codigo, Split('_')[1] gives Codigo and the name is Id_Codigo; for a
          // table name without an underscore the key field is used, so key Numero gives Id_Numero.
          if (String.IsNullOrEmpty(primaryKeyName)) {
            string name = tabela.ToString();
            if (name.Contains("_")) {
              primaryKeyName = String.Format("Id_{0}", name.Split('_')[1]);
            } else {
              primaryKeyName = String.Format("Id_{0}", autoinc.Nome);
            }
          }
          campos.Add(String.Format("CONSTRAINT {0} PRIMARY KEY ({1})", primaryKeyName, autoinc.Nome));
        }
        
        string sql = String.Format("CREATE TABLE {0} ({1})", tabela.ToString(), String.Join<string>(", ", campos.ToArray()));
        CurrentSql.ExecuteNonQuery(sql);
      }
    }
    
    
    /// <summary>
    /// Columns are only ever added or widened; columns missing from the definition and changes of
    /// type are left alone.
    /// </summary>
    private void atualizaTabela(DbTabelaDef tabela) {
      using (DataTable tbl = CurrentSql.GetSchema(tabela.GetNome())) {
        foreach (DbCampo campo in tabela.Campos) {
          if (campo.Persistir) {
            if (!tbl.Columns.Contains(campo.Nome)) {
              CurrentSql.UpdateDatabaseAdicionaCampo(tabela.GetNome(), campo.Nome, campo.Tamanho, campo.Tipo, campo.Autocontador, null);
            } else if (tbl.Columns.Contains(campo.Nome) && campo.Tipo == typeof(String) && campo.Tamanho > tbl.Columns[campo.Nome].MaxLength) {
              // A text column whose schema MaxLength is below the declared size, say 20 against
              // 40, is widened to 40.
              CurrentSql.UpdateDatabaseAumentaCampoTexto(tbl.TableName, campo.Nome, campo.Tamanho);
            }
          }
        }
      }
    }
    
  }
}
