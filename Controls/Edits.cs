using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Garlavel.Controls {
  [ToolboxItem(true)]
  public class LabelEdit : Label {
  }

  public class ComboEdit : ComboBox, IDataField {
    [DefaultValue(null)]
    public string DataField { get; set; }
  }

  public class TextoEdit : TextBox, IDataField {
    [DefaultValue(null)]
    public string DataField { get; set; }
  }

  /// <summary>A clickable image.</summary>
  public class PictureButton : PictureBox {
    public PictureButton() {
      Cursor = Cursors.Hand;
    }
  }

  /// <summary>A line or frame drawn in LineColor.</summary>
  public class ShapeControl : Control {
    private Color fLineColor = Color.Black;

    public Color LineColor {
      get { return fLineColor; }
      set { fLineColor = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      using (Pen pen = new Pen(fLineColor))
        e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
    }
  }

  /// <summary>
  /// A grid with a border colour; with UseSortColorRed the sorted column's header is red. It shows
  /// only the columns its designer declares.
  /// </summary>
  public class DataGridViewEdit : DataGridView {
    public DataGridViewEdit() {
      AutoGenerateColumns = false;
    }

    public Color BorderColor { get; set; }
    public bool UseSortColorRed { get; set; }

    private bool fSelecaoAdiada;

    /// <summary>
    /// Mono raises SelectionChanged while it removes a bound row, when the row has left the list but
    /// not yet the grid, so a row of the grid has no DataBoundItem; the event then waits until the
    /// row is removed.
    /// </summary>
    protected override void OnSelectionChanged(EventArgs e) {
      fSelecaoAdiada = DataSource != null && Rows.Cast<DataGridViewRow>().Any(linha => !linha.IsNewRow && linha.DataBoundItem == null);
      if (!fSelecaoAdiada)
        base.OnSelectionChanged(e);
    }

    protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e) {
      base.OnRowsRemoved(e);
      if (fSelecaoAdiada)
        OnSelectionChanged(EventArgs.Empty);
    }

    protected override void OnSorted(EventArgs e) {
      base.OnSorted(e);
      if (UseSortColorRed)
        foreach (DataGridViewColumn coluna in Columns)
          coluna.HeaderCell.Style.ForeColor = coluna == SortedColumn ? Color.Red : Color.Empty;
    }
  }

  /// <summary>A whole number; EditValue is null while the text is empty or not a number.</summary>
  public class InteitoEdit : TextBox, IDataField {
    [DefaultValue(null)]
    public string DataField { get; set; }

    [Browsable(false)]
    public object EditValue {
      get { long valor; return long.TryParse(Text, out valor) ? (object)valor : null; }
      set { Text = value == null ? "" : Convert.ToInt64(value).ToString(); }
    }

    [Browsable(false)]
    public long Value {
      get { object valor = EditValue; return valor == null ? 0 : (long)valor; }
      set { EditValue = value; }
    }
  }

  /// <summary>
  /// A date typed as dd/MM/yyyy; EditValue is null while the text is not a date, and Value then
  /// has Ticks 0.
  /// </summary>
  public class DataEdit : MaskedTextBox, IDataField {
    private static readonly CultureInfo Cultura = new CultureInfo("pt-BR");

    [DefaultValue(null)]
    public string DataField { get; set; }

    /// <summary>Text keeps the mask's literals (the slashes).</summary>
    public bool UseMaskFormat {
      get { return TextMaskFormat == MaskFormat.IncludeLiterals; }
      set { TextMaskFormat = value ? MaskFormat.IncludeLiterals : MaskFormat.ExcludePromptAndLiterals; }
    }

    [Browsable(false)]
    public object EditValue {
      get {
        DateTime data;
        string texto = UseMaskFormat ? Text : base.Text;
        return DateTime.TryParseExact(texto.Trim(), new[] { "dd/MM/yyyy", "ddMMyyyy" }, Cultura, DateTimeStyles.None, out data) ? (object)data : null;
      }
      set { Text = value == null ? "" : Convert.ToDateTime(value).ToString("dd/MM/yyyy", Cultura); }
    }

    [Browsable(false)]
    public DateTime Value {
      get { object valor = EditValue; return valor == null ? new DateTime(0) : (DateTime)valor; }
      set { EditValue = value.Ticks == 0 ? null : (object)value; }
    }

    /// <summary>Clears text that is not a date.</summary>
    public void ForceValidade() {
      if (EditValue == null)
        Text = "";
    }

    protected override void OnValidating(CancelEventArgs e) {
      ForceValidade();
      base.OnValidating(e);
    }
  }
}
