/*
 * Exports an ActiveX SSDBGrid to an Excel file. The grid's own Export writes Temp.html from a
 * template, with the same heading and {SSREPLACE ...} markers used by GridExportarHtmlSSDBGRID.
 * Footers can then be inserted, and Excel is driven through late-bound COM, as in GridExportarXls,
 * to format columns, draw borders, name the sheet and save to the target. Template.html and
 * Temp.html are both created in the target's folder and deleted afterwards. The return value
 * reflects only the template and export step; exceptions from footer handling or from Excel reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SSDataWidgets_B;

namespace Garlavel
{
    public class GridExportarXlsSSDBGRID
    {
        private AxSSDataWidgets_B.AxSSDBGrid fGrid;
        /// <summary>
        /// Supplies LicNomeFilial and LicVersao for the first heading line.
        /// </summary>
        private HostInfo HostInfo;

        /// <summary>
        /// Construtor
        /// </summary>
        public GridExportarXlsSSDBGRID(AxSSDataWidgets_B.AxSSDBGrid grid, HostInfo hostInfo)
        {
            fGrid = grid;
            this.HostInfo = hostInfo;
        }

        /// <summary>
        /// Exporta o grid para o arquivo
        /// </summary>
        public bool Exportar(string arquivo, String[] rodapes = null)
        {
            bool retorno = true;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<HTML>");
            sb.AppendLine("<BODY>");
            sb.AppendLine("<FONT FACE=\"MS Sans Serif\" SIZE=\"1\" >");
            sb.AppendLine(this.HostInfo.LicNomeFilial + "  - Garlavel - Gestão Comercial Versão " + this.HostInfo.LicVersao + " - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "<BR>");
            sb.AppendLine(fGrid.Parent.Text + " [{SSREPLACE CAPTION}]<BR>");
            sb.AppendLine("<BR>");
            sb.AppendLine("{SSREPLACE TABLE GRPHEAD COLHEAD DATA B U EM STRIKE SIZE COLOR BGCOLOR ALIGN LEVELS}");
            // The footer step looks for this exact line in Temp.html, so its text must stay in
            // step with the comparison below.
            sb.AppendLine("</FONT></FONT>");
            sb.AppendLine("</BODY>");
            sb.AppendLine("</HTML>");

            // Fixed file names in the target's folder: existing Template.html or Temp.html files
            // there are overwritten and later deleted.
            string template = Path.Combine(Path.GetDirectoryName(arquivo), "Template.html");
            string htmlTmp = Path.Combine(Path.GetDirectoryName(arquivo), "Temp.html");
            try
            {
                File.WriteAllText(template, sb.ToString(), Encoding.Default);

                fGrid.Export(Constants_ExportType.ssExportTypeHTML, Constants_ExportFlags.ssExportColHeaders |
                              Constants_ExportFlags.ssExportGrpHeaders | Constants_ExportFlags.ssExportBold, htmlTmp, template);
            }
            catch (Exception)
            {
                retorno = false;
            }
            finally
            {
                // Only the template is removed here. Temp.html is kept because Excel opens it
                // next.
                ArquivoUtil.Deletar(template);
            }

            // Footers are added only when the export wrote Temp.html.
            if (retorno && rodapes != null && rodapes.Length > 0)
            {
                // carrega as linhas do arquvio para adicioar os rodapes.
                string[] linhas = File.ReadAllLines(htmlTmp, Encoding.Default);
                List<string> itens = new List<string>();

                for (int i = 0; i < linhas.Length; i++)
                {
                    // The marker line is replaced by a <BR>, each footer on a new line without
                    // HTML encoding, and a single </FONT>. Other lines are copied as they are.
                    if (linhas[i].Trim() == "</FONT></FONT>")
                    {
                        itens.Add("<BR>");
                        foreach (string linha in rodapes)
                        {
                            itens.Add(string.Format("\n{0}<BR>", linha));
                        }
                        itens.Add("</FONT>");
                    }
                    else
                    {
                        itens.Add(linhas[i]);
                    }

                    // Runs inside the loop, rewriting Temp.html once per source line. Only the
                    // last write holds every line.
                    File.WriteAllLines(htmlTmp, itens.ToArray(), Encoding.Default);
                }
            }

            // The Excel step runs only after a successful grid export. It has no try, so a COM
            // failure (for example Excel not installed) throws to the caller, and Temp.html is
            // then not deleted.
            if (retorno)
            {
                #region Convertendo para Excel

                object oXl = null;
                object oWb = null;
                object oDoc = null;

                Type tExcel = Type.GetTypeFromProgID("Excel.Application");
                oXl = Activator.CreateInstance(tExcel);

                tExcel.InvokeMember("DisplayAlerts", System.Reflection.BindingFlags.SetProperty, null, oXl, new object[] { false });

                oWb = tExcel.InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, oXl, null);
                
                oWb.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, oWb, new object[] { htmlTmp });
                
                oDoc = tExcel.InvokeMember("ActiveWorkbook", System.Reflection.BindingFlags.GetProperty, null, oXl, null);

                // Stores grid column indexes of the visible columns. Position j in this list is
                // the Excel column, while the stored index selects the grid column whose
                // NumberFormat is read.
                List<int> colunas = new List<int>();
                for (int i = 0; i < fGrid.Cols; i++)
                {
                    if (((ISSColumn)fGrid.Columns[i]).Visible)
                    {
                        colunas.Add(i);
                    }
                }

                // Ajustando EXCEL
                object campo = null;
                string celula = null;
                for (int j = 0; j < colunas.Count; j++)
                {
                    int index = colunas[j];
                    celula = GetRange(j);
                    celula = celula + ":" + celula;
                    // The rule matches GridExportarXls, but it uses the grid column's
                    // NumberFormat. "#0." gives a number, no "/" and no "%" gives text, and other
                    // formats are left untouched.
                    if (((ISSColumn)fGrid.Columns[index]).NumberFormat.Contains("#0.") ||
                        (!((ISSColumn)fGrid.Columns[index]).NumberFormat.Contains("/") && !((ISSColumn)fGrid.Columns[index]).NumberFormat.Contains("%")) )
                    {
                        campo = tExcel.InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, oXl, new object[] { celula });
                        if (((ISSColumn)fGrid.Columns[index]).NumberFormat.Contains("#0."))
                        {
                            // Unlike the DataGridView exporter, this pattern has no separate
                            // section for negatives, so they show with a minus sign.
                            string formato = "###,##0.00";
                            campo.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { formato });
                            campo.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { 12 }); 
                        }
                        else
                        {
                            campo.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { "@" });
                        }
                    }
                }

                // Ajustando Grade
                celula = "A4:" + GetRange(colunas.Count - 1) + (this.fGrid.Rows + 4 + (this.fGrid.Groups.Count > 0 ? 1 : 0));
                // The range built above ends at Rows + 4, plus one row when the grid has Groups,
                // since group headers are exported. Example: 10 rows, 3 visible columns and one
                // group give "A4:C15".
                campo = tExcel.InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, oXl, new object[] { celula });
                object oBord = campo.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, campo, null);
                oBord.GetType().InvokeMember("LineStyle", System.Reflection.BindingFlags.SetProperty, null, oBord, new object[] { 0 });
                oBord.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, oBord, new object[] { true });

                // Ajusta o nome da guia
                object sheet = oDoc.GetType().InvokeMember("ActiveSheet", System.Reflection.BindingFlags.GetProperty, null, oDoc, null);
                try
                {
                    // The sheet is named from the grid's parent caption. If Excel rejects it (over
                    // 31 characters or characters such as / or ?), "Relatório" is tried, and
                    // otherwise the default name stays.
                    sheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, sheet, new object[] { fGrid.Parent.Text });
                }
                catch (Exception)
                {
                    try
                    {
                        sheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, sheet, new object[] { "Relatório" });
                    }
                    catch (Exception)
                    {

                    }
                }

                // SaveAs writes to the caller's path. With alerts turned off, an existing file
                // there is replaced without a prompt.
                oDoc.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, oDoc, new object[] { arquivo, -4143 });
                oDoc.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, oDoc, null);
                tExcel.InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, oXl, null);

                // Deleted only after Close and Quit, when Excel no longer has Temp.html open.
                ArquivoUtil.Deletar(htmlTmp);

                oXl = null;

                #endregion
            }

            return retorno;
        }

        /// <summary>
        /// Same zero-based index to letters mapping as in GridExportarXls: 0 gives A, 26 gives AA,
        /// 701 gives ZZ. It is limited to two letters.
        /// </summary>
        private string GetRange(int column)
        {
            int col = column % 26;
            int pri = (column - col) / 26;
            string range = string.Empty;
            if (pri > 0)
            {
                range += Convert.ToChar(65 + Convert.ToChar(pri - 1));
            }
            range += Convert.ToChar(65 + Convert.ToChar(col));
            return range;
        }

    }
}
