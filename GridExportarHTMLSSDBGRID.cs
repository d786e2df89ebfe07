/*
 * Exports an ActiveX SSDBGrid to HTML through the grid's own Export method rather than by reading
 * cells. It first writes a template file next to the target, holding a heading built from
 * HostInfo, the current time and the form caption, plus {SSREPLACE ...} markers. It passes that
 * template to Export and deletes it afterwards. When footers are given, the exported file is read
 * back and the footers are inserted where the template's closing "</FONT></FONT>" line appears.
 * Any exception in these steps yields false instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SSDataWidgets_B;

namespace Garlavel
{
    public class GridExportarHtmlSSDBGRID
    {

        private AxSSDataWidgets_B.AxSSDBGrid fGrid;
        /// <summary>
        /// Supplies LicNomeFilial and LicVersao for the first heading line.
        /// </summary>
        private HostInfo HostInfo;

        /// <summary>
        /// Construtor
        /// </summary>
        public GridExportarHtmlSSDBGRID(AxSSDataWidgets_B.AxSSDBGrid grid, HostInfo hostInfo)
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
            // This exact line is the marker the footer step searches for after export. Changing
            // its text here stops footers from being inserted.
            sb.AppendLine("</FONT></FONT>");
            sb.AppendLine("</BODY>");
            sb.AppendLine("</HTML>");

            // The name is fixed and placed in the target's folder, so an existing Template.html
            // there is overwritten and then deleted.
            string template = Path.Combine(Path.GetDirectoryName(arquivo), "Template.html");

            try
            {
                // Encoding.Default is the system ANSI code page. The footer step reads and
                // rewrites the exported file with the same encoding.
                File.WriteAllText(template, sb.ToString(), Encoding.Default);

                fGrid.Export(Constants_ExportType.ssExportTypeHTML, Constants_ExportFlags.ssExportColHeaders |
                                        Constants_ExportFlags.ssExportGrpHeaders | Constants_ExportFlags.ssExportBold, arquivo, template);

                if (rodapes != null && rodapes.Length > 0)
                {
                    // carrega as linhas do arquvio para adicioar os rodapes.
                    string[] linhas = File.ReadAllLines(arquivo, Encoding.Default);
                    List<string> itens = new List<string>();
                    
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        // The marker line is replaced by a <BR>, then each footer (unencoded,
                        // preceded by a newline), then a single </FONT>. Every other line is
                        // copied unchanged.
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

                        // This runs inside the loop, so the file is rewritten once per source
                        // line. Only the final write holds every line.
                        File.WriteAllLines(arquivo, itens.ToArray(), Encoding.Default);
                    }
                }
            }
            catch (Exception)
            {
                retorno = false;
            }
            finally
            {
                // Runs on success and failure alike, so the template never outlives the call.
                ArquivoUtil.Deletar(template);
            }

            return retorno;
        }

    }
}
