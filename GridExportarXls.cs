/*
 * Produces an Excel file from a DataGridView in two stages. First GridExportarHtml writes the grid
 * to a temporary HTML file. Then Excel, driven through late-bound COM by ProgID and InvokeMember,
 * opens that HTML, gets column number formats, borders and a sheet name, and saves it to the
 * target path. The j-th visible grid column is assumed to be Excel column j, because both stages
 * use the same visible-column filter. Failures in the Excel stage close the workbook, quit Excel
 * and return false, and the temporary file is deleted either way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Garlavel
{
    public class GridExportarXls
    {
        private DataGridView fGrid;

        /// <summary>
        /// Construtor
        /// </summary>
        public GridExportarXls(DataGridView grid)
        {
            fGrid = grid;
        }

        /// <summary>
        /// Exporta o grid para o arquivo e abre no excel
        /// </summary>
        public bool Exportar(string linha1, string linha2, string linha3, string arquivo)
        {
            bool retorno = false;

            // A temp .html path, deleted once Excel is done with it.
            string arquivoTmp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
            GridExportarHtml exportar = new GridExportarHtml(fGrid);
            // The returned value is ignored. This call is outside the try, so an exception here
            // reaches the caller before Excel is started.
            exportar.Exportar(linha1, linha2, linha3, arquivoTmp);

            #region Convertendo para Excel

            object oXl = null;
            object oWb = null;
            object oDoc = null;

            try
            {
                // If Excel is not registered, GetTypeFromProgID returns null and CreateInstance
                // throws, which the catch below turns into false.
                Type tExcel = Type.GetTypeFromProgID("Excel.Application");
                oXl = Activator.CreateInstance(tExcel);

                // With alerts off, prompts such as overwriting an existing file on SaveAs do not
                // wait for input in the invisible Excel instance.
                tExcel.InvokeMember("DisplayAlerts", System.Reflection.BindingFlags.SetProperty, null, oXl, new object[] { false });

                oWb = tExcel.InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, oXl, null);

                #region Abrindo o html no excel

                oWb.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, oWb, new object[] { arquivoTmp });

                #endregion

                oDoc = tExcel.InvokeMember("ActiveWorkbook", System.Reflection.BindingFlags.GetProperty, null, oXl, null);

                #region Ajustando

                // This is the same filter GridExportarHtml uses, so index j here is the column's
                // position in the HTML table: j = 0 is column A, j = 2 is column C.
                List<DataGridViewColumn> colunas = new List<DataGridViewColumn>();
                for (int i = 0; i < fGrid.ColumnCount; i++)
                {
                    if (fGrid.Columns[i].Visible)
                    {
                        colunas.Add(fGrid.Columns[i]);
                    }
                }

                object campo = null;
                string celula = null;
                for (int j = 0; j < colunas.Count; j++)
                {
                    DataGridViewColumn col = colunas[j];
                    celula = GetRange(j);
                    celula = celula + ":" + celula;
                    // A format containing "#0." gets a number format. Any other format without "/"
                    // or "%", including an empty one, gets text. Formats with "/" (dates) or "%"
                    // are left as Excel parsed them. Examples: "#,##0.00" becomes a number, "N2"
                    // and "" become text, and "dd/MM/yyyy" is untouched.
                    if (col.DefaultCellStyle.Format.Contains("#0.") || 
                        (!col.DefaultCellStyle.Format.Contains("/") && !col.DefaultCellStyle.Format.Contains("%")) )
                    {
                        campo = tExcel.InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, oXl, new object[] { celula });
                        if (col.DefaultCellStyle.Format.Contains("#0."))
                        {
                            // NumberFormat takes the invariant pattern (comma for thousands, dot for
                            // decimals); Excel shows it in the user's locale. Negatives in parentheses.
                            string formato = "#,##0.00_);(#,##0.00)";
                            campo.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { formato });
                            // Only numeric columns get a fixed width of 12. The others keep
                            // whatever width Excel chose on open.
                            campo.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { 12 }); 
                        }
                        else
                        {
                            // "@" is Excel's text format, applied to the whole column (for example
                            // "B:B"), header lines included.
                            campo.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, campo, new object[] { "@" });
                        }
                    }
                }

                // The range assumes the three header lines fill rows 1 to 3 and the table header
                // fills row 4, so the last data row is Rows.Count + 4. Example: 10 rows and 3
                // visible columns give "A4:C14". With no visible columns, GetRange(-1) throws in
                // Convert.ToChar and the method returns false.
                celula = "A4:" + GetRange(colunas.Count - 1) + (this.fGrid.Rows.Count + 4);
                campo = tExcel.InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, oXl, new object[] { celula });
                object oBord = campo.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, campo, null);
                oBord.GetType().InvokeMember("LineStyle", System.Reflection.BindingFlags.SetProperty, null, oBord, new object[] { 0 });
                oBord.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, oBord, new object[] { true });

                object sheet = oDoc.GetType().InvokeMember("ActiveSheet", System.Reflection.BindingFlags.GetProperty, null, oDoc, null);
                try
                {
                    // The sheet is named after the grid's parent caption. Excel rejects names
                    // longer than 31 characters or containing characters such as / or ?, so the
                    // fallback is "Relatório", and if that fails too the default name stays.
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

                #endregion

                oDoc.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, oDoc, new object[] { arquivo, -4143 });
                oDoc.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, oDoc, null);
                // Excel is quit only after the workbook is closed, so the saved file is no longer
                // held open when the method returns.
                tExcel.InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, oXl, null);

                oXl = null;
                
                retorno = true;
            }
            catch (Exception)
            {
                // The workbook is closed unsaved and Excel quit, so no hidden Excel stays running.
                try
                {
                    if (oDoc != null)
                        oDoc.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, oDoc, new object[] { false });
                    if (oXl != null)
                        oXl.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, oXl, null);
                }
                catch (Exception)
                {
                }
                oXl = null;
                retorno = false;
            }
            // This sits after the try/catch, so the temporary HTML is removed on both the success
            // and failure paths.
            ArquivoUtil.Deletar(arquivoTmp);
            #endregion

            return retorno;
        }

        /// <summary>
        /// Converts a zero-based column index to Excel letters: 0 gives A, 25 gives Z, 26 gives AA,
        /// 27 gives AB, 52 gives BA and 701 gives ZZ. At most two letters are produced, so results
        /// hold for 0 to 701.
        /// </summary>
        private string GetRange(int column)
        {
            int col = column % 26;
            int pri = (column - col) / 26;
            string range = string.Empty;
            if (pri > 0)
            {
                // Convert.ToChar(pri - 1) yields a char whose code is pri - 1, which is added to
                // 65 as an integer. For example, pri = 2 gives 66, which is 'B'.
                range += Convert.ToChar(65 + Convert.ToChar(pri - 1));
            }
            range += Convert.ToChar(65 + Convert.ToChar(col));
            return range;
        }

    }
}
