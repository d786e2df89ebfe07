/*
 * Shows a caller-supplied list of barcode records in a grid, with a search panel that a
 * command-bar button toggles. Pesquisar flags matching records so they paint bold and can be
 * stepped through with the previous/next buttons. Filtrar rebinds the grid to the matches, and
 * "Filtrar Seleção" rebinds it to the rows the user highlighted. Limpar clears every flag and
 * rebinds the full list. fStatus decides which panel buttons are enabled, and OnLoad and the cell
 * painter rely on the fields that the three-argument constructor sets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Runtime.InteropServices;
using XtremeCommandBars;

namespace Garlavel
{
    [ComVisible(false)]
    public class FormCodigoBarras : Garlavel.Controls.FormBase
    {
        /// <summary>
        /// The caller's list, held by reference, so the Selecionado flags written here land on the
        /// caller's objects.
        /// </summary>
        private BindingList<Tabela_Codigo> fRegistros;
        /// <summary>
        /// One list serves search matches, filter results and the "Filtrar Seleção" view, and each
        /// of those clears or replaces it before refilling.
        /// </summary>
        private BindingList<Tabela_Codigo> fSelecionadas = new BindingList<Tabela_Codigo>();
        private HostInfo fInfo;
        private DbConfig fConfig;
        private MenuInfo menuInfo;
        private Font fFontSelecionada;
        private Font fFontNormal;
        /// <summary>
        /// Index into fSelecionadas for the previous/next buttons. It stays within 0..Count-1 (0
        /// while the list is empty) and is reset to 0 on every search.
        /// </summary>
        private int fApontador;

        /// <summary>
        /// Lista shows the full list, Pesquisa marks matches for navigation, Filtro binds the grid
        /// to the matches, and Selecao binds it to the highlighted rows.
        /// </summary>
        enum Status
        {
            Lista,
            Pesquisa,
            Filtro,
            Selecao
        }
        /// <summary>
        /// Starts as Lista, the enum's zero value, until a panel action changes it.
        /// </summary>
        private Status fStatus;

        public FormCodigoBarras()
        {
            InitializeComponent();
            // Makes the whole form repaint on resize instead of only the newly exposed area.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public FormCodigoBarras(DbConfig config, HostInfo info,
                                BindingList<Tabela_Codigo> registros)
            : this()
        {
            fConfig = config;
            fInfo = info;
            fRegistros = registros;
            // Runs after InitializeComponent through this(), so the bold font is derived from the
            // grid's designer font.
            fFontNormal = gridCodigos.Font;
            fFontSelecionada = new Font(fFontNormal, FontStyle.Bold);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer icon stays unless the image list holds an entry keyed "Codigo".
            if (ImageList.Images.ContainsKey("Codigo"))
            {
                Bitmap bmpRealSize = new Bitmap(ImageList.Images["Codigo"]);
                this.Icon = Icon.FromHandle(bmpRealSize.GetHicon());
            }

            // menuInfo must exist before any ResizeClient event, because RecalcularTela reads its
            // checked state.
            criarMenu();
            
            // Aplica a aparência da skin
            TemaUtil.Configurar(axCommandBars);
            TemaUtil.SetTema(TemaUtil.Lista.Where(item => item.ID == fConfig.TemaAtual).FirstOrDefault(),
                             axCommandBars);
            TemaUtil.UpdateControlsLayout(this);
            
            // The grid shows the same objects as fRegistros, so flag changes appear after a
            // Refresh without rebinding.
            gridCodigos.DataSource = fRegistros;

            // fStatus is still Lista here, so only Filtrar starts enabled.
            AtualizarBotoes();
        }

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clipboard.SetText throws on null or empty text, hence the checks on the current cell
            // before copying.
            if (e.ClickedItem.Equals(toolStripCopiar) &&
                gridCodigos.CurrentCell != null &&
                gridCodigos.CurrentCell.Value != null &&
                !String.IsNullOrEmpty(gridCodigos.CurrentCell.Value.ToString()))
            {
                //Copiar o conteúdo da célula selecionada para a área de transferência
                Clipboard.Clear();
                Clipboard.SetText(gridCodigos.CurrentCell.Value.ToString());
            }
        }

        /// <summary>
        /// The empty-text check is left to CopiarParaClipboard, so an empty cell copies nothing.
        /// </summary>
        private void gridCodigos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridCodigos.CurrentCell != null &&
                gridCodigos.CurrentCell.Value != null)
            {
                CopiarParaClipboard(gridCodigos.CurrentCell.Value.ToString());
            }
        }

        private void CopiarParaClipboard(string texto)
        {
            if (!String.IsNullOrEmpty(texto))
            {
                Clipboard.Clear();
                Clipboard.SetText(texto);
            }
        }

        private void criarMenu()
        {
            menuInfo = new MenuInfo(axCommandBars, Repositorio.Current.Icons,
                                                    true, XTPBarPosition.xtpBarTop,
                                                    true);
            // The MenuIcons values used as control ids are the same ones menuInfo_Execute compares
            // to dispatch the command.
            menuInfo.AdicionarControle((int)MenuIcons.Search, "&Pesquisar", "",
                                        true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.SearchClear,
                                        "&Fil&trar Seleção", "Filtrar Consulta",
                                        true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.Print, "&Imprimir",
                                       "Imprimir consulta",
                                       true, false, false);
            menuInfo.AdicionarControle((int)MenuIcons.Export, "&Exportar",
                                       "Exportar",
                                       true, false, false);

            menuInfo.Execute += new EventHandler<MenuInfoEventArgs>(menuInfo_Execute);
        }

        void menuInfo_Execute(object sender, MenuInfoEventArgs e)
        {
            if (e.IconeID == (int)MenuIcons.Search)
            {
                // The checked state is the only thing RecalcularTela reads to show or hide the
                // search panel, so it is flipped before the relayout.
                menuInfo.SetChecked((int)MenuIcons.Search,
                                   !menuInfo.GetChecked((int)MenuIcons.Search));
                RecalcularTela();

                if (menuInfo.GetChecked((int)MenuIcons.Search))
                {
                    textoPesquisa.Focus();
                }
            }
            else if (e.IconeID == (int)MenuIcons.SearchClear)
            {
                // A second click while already in Selecao does nothing; Limpar has to return to
                // Lista first.
                if (fStatus != Status.Selecao)
                {
                    // Marcar os itens que estao selecionados
                    fStatus = Status.Selecao;
                    // A new list, because the grid may be bound to the current one while its
                    // selected rows are read.
                    fSelecionadas = new BindingList<Tabela_Codigo>();
                    // If rows 2 and 5 are highlighted, fSelecionadas gets those two records in
                    // grid order, and the grid then shows just them.
                    for (int index = 0; index < gridCodigos.Rows.Count; index++)
                    {
                        if (gridCodigos.Rows[index].Selected)
                        {
                            fSelecionadas.Add((Tabela_Codigo)gridCodigos.Rows[index].DataBoundItem);
                        }
                    }
                    gridCodigos.DataSource = fSelecionadas;
                    // Removes the highlight the rebinding leaves, so no row of the new view starts
                    // selected.
                    gridCodigos.ClearSelection();
                    gridCodigos.Refresh();

                    AtualizarBotoes();
                }
            }
            else if (e.IconeID == (int)MenuIcons.Export)
            {
                // The export form is disposed when Exportar returns.
                using (FormExportarExcelHml f = new FormExportarExcelHml(fInfo))
                {
                    f.Icon = this.Icon;
                    f.Exportar("Códigos de Barras", "Códigos de Barras", gridCodigos);
                }
            }
            else if (e.IconeID == (int)MenuIcons.Print)
            {
                String empresa = "";
                String title = String.Format("{0}", this.Text);
                String filtro = "";
                if (fInfo != null)
                {
                    empresa = String.Format("{0} Loja: {1}", fInfo.LicNome, fInfo.IDUnidade);
                }
                Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Version 2.5.17 formats as "2.05.017", but when fInfo is present the licence
                // version replaces it.
                String versao = String.Format("{0}.{1:00}.{2:000}", v.Major, v.Minor, v.Build);
                if (fInfo != null)
                    versao = fInfo.LicVersao;
                GridImprimir imprimir = new GridImprimir(fInfo, this.gridCodigos);
                imprimir.Imprimir(empresa, title, filtro, versao);
            }
        }

        private void axCommandBars_ResizeClient(object sender, AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEvent e)
        {
            RecalcularTela();
        }

        /// <summary>
        /// Lays the panel and grid out inside the command bars' client rectangle. The panel keeps
        /// its designer height of 29, and the grid takes the rest. With Top 30 and Height 400, the
        /// grid gets Top 59 and Height 400 - 59 = 341.
        /// </summary>
        private void RecalcularTela()
        {
            int Left, Top, Width, Height;
            axCommandBars.GetClientRect(out Left, out Top,
                                        out Width, out Height);

            if (menuInfo.GetChecked((int)MenuIcons.Search))
            {
                panelPesquisa.Location = new Point(Left, Top);
                panelPesquisa.Size = new Size(Width, panelPesquisa.Height);
                panelPesquisa.Visible = true;

                gridCodigos.Top = panelPesquisa.Top + panelPesquisa.Height;
                gridCodigos.Left = panelPesquisa.Left;
                gridCodigos.Width = Width;
                gridCodigos.Height = Height - gridCodigos.Top;
            }
            else
            {
                panelPesquisa.Visible = false;

                gridCodigos.Location = new Point(Left, Top);
                gridCodigos.Size = new Size(Width, Height);
            }
        }

        private void gridCodigos_CellPainting(object sender,
                                              DataGridViewCellPaintingEventArgs e)
        {
            // Row -1 is the header row, which has no bound record. The font is chosen on every
            // cell paint, so changed flags only show once the grid repaints.
            if (e.RowIndex >= 0)
            {
                Tabela_Codigo dados = gridCodigos.Rows[e.RowIndex].DataBoundItem as Tabela_Codigo;
                if (dados.Selecionado)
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
        /// A blank or whitespace-only entry is ignored, but the search itself uses the untrimmed
        /// text.
        /// </summary>
        private void botaoPesquisar_ClickEvent(object sender, EventArgs e)
        {
            if (textoPesquisa.Text.Trim() == String.Empty)
            {
                return;
            }

            fStatus = Status.Pesquisa;
            // true flags each match, so the matches paint bold in whichever list the grid is bound
            // to.
            PesquisarLista(true);
            if (fSelecionadas.Count == 0)
            {
                labelResultado.Text = "Nenhum código de barras encontrado";
                // The pointer is reset on both outcomes, so navigation always restarts at the
                // first match.
                fApontador = 0;
                gridCodigos.Refresh();
            }
            else
            {
                labelResultado.Text = String.Format("({0}) Códigos (s) encontrado(s)",
                                                    fSelecionadas.Count);
                fApontador = 0;
                gridCodigos.Refresh();
                AtualizarBotoes();
                // Posicionar o item no apontador
                PosicionarItemGrid(fSelecionadas[fApontador]);
            }
        }

        private void botaoAnterior_ClickEvent(object sender, EventArgs e)
        {
            // With 3 matches the pointer runs 0, 1, 2; Anterior at 0 and Próximo at 2 leave it
            // unchanged and move no row.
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

        private void botaoLimpar_ClickEvent(object sender, EventArgs e)
        {
            // Every record in the full list is unflagged, not only the last matches.
            fStatus = Status.Lista;
            foreach (Tabela_Codigo item in fRegistros)
            {
                item.Selecionado = false;
            }
            gridCodigos.DataSource = fRegistros;
            labelResultado.ResetText();
            gridCodigos.Refresh();
            textoPesquisa.ResetText();
            textoPesquisa.Focus();
            AtualizarBotoes();
        }

        /// <summary>
        /// Collects the matches without flagging them; the grid is rebound only when there is at
        /// least one, otherwise it keeps its current list.
        /// </summary>
        private void botaoFiltrar_ClickEvent(object sender, EventArgs e)
        {
            if (textoPesquisa.Text.Trim() == String.Empty)
            {
                return;
            }

            fStatus = Status.Filtro;
            PesquisarLista(false);
            if (fSelecionadas.Count == 0)
            {
                labelResultado.Text = "Nenhum códigos de barras encontrado";
            }
            else
            {
                labelResultado.Text = String.Format("({0}) Códigos de barras encontrados",
                                                    fSelecionadas.Count);
                gridCodigos.DataSource = fSelecionadas;
            }
            AtualizarBotoes();
        }

        /// <summary>
        /// Each call first empties fSelecionadas and unflags every record, so results never pile up
        /// across searches. A record matches when the text occurs in Codigo, Cor, Barras or the
        /// formatted Data_Atualizado. string.Contains compares ordinally, so the match is
        /// case-sensitive.
        /// </summary>
        private void PesquisarLista(bool marcar)
        {
            fSelecionadas.Clear();
            foreach (Tabela_Codigo item in fRegistros)
            {
                item.Selecionado = false;
                Boolean found = false;
                // The |= chain evaluates all four fields even after one has matched.
                found |= ConverteParaString(item.Codigo).Contains(textoPesquisa.Text);
                found |= ConverteParaString(item.Cor).Contains(textoPesquisa.Text);
                found |= ConverteParaString(item.Barras).Contains(textoPesquisa.Text);
                found |= ConverteParaString(item.Data_Atualizado).Contains(textoPesquisa.Text);
                if (found)
                {
                    // marcar is false for Filtrar, so filtered records are collected but not drawn
                    // bold.
                    item.Selecionado = marcar;
                    fSelecionadas.Add(item);
                }
            }
        }

        /// <summary>
        /// Scans only the rows of the grid's current data source, comparing with item.Equals. A
        /// record not in that source leaves no row selected after the ClearSelection.
        /// </summary>
        private void PosicionarItemGrid(Tabela_Codigo item)
        {
            gridCodigos.ClearSelection();

            for (int rowIndex = 0; rowIndex < gridCodigos.Rows.Count; rowIndex++)
            {
                if (item.Equals(gridCodigos.Rows[rowIndex].DataBoundItem))
                {
                    // Scrolls so the matching row becomes the first visible row rather than merely
                    // coming into view.
                    gridCodigos.FirstDisplayedScrollingRowIndex = rowIndex;
                    gridCodigos.Rows[rowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Status.Selecao enables the buttons as Filtro does, so Limpar returns to the full list.
        /// </summary>
        private void AtualizarBotoes()
        {
            if (fStatus == Status.Lista)
            {
                botaoLimpar.Enabled = false;
                botaoProximo.Enabled = false;
                botaoAnterior.Enabled = false;
                botaoFiltrar.Enabled = true;
            }
            else if (fStatus == Status.Pesquisa)
            {
                botaoLimpar.Enabled = true;
                // Both navigation buttons are enabled whatever the pointer's position; the click
                // handlers do the bounds checks.
                botaoProximo.Enabled = true;
                botaoAnterior.Enabled = true;
                botaoFiltrar.Enabled = true;
            }
            else if (fStatus == Status.Filtro || fStatus == Status.Selecao)
            {
                botaoLimpar.Enabled = true;
                botaoProximo.Enabled = false;
                botaoAnterior.Enabled = false;
                botaoFiltrar.Enabled = true;
            }
        }

        /// <summary>
        /// Gives the search a string for any field value: null becomes empty and so never contains
        /// non-empty text. A boxed nullable DateTime also has runtime type DateTime, so it too gets
        /// the fixed dd/MM/yyyy HH:mm:ss form. Other values use ToString.
        /// </summary>
        private String ConverteParaString(object value)
        {
            if (value == null)
            {
                return String.Empty;
            }
            else if (value.GetType() == typeof(DateTime))
            {
                return ((DateTime)value).ToString("dd/MM/yyyy HH:mm:ss");
            }
            else
            {
                return value.ToString();
            }
        }

        private void textoPesquisa_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter runs the same path as the Pesquisar button.
            if (e.KeyCode == Keys.Return && textoPesquisa.Text.Trim() != String.Empty)
            {
                botaoPesquisar_ClickEvent(botaoPesquisar, EventArgs.Empty);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripCopiar;
        /// <summary>
        /// Hosts the menu and reports the client area that RecalcularTela fills.
        /// </summary>
        private AxXtremeCommandBars.AxCommandBars axCommandBars;
        private System.Windows.Forms.Panel panelPesquisa;
        private AxXtremeSuiteControls.AxPushButton botaoFiltrar;
        private AxXtremeSuiteControls.AxPushButton botaoPesquisar;
        private Garlavel.Controls.TextoEdit textoPesquisa;
        private Label label1;
        private AxXtremeSuiteControls.AxPushButton botaoLimpar;
        private AxXtremeSuiteControls.AxPushButton botaoProximo;
        private AxXtremeSuiteControls.AxPushButton botaoAnterior;
        private Label labelResultado;
        private ImageList ImageList;
        /// <summary>
        /// Read-only with full-row selection, which is what the selected-row loop and
        /// PosicionarItemGrid rely on.
        /// </summary>
        private Garlavel.Controls.DataGridViewEdit gridCodigos;
        /// <summary>
        /// The three columns bind to the Barras, Cor and Tamanho properties through
        /// DataPropertyName.
        /// </summary>
        private DataGridViewTextBoxColumn colBarras;
        private DataGridViewTextBoxColumn colCor;
        private DataGridViewTextBoxColumn colTamanho;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and image list; controls added to the form are
            // disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCodigoBarras));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripCopiar = new System.Windows.Forms.ToolStripMenuItem();
            this.axCommandBars = new AxXtremeCommandBars.AxCommandBars();
            this.panelPesquisa = new System.Windows.Forms.Panel();
            this.botaoLimpar = new AxXtremeSuiteControls.AxPushButton();
            this.botaoProximo = new AxXtremeSuiteControls.AxPushButton();
            this.botaoAnterior = new AxXtremeSuiteControls.AxPushButton();
            this.labelResultado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textoPesquisa = new Garlavel.Controls.TextoEdit();
            this.botaoFiltrar = new AxXtremeSuiteControls.AxPushButton();
            this.botaoPesquisar = new AxXtremeSuiteControls.AxPushButton();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.gridCodigos = new Garlavel.Controls.DataGridViewEdit();
            this.colBarras = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTamanho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).BeginInit();
            this.panelPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoLimpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoProximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoFiltrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoPesquisar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodigos)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripCopiar});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(110, 26);
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripCopiar
            // 
            this.toolStripCopiar.Name = "toolStripCopiar";
            this.toolStripCopiar.Size = new System.Drawing.Size(109, 22);
            this.toolStripCopiar.Text = "Copiar";
            // 
            // axCommandBars
            // 
            this.axCommandBars.Enabled = true;
            this.axCommandBars.Location = new System.Drawing.Point(3, 3);
            this.axCommandBars.Name = "axCommandBars";
            this.axCommandBars.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBars.OcxState")));
            this.axCommandBars.Size = new System.Drawing.Size(24, 24);
            this.axCommandBars.TabIndex = 13;
            this.axCommandBars.ResizeClient += new AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEventHandler(this.axCommandBars_ResizeClient);
            // 
            // panelPesquisa
            // 
            this.panelPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPesquisa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelPesquisa.Controls.Add(this.botaoLimpar);
            this.panelPesquisa.Controls.Add(this.botaoProximo);
            this.panelPesquisa.Controls.Add(this.botaoAnterior);
            this.panelPesquisa.Controls.Add(this.labelResultado);
            this.panelPesquisa.Controls.Add(this.label1);
            this.panelPesquisa.Controls.Add(this.textoPesquisa);
            this.panelPesquisa.Controls.Add(this.botaoFiltrar);
            this.panelPesquisa.Controls.Add(this.botaoPesquisar);
            this.panelPesquisa.Location = new System.Drawing.Point(5, 33);
            this.panelPesquisa.Name = "panelPesquisa";
            this.panelPesquisa.Size = new System.Drawing.Size(583, 29);
            this.panelPesquisa.TabIndex = 0;
            // 
            // botaoLimpar
            // 
            this.botaoLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoLimpar.Location = new System.Drawing.Point(278, 5);
            this.botaoLimpar.Name = "botaoLimpar";
            this.botaoLimpar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoLimpar.OcxState")));
            this.botaoLimpar.Size = new System.Drawing.Size(33, 20);
            this.botaoLimpar.TabIndex = 5;
            this.botaoLimpar.ClickEvent += new System.EventHandler(this.botaoLimpar_ClickEvent);
            // 
            // botaoProximo
            // 
            this.botaoProximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoProximo.Location = new System.Drawing.Point(244, 5);
            this.botaoProximo.Name = "botaoProximo";
            this.botaoProximo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoProximo.OcxState")));
            this.botaoProximo.Size = new System.Drawing.Size(33, 20);
            this.botaoProximo.TabIndex = 4;
            this.botaoProximo.ClickEvent += new System.EventHandler(this.botaoProximo_ClickEvent);
            // 
            // botaoAnterior
            // 
            this.botaoAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoAnterior.Location = new System.Drawing.Point(211, 5);
            this.botaoAnterior.Name = "botaoAnterior";
            this.botaoAnterior.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoAnterior.OcxState")));
            this.botaoAnterior.Size = new System.Drawing.Size(33, 20);
            this.botaoAnterior.TabIndex = 3;
            this.botaoAnterior.ClickEvent += new System.EventHandler(this.botaoAnterior_ClickEvent);
            // 
            // labelResultado
            // 
            this.labelResultado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelResultado.Location = new System.Drawing.Point(379, 4);
            this.labelResultado.Name = "labelResultado";
            this.labelResultado.Size = new System.Drawing.Size(201, 21);
            this.labelResultado.TabIndex = 0;
            this.labelResultado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pesquisar";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textoPesquisa
            // 
            this.textoPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.textoPesquisa.DataField = null;
            this.textoPesquisa.Location = new System.Drawing.Point(70, 5);
            this.textoPesquisa.Name = "textoPesquisa";
            this.textoPesquisa.Size = new System.Drawing.Size(74, 20);
            this.textoPesquisa.TabIndex = 1;
            this.textoPesquisa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textoPesquisa_KeyUp);
            // 
            // botaoFiltrar
            // 
            this.botaoFiltrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoFiltrar.Location = new System.Drawing.Point(313, 5);
            this.botaoFiltrar.Name = "botaoFiltrar";
            this.botaoFiltrar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoFiltrar.OcxState")));
            this.botaoFiltrar.Size = new System.Drawing.Size(60, 20);
            this.botaoFiltrar.TabIndex = 6;
            this.botaoFiltrar.ClickEvent += new System.EventHandler(this.botaoFiltrar_ClickEvent);
            // 
            // botaoPesquisar
            // 
            this.botaoPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoPesquisar.Location = new System.Drawing.Point(150, 5);
            this.botaoPesquisar.Name = "botaoPesquisar";
            this.botaoPesquisar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoPesquisar.OcxState")));
            this.botaoPesquisar.Size = new System.Drawing.Size(60, 20);
            this.botaoPesquisar.TabIndex = 2;
            this.botaoPesquisar.ClickEvent += new System.EventHandler(this.botaoPesquisar_ClickEvent);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "Cliente");
            this.ImageList.Images.SetKeyName(1, "Fornecedor");
            this.ImageList.Images.SetKeyName(2, "Transportadora");
            // 
            // gridCodigos
            // 
            this.gridCodigos.AllowUserToAddRows = false;
            this.gridCodigos.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(252)))));
            this.gridCodigos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCodigos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCodigos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridCodigos.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.gridCodigos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridCodigos.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.gridCodigos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCodigos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colBarras,
                this.colCor,
                this.colTamanho});
            this.gridCodigos.ContextMenuStrip = this.contextMenuStrip;
            this.gridCodigos.GridColor = System.Drawing.SystemColors.Control;
            this.gridCodigos.Location = new System.Drawing.Point(3, 66);
            this.gridCodigos.Name = "gridCodigos";
            this.gridCodigos.ReadOnly = true;
            this.gridCodigos.RowHeadersWidth = 21;
            this.gridCodigos.RowTemplate.Height = 50;
            this.gridCodigos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCodigos.Size = new System.Drawing.Size(585, 339);
            this.gridCodigos.TabIndex = 1;
            this.gridCodigos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCodigos_CellDoubleClick);
            this.gridCodigos.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridCodigos_CellPainting);
            // 
            // colBarras
            // 
            this.colBarras.DataPropertyName = "Barras";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colBarras.DefaultCellStyle = dataGridViewCellStyle2;
            this.colBarras.HeaderText = "Código de Barras";
            this.colBarras.Name = "colBarras";
            this.colBarras.ReadOnly = true;
            this.colBarras.Width = 180;
            // 
            // colCor
            // 
            this.colCor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCor.DataPropertyName = "Cor";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colCor.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCor.HeaderText = "Cor";
            this.colCor.Name = "colCor";
            this.colCor.ReadOnly = true;
            // 
            // colTamanho
            // 
            this.colTamanho.DataPropertyName = "Tamanho";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colTamanho.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTamanho.HeaderText = "Tamanho";
            this.colTamanho.Name = "colTamanho";
            this.colTamanho.ReadOnly = true;
            this.colTamanho.Width = 120;
            // 
            // FormCodigoBarras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 408);
            this.Controls.Add(this.axCommandBars);
            this.Controls.Add(this.gridCodigos);
            this.Controls.Add(this.panelPesquisa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormCodigoBarras";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Códigos de Barras";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).EndInit();
            this.panelPesquisa.ResumeLayout(false);
            this.panelPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoLimpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoProximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoFiltrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoPesquisar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodigos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
