/*
 * Shows a list of occurrence records in a grid and lets the user copy cells, search, filter, print
 * and export them. The four-argument constructor stores the list and host data, and OnLoad sets
 * the window icon, builds the command bar and binds the grid to the full list. A search marks
 * matching records as Selecionado, which the CellPainting handler draws in bold, and collects them
 * in fSelecionadas, where fApontador walks through them with the previous and next buttons.
 * Filtering and "Filtrar Seleção" rebind the grid to fSelecionadas instead. fStatus records the
 * active mode, AtualizarBotoes enables the panel buttons from it, and Limpar unmarks every record
 * and rebinds the full list.
 */
using AxXtremeCommandBars;
using Garlavel.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using XtremeCommandBars;

namespace Garlavel
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class FormOcorrencias : FormBase
    {
        #region -- Classes internas --

        /// <summary>
        /// Search, Filtro and Selecao set this to the mode the grid is in. AtualizarBotoes handles
        /// Selecao as Filtro.
        /// </summary>
        enum Status { Lista, Pesquisa, Filtro, Selecao }

        #endregion

        #region -- Atributos --

        //Configurações de informação
        private BindingList<Tabela_Ocorrencias> fOcorrencias = null;
        /// <summary>
        /// Holds the search matches, the filter result or the selected rows. Every search, filter
        /// and "Filtrar Seleção" clears or replaces it first, so only the latest result is kept.
        /// </summary>
        private BindingList<Tabela_Ocorrencias> fSelecionadas = new BindingList<Tabela_Ocorrencias>();
        /// <summary>
        /// Host data used for printing and exporting; may be null, in which case printing falls
        /// back to an empty licence line and the assembly version.
        /// </summary>
        private HostInfo fInfo = null;
        private DbConfig fConfig = null;
        /// <summary>
        /// Created by criarMenu during OnLoad; RecalcularTela reads its Search check state to
        /// decide whether the search panel is shown.
        /// </summary>
        private MenuInfo menuInfo = null;
        /// <summary>
        /// Both fonts are set only by the four-argument constructor: the grid's own font and a bold
        /// copy of it.
        /// </summary>
        private Font fFontSelecionada = null;
        private Font fFontNormal = null;
        /// <summary>
        /// Key looked up in ImageList ("Cliente", "Fornecedor" or "Transportadora"); any other
        /// value leaves the form's own icon in place.
        /// </summary>
        private string fCampoRelacao = string.Empty;

        //Configurações de tela
        private int fApontador = 0;
        /// <summary>
        /// Starts as Lista, so the AtualizarBotoes call in OnLoad disables Limpar, Anterior and
        /// Próximo.
        /// </summary>
        private Status fStatus = Status.Lista;

        #endregion

        #region -- Contrutores --


        public FormOcorrencias()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Chains to this() first, so the grid exists before its font is read to build the normal
        /// and bold fonts.
        /// </summary>
        public FormOcorrencias(DbConfig config, HostInfo info, BindingList<Tabela_Ocorrencias> ocorrencias, string campoRelacao)
            : this()
        {
            fConfig = config;
            fInfo = info;
            fOcorrencias = ocorrencias;
            fFontNormal = gridOcorrencias.Font;
            fFontSelecionada = new Font(fFontNormal, FontStyle.Bold);
            fCampoRelacao = campoRelacao;
        }

        #endregion

        #region -- Eventos sobrescritos --

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (ImageList.Images.ContainsKey(fCampoRelacao))
            {
                // The image is copied into a Bitmap only to obtain an icon handle; the bitmap is
                // disposed once the Icon has been created from that handle.
                using (Bitmap bitmap = new Bitmap(ImageList.Images[fCampoRelacao]))
                {
                    this.Icon = Icon.FromHandle(bitmap.GetHicon());
                }
            }
            // The menu must exist before anything calls RecalcularTela, which reads menuInfo's
            // Search state.
            criarMenu();
            gridOcorrencias.DataSource = fOcorrencias;
            AtualizarBotoes();
        }

        #endregion

        #region -- Eventos de tela --

        private void contextMenuStrip_ItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if ((e.ClickedItem.Equals(toolStripCopiar)))
            {
                // Copies only when there is a current cell with non-empty text, since
                // Clipboard.SetText rejects null or empty strings.
                if (gridOcorrencias.CurrentCell != null && gridOcorrencias.CurrentCell.Value != null && !string.IsNullOrEmpty(gridOcorrencias.CurrentCell.Value.ToString()))
                {
                    Clipboard.Clear();
                    Clipboard.SetText(gridOcorrencias.CurrentCell.Value.ToString());
                }
            }



        }

        /// <summary>
        /// Copies the current cell's text on double click; a cell whose value is null is skipped.
        /// </summary>
        private void gridOcorrencias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridOcorrencias.CurrentCell != null && gridOcorrencias.CurrentCell.Value != null)
            {
                CopiarParaClipboard(gridOcorrencias.CurrentCell.Value.ToString());
            }

        }

        private void CopiarParaClipboard(string texto)
        {
            if (texto != null)
            {
                Clipboard.Clear();
                Clipboard.SetText(texto);
            }
        }
        #endregion

        #region -- Barra de menu --

        private void criarMenu()
        {
            // Every button added below raises the single Execute event, which menuInfo_Execute
            // dispatches by icon ID.
            menuInfo = new MenuInfo(axCommandBars, Repositorio.Current.Icons, true, XTPBarPosition.xtpBarTop, true);

            menuInfo.AdicionarControle((int)MenuIcons.Search, "&Pesquisar", "", true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.SearchClear, "&Fil&trar Seleção", "Filtrar Consulta", true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.Print, "&Imprimir", "Imprimir consulta", true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.Export, "&Exportar", "Exportar", true, false, false);
            menuInfo.Execute += new EventHandler<MenuInfoEventArgs>(menuInfo_Execute);
        }

        private void menuInfo_Execute(object sender, MenuInfoEventArgs e)
        {
            //exibir ou ocultar a barra de eprocura auxiliar
            if (e.IconeID == (int)MenuIcons.Search)
            {
                // The Search button acts as a toggle: its check state decides whether
                // RecalcularTela shows the search panel, and focus moves to the text box only when
                // the panel is shown.
                menuInfo.SetChecked((int)MenuIcons.Search, !menuInfo.GetChecked((int)MenuIcons.Search));
                RecalcularTela();
                if (menuInfo.GetChecked((int)MenuIcons.Search))
                {
                    textoPesquisa.Focus();
                    return;
                }
            }

            //Filtra a seleção

            if (e.IconeID == (int)MenuIcons.SearchClear)
            {
                // A second "Filtrar Seleção" while already in Selecao does nothing; Limpar must be
                // used to return to the full list.
                if (fStatus != Status.Selecao)
                {
                    //Faz a carga da lista de items para a lista de consulta.
                    fStatus = Status.Selecao;
                    // A new list, because the grid may be bound to the current one while its
                    // selected rows are read.
                    fSelecionadas = new BindingList<Tabela_Ocorrencias>();
                    // Collects selected rows in grid order from whatever list the grid is bound
                    // to, so a selection made in a filtered view narrows that view further.
                    for (int i = 0; i < gridOcorrencias.Rows.Count; i++)
                    {
                        if (gridOcorrencias.Rows[i].Selected)
                        {
                            fSelecionadas.Add((Tabela_Ocorrencias)gridOcorrencias.Rows[i].DataBoundItem);
                        }
                    }

                    gridOcorrencias.DataSource = fSelecionadas;
                    // Clearing the selection here stops the rows of the new list from starting out
                    // highlighted.
                    gridOcorrencias.ClearSelection();
                    gridOcorrencias.Refresh();
                    AtualizarBotoes();
                    return;
                }
            }

            //Exportar Excel
            if (e.IconeID == (int)MenuIcons.Export)
            {
                using (FormExportarExcelHml fExportar = new FormExportarExcelHml(fInfo))
                {
                    fExportar.Icon = this.Icon;
                    fExportar.Exportar("Ocorrências", "Ocorrências", gridOcorrencias);
                }
                return;
            }

            //imprimir grid      
            if (e.IconeID == (int)MenuIcons.Print)
            {
                string licenca = "";
                // The title is the window caption.
                string titulo = string.Format("{0}", this.Text);
                string descricao = "";

                if (fInfo != null)
                {
                    licenca = string.Format("{0} Loja: {1}", fInfo.LicNome, fInfo.IDUnidade);
                }

                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                // Formats the assembly version with padded minor and build numbers, e.g. 2.5.31
                // becomes "2.05.031"; it is replaced by fInfo.LicVersao when host data is present.
                string versao = string.Format("{0}.{1:00}.{2:000}", version.Major, version.Minor, version.Build);
                if (fInfo != null)
                {
                    versao = fInfo.LicVersao;
                }
                new GridImprimir(fInfo, gridOcorrencias).Imprimir(licenca, titulo, descricao, versao);
                return;
            }
        }

        /// <summary>
        /// Raised when the command bars change the client area, so the panel and grid are laid out
        /// again.
        /// </summary>
        private void axCommandBars_ResizeClient(object sender, _DCommandBarsEvents_ResizeClientEvent e)
        {
            RecalcularTela();
        }

        /// <summary>
        /// The locals shadow the form's Left, Top, Width and Height properties; they hold the area
        /// reported by GetClientRect.
        /// </summary>
        private void RecalcularTela()
        {
            int Left, Top, Width, Height;
            axCommandBars.GetClientRect(out Left, out Top, out Width, out Height);

            if (menuInfo.GetChecked((int)MenuIcons.Search))
            {
                panelPesquisa.Location = new Point(Left, Top);
                panelPesquisa.Size = new Size(Width, panelPesquisa.Height);
                panelPesquisa.Visible = true;

                // The grid starts just below the panel. For example, with Top 30 and a panel
                // height of 29, the grid's Top becomes 59; with a reported Height of 378 its
                // height is 378 - 59 = 319.
                gridOcorrencias.Top = panelPesquisa.Top + panelPesquisa.Height;
                gridOcorrencias.Left = panelPesquisa.Left;
                gridOcorrencias.Width = Width;
                gridOcorrencias.Height = Height - gridOcorrencias.Top;
            }
            else
            {
                panelPesquisa.Visible = false;
                gridOcorrencias.Location = new Point(Left, Top);
                gridOcorrencias.Size = new Size(Width, Height);
            }
        }

        #endregion

        #region -- Algoritimo de pesquisa --

        /// <summary>
        /// Draws rows whose record has Selecionado set in bold. RowIndex is -1 for the header row,
        /// which has no bound item and is skipped.
        /// </summary>
        private void gridOcorrencias_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Tabela_Ocorrencias item = (Tabela_Ocorrencias)gridOcorrencias.Rows[e.RowIndex].DataBoundItem;
                if (item.Selecionado)
                {
                    e.CellStyle.Font = fFontSelecionada;
                }
                else
                {
                    e.CellStyle.Font = fFontNormal;
                }
            }
        }

        /// <summary>
        /// Blank input is ignored. Matches are marked and gathered, but the grid keeps its current
        /// data source, and fApontador resets to 0 so the first match is scrolled to.
        /// </summary>
        private void botaoPesquisar_ClickEvent(object sender, EventArgs e)
        {
            //Verifica se o texto digitado está vazio
            if (textoPesquisa.Text.Trim() == string.Empty)
            {
                return;
            }
            //Altera os status da aplicação para pesquisa
            fStatus = Status.Pesquisa;
            PesquisarLista(true);

            if (fSelecionadas.Count == 0)
            {
                labelResultado.Text = "Nenhuma ocorrência encontrada";
                fApontador = 0;
                gridOcorrencias.Refresh();
            }
            else
            {
                labelResultado.Text = string.Format("({0}) Ocorrência)s) encontrada(s)", fSelecionadas.Count);
                fApontador = 0;
                gridOcorrencias.Refresh();
                AtualizarBotoes();
                PosicionarItemGrid(fSelecionadas[fApontador]);
            }
        }

        /// <summary>
        /// Keeps fApontador within 0..Count-1; when there are no matches both this and the next
        /// handler leave it unchanged, so no index is read.
        /// </summary>
        private void botaoAnterior_ClickEvent(object sender, EventArgs e)
        {
            if (fApontador > 0)
            {
                fApontador--;
                PosicionarItemGrid(fSelecionadas[fApontador]);
            }
            AtualizarBotoes();
        }

        private void botaoProximo_ClickEvent(object sender, EventArgs e)
        {
            if (fApontador < fSelecionadas.Count - 1)
            {
                fApontador++;
                PosicionarItemGrid(fSelecionadas[fApontador]);
            }
            AtualizarBotoes();
        }

        /// <summary>
        /// Returns to the full list: it clears every mark, rebinds fOcorrencias and empties the
        /// label and the search text.
        /// </summary>
        private void botaoLimpar_ClickEvent(object sender, EventArgs e)
        {
            fStatus = Status.Lista;
            //Desmarcar os items que estão marcados
            foreach (Tabela_Ocorrencias ocorrencia in fOcorrencias)
            {
                ocorrencia.Selecionado = false;
            }
            gridOcorrencias.DataSource = fOcorrencias;
            labelResultado.ResetText();
            gridOcorrencias.Refresh();
            textoPesquisa.ResetText();
            textoPesquisa.Focus();
            AtualizarBotoes();
        }

        /// <summary>
        /// Gathers matches without marking them, so no rows turn bold. The grid is rebound to the
        /// matches only when there is at least one; otherwise the current view stays.
        /// </summary>
        private void botaoFiltrar_ClickEvent(object sender, EventArgs e)
        {
            //Verifica se o texto digitado está vazio
            if (textoPesquisa.Text.Trim() == string.Empty)
            {
                return;
            }
            //Altera os status da aplicação para filtro
            fStatus = Status.Filtro;
            PesquisarLista(false);

            if (fSelecionadas.Count == 0)
            {
                labelResultado.Text = "Nenhuma ocorrência encontrada";
            }
            else
            {
                labelResultado.Text = string.Format("({0}) Ocorrência)s) encontrada(s)", fSelecionadas.Count);
                gridOcorrencias.DataSource = fSelecionadas;
            }
            AtualizarBotoes();
        }

        /// <summary>
        /// Always scans the full fOcorrencias list, not the filtered view, so a search after a
        /// filter can find records outside it. Each record is unmarked first, so only the current
        /// matches end up marked.
        /// </summary>
        private void PesquisarLista(bool marcar)
        {
            fSelecionadas.Clear();
            bool encontrou;
            foreach (Tabela_Ocorrencias ocorrencia in fOcorrencias)
            {
                //Desmarcar os items que estão marcados

                ocorrencia.Selecionado = false;
                encontrou = false;
                // Uses string.Contains, which is case-sensitive and ordinal: "venda" does not
                // match "Venda". The untrimmed text is used, because the trim only served the
                // emptiness check. The || chain stops testing fields once one matches.
                encontrou = encontrou || ConverteParaString(ocorrencia.Assunto).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Contato).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Data_cadastro).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Dia).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Ocorrencia).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Usuario).Contains(textoPesquisa.Text);
                encontrou = encontrou || ConverteParaString(ocorrencia.Data_Atualizado).Contains(textoPesquisa.Text);
                if (encontrou)
                {
                    ocorrencia.Selecionado = marcar;
                    fSelecionadas.Add(ocorrencia);
                }
            }
        }

        /// <summary>
        /// Clears the selection and then selects every row whose bound item equals the given
        /// record, scrolling it to the top. If the record is not in the current data source,
        /// nothing is selected and the scroll position is kept.
        /// </summary>
        private void PosicionarItemGrid(Tabela_Ocorrencias item)
        {
            gridOcorrencias.ClearSelection();
            for (int i = 0; i < gridOcorrencias.Rows.Count; i++)
            {
                if (item.Equals(gridOcorrencias.Rows[i].DataBoundItem))
                {
                    gridOcorrencias.FirstDisplayedScrollingRowIndex = i;
                    gridOcorrencias.Rows[i].Selected = true;
                }
            }
        }

        /// <summary>
        /// Only Pesquisa enables Anterior and Próximo, because only a search leaves fSelecionadas
        /// as a list to step through over the whole grid. Filtro and Selecao enable just Limpar,
        /// and Filtrar stays enabled in every mode.
        /// </summary>
        private void AtualizarBotoes()
        {
            if (fStatus == Status.Lista)
            {
                botaoLimpar.Enabled = false;
                botaoProximo.Enabled = false;
                botaoAnterior.Enabled = false;
                botaoFiltrar.Enabled = true;
                return;
            }

            if (fStatus == Status.Pesquisa)
            {
                botaoLimpar.Enabled = true;
                botaoProximo.Enabled = true;
                botaoAnterior.Enabled = true;
                botaoFiltrar.Enabled = true;
                return;
            }

            if (fStatus == Status.Filtro || fStatus == Status.Selecao)
            {
                botaoLimpar.Enabled = true;
                botaoProximo.Enabled = false;
                botaoAnterior.Enabled = false;
                botaoFiltrar.Enabled = true;
            }
        }

        /// <summary>
        /// Formats DateTime values with the same pattern as the Data column, so search text typed
        /// as shown in the grid can match. A boxed nullable DateTime with a value also passes this
        /// check, and null becomes an empty string, which matches nothing non-empty.
        /// </summary>
        private string ConverteParaString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value.GetType() == typeof(DateTime))
            {
                return ((DateTime)value).ToString("dd/MM/yyyy HH:mm:ss");
            }
            return value.ToString();
        }

        #endregion


        /// <summary>
        /// Enter runs the same path as the Pesquisar button, but only when the text is not blank.
        /// </summary>
        private void textoPesquisa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (textoPesquisa.Text.Trim() != string.Empty)
                {
                    botaoPesquisar_ClickEvent(botaoPesquisar, EventArgs.Empty);
                }
            }
        }
    }
}
