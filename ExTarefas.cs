/*
 * Edits one Tabela_Tarefas row. The constructor lays out label and editor pairs, and each editor's
 * DataField holds its column name. Carregar reads the row found by Contador into the editors and
 * stores that Contador. Gravar writes every editor back in a single UPDATE whose WHERE uses the
 * stored Contador, which stays 0 until a Carregar succeeds. FormCadTarefas hosts the control,
 * calls its Carregar, and closes with OK only when Gravar succeeds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Garlavel.Controls;

namespace Garlavel {
  /// <summary>
  /// One Tabela_Tarefas row, found by Contador: the fields that the task history shows, each
  /// control bound to its column through DataField.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class ExTarefas : ExCadastro {
    /// <summary>
    /// With two columns, each label and editor pair that Adicionar adds fills one row, label on the
    /// left and editor on the right.
    /// </summary>
    private readonly TableLayoutPanel fPainel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
    private int fContador;

    public ExTarefas() {
      Adicionar("Assunto", new TextoEdit { MaxLength = 50 });
      Adicionar("Tarefa", new TextoEdit { Multiline = true, Height = 60 });
      Adicionar("Comentarios", new TextoEdit { Multiline = true, Height = 60 });
      Adicionar("Dia_Proxima", new DataEdit { Mask = "00/00/0000", UseMaskFormat = true });
      Adicionar("Data_Conclusao", new DataEdit { Mask = "00/00/0000", UseMaskFormat = true });
      Adicionar("Progresso", new InteitoEdit());
      Adicionar("Prioridade", new InteitoEdit());
      Adicionar("Status", new InteitoEdit());
      Controls.Add(fPainel);
    }

    /// <summary>
    /// The cast throws for a control that is not an IDataField. The same name serves as the SQL
    /// column in Carregar and Gravar, and as the label with underscores turned to spaces, so
    /// "Dia_Proxima" is shown as "Dia Proxima".
    /// </summary>
    private void Adicionar(string campo, Control controle) {
      ((IDataField)controle).DataField = campo;
      controle.Name = campo;
      controle.Width = 300;
      fPainel.Controls.Add(new Label { Text = campo.Replace('_', ' '), AutoSize = true });
      fPainel.Controls.Add(controle);
    }

    /// <summary>
    /// Filters out the labels and keeps the order the editors were added in, which Gravar relies on
    /// to pair each placeholder with its value.
    /// </summary>
    private System.Collections.Generic.IEnumerable<Control> Campos {
      get { return fPainel.Controls.Cast<Control>().Where(c => c is IDataField); }
    }

    /// <summary>
    /// Date and integer editors give their EditValue, which may be null. Any other control gives
    /// its Text.
    /// </summary>
    private static object Valor(Control controle) {
      if (controle is DataEdit) return ((DataEdit)controle).EditValue;
      if (controle is InteitoEdit) return ((InteitoEdit)controle).EditValue;
      return controle.Text;
    }

    /// <summary>False when there is no task with that Contador.</summary>
    public bool Carregar(int contador) {
      using (DbSql dbSql = new DbSql(Config)) {
        // The ? placeholder is positional, filled by the contador argument.
        DataTable table = dbSql.Fill("SELECT * FROM Tabela_Tarefas WHERE Contador = ?", contador);
        if (table == null || table.Rows.Count == 0)
          return false;
        fContador = contador;
        DataRow row = table.Rows[0];
        foreach (Control controle in Campos) {
          // Indexing by DataField throws if the table has no column of that name.
          object valor = row[((IDataField)controle).DataField];
          // DBNull becomes null so the editor shows empty rather than holding a DBNull.
          if (controle is DataEdit) ((DataEdit)controle).EditValue = valor == DBNull.Value ? null : valor;
          else if (controle is InteitoEdit) ((InteitoEdit)controle).EditValue = valor == DBNull.Value ? null : valor;
          else controle.Text = Convert.ToString(valor);
        }
        return true;
      }
    }

    public bool Gravar() {
      Control[] campos = Campos.ToArray();
      // With the eight editors this gives "UPDATE Tabela_Tarefas SET Assunto = ?, Tarefa = ?, …
      // Status = ? WHERE Contador = ?".
      string sql = string.Format("UPDATE Tabela_Tarefas SET {0} WHERE Contador = ?",
                                 string.Join(", ", campos.Select(c => ((IDataField)c).DataField + " = ?").ToArray()));
      using (DbSql dbSql = new DbSql(Config)) {
        // Values go in the same order as the placeholders, with fContador appended last for the
        // WHERE placeholder. A failed update comes back with Sucesso false, and its Mensagem is
        // shown in the warning.
        ItemResult<int> result = dbSql.ExecuteNonQueryResult(sql, campos.Select(Valor).Concat(new object[] { fContador }).ToArray());
        if (!result.Sucesso)
          MessageBox.Show("Erro ao gravar a tarefa [" + result.Mensagem + "]", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return result.Sucesso;
      }
    }
  }

  /// <summary>The dialog that shows an ExTarefas; OK saves the task.</summary>
  public class FormCadTarefas : FormBase {
    private ExTarefas fTarefa;

    public FormCadTarefas() {
      Text = "Tarefa";
      ClientSize = new System.Drawing.Size(440, 330);
      FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
      Button cancelar = new Button { Text = "&Cancelar", DialogResult = DialogResult.Cancel };
      Button ok = new Button { Text = "&OK" };
      // DialogResult is set only after a successful save, so a failed save leaves the dialog open.
      // Cancel closes through its own DialogResult.
      ok.Click += (s, e) => { if (fTarefa != null && fTarefa.Gravar()) DialogResult = DialogResult.OK; };
      botoes.Controls.AddRange(new Control[] { cancelar, ok });
      Controls.Add(botoes);
      CancelButton = cancelar;
    }

    /// <summary>
    /// Bringing the control to the front makes it dock last, so Fill takes the space left above the
    /// bottom button panel. A false return means no task has that Contador.
    /// </summary>
    public bool Carregar(ExTarefas tarefa, int contador) {
      fTarefa = tarefa;
      tarefa.Dock = DockStyle.Fill;
      Controls.Add(tarefa);
      tarefa.BringToFront();
      Text = "Tarefa " + contador;
      return tarefa.Carregar(contador);
    }
  }
}
