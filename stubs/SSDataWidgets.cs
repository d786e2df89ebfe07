// Stand-in for the Sheridan Data Widgets grid ActiveX (SSDataWidgets_B / AxSSDataWidgets_B), which
// is Windows-only COM. A plain WinForms control holding columns and tab-separated rows; Export
// writes the grid as an HTML table into the template's {SSREPLACE TABLE ...} placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SSDataWidgets_B
{
    public enum Constants_ExportType { ssExportTypeText = 0, ssExportTypeHTML = 1 }

    [Flags]
    public enum Constants_ExportFlags { ssExportAllRows = 0, ssExportColHeaders = 1, ssExportGrpHeaders = 2, ssExportBold = 4 }

    public interface ISSColumn
    {
        string Caption { get; set; }
        bool Visible { get; set; }
        string NumberFormat { get; set; }
    }

    public class SSColumn : ISSColumn
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public string NumberFormat { get; set; } = "";
    }

    public class SSColumns
    {
        private readonly List<SSColumn> fItens = new List<SSColumn>();
        public object this[int index] { get { return fItens[index]; } }
        public int Count { get { return fItens.Count; } }
        public ISSColumn Add(int index)
        {
            var coluna = new SSColumn();
            fItens.Insert(index, coluna);
            return coluna;
        }
    }

    public class SSGroups
    {
        /// <summary>
        /// This is always 0 in this stub, which keeps no column groups, while the real grid can
        /// hold groups.
        /// </summary>
        public int Count { get { return 0; } }
    }
}

namespace AxSSDataWidgets_B
{
    using SSDataWidgets_B;

    public class AxSSDBGrid : Control
    {
        private readonly SSColumns fColumns = new SSColumns();
        private readonly SSGroups fGroups = new SSGroups();
        private readonly List<string[]> fLinhas = new List<string[]>();

        public SSColumns Columns { get { return fColumns; } }
        public SSGroups Groups { get { return fGroups; } }
        public int Cols { get { return fColumns.Count; } }
        public int Rows { get { return fLinhas.Count; } }
        public string Caption { get; set; }

        /// <summary>Adds a row; the values are separated by tabs, in column order.</summary>
        public void AddItem(string item)
        {
            fLinhas.Add(item.Split('\t'));
        }

        /// <summary>
        /// The type argument is ignored, and only the column-headers flag is read, so this stub
        /// always writes an HTML table. The real grid writes plain text for ssExportTypeText.
        /// </summary>
        public void Export(Constants_ExportType type, Constants_ExportFlags flags, string file, string template)
        {
            var tabela = new StringBuilder("<TABLE BORDER=1>");
            var visiveis = new List<int>();
            for (int i = 0; i < Cols; i++)
                if (((ISSColumn)fColumns[i]).Visible) visiveis.Add(i);
            if ((flags & Constants_ExportFlags.ssExportColHeaders) != 0)
            {
                tabela.Append("<TR>");
                foreach (int i in visiveis)
                    tabela.AppendFormat("<TH>{0}</TH>", WebUtility.HtmlEncode(((ISSColumn)fColumns[i]).Caption));
                tabela.Append("</TR>");
            }
            foreach (string[] linha in fLinhas)
            {
                tabela.Append("<TR>");
                foreach (int i in visiveis)
                    tabela.AppendFormat("<TD>{0}</TD>", WebUtility.HtmlEncode(i < linha.Length ? linha[i] : ""));
                tabela.Append("</TR>");
            }
            tabela.Append("</TABLE>");

            string html = File.ReadAllText(template, Encoding.Default);
            int inicio = html.IndexOf("{SSREPLACE TABLE", StringComparison.Ordinal);
            if (inicio >= 0)
                html = html.Substring(0, inicio) + tabela + html.Substring(html.IndexOf('}', inicio) + 1);
            html = html.Replace("{SSREPLACE CAPTION}", WebUtility.HtmlEncode(Caption ?? ""));
            File.WriteAllText(file, html, Encoding.Default);
        }
    }
}
