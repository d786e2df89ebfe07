/*
 * Prints and exports the rows of a DataGridView. GridImprimir builds a PrintDocument whose
 * PrintPage handler draws the header lines, the page number, the column titles and as many rows as
 * fit. The next row and the page count live in fields between calls and are reset on BeginPrint.
 * FormImpressao takes that document, offers a preview, and prints it to the chosen printer once it
 * closes with OK. FormExportarExcelHml asks for the format and the file, then hands the grid to
 * the HTML or Excel exporter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Garlavel {
  /// <summary>
  /// The print options: the dialog picks the printer and shows the preview; the static options
  /// set by the screens decide what it offers.
  /// </summary>
  public class FormImpressao : Controls.FormBase {
    /// <summary>Lists PDF printers too.</summary>
    public static bool MostrarImpressoraPDF = false;
    /// <summary>Draws the grid lines around the cells.</summary>
    public static bool MostrarLinhas = true;

    private readonly ComboBox fImpressoras = new ComboBox();

    public FormImpressao(PrintDocument documento) {
      Text = "Imprimir";
      ClientSize = new Size(320, 80);
      fImpressoras.DropDownStyle = ComboBoxStyle.DropDownList;
      fImpressoras.SetBounds(10, 10, 300, 21);
      foreach (string nome in PrinterSettings.InstalledPrinters)
        if (MostrarImpressoraPDF || nome.IndexOf("PDF", StringComparison.OrdinalIgnoreCase) < 0)
          fImpressoras.Items.Add(nome);
      // With no printer listed, Imprimir is disabled, but Visualizar still works.
      Button imprimir = new Button { Text = "&Imprimir", DialogResult = DialogResult.OK, Enabled = fImpressoras.Items.Count > 0 };
      imprimir.SetBounds(10, 45, 95, 25);
      Button visualizar = new Button { Text = "&Visualizar" };
      visualizar.SetBounds(115, 45, 95, 25);
      // The preview runs the document's BeginPrint and PrintPage too, and the reset in BeginPrint
      // makes a later real print start again from the first row.
      visualizar.Click += (s, e) => {
        using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = documento })
          preview.ShowDialog(this);
      };
      Button fechar = new Button { Text = "&Fechar", DialogResult = DialogResult.Cancel };
      fechar.SetBounds(220, 45, 90, 25);
      Controls.AddRange(new Control[] { fImpressoras, imprimir, visualizar, fechar });
      if (fImpressoras.Items.Count > 0) fImpressoras.SelectedIndex = 0;
      // Printing happens only after the dialog closes with OK and a printer is selected. Fechar
      // gives Cancel, so it prints nothing.
      FormClosed += (s, e) => {
        if (DialogResult == DialogResult.OK && fImpressoras.SelectedItem != null) {
          // The printer name must be set before Print, or the default printer would be used.
          documento.PrinterSettings.PrinterName = fImpressoras.SelectedItem.ToString();
          documento.Print();
        }
      };
    }
  }

  /// <summary>
  /// Prints a grid's visible columns and rows under four header lines, page after page.
  /// </summary>
  public class GridImprimir {
    private readonly HostInfo fInfo;
    private readonly DataGridView fGrid;
    private readonly Font fFonte = new Font("Segoe UI", 8f);
    /// <summary>
    /// Set by Documento, so calling it again changes the header for any earlier document from the
    /// same instance.
    /// </summary>
    private string[] fCabecalho;
    /// <summary>
    /// Index into the visible rows of the next one to print. It carries over from page to page and
    /// is reset with fPagina on BeginPrint.
    /// </summary>
    private int fLinha;
    private int fPagina;

    public GridImprimir(HostInfo info, DataGridView grid) {
      fInfo = info;
      fGrid = grid;
    }

    /// <summary>The document with the header lines; Imprimir opens it in the print dialog.</summary>
    public PrintDocument Documento(string linha1, string linha2, string linha3, string versao) {
      // The fourth line holds the version and the time Documento was called, not the time of
      // printing.
      fCabecalho = new[] { linha1, linha2, linha3, string.Format("Versão {0} - {1:dd/MM/yyyy HH:mm}", versao, DateTime.Now) };
      PrintDocument documento = new PrintDocument { DocumentName = linha2 };
      // Resetting here makes every print or preview start at the first row and page 1.
      documento.BeginPrint += (s, e) => { fLinha = 0; fPagina = 0; };
      documento.PrintPage += ImprimirPagina;
      return documento;
    }

    public void Imprimir(string linha1, string linha2, string linha3, string versao) {
      // FormClosed prints before ShowDialog returns, so the document is still undisposed when
      // Print runs.
      using (PrintDocument documento = Documento(linha1, linha2, linha3, versao))
      using (FormImpressao form = new FormImpressao(documento))
        form.ShowDialog();
    }

    private void ImprimirPagina(object sender, PrintPageEventArgs e) {
      Graphics g = e.Graphics;
      Rectangle area = e.MarginBounds;
      // Row height is the font's line height plus 4 units of padding.
      float altura = fFonte.GetHeight(g) + 4;
      float y = area.Top;
      fPagina++;
      // Null or empty header lines are skipped and take no space.
      foreach (string linha in fCabecalho.Where(l => !string.IsNullOrEmpty(l))) {
        g.DrawString(linha, fFonte, Brushes.Black, area.Left, y);
        y += altura;
      }
      // The page number sits on the first header line, 80 units left of the right margin.
      g.DrawString("Página " + fPagina, fFonte, Brushes.Black, area.Right - 80, area.Top);
      y += altura / 2;

      // Only visible columns are printed, in the order the user sees them rather than their
      // collection order.
      List<DataGridViewColumn> colunas = fGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
      // The floor of 1 avoids dividing by zero when no column is visible.
      float total = Math.Max(1, colunas.Sum(c => c.Width));
      // Columns only shrink, never grow. For example, widths totalling 1000 in a 650-wide margin
      // area give a scale of 0.65, while a total of 500 gives a scale of 1.
      float escala = Math.Min(1f, area.Width / total);
      Pen linhas = FormImpressao.MostrarLinhas ? Pens.Gray : null;

      // Draws one row of cells across the page. Text is kept on one line and cut with an ellipsis,
      // and the shared y moves down one row height.
      Action<Func<DataGridViewColumn, string>, Font> desenharLinha = (texto, fonte) => {
        float x = area.Left;
        foreach (DataGridViewColumn coluna in colunas) {
          RectangleF celula = new RectangleF(x, y, coluna.Width * escala, altura);
          g.DrawString(texto(coluna), fonte, Brushes.Black, celula, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
          if (linhas != null) g.DrawRectangle(linhas, celula.X, celula.Y, celula.Width, celula.Height);
          x += celula.Width;
        }
        y += altura;
      };

      // The bold title row is drawn again at the top of every page.
      using (Font negrito = new Font(fFonte, FontStyle.Bold))
        desenharLinha(c => c.HeaderText, negrito);
      // The row list is rebuilt on each page, skipping hidden rows and the grid's new-row
      // placeholder.
      List<DataGridViewRow> linhasGrid = fGrid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
      // Stops at the last row, or when the next row would pass the bottom margin.
      while (fLinha < linhasGrid.Count && y + altura <= area.Bottom) {
        DataGridViewRow row = linhasGrid[fLinha++];
        desenharLinha(c => Convert.ToString(row.Cells[c.Index].FormattedValue), fFonte);
      }
      // Asks for another page while rows remain, and PrintPage then resumes from fLinha.
      e.HasMorePages = fLinha < linhasGrid.Count;
    }
  }

  /// <summary>
  /// Asks for the format (HTML or Excel) and the file, then exports the grid with the licence and
  /// title lines.
  /// </summary>
  public class FormExportarExcelHml : Controls.FormBase {
    private readonly HostInfo fInfo;
    private readonly RadioButton fHtml = new RadioButton { Text = "HTML", Checked = true };
    private readonly RadioButton fExcel = new RadioButton { Text = "Excel" };

    public FormExportarExcelHml(HostInfo info) {
      fInfo = info;
      Text = "Exportar";
      ClientSize = new Size(220, 80);
      fHtml.SetBounds(10, 10, 90, 20);
      fExcel.SetBounds(110, 10, 90, 20);
      Button ok = new Button { Text = "&OK", DialogResult = DialogResult.OK };
      ok.SetBounds(10, 45, 95, 25);
      Button cancelar = new Button { Text = "&Cancelar", DialogResult = DialogResult.Cancel };
      cancelar.SetBounds(115, 45, 95, 25);
      Controls.AddRange(new Control[] { fHtml, fExcel, ok, cancelar });
      AcceptButton = ok;
      CancelButton = cancelar;
    }

    public bool Exportar(string titulo, string nome, DataGridView grid) {
      if (ShowDialog() != DialogResult.OK)
        return false;
      // The suggested file name is nome, and the filter follows the chosen format.
      using (SaveFileDialog salvar = new SaveFileDialog { FileName = nome, Filter = fExcel.Checked ? "Excel (*.xls)|*.xls" : "HTML (*.html)|*.html" }) {
        if (salvar.ShowDialog() != DialogResult.OK)
          return false;
        return Exportar(titulo, grid, fExcel.Checked, salvar.FileName);
      }
    }

    /// <summary>Writes the file in the chosen format; false when the export fails.</summary>
    public bool Exportar(string titulo, DataGridView grid, bool excel, string arquivo) {
      // Without host info the licence line is empty.
      string licenca = fInfo == null ? "" : fInfo.LicNome;
      string data = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
      bool ok = excel ? new GridExportarXls(grid).Exportar(licenca, titulo, data, arquivo)
                      : new GridExportarHtml(grid).Exportar(licenca, titulo, data, arquivo);
      // Both exporters report failure by returning false, and the user is told which file could
      // not be written.
      if (!ok)
        MessageBox.Show("Não foi possível exportar para " + arquivo, "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      return ok;
    }
  }
}
