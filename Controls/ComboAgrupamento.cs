using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Garlavel.Controls {
  /// <summary>
  /// The product categories (Tabela_Categ) to check; SqlWhere limits a query on Tabela_Pro to the
  /// checked ones.
  /// </summary>
  public class ComboAgrupamento : UserControl {
    private readonly CheckedListBox fLista = new CheckedListBox();

    public ComboAgrupamento() {
      fLista.Dock = DockStyle.Fill;
      fLista.CheckOnClick = true;
      fLista.DisplayMember = "Nome";
      Controls.Add(fLista);
    }

    public void Carregar(DbConfig config) {
      fLista.Items.Clear();
      using (DbSql dbSql = new DbSql(config)) {
        DataTable table = dbSql.Fill("SELECT Codigo, Nome FROM Tabela_Categ ORDER BY Nome");
        if (table != null)
          foreach (DataRowView row in table.DefaultView)
            fLista.Items.Add(row);
      }
    }

    /// <summary>
    /// Empty when nothing is checked. semCategoria also takes products with no category; negar
    /// takes the categories not checked.
    /// </summary>
    public string SqlWhere(DbSql dbSql, bool semCategoria, bool negar) {
      if (fLista.CheckedItems.Count == 0)
        return "";
      string codigos = string.Join(", ", fLista.CheckedItems.Cast<DataRowView>().Select(r => r["Codigo"].ToString()).ToArray());
      string sql = string.Format("Tabela_Pro.Categoria {0}IN ({1})", negar ? "NOT " : "", codigos);
      return semCategoria ? "(" + sql + " OR Tabela_Pro.Categoria IS NULL)" : sql;
    }

  }
}
