/*
 * Reads and writes the barcode rows of Tabela_Codigo for one product code, plus the color list and
 * size grid used while editing them. It inherits the table update, so Atualizar creates or extends
 * Tabela_Codigo, and its Gravar applies deletions before saving new rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Garlavel {
  public class DbCodigoBarras : DbAtualizador {
    public DbCodigoBarras(DbSql dbSql) : base(dbSql) {
      
    }
    
    public DataView CarregarCores() {
      DataTable table = CurrentSql.Fill("SELECT Codigo, Nome FROM Tabela_Cor ORDER BY Nome");
      // When the query returns nothing, the view still gets a Codigo and a Nome column, so bound
      // controls have a shape.
      if (table == null) {
        table = new DataTable();
        table.Columns.Add("Codigo", typeof(string));
        table.Columns.Add("Nome", typeof(string));
        table.AcceptChanges();
      }
      return new DataView(table);
    }

    public string[] CarregarTamanhos(string codigo) {
      List<string> result = new List<string>();
      string sql = string.Format("SELECT * FROM Tabela_Grade WHERE Codigo = " + CurrentSql.Con_Texto(codigo));
      using (DataTable table = CurrentSql.Fill(sql)) {
        if (table != null && table.Rows.Count > 0) {
          // The grid row keeps sizes in columns Tam_01 to Tam_20, where the format "00" turns 1
          // into Tam_01; blank slots are skipped, so the sizes P, blank, M yield two entries.
          for (int i = 1; i <= 20; i++) {
            string tam = table.Rows[0]["Tam_" + i.ToString("00")].ToString().Trim();
            if (!String.IsNullOrEmpty(tam))
              result.Add(tam);
          }
        }
      }
      return  result.ToArray();
    }
    
    public List<Tabela_Codigo> Carregar(string codigo) {
      List<Tabela_Codigo> result = null;
      // The join adds no columns, since only Tabela_Codigo.* is selected.
      string sql = "SELECT Tabela_Codigo.* FROM Tabela_Codigo\r\nLEFT JOIN Tabela_Cor ON Tabela_Codigo.Cor = Tabela_Cor.Codigo\r\nWHERE Tabela_Codigo.Codigo = {0}";
      sql = string.Format(sql, CurrentSql.Con_Texto(codigo));
      result = DbTabelaDef.CarregarSql<Tabela_Codigo>(CurrentSql, sql);
      if (result == null)
        result = new List<Tabela_Codigo>();
      return result;
    }
    
    public void Excluir(string codigo) {
      CurrentSql.Excluir("Tabela_Codigo","Codigo", codigo);
    }
    
    public bool ExisteCodigoBarras(string barras) {
      object res = CurrentSql.ExecuteScalar("SELECT 1 FROM Tabela_Codigo WHERE Barras = " + CurrentSql.Con_Texto(barras));
      // SELECT 1 yields null when no row matches; that null maps to 0 and so to false.
      if (res == null || res == DBNull.Value) res = 0;
      return Convert.ToInt32(res) > 0;
    }

    
    public bool ExisteProdutocomEsteCodigo(string barras) {
      object res = CurrentSql.ExecuteScalar("SELECT 1 FROM Tabela_Pro WHERE Codigo = " + CurrentSql.Con_Texto(barras));
      if (res == null || res == DBNull.Value) res = 0;
      return Convert.ToInt32(res) > 0;
    }

    
    public void Gravar(BindingList<Tabela_Codigo> registros, List<Tabela_Codigo> excluidos, string codigo) {
      // Deleted rows without Barras are skipped; each removal by Barras also writes a
      // Tabela_Exclusoes entry holding the table name, type 0, today's dates and the WHERE text
      // used.
      foreach (Tabela_Codigo registro in excluidos) {
        if (!string.IsNullOrEmpty(registro.Barras)) {
          CurrentSql.ExecuteNonQuery(string.Format("DELETE FROM Tabela_Codigo WHERE Barras = {0}", CurrentSql.Con_Texto(registro.Barras)));
          Tabela_Exclusoes ex = new Tabela_Exclusoes();
          ex.Tabela = "TABELA_CODIGO";
          ex.Tipo = 0;
          ex.Data_gpo = DateTime.Today;
          ex.Data_inclusao = DateTime.Today;
          ex.Onde = string.Format("BARRAS = {0}", CurrentSql.Con_Texto(registro.Barras));
          ex.Gravar(CurrentSql);
        }
      }
      
      // Only rows with no Codigo yet are saved, and each gets the given code; rows loaded with a
      // code are not written again.
      foreach (Tabela_Codigo registro in registros.Where(f => string.IsNullOrEmpty(f.Codigo))) {
        registro.Codigo = codigo;
        registro.Gravar(CurrentSql);
      }
      
      
    }
  }
}
