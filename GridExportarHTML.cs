/*
 * Writes a WinForms DataGridView to an HTML file as one table, with three free-text lines above
 * it. Exportar takes the visible columns and builds a header row, then one table row per grid row,
 * with cell text HTML-encoded from what the grid displays. GetAlign turns a cell alignment into a
 * td align attribute, and HexConverter turns a Color into #RRGGBB for font and row colours. The
 * whole page is built in memory and written in one call. GridExportarXls uses this output as the
 * input it opens in Excel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;

namespace Garlavel
{
    public class GridExportarHtml
    {

        /// <summary>
        /// The only state. It is read on every Exportar call, so each export reflects the grid's
        /// rows and styles at that moment.
        /// </summary>
        private DataGridView fGrid;

        /// <summary>
        /// Construtor
        /// </summary>
        public GridExportarHtml(DataGridView grid)
        {
            fGrid = grid;
        }

        /// <summary>
        /// Exporta o grid para o arquivo
        /// </summary>
        public bool Exportar(string linha1, string linha2, string linha3, string arquivo)
        {
            // Columns are taken in collection index order, not DisplayIndex order. The same
            // filtered list drives both the header and every data row, so cells stay under their
            // headers.
            List<DataGridViewColumn> colunas = new List<DataGridViewColumn>();
            for (int i = 0; i < fGrid.ColumnCount; i++)
            {
                if (fGrid.Columns[i].Visible)
                {
                    colunas.Add(fGrid.Columns[i]);
                }
            }
            // Empty header lines become &nbsp; so each <br> still produces a visible blank line.
            if (String.IsNullOrEmpty(linha1))
            {
                linha1 = "&nbsp;";
            }

            if (String.IsNullOrEmpty(linha2))
            {
                linha2 = "&nbsp;";
            }

            if (String.IsNullOrEmpty(linha3))
            {
                linha3 = "&nbsp;";
            }

            // The three header lines are appended without encoding, so callers can pass HTML
            // markup in them. Only the cell values below are encoded.
            StringBuilder sb = new StringBuilder();
            sb.Append("<html>");
            sb.Append("<head>");
            // The declared utf-8 matches File.WriteAllText, which writes UTF-8 by default when no
            // encoding is given.
            sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            sb.Append("</head>");
            sb.Append("<body>");
            sb.Append("<font face=\"MS Sans Serif\" size=\"1\">");
            sb.AppendFormat("{0}<br>", linha1);
            sb.AppendFormat("{0}<br>", linha2);
            sb.AppendFormat("{0}<br>", linha3);
            sb.Append("<table bgcolor=\"#f0f0f0\" border=3 cellpadding=3 cellspacing=0>");

            // Cabeçalho
            sb.Append("<tr>");
            foreach (DataGridViewColumn coluna in colunas)
            {
                // Header cells read alignment from InheritedStyle, which includes grid-wide
                // defaults. Data cells below read alignment from the column's DefaultCellStyle
                // only.
                sb.AppendFormat("<td{0}><font color=\"{1}\" size=\"1\">", GetAlign(coluna.InheritedStyle.Alignment), HexConverter(coluna.InheritedStyle.ForeColor));
                sb.Append(coluna.HeaderText);
                sb.Append("</font></td>");
            }
            sb.Append("</tr>");

            // Linha
            Color cor;
            foreach (DataGridViewRow linha in fGrid.Rows)
            {
                // The row colour comes from the cell at collection index 0, even when that column
                // is hidden. An unset Style.BackColor is Color.Empty, so the code falls back to
                // InheritedStyle, which resolves row and grid defaults.
                cor = linha.Cells[0].Style.BackColor;
                if (cor.IsEmpty)
                {
                    cor = linha.Cells[0].InheritedStyle.BackColor;
                }
                // Only R, G and B are used, so alpha is dropped.
                string corHtml = HexConverter(cor);
                sb.AppendFormat("<tr bgcolor=\"{0}\" >", corHtml);

                // Both tags are reassigned on every path inside the column loop, so one column's
                // quotes never carry over to the next.
                string tagInicio = "";
                string tagFim = "";

                foreach (DataGridViewColumn coluna in colunas)
                {
                    // DateTime columns are wrapped in single quotes, for example '01/02/2024', so
                    // that Excel keeps them as text instead of reinterpreting them when it opens
                    // the HTML. A column not bound to the table (a button, say) is left as it is.
                    if (fGrid.DataSource is DataTable)
                    {
                        if (((DataTable)fGrid.DataSource).Columns.Contains(coluna.DataPropertyName) && ((DataTable)fGrid.DataSource).Columns[coluna.DataPropertyName].DataType.Equals(typeof(DateTime)))
                        {
                            // In the DATA_TRANSMISSAO column, a row whose datadeenvio cell value
                            // is an empty string gets no quotes, so the cell stays blank instead
                            // of showing ''. This check needs the grid to have a column named
                            // datadeenvio.
                            if (coluna.DataPropertyName.ToString() == "DATA_TRANSMISSAO" && linha.Cells["datadeenvio"].Value.ToString() == "")
                            {
                                tagInicio = "";
                                tagFim = "";
                            }
                            else
                            {
                                tagInicio = "'";
                                tagFim = "'";
                            }
                        }
                        else
                        {
                            tagInicio = "";
                            tagFim = "";
                        }
                    
                    }
                    else
                    {
                        tagInicio = "";
                        tagFim = "";

                        // For a DataView source, the same rule is checked against the view's
                        // underlying Table. Any other DataSource, such as a list or null, never
                        // gets quotes.
                        if (fGrid.DataSource is DataView)
                        {
                            if (((DataView)fGrid.DataSource).Table.Columns.Contains(coluna.DataPropertyName) && ((DataView)fGrid.DataSource).Table.Columns[coluna.DataPropertyName].DataType.Equals(typeof(DateTime)))
                            {
                                if (coluna.DataPropertyName.ToString() == "DATA_TRANSMISSAO" && linha.Cells["datadeenvio"].Value.ToString() == "")
                                {
                                    tagInicio = "";
                                    tagFim = "";
                                }
                                else
                                {
                                    tagInicio = "'";
                                    tagFim = "'";
                                }
                            }
                        }
                    }

                    sb.AppendFormat("<td{0}><font color=\"{1}\" size=\"1\">", GetAlign(coluna.DefaultCellStyle.Alignment), HexConverter(linha.Cells[coluna.Name].InheritedStyle.ForeColor));
                    // FormattedValue is the text after the column's Format is applied.
                    // Convert.ToString turns null into an empty string. Encoding keeps characters
                    // such as < or & in data from breaking the table, and the quotes are added
                    // outside the encoding.
                    sb.Append(string.Format("{0}", tagInicio + System.Net.WebUtility.HtmlEncode(Convert.ToString(linha.Cells[coluna.Name].FormattedValue)) + tagFim));   
                    sb.Append("</font></td>");
                }
                sb.Append("</tr>");
            }

            sb.Append("</table>");
            sb.Append("</font>");
            sb.Append("</body>");
            sb.Append("</html>");

            // Overwrites any existing file. I/O errors propagate as exceptions, so when the method
            // returns at all, it returns true.
            File.WriteAllText(arquivo, sb.ToString());

            return true;
        }

        /// <summary>
        /// Any Right alignment becomes RIGHT and any Center alignment becomes CENTER. Left and
        /// NotSet return an empty string, leaving the HTML default. The leading space lets the
        /// result go straight after "&lt;td".
        /// </summary>
        private string GetAlign(DataGridViewContentAlignment align)
        {
            switch (align)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return " align=\"RIGHT\"";
            }

            switch (align)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return " align=\"CENTER\"";
            }

            return string.Empty;
        }

        /// <summary>
        /// Example: Color.FromArgb(240, 5, 240) becomes "#F005F0", because X2 pads each byte to two
        /// upper-case hex digits. If anything throws, the empty string is returned and the
        /// attribute becomes color="".
        /// </summary>
        private string HexConverter(Color c)
        {
            string COR = string.Empty;
            try
            {
                COR = "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
            }
            catch (Exception)
            {
            }

            return COR;
        }

    }
}
