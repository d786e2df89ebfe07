/*
 * Runs a task-history query screen hosted as an ExConsulta: the user picks a period, the date
 * column it applies to, and optional priority, status, executor, task-number and text filters,
 * then sees matching Tabela_Tarefas rows in a grid. OnInitInterface applies the theme and, while
 * Menu is still null, calls Inicializar_Interface to build the command bar menu and fill the
 * combos. The OK button, the Enter key and period changes all go through botaoOk_ClickEvent, which
 * validates the dates and calls Consulta to build the SQL, fill TableConsulta, bind the grid and
 * switch panels. HabilitarInterface decides which of the three panels shows and which menu items
 * are checked, visible or enabled, and OnMenuExecute handles print, export and narrowing the grid
 * to the selected rows. TableConsulta is the state these methods share, and its row count decides
 * whether the Lista item is offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Garlavel
{
    public class ExConsultaTarefas : ExConsulta
    {
        #region Enums

        private enum Campos
        {
            NumTarefa,
            Dia_Lancamento,
            Assunto,
            Tarefa,
            Status,
            Prioridade,
            Quem_Criou,
            Quem_Executa,
            Dia_Ultima,
            Dia_Proxima,
            Data_Conclusao,
            Progresso,
            Comentarios
        }

        /// <summary>
        /// Chooses which lookup PreencherCombo binds to a combo box; Funcionarios uses the employee
        /// list cached in fTabela_Fun, and the other two build their tables in memory.
        /// </summary>
        private enum Combos
        {
            Status,
            Prioridade,
            Funcionarios
        }

        /// <summary>
        /// The three panels HabilitarInterface switches between; each value makes exactly one of
        /// panelFiltros, panelResultado and panelResumo visible.
        /// </summary>
        private enum Abas
        {
            Selecao,
            Resultado,
            Resumo
        }
        #endregion

        #region - Variáveis da Classe -
        private const string CAPTION = "Histórico das Tarefas";
        /// <summary>
        /// Permission code checked in gridResultado_CellDoubleClick before a task can be opened
        /// from the grid.
        /// </summary>
        private const int fCodPermissaoTarefa = 2080000;
        /// <summary>
        /// Command bar control IDs; OnMenuExecute switches on e.IconeID against these, and
        /// HabilitarInterface and Verificar_Permissoes address the same items through them.
        /// </summary>
        private const int MENU_SELECAO = 70;
        private const int MENU_LISTA = 71;
        private const int MENU_RESUMO = 73;
        private const int MENU_IMPRIMIR = 74;
        private const int MENU_EXPORTAR = 77;
        private const int MENU_FILTRAR = 78;
        /// <summary>
        /// Rows of the last query, bound to gridResultado; null until Consulta first succeeds.
        /// filtrarSelecao replaces it with a table holding only the selected rows.
        /// </summary>
        private DataTable TableConsulta;
        /// <summary>
        /// Caption shown by the host; Seleção resets it to CAPTION, Lista adds the period, and the
        /// Excel export receives it as its title.
        /// </summary>
        private string fCaption = CAPTION;
        private DataTable fTabela_Fun;
        /// <summary>
        /// Set after the first query so that ajustarTamanho asks the host to resize only once.
        /// </summary>
        private bool fExecutouUmaConsulta;
        /// <summary>
        /// Makes the SETFOCUS request in OnExecutar move focus to the start date only the first
        /// time it arrives.
        /// </summary>
        private bool fDataInicialFocus;
        #endregion

        #region Construtor
        public ExConsultaTarefas() : base()
        {
            // The controls have to exist before PadronizarControles receives the form, so
            // InitializeComponent comes first.
            InitializeComponent();
            Garlavel.Garlavel_Util.UtilFormulario.PadronizarControles(this);

            // Application.ThreadException is process-wide, so each instance of this screen adds
            // its own handler and removes it in Dispose.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }

        /// <summary>
        /// Shows an unhandled UI-thread exception in a message box titled with the product name and
        /// version, in place of the default exception dialog; the text is the exception message
        /// followed by the excerpt Func_Get_MSG_Erro cuts from the stack trace.
        /// </summary>
        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {

            string aTitulo = Application.ProductName + " versão: " + Application.ProductVersion;

            string aMSGErroPadrao = e.Exception.Message + "\n\n" + Func_Get_MSG_Erro(e.Exception.StackTrace.ToString());

            MessageBox.Show(aMSGErroPadrao, aTitulo, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Cuts an excerpt from a stack trace around its first "linha "; when that text is absent
        /// or sits at index 0 the result is empty, and only the exception message is shown.
        /// Example: "linha " at index 40 gives a 47-character excerpt starting at index 3; with "
        /// na" at index 20 in the trace, the result is excerpt characters 3 to 17 (15 characters)
        /// followed by the excerpt's last 10 characters.
        /// </summary>
        private string Func_Get_MSG_Erro(string sMSGErro)
        {
            /* e.Exception.StackTrace.ToString()  -> parametro passado para funcao Func_Get_MSG_Erro */

            //*** Variäveis locais //

            string sMSGErro_Saida = "";
            int iFind = 0;


            iFind = sMSGErro.IndexOf("linha ");
            if (iFind > 0)
            {
                sMSGErro_Saida = sMSGErro.Substring(3, iFind + 7);

                iFind = sMSGErro.IndexOf(" na");
                sMSGErro_Saida = sMSGErro_Saida.Substring(3, iFind - 5) + sMSGErro_Saida.Substring((sMSGErro_Saida.Length) - 10);
            }

            return sMSGErro_Saida;
        }
        #endregion

        /// <summary>
        /// TryParse leaves 0 when it fails, so empty or non-numeric text returns 0; Consulta uses
        /// that to leave out the task-number filter.
        /// </summary>
        private int Converte_String_em_Int(string valor)
        {
            int iRetorno = 0;
            int.TryParse(valor, out iRetorno);
            return iRetorno;
        }

        /// <summary>
        /// Priority lookup built in memory. Codes 0 to 5 match the tbl_Prioridade union in
        /// Consulta, so a code chosen here matches the name the query returns. With btodos, a -1
        /// "(Todas)" row comes first, and Consulta skips the filter for any negative value.
        /// </summary>
        private DataTable Func_Get_Tbl_Prioridade(bool btodos)
        {
            DataTable table = new DataTable("Tbl_Prioridade");
            table.Columns.Add("Codigo", typeof(int));
            table.Columns.Add("Descricao", typeof(string));
            if (btodos)
                table.Rows.Add(-1, "(Todas)");
            table.Rows.Add(0, "Nenhuma");
            table.Rows.Add(1, "Muito Baixa");
            table.Rows.Add(2, "Baixa");
            table.Rows.Add(3, "Média");
            table.Rows.Add(4, "Alta");
            table.Rows.Add(5, "Muito Alta");

            return table;
        }
        /// <summary>
        /// Status lookup whose codes 0 to 7 mirror the tbl_Status union in Consulta; the optional
        /// -1 "(Todas)" row plays the same "no filter" role as in the priority table.
        /// </summary>
        private DataTable Func_Get_Tbl_Status(bool btodos)
        {
            DataTable table = new DataTable("tbl_Status");
            table.Columns.Add("Codigo", typeof(int));
            table.Columns.Add("Descricao", typeof(string));

            if (btodos)
                table.Rows.Add(-1, "(Todas)");
            table.Rows.Add(0, "Nenhum");
            table.Rows.Add(1, "Não iniciada");
            table.Rows.Add(2, "Em andamento");
            table.Rows.Add(3, "Cancelada");
            table.Rows.Add(4, "Adiada");
            table.Rows.Add(5, "Pendente");
            table.Rows.Add(6, "Aguardando");
            table.Rows.Add(7, "Completa");
            return table;
        }

        #region - Rotinas da Interface -

        /// <summary>
        /// Makes the host window resizable, with minimize and maximize buttons and the fixed
        /// caption, after the base setup has run.
        /// </summary>
        protected override void OnSetHost()
        {
            base.OnSetHost();

            Config.FixedSizeForm = false;
            Config.MinButton = true;
            Config.MaxButton = true;
            Config.Caption = CAPTION;
        }
        #endregion

        #region - Configura Controles na Inicialização -

        /// <summary>
        /// Applies the configured theme to the command bar and controls, then builds the interface
        /// only while Menu is null, so a second call adds no duplicate menu items and does not
        /// reload the combos. The selection panel is forced only when there is no result, so a
        /// loaded result stays on screen.
        /// </summary>
        protected override void OnInitInterface()
        {
            TemaUtil.BasePath = Path.GetDirectoryName(Config.DbArquivo);

            TemaUtil.Configurar(this.axCommandBars);
            TemaUtil.SetTema(Config.TemaAtual);

            this.axCommandBars.VisualTheme = TemaUtil.Atual.VisualTheme;
            TemaUtil.UpdateControlsLayout(this);

            if (this.Menu == null)
            {
                Inicializar_Interface();
            }


            if ((this.TableConsulta == null) || (this.TableConsulta.Rows.Count == 0))
            {
                HabilitarInterface(Abas.Selecao);
            }
        }

        /// <summary>
        /// Public entry that runs OnInitInterface directly instead of waiting for the host to call
        /// it.
        /// </summary>
        public void Testar()
        {
            OnInitInterface();
        }


        #endregion

        #region - Inicializa Variaveis na Abertura -
        /// <summary>
        /// OnMenu runs first because the AdicionarControle calls below go through this.Menu.
        /// </summary>
        public void Inicializar_Interface()
        {
            OnMenu(this.axCommandBars, Repositorio.Current.Icons);
            
            this.Menu.AdicionarControle(MENU_SELECAO, "&Seleção", "Seleções da Consulta", true);
            this.Menu.AdicionarControle(MENU_LISTA, "&Lista", "Resultado da Consulta", false, true, false);
            this.Menu.AdicionarControle(MENU_IMPRIMIR, "&Imprimir", "Imprimir Consulta");
            this.Menu.AdicionarControle(MENU_EXPORTAR, "E&xportar", "Exportar Dados da Consulta");
            this.Menu.AdicionarControle(MENU_FILTRAR, "Fil&trar Seleção", "Filtrar Consulta");

            DataTable table = null;
            DbSql conexao = new DbSql(this.Config);

            // Loads employees flagged in any of the four roles whose LOJA is -1 or the current
            // unit, ordered by name; Con_Boolean supplies the database's literal for true.
            string sql = string.Format(
                "SELECT codigo, nome FROM Tabela_Fun WHERE (GERENTE ={0} OR VENDEDOR={0} OR OPERADOR={0} OR ADMINISTRATIVO={0}) AND (LOJA IN ({1},{2})) ORDER BY NOME",
                conexao.Con_Boolean(true),
                "-1",
                conexao.IdUnidadeAtual);
            table = conexao.Fill(sql);
            conexao.Dispose();
            fTabela_Fun = table.Copy();

            // A Codigo of -1 heads the executor list; Consulta adds the Quem_Executa condition
            // only for values above 0, so this row means no executor filter.
            DataRow linha = table.NewRow();
            linha["Codigo"] = -1;
            linha["Nome"] = " (Todos)";
            table.Rows.InsertAt(linha, 0);

            this.cmbQuemExecuta.DataSource = new DataView(table);
            this.cmbQuemExecuta.DisplayMember = "Nome";
            this.cmbQuemExecuta.ValueMember = "Codigo";

            this.PreencherCombo(this.cmbStatus, Combos.Status, true);
            this.PreencherCombo(this.cmbPrioridade, Combos.Prioridade, true);
            // Index 0 makes filtroComboData return Dia_lancamento; with no selection the index
            // would be -1 and it would return null.
            this.cmbPesquisa_Em.SelectedIndex = 0;

            // Any exception from this permission check is swallowed, and Config.UsaUN keeps
            // whatever value it had.
            try
            {
                this.Config.UsaUN = this.PermissoesV6(9025, 0, false, false, false);
            }
            catch (Exception)
            {
            }

            this.Config.PodeQual = true;

            this.filtroPeriodo.Inicializar();
           

            panelFiltros.Visible = true;
            // The button is hidden while pending window messages are processed, then shown again
            // and the filter panel is refreshed.
            this.botaoOk.Visible = false;
            Application.DoEvents();

            this.botaoOk.Visible = true;
            this.panelFiltros.Refresh();

            this.dataInicial.Focus();
            this.dataInicial.SelectAll();
        }

        #endregion

        /// <summary>
        /// Dispatches command bar clicks by icon ID; IDs that match no case are ignored.
        /// </summary>
        protected override void OnMenuExecute(object sender, MenuInfoEventArgs e)
        {
            switch (e.IconeID)
            {
                case MENU_SELECAO:
                    this.fCaption = CAPTION;
                    this.OnAjustarCaption(fCaption);
                    HabilitarInterface(Abas.Selecao);
                    break;

                case MENU_LISTA:

                    // The period caption is built only when a result exists; without one the
                    // caption is left unchanged, but the result panel is still shown.
                    if ((TableConsulta != null) && (TableConsulta.Rows.Count > 0))
                    {
                       
                        this.fCaption = string.Format("{0} de {1:dd/MM/yyyy} até {2:dd/MM/yyyy}", CAPTION, this.dataInicial.Value, this.dataFinal.Value);
                        OnAjustarCaption(fCaption);
                    }
                    HabilitarInterface(Abas.Resultado);
                    break;

                case MENU_RESUMO:
                    HabilitarInterface(Abas.Resumo);
                    break;

                case MENU_IMPRIMIR:
                    // Company name and version come from HostInfo when it is set; otherwise the
                    // company is empty and the version comes from the assembly, so version 2.5.37
                    // prints as "2.05.037".
                    string nomeEmpresa = string.Empty;
                    string titulo = Config.Caption;
                    string subtitulo = string.Empty;
                    if (this.HostInfo != null)
                        nomeEmpresa = this.HostInfo.LicNome;

                    Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                    string verAplicacao = string.Format("{0}.{1:00}.{2:000}", ver.Major, ver.Minor, ver.Build);

                    if (this.HostInfo != null)
                        verAplicacao = this.HostInfo.LicVersao;

                    // Print dialog options are set on FormImpressao itself before the grid printer
                    // is created.
                    FormImpressao.MostrarImpressoraPDF = true;
                    FormImpressao.MostrarLinhas = false;

                    GridImprimir impressao = new GridImprimir(this.HostInfo, this.gridResultado);
                    impressao.Imprimir(nomeEmpresa, titulo, subtitulo, verAplicacao);

                    break;

                case MENU_EXPORTAR:
                    // The using block disposes the export form once Exportar returns.
                    using (FormExportarExcelHml frm = new FormExportarExcelHml(this.HostInfo))
                    {
                       frm.Exportar(fCaption, CAPTION, gridResultado);
                    }

                    break;
                case MENU_FILTRAR:
                    filtrarSelecao();
                    break;
            }
        }

        /// <summary>
        /// Fits the three panels into the client area that the command bar reports, overriding
        /// their designer positions. For a client area with top 30 and bottom 500, panelFiltros is
        /// 470 high, and panelResultado starts at 31 with the same height.
        /// </summary>
        private void axCommandBars_ResizeClient(object sender, AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEvent e)
        {
            this.panelFiltros.Top = e.top;
            this.panelFiltros.Left = e.left;
            this.panelFiltros.Height = e.bottom - e.top;
            this.panelFiltros.Width = e.right - e.left;

            this.panelResultado.Top = e.top + 1;
            this.panelResultado.Left = e.left;
            this.panelResultado.Width = this.panelFiltros.Width;
            this.panelResultado.Height = this.panelFiltros.Height;

            this.panelResumo.Size = this.panelFiltros.Size;
            this.panelResumo.Location = this.panelFiltros.Location;
        }

        #region - Eventos Associados aos Controles -
        

        /// <summary>
        /// Shared entry point for running the query: the button, the Enter key, period changes and
        /// a confirmed task edit all come here. ForceValidade is called on both editors before
        /// their EditValue is read; a null EditValue is reported as an invalid date and focus
        /// returns to that editor, and a start date after the end date is rejected before any
        /// database access.
        /// </summary>
        private void botaoOk_ClickEvent(object sender, System.EventArgs e)
        {
            this.dataInicial.ForceValidade();
            this.dataFinal.ForceValidade();

            if (this.dataInicial.EditValue == null)
            {
                MessageBox.Show("Data inicial inválida!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.dataInicial.Focus();
                return;
            }
            if (this.dataFinal.EditValue == null)
            {
                MessageBox.Show("Data final inválida!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.dataFinal.Focus();
                return;
            }
            if (dataInicial.Value > dataFinal.Value)
            {
                MessageBox.Show("Período inválido! A data inicial é maior que a data final.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.dataInicial.Focus(); return;
            }

            Cursor.Current = Cursors.WaitCursor;
            Consulta();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one SELECT that joins tasks to Tabela_Fun twice, once for the executor and once
        /// for the creator, and to inline code-to-name tables for priority and status, so those
        /// come back as text. The derived tables repeat one SELECT per code over tabela_config, and
        /// UNION removes duplicates, so each code appears once whatever the row count of
        /// tabela_config. The LEFT JOINs keep tasks whose executor, creator, priority or status has
        /// no match, and those columns come back null.
        /// </summary>
        private void Consulta()
        {
            DbSql conexao = new DbSql(this.Config);
            StringBuilder select = new StringBuilder();
            select.AppendLine("SELECT Tabela_Tarefas.Contador, Tabela_Tarefas.Dia_lancamento, ");
            select.AppendLine("TBL_Fun_Executa.Codigo, Tbl_Fun_Criou.Nome as Quem_Criou_Nome, TBL_Fun_Executa.Nome as Quem_Executa_Nome, ");
            select.AppendLine("Tabela_Tarefas.Dia_Ultima, Tabela_Tarefas.Dia_Proxima, Tabela_Tarefas.Assunto, Tabela_Tarefas.Tarefa, ");
            select.AppendLine("Tabela_Tarefas.Progresso, Tabela_Tarefas.Data_Conclusao, tbl_Status.nome as Status , tbl_Prioridade.nome as Prioridade, Tabela_Tarefas.Comentarios ");
            select.AppendLine("FROM (((Tabela_Tarefas LEFT JOIN Tabela_Fun AS TBL_Fun_Executa ON Tabela_Tarefas.Quem_Executa = TBL_Fun_Executa.Codigo) ");
            select.AppendLine("LEFT JOIN Tabela_Fun AS Tbl_Fun_Criou ON Tabela_Tarefas.Quem_Criou = Tbl_Fun_Criou.Codigo) ");
            select.AppendLine("LEFT JOIN (SELECT 0 as cod, 'Nenhuma' as nome from tabela_config union ");
            select.AppendLine("SELECT 1 as cod, 'Muito Baixa' as nome from tabela_config union ");
            select.AppendLine("SELECT 2 as cod, 'Baixa' as nome from tabela_config union ");
            select.AppendLine("SELECT 3 as cod, 'Média' as nome from tabela_config union ");
            select.AppendLine("SELECT 4 as cod, 'Alta' as nome from tabela_config union ");
            select.AppendLine("SELECT 5 as cod, 'Muito Alta' as nome from tabela_config ) as tbl_Prioridade ");
            select.AppendLine("ON Tabela_Tarefas.Prioridade = tbl_Prioridade.cod )");
            select.AppendLine("LEFT JOIN (SELECT 0 as cod, 'Nenhum' as nome from tabela_config union  ");
            select.AppendLine("SELECT 1 as cod, 'Não iniciada' as nome from tabela_config union  ");
            select.AppendLine("SELECT 2 as cod, 'Em andamento' as nome from tabela_config union  ");
            select.AppendLine("SELECT 3 as cod, 'Cancelada' as nome from tabela_config union ");
            select.AppendLine("SELECT 4 as cod, 'Adiada' as nome from tabela_config union ");
            select.AppendLine("SELECT 5 as cod, 'Pendente' as nome from tabela_config union ");
            select.AppendLine("SELECT 6 as cod, 'Aguardando' as nome from tabela_config union ");
            select.AppendLine("SELECT 7 as cod, 'Completa' as nome from tabela_config ) as tbl_Status ");
            select.AppendLine("ON Tabela_Tarefas.Status = tbl_Status.cod ");

            // Each active filter adds one condition and all are joined with AND. The period
            // condition is added unconditionally, so a WHERE clause is always present, and
            // filtroComboData decides which date column it tests.
            List<string> where = new List<string>();

            where.Add(string.Format(
                "{2} BETWEEN {0} AND {1}", 
                conexao.Con_DataHora(this.dataInicial.Value, false, false),
                conexao.Con_DataHora(this.dataFinal.Value, true, true),
                this.filtroComboData()));

            // The task-number condition is added only when the text parses to a positive integer,
            // so 0, blank or non-numeric input means no filter.
            if (this.Converte_String_em_Int(this.txtNum_Tarefa.Text) > 0)
            {
                where.Add(string.Format("Contador = {0}", this.txtNum_Tarefa.Text));
            }

            if (Convert.ToInt32(cmbQuemExecuta.SelectedValue) > 0)
            {
                where.Add(string.Format("Quem_Executa = {0}", cmbQuemExecuta.SelectedValue.ToString()));
            }

            // Uses >= 0 so that code 0 ("Nenhuma", and "Nenhum" for status) is a real filter
            // value; only the -1 row leaves the filter out.
            if (Convert.ToInt16(cmbPrioridade.SelectedValue) >= 0)
            {
                where.Add(string.Format("Prioridade = {0}", cmbPrioridade.SelectedValue));
            }

            if (Convert.ToInt16(cmbStatus.SelectedValue) >= 0)
            {
                where.Add(string.Format("Status = {0}", cmbStatus.SelectedValue));
            }

            // Matches the text anywhere in subject, task or comments; single quotes are doubled so
            // the term stays inside the SQL literal, for example d'agua becomes d''agua.
            if (txtPesquisar_Ocorrencia.Text.Length > 0)
            {
                where.Add(string.Format("( Assunto LIKE '%{0}%' OR Tarefa LIKE '%{0}%' OR Comentarios LIKE '%{0}%' )", txtPesquisar_Ocorrencia.Text.Replace("'", "''")));
            }

            if (where.Count > 0)
            {
                select.AppendFormat(" WHERE {0}", string.Join(" AND ", where.ToArray()));
            }

            select.AppendLine(" ORDER BY Dia_lancamento desc, Tabela_Tarefas.Assunto asc");

            // FillResult reports success, message and data together; the connection is disposed
            // before any message box is shown.
            ItemResult<DataTable> result = conexao.FillResult(select.ToString());
            conexao.Dispose();

            if (!result.Sucesso)
            {
                MessageBox.Show("Ocorreu o erro ao processar a consulta [" + result.Mensagem + "]", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // TableConsulta is replaced even by an empty result; in that case the message below is
            // shown, the grid keeps its previous binding, and the zero row count stops
            // HabilitarInterface from offering Lista.
            TableConsulta = result.Dados;

            if (TableConsulta.Rows.Count == 0)
            {
                MessageBox.Show("Não existem Registros no período e seleção informados!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            gridResultado.DataSource = new DataView(TableConsulta);
            // Columns[0] is the first designer column, colContador ("N° Tarefa"), which is hidden
            // here; the double-click handler reads Contador from the bound row, not from this
            // column.
            gridResultado.Columns[0].Visible = false;
            ajustarTamanho();

            HabilitarInterface(Abas.Resultado);
        }

        /// <summary>
        /// True only when the text parses as an Int32, so decimals or values beyond the int range
        /// give false.
        /// </summary>
        private bool IsNumeric(string s)
        {
            int x;
            return int.TryParse(s, out x);
        }

        /// <summary>
        /// Narrows the result to the selected grid rows by copying their values into an empty clone
        /// of TableConsulta, then disposes the old table and rebinds the grid. MultiSelect is off
        /// in InitializeComponent, so with that setting the result holds at most the one selected
        /// row. The progress bar advances once per copied row, with DoEvents letting it repaint.
        /// </summary>
        private void filtrarSelecao()
        {            
            /* Para filtrar, selecionar as que desejar e aplicar o filtro */

            Cursor.Current = Cursors.WaitCursor;

            progressBar.Value = 0;
            progressBar.Minimum = 0;
            progressBar.Maximum = this.gridResultado.SelectedRows.Count;
            progressBar.Visible = true;

            // Clone copies only the schema, so the selected rows are the only rows in the new
            // table.
            DataTable table = this.TableConsulta.Clone();

            for (int i = 0; i < gridResultado.SelectedRows.Count; i++)
            {
                // ItemArray copies the values, so the new rows do not depend on the table that is
                // disposed below.
                table.Rows.Add(((DataRowView)gridResultado.SelectedRows[i].DataBoundItem).Row.ItemArray);
                this.progressBar.Value++;
                Application.DoEvents();
            }

            this.TableConsulta.Dispose();
            this.TableConsulta = table;

            this.gridResultado.DataSource = new DataView(TableConsulta);

            progressBar.Visible = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns one employee's name by code; string.Format turns a null or DBNull scalar into an
        /// empty string, and the using block disposes the connection even if the query throws.
        /// </summary>
        public string funcionarioNome(object idUsuario)
        {
            using (DbSql conexao = new DbSql(this.Config))
            {
                string sql = string.Format("SELECT Nome FROM Tabela_Fun WHERE Codigo = {0}", idUsuario);
                return string.Format("{0}", conexao.ExecuteScalar(sql));
            }
        }

        /// <summary>
        /// Applies a price in two updates on one connection: first to Tabela_Precos when a
        /// price-table code is given, otherwise to Tabela_Pro with its date stamps and the
        /// Etiquetas flag; then it marks queue row contador in Tabela_Fila_Precos as applied by the
        /// current user. A failed first update returns its error and skips the second; the updates
        /// run one after the other, so if the second fails the first has already been applied.
        /// </summary>
        private InfoResult aplicarAlteracaoPreco(DateTime data, object contador, string codigo, decimal preco, object codTabPre)
        {
            using (DbSql conexao = new DbSql(this.Config))
            {

                // atualiza preco na tabela de preços ou na tabela de proutos
                StringBuilder sql = new StringBuilder();

                // Both null and DBNull.Value send the price to the product table.
                if ((codTabPre != null) && (codTabPre != DBNull.Value))
                {
                    sql.AppendFormat("UPDATE Tabela_Precos SET Preco = {0}", conexao.Con_Valor(preco));
                    sql.AppendFormat(", Data_Web = {0}", conexao.Con_DataHora(data));
                    sql.AppendFormat(" WHERE CodTabPre = {0} AND CodPro = {1}", codTabPre, conexao.Con_Texto(codigo));
                }
                else
                {
                    sql.AppendFormat("UPDATE Tabela_Pro SET Preco_Venda = {0}", conexao.Con_Valor(preco));
                    // The same timestamp fills all four date columns of the product.
                    sql.AppendFormat(", Data_Preco = {0}, Data_Atualizado = {0}, Data_GPO = {0}, Data_Web = {0}", conexao.Con_DataHora(data));
                    sql.AppendFormat(", Etiquetas = {0}", conexao.Con_Boolean(true));
                    sql.AppendFormat(" WHERE Codigo = {0}", conexao.Con_Texto(codigo));
                }

                ItemResult<int> result = conexao.ExecuteNonQueryResult(sql.ToString());
                if (!result.Sucesso)
                {
                    return result.ToInfoResult();
                }

                // atualiza a fila de preços
                sql = new StringBuilder();
                sql.AppendFormat("UPDATE Tabela_Fila_Precos SET Data_Aplicacao = {0}", conexao.Con_DataHora(data, true));
                sql.AppendFormat(", Quem_Aplicou = {0}", this.Config.IdUsuario);
                sql.AppendFormat(" WHERE Contador = {0}", contador);

                result = conexao.ExecuteNonQueryResult(sql.ToString());
                if (!result.Sucesso)
                {
                    return result.ToInfoResult();
                }

                return new InfoResult() { Sucesso = true };
            }
        }

        /// <summary>
        /// Shows the panel for the chosen tab and brings the menu's checks, visibility and enabled
        /// state in line with it; at the end, gridResultado's visibility follows panelResultado.
        /// </summary>
        private void HabilitarInterface(Abas aba)
        {

            if (aba == Abas.Selecao)
            {
                this.panelFiltros.Visible = true;
                this.panelResultado.Visible = false;
                this.panelResumo.Visible = false;

                Menu.SetChecked(MENU_SELECAO, true);
                Menu.SetChecked(MENU_LISTA, false);

                Menu.SetVisible(MENU_FILTRAR, false);

                // When a result exists, Lista is offered so the user can return to it, while
                // print, export and filter are disabled but left visible on the selection panel.
                if ((this.TableConsulta != null) && (this.TableConsulta.Rows.Count > 0))
                {
                    Menu.SetVisible(MENU_LISTA, true);

                    if (Menu.GetVisible(MENU_IMPRIMIR)) Menu.SetEnabled(MENU_IMPRIMIR, false);
                    if (Menu.GetVisible(MENU_EXPORTAR)) Menu.SetEnabled(MENU_EXPORTAR, false);
                    if (Menu.GetVisible(MENU_FILTRAR)) Menu.SetEnabled(MENU_FILTRAR, false);
                }

                this.dataInicial.Focus();
                this.dataInicial.SelectAll();

            }

            if (aba == Abas.Resultado)
            {
                this.panelFiltros.Visible = false;
                this.panelResultado.Visible = true;
                this.panelResumo.Visible = false;

                Menu.SetChecked(MENU_SELECAO, false);
                Menu.SetChecked(MENU_LISTA, true);

                Menu.SetVisible(MENU_LISTA, true);

                // Visibility of print and export follows permissions ID+2 and ID+3; further down
                // this branch, both are set enabled.
                Menu.SetVisible(MENU_IMPRIMIR, this.PermissoesV6(this.ID + 2, this.Config.IdUsuario, false, false, false));
                Menu.SetEnabled(MENU_IMPRIMIR, this.PermissoesV6(this.ID + 2, this.Config.IdUsuario, false, false, false));

                Menu.SetVisible(MENU_EXPORTAR, this.PermissoesV6(this.ID + 3, this.Config.IdUsuario, false, false, false));
                Menu.SetEnabled(MENU_EXPORTAR, this.PermissoesV6(this.ID + 3, this.Config.IdUsuario, false, false, false));

                Menu.SetVisible(MENU_FILTRAR, true);
                Menu.SetEnabled(MENU_FILTRAR, true);
                Menu.SetEnabled(MENU_IMPRIMIR, true);
                Menu.SetEnabled(MENU_EXPORTAR, true);

                this.gridResultado.Focus();
            }
            // Summary view: export and filter are disabled, print is enabled, and only panelResumo
            // is visible.
            if (aba == Abas.Resumo)
            {
                Menu.SetChecked(MENU_SELECAO, false);
                Menu.SetChecked(MENU_LISTA, false);
                Menu.SetEnabled(MENU_EXPORTAR, false);
                Menu.SetEnabled(MENU_FILTRAR, false);
                Menu.SetEnabled(MENU_IMPRIMIR, true);

                this.panelFiltros.Visible = false;
                this.panelResultado.Visible = false;
                this.panelResumo.Visible = true;
            }

            this.gridResultado.Visible = this.panelResultado.Visible;
        }

        /// <summary>
        /// Wired to the date editors, the period control and the OK button, so pressing Enter in
        /// any of them runs the query.
        /// </summary>
        private void Controles_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Adiciona o Enter como evento do botão Ok para toda a tela
            if (e.KeyCode == Keys.Return)
            {
                botaoOk_ClickEvent(botaoOk, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Host messages are compared after ToUpper: SETFOCUS focuses the start date only once, and
        /// ACTIVATE rechecks permissions on every activation.
        /// </summary>
        protected override void OnExecutar(string parametros)
        {
            if (parametros.ToUpper() == STRING_SETFOCUS)
            {
                if (!this.fDataInicialFocus)
                {
                    this.dataInicial.Focus();
                    this.fDataInicialFocus = true;
                }
            }
            else if (parametros.ToUpper() == STRING_ACTIVATE)
            {
                Verificar_Permissoes();
            }
        }

        #endregion

        #region - Funcoes Usadas Internamente -

        /// <summary>
        /// Without permission ID, the user is told and the screen is closed through OnFechar, and
        /// the method returns false. Otherwise, while Lista is visible, the visibility of print and
        /// export is refreshed from permissions ID+2 and ID+3, so a changed permission takes effect
        /// when the screen is activated again.
        /// </summary>
        private bool Verificar_Permissoes()
        {
            bool retorno = true;

            if (!this.PermissoesV6(ID, this.Config.IdUsuario, false, false, false))
            {
                MessageBox.Show("Você não tem permissão para esta operação.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                OnFechar();
                retorno = false;
                return retorno;
            }
            else
            {
                if (Menu.GetVisible(MENU_LISTA))
                {
                    Menu.SetVisible(MENU_IMPRIMIR, this.PermissoesV6(this.ID + 2, this.Config.IdUsuario, false, false, false));
                    Menu.SetVisible(MENU_EXPORTAR, this.PermissoesV6(this.ID + 3, this.Config.IdUsuario, false, false, false));
                }
            }

            return retorno;

        }

        /// <summary>
        /// A period picked in filtroPeriodo validates and runs the query at once, with no OK click
        /// needed.
        /// </summary>
        private void filtroPeriodo_DateChanged(object sender, EventArgs e)
        {
            this.botaoOk_ClickEvent(this.botaoOk, EventArgs.Empty);
        }

        /// <summary>
        /// Only after the first query, asks the host for a width equal to the sum of the visible
        /// column widths and a height of 600; visible widths of 110 and 130 give a 240 by 600
        /// request. larguraGrade stays 0, so Math.Max returns the column sum.
        /// </summary>
        private void ajustarTamanho()
        {
            if (!fExecutouUmaConsulta)
            {
                int larguraColunas = 0;

                int larguraGrade = 0;

                int i;

                for (i = 0; i < this.gridResultado.ColumnCount; i++)
                {
                    if (this.gridResultado.Columns[i].Visible)
                        larguraColunas = larguraColunas + gridResultado.Columns[i].Width;
                }

                int alturaLinhas = gridResultado.Rows.Count * this.gridResultado.RowTemplate.Height;

                alturaLinhas = alturaLinhas + this.gridResultado.ColumnHeadersHeight;
                alturaLinhas = alturaLinhas + this.gridResultado.ColumnHeadersHeight;
                if (this.gridResultado.ColumnHeadersVisible)
                    alturaLinhas = alturaLinhas + this.gridResultado.ColumnHeadersHeight;


                OnAjustarTelaConsulta(Math.Max(larguraColunas, larguraGrade), 600);
            }
            fExecutouUmaConsulta = true;
        }

        /// <summary>
        /// Opens the double-clicked task for editing once permission fCodPermissaoTarefa is
        /// granted. The task number comes from Contador in the bound row, and the executor's code
        /// is stored in Global before the form is created. When the dialog returns OK, the query
        /// reruns with the current filters so that the edit shows in the grid.
        /// </summary>
        private void gridResultado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridResultado.CurrentRow != null && gridResultado.CurrentRow.DataBoundItem != null)
            {
                if (!PermissoesV6(fCodPermissaoTarefa, Config.IdUsuario, false, false, false))
                {
                    MessageBox.Show("Usuário não tem permissão para acessar as Tarefas!", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int numTarefa = Convert.ToInt32(((DataRowView)gridResultado.CurrentRow.DataBoundItem)["Contador"]);
                // Codigo comes from the query row (TBL_Fun_Executa.Codigo, the executor's code),
                // not from the designer column named Codigo, which has no DataPropertyName and
                // stays hidden. A task with no executor has none and gives 0.
                object codigoExecuta = ((DataRowView)gridResultado.CurrentRow.DataBoundItem)["Codigo"];
                int codFuncExecuta = codigoExecuta == DBNull.Value ? 0 : Convert.ToInt32(codigoExecuta);
                Global.codigofuncionarioexecuta = codFuncExecuta;
                ExTarefas tarefa = new ExTarefas();
                tarefa.SetHost(HostContainer);
                using (FormCadTarefas frm = new FormCadTarefas())
                {                   
                    frm.Carregar(tarefa, numTarefa);

                    if (TemaUtil.ShowDialog(frm) == DialogResult.OK)
                    {
                        // Re-entering botaoOk_ClickEvent validates the dates again before
                        // querying.
                        this.botaoOk_ClickEvent(sender, e);
                    }
                }
            }
        }

        private void PreencherCombo(ComboBox combo, Combos nome, bool todos = false)
        {
            DataTable table = null;
            switch (nome)
            {
                case Combos.Funcionarios:
                    combo.DataSource = new DataView(fTabela_Fun);
                    combo.DisplayMember = "Nome";
                    combo.ValueMember = "Codigo";
                    break;

                case Combos.Prioridade:
                    table = this.Func_Get_Tbl_Prioridade(todos);
                    combo.DataSource = new DataView(table);
                    combo.DisplayMember = "Descricao";
                    combo.ValueMember = "Codigo";
                    break;

                case Combos.Status:
                    table = this.Func_Get_Tbl_Status(todos);
                    combo.DataSource = new DataView(table);
                    combo.DisplayMember = "Descricao";
                    combo.ValueMember = "Codigo";
                    break;
            }
        }

        /// <summary>
        /// Maps the cmbPesquisa_Em index to the date column for the period condition; the case
        /// order must match the four items added to that combo in InitializeComponent, and any
        /// other index returns null.
        /// </summary>
        private string filtroComboData()
        {
            switch (cmbPesquisa_Em.SelectedIndex)
            {
                case 0:
                    return "Dia_lancamento";
                case 1:
                    return "Dia_Ultima";
                case 2:
                    return "Dia_Proxima";
                case 3:
                    return "Data_Conclusao";
                default:
                    return null;
            }
        }

        private void gridResultado_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion - Funcoes Usadas Internamente -

        /// <summary>
        /// Static holder shared across the process; the double-click handler writes the executor's
        /// code here before opening a task, and each write replaces the previous one.
        /// </summary>
        public static class Global
        {
            public static int codigofuncionarioexecuta;
        }
        #region - Código gerado pelo Windows Forms Designer -

        /// <summary>
        /// Designer container whose components Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelGeral;
        private System.Windows.Forms.Panel panelFiltros;
        private Garlavel.Controls.ComboEdit cmbPesquisa_Em;
        private Garlavel.Controls.ComboEdit cmbQuemExecuta;
        private Garlavel.Controls.LabelEdit lblQuemExecuta;
        private Garlavel.Controls.ComboEdit cmbStatus;
        private Garlavel.Controls.LabelEdit lblStatus;
        private Garlavel.Controls.ComboEdit cmbPrioridade;
        private Garlavel.Controls.LabelEdit lblPrioridade;
        private Garlavel.Controls.ShapeControl shapeControl1;
        private AxXtremeSuiteControls.AxPushButton botaoOk;
        private Garlavel.Controls.FiltroPeriodo filtroPeriodo;
        private Garlavel.Controls.DataEdit dataFinal;
        private Garlavel.Controls.DataEdit dataInicial;
        private Garlavel.Controls.LabelEdit lbl_Ate;
        private Garlavel.Controls.LabelEdit lblPeriodo;
        private Garlavel.Controls.LabelEdit lblPesquisar_Ocorrencia;
        private System.Windows.Forms.TextBox txtPesquisar_Ocorrencia;
        private AxXtremeCommandBars.AxCommandBars axCommandBars;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panelResultado;
        private Garlavel.Controls.DataGridViewEdit gridResultado;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panelResumo;
        private Garlavel.Controls.LabelEdit labelTexto3;
        private Garlavel.Controls.LabelEdit labelTexto2;
        private Garlavel.Controls.LabelEdit labelTexto1;
        private Garlavel.Controls.LabelEdit labelRotulo3;
        private Garlavel.Controls.LabelEdit labelRotulo2;
        private Garlavel.Controls.LabelEdit labelRotulo1;
        private Garlavel.Controls.LabelEdit labelResumoTitulo;
        private Garlavel.Controls.ShapeControl shapeControl2;
        private Garlavel.Controls.LabelEdit lblNumTarefa;
        private Garlavel.Controls.InteitoEdit txtNum_Tarefa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDia_lancamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssunto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTarefa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrioridade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuem_Criou_Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuem_Executa_Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDia_Ultima;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDia_Proxima;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData_Conclusao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgresso;

        /// <summary>
        /// The ThreadException handler is removed whether disposing is true or false, matching the
        /// subscription made by each instance in the constructor; a new delegate with the same
        /// target and method is enough to remove it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelGeral fills the control and holds the three panels, the bottom
        /// progress bar and the command bar, and axCommandBars_ResizeClient overrides the panels'
        /// positions. Grid columns bind by DataPropertyName to the aliases in Consulta's SELECT,
        /// such as Quem_Criou_Nome, so renaming an alias stops the matching designer column from
        /// being filled. The Enter-key, click and period-change handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExConsultaTarefas));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelGeral = new System.Windows.Forms.Panel();
            this.panelResumo = new System.Windows.Forms.Panel();
            this.labelTexto3 = new Garlavel.Controls.LabelEdit();
            this.labelTexto2 = new Garlavel.Controls.LabelEdit();
            this.labelTexto1 = new Garlavel.Controls.LabelEdit();
            this.labelRotulo3 = new Garlavel.Controls.LabelEdit();
            this.labelRotulo2 = new Garlavel.Controls.LabelEdit();
            this.labelRotulo1 = new Garlavel.Controls.LabelEdit();
            this.labelResumoTitulo = new Garlavel.Controls.LabelEdit();
            this.shapeControl2 = new Garlavel.Controls.ShapeControl();
            this.panelResultado = new System.Windows.Forms.Panel();
            this.gridResultado = new Garlavel.Controls.DataGridViewEdit();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.axCommandBars = new AxXtremeCommandBars.AxCommandBars();
            this.panelFiltros = new System.Windows.Forms.Panel();
            this.txtNum_Tarefa = new Garlavel.Controls.InteitoEdit();
            this.lblNumTarefa = new Garlavel.Controls.LabelEdit();
            this.txtPesquisar_Ocorrencia = new System.Windows.Forms.TextBox();
            this.lblPesquisar_Ocorrencia = new Garlavel.Controls.LabelEdit();
            this.cmbPesquisa_Em = new Garlavel.Controls.ComboEdit();
            this.cmbQuemExecuta = new Garlavel.Controls.ComboEdit();
            this.lblQuemExecuta = new Garlavel.Controls.LabelEdit();
            this.cmbStatus = new Garlavel.Controls.ComboEdit();
            this.lblStatus = new Garlavel.Controls.LabelEdit();
            this.cmbPrioridade = new Garlavel.Controls.ComboEdit();
            this.lblPrioridade = new Garlavel.Controls.LabelEdit();
            this.shapeControl1 = new Garlavel.Controls.ShapeControl();
            this.botaoOk = new AxXtremeSuiteControls.AxPushButton();
            this.filtroPeriodo = new Garlavel.Controls.FiltroPeriodo();
            this.dataFinal = new Garlavel.Controls.DataEdit();
            this.dataInicial = new Garlavel.Controls.DataEdit();
            this.lbl_Ate = new Garlavel.Controls.LabelEdit();
            this.lblPeriodo = new Garlavel.Controls.LabelEdit();
            this.colContador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDia_lancamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssunto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTarefa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrioridade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuem_Criou_Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuem_Executa_Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDia_Ultima = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDia_Proxima = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData_Conclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgresso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelGeral.SuspendLayout();
            this.panelResumo.SuspendLayout();
            this.panelResultado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).BeginInit();
            this.panelFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoOk)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGeral
            // 
            this.panelGeral.Controls.Add(this.panelResumo);
            this.panelGeral.Controls.Add(this.panelResultado);
            this.panelGeral.Controls.Add(this.progressBar);
            this.panelGeral.Controls.Add(this.axCommandBars);
            this.panelGeral.Controls.Add(this.panelFiltros);
            this.panelGeral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeral.Location = new System.Drawing.Point(0, 0);
            this.panelGeral.Name = "panelGeral";
            this.panelGeral.Size = new System.Drawing.Size(780, 504);
            this.panelGeral.TabIndex = 25;
            // 
            // panelResumo
            // 
            this.panelResumo.Controls.Add(this.labelTexto3);
            this.panelResumo.Controls.Add(this.labelTexto2);
            this.panelResumo.Controls.Add(this.labelTexto1);
            this.panelResumo.Controls.Add(this.labelRotulo3);
            this.panelResumo.Controls.Add(this.labelRotulo2);
            this.panelResumo.Controls.Add(this.labelRotulo1);
            this.panelResumo.Controls.Add(this.labelResumoTitulo);
            this.panelResumo.Controls.Add(this.shapeControl2);
            this.panelResumo.Location = new System.Drawing.Point(598, 185);
            this.panelResumo.Name = "panelResumo";
            this.panelResumo.Size = new System.Drawing.Size(395, 202);
            this.panelResumo.TabIndex = 11;
            this.panelResumo.Visible = false;
            // 
            // labelTexto3
            // 
            this.labelTexto3.BackColor = System.Drawing.Color.Transparent;
            this.labelTexto3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTexto3.Location = new System.Drawing.Point(216, 66);
            this.labelTexto3.Name = "labelTexto3";
            this.labelTexto3.Size = new System.Drawing.Size(135, 18);
            this.labelTexto3.TabIndex = 6;
            this.labelTexto3.Text = "0,000";
            this.labelTexto3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTexto2
            // 
            this.labelTexto2.BackColor = System.Drawing.Color.Transparent;
            this.labelTexto2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTexto2.Location = new System.Drawing.Point(216, 48);
            this.labelTexto2.Name = "labelTexto2";
            this.labelTexto2.Size = new System.Drawing.Size(135, 18);
            this.labelTexto2.TabIndex = 6;
            this.labelTexto2.Text = "0,00";
            this.labelTexto2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTexto1
            // 
            this.labelTexto1.BackColor = System.Drawing.Color.Transparent;
            this.labelTexto1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTexto1.Location = new System.Drawing.Point(216, 30);
            this.labelTexto1.Name = "labelTexto1";
            this.labelTexto1.Size = new System.Drawing.Size(135, 18);
            this.labelTexto1.TabIndex = 6;
            this.labelTexto1.Text = "R$ 0,00";
            this.labelTexto1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRotulo3
            // 
            this.labelRotulo3.BackColor = System.Drawing.Color.Transparent;
            this.labelRotulo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRotulo3.Location = new System.Drawing.Point(8, 66);
            this.labelRotulo3.Name = "labelRotulo3";
            this.labelRotulo3.Size = new System.Drawing.Size(135, 18);
            this.labelRotulo3.TabIndex = 6;
            this.labelRotulo3.Text = "Quantidade Produtos:";
            this.labelRotulo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRotulo2
            // 
            this.labelRotulo2.BackColor = System.Drawing.Color.Transparent;
            this.labelRotulo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRotulo2.Location = new System.Drawing.Point(8, 48);
            this.labelRotulo2.Name = "labelRotulo2";
            this.labelRotulo2.Size = new System.Drawing.Size(135, 18);
            this.labelRotulo2.TabIndex = 6;
            this.labelRotulo2.Text = "Quantidade Total:";
            this.labelRotulo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRotulo1
            // 
            this.labelRotulo1.BackColor = System.Drawing.Color.Transparent;
            this.labelRotulo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRotulo1.Location = new System.Drawing.Point(8, 30);
            this.labelRotulo1.Name = "labelRotulo1";
            this.labelRotulo1.Size = new System.Drawing.Size(135, 18);
            this.labelRotulo1.TabIndex = 6;
            this.labelRotulo1.Text = "Total das Vendas:";
            this.labelRotulo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelResumoTitulo
            // 
            this.labelResumoTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelResumoTitulo.BackColor = System.Drawing.Color.Transparent;
            this.labelResumoTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResumoTitulo.Location = new System.Drawing.Point(8, 4);
            this.labelResumoTitulo.Name = "labelResumoTitulo";
            this.labelResumoTitulo.Size = new System.Drawing.Size(384, 20);
            this.labelResumoTitulo.TabIndex = 5;
            this.labelResumoTitulo.Text = "Agrupamento";
            this.labelResumoTitulo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // shapeControl2
            // 
            this.shapeControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shapeControl2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.shapeControl2.Location = new System.Drawing.Point(8, 21);
            this.shapeControl2.Name = "shapeControl2";
            this.shapeControl2.Size = new System.Drawing.Size(386, 11);
            this.shapeControl2.TabIndex = 4;
            // 
            // panelResultado
            // 
            this.panelResultado.Controls.Add(this.gridResultado);
            this.panelResultado.Controls.Add(this.progressBar1);
            this.panelResultado.Location = new System.Drawing.Point(244, 326);
            this.panelResultado.Name = "panelResultado";
            this.panelResultado.Size = new System.Drawing.Size(327, 147);
            this.panelResultado.TabIndex = 10;
            // 
            // gridResultado
            // 
            this.gridResultado.AllowUserToAddRows = false;
            this.gridResultado.AllowUserToDeleteRows = false;
            this.gridResultado.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(252)))));
            this.gridResultado.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridResultado.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridResultado.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.gridResultado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridResultado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.gridResultado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResultado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colContador,
            this.colDia_lancamento,
            this.colAssunto,
            this.colTarefa,
            this.colStatus,
            this.colPrioridade,
            this.colQuem_Criou_Nome,
            this.colQuem_Executa_Nome,
            this.colDia_Ultima,
            this.Codigo,
            this.colDia_Proxima,
            this.colData_Conclusao,
            this.colProgresso});
            this.gridResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResultado.GridColor = System.Drawing.SystemColors.Control;
            this.gridResultado.Location = new System.Drawing.Point(0, 0);
            this.gridResultado.MultiSelect = false;
            this.gridResultado.Name = "gridResultado";
            this.gridResultado.ReadOnly = true;
            this.gridResultado.RowHeadersVisible = false;
            this.gridResultado.RowHeadersWidth = 21;
            this.gridResultado.RowTemplate.Height = 18;
            this.gridResultado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResultado.Size = new System.Drawing.Size(327, 137);
            this.gridResultado.TabIndex = 1;
            this.gridResultado.Text = "Histórico de Tarefas";
            this.gridResultado.UseSortColorRed = true;
            this.gridResultado.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResultado_CellContentClick);
            this.gridResultado.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResultado_CellDoubleClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 137);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(327, 10);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 494);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(780, 10);
            this.progressBar.TabIndex = 9;
            this.progressBar.Visible = false;
            // 
            // axCommandBars
            // 
            this.axCommandBars.Enabled = true;
            this.axCommandBars.Location = new System.Drawing.Point(3, 3);
            this.axCommandBars.Name = "axCommandBars";
            this.axCommandBars.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBars.OcxState")));
            this.axCommandBars.Size = new System.Drawing.Size(24, 24);
            this.axCommandBars.TabIndex = 7;
            this.axCommandBars.ResizeClient += new AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEventHandler(this.axCommandBars_ResizeClient);
            // 
            // panelFiltros
            // 
            this.panelFiltros.BackColor = System.Drawing.SystemColors.Control;
            this.panelFiltros.Controls.Add(this.txtNum_Tarefa);
            this.panelFiltros.Controls.Add(this.lblNumTarefa);
            this.panelFiltros.Controls.Add(this.txtPesquisar_Ocorrencia);
            this.panelFiltros.Controls.Add(this.lblPesquisar_Ocorrencia);
            this.panelFiltros.Controls.Add(this.cmbPesquisa_Em);
            this.panelFiltros.Controls.Add(this.cmbQuemExecuta);
            this.panelFiltros.Controls.Add(this.lblQuemExecuta);
            this.panelFiltros.Controls.Add(this.cmbStatus);
            this.panelFiltros.Controls.Add(this.lblStatus);
            this.panelFiltros.Controls.Add(this.cmbPrioridade);
            this.panelFiltros.Controls.Add(this.lblPrioridade);
            this.panelFiltros.Controls.Add(this.shapeControl1);
            this.panelFiltros.Controls.Add(this.botaoOk);
            this.panelFiltros.Controls.Add(this.filtroPeriodo);
            this.panelFiltros.Controls.Add(this.dataInicial);
            this.panelFiltros.Controls.Add(this.dataFinal);
            this.panelFiltros.Controls.Add(this.lbl_Ate);
            this.panelFiltros.Controls.Add(this.lblPeriodo);
            this.panelFiltros.Location = new System.Drawing.Point(20, 33);
            this.panelFiltros.Name = "panelFiltros";
            this.panelFiltros.Size = new System.Drawing.Size(551, 287);
            this.panelFiltros.TabIndex = 6;
            this.panelFiltros.Visible = false;
            // 
            // txtNum_Tarefa
            // 
            this.txtNum_Tarefa.DataField = null;
            this.txtNum_Tarefa.EditValue = null;
            this.txtNum_Tarefa.Location = new System.Drawing.Point(131, 155);
            this.txtNum_Tarefa.Name = "txtNum_Tarefa";
            this.txtNum_Tarefa.Size = new System.Drawing.Size(233, 20);
            this.txtNum_Tarefa.TabIndex = 7;
            this.txtNum_Tarefa.Value = 0;
            // 
            // lblNumTarefa
            // 
            this.lblNumTarefa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumTarefa.Location = new System.Drawing.Point(1, 155);
            this.lblNumTarefa.Name = "lblNumTarefa";
            this.lblNumTarefa.Size = new System.Drawing.Size(125, 20);
            this.lblNumTarefa.TabIndex = 24;
            this.lblNumTarefa.Text = "N° Tarefa";
            this.lblNumTarefa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPesquisar_Ocorrencia
            // 
            this.txtPesquisar_Ocorrencia.Location = new System.Drawing.Point(131, 129);
            this.txtPesquisar_Ocorrencia.MaxLength = 200;
            this.txtPesquisar_Ocorrencia.Name = "txtPesquisar_Ocorrencia";
            this.txtPesquisar_Ocorrencia.Size = new System.Drawing.Size(233, 20);
            this.txtPesquisar_Ocorrencia.TabIndex = 6;
            // 
            // lblPesquisar_Ocorrencia
            // 
            this.lblPesquisar_Ocorrencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPesquisar_Ocorrencia.Location = new System.Drawing.Point(1, 129);
            this.lblPesquisar_Ocorrencia.Name = "lblPesquisar_Ocorrencia";
            this.lblPesquisar_Ocorrencia.Size = new System.Drawing.Size(125, 20);
            this.lblPesquisar_Ocorrencia.TabIndex = 22;
            this.lblPesquisar_Ocorrencia.Text = "Pesquisar Ocorrência";
            this.lblPesquisar_Ocorrencia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPesquisa_Em
            // 
            this.cmbPesquisa_Em.DataField = null;
            this.cmbPesquisa_Em.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPesquisa_Em.FormattingEnabled = true;
            this.cmbPesquisa_Em.Items.AddRange(new object[] {
            "Dia do Lançamento",
            "Dia da Ultima Atualização",
            "Dia da Proxima Atualização",
            "Data da Conclusão"});
            this.cmbPesquisa_Em.Location = new System.Drawing.Point(371, 19);
            this.cmbPesquisa_Em.Name = "cmbPesquisa_Em";
            this.cmbPesquisa_Em.Size = new System.Drawing.Size(160, 21);
            this.cmbPesquisa_Em.TabIndex = 2;
            // 
            // cmbQuemExecuta
            // 
            this.cmbQuemExecuta.DataField = null;
            this.cmbQuemExecuta.DisplayMember = "Descricao";
            this.cmbQuemExecuta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuemExecuta.FormattingEnabled = true;
            this.cmbQuemExecuta.Location = new System.Drawing.Point(131, 101);
            this.cmbQuemExecuta.Name = "cmbQuemExecuta";
            this.cmbQuemExecuta.Size = new System.Drawing.Size(233, 21);
            this.cmbQuemExecuta.TabIndex = 5;
            this.cmbQuemExecuta.ValueMember = "Codigo";
            // 
            // lblQuemExecuta
            // 
            this.lblQuemExecuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuemExecuta.Location = new System.Drawing.Point(1, 101);
            this.lblQuemExecuta.Name = "lblQuemExecuta";
            this.lblQuemExecuta.Size = new System.Drawing.Size(125, 20);
            this.lblQuemExecuta.TabIndex = 10;
            this.lblQuemExecuta.Text = "Quem Executa";
            this.lblQuemExecuta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DataField = null;
            this.cmbStatus.DisplayMember = "Descricao";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(131, 73);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(233, 21);
            this.cmbStatus.TabIndex = 4;
            this.cmbStatus.ValueMember = "Codigo";
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(1, 73);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(125, 20);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPrioridade
            // 
            this.cmbPrioridade.DataField = null;
            this.cmbPrioridade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridade.FormattingEnabled = true;
            this.cmbPrioridade.Location = new System.Drawing.Point(131, 45);
            this.cmbPrioridade.Name = "cmbPrioridade";
            this.cmbPrioridade.Size = new System.Drawing.Size(233, 21);
            this.cmbPrioridade.TabIndex = 3;
            // 
            // lblPrioridade
            // 
            this.lblPrioridade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrioridade.Location = new System.Drawing.Point(1, 45);
            this.lblPrioridade.Name = "lblPrioridade";
            this.lblPrioridade.Size = new System.Drawing.Size(125, 20);
            this.lblPrioridade.TabIndex = 8;
            this.lblPrioridade.Text = "Prioridade";
            this.lblPrioridade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shapeControl1
            // 
            this.shapeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shapeControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.shapeControl1.Location = new System.Drawing.Point(1, 247);
            this.shapeControl1.Name = "shapeControl1";
            this.shapeControl1.Size = new System.Drawing.Size(548, 11);
            this.shapeControl1.TabIndex = 3;
            // 
            // botaoOk
            // 
            this.botaoOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoOk.Location = new System.Drawing.Point(450, 260);
            this.botaoOk.Name = "botaoOk";
            this.botaoOk.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoOk.OcxState")));
            this.botaoOk.Size = new System.Drawing.Size(94, 21);
            this.botaoOk.TabIndex = 7;
            this.botaoOk.ClickEvent += new System.EventHandler(this.botaoOk_ClickEvent);
            this.botaoOk.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Controles_PreviewKeyDown);
            // 
            // filtroPeriodo
            // 
            this.filtroPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.filtroPeriodo.DataFinalControl = this.dataFinal;
            this.filtroPeriodo.DataInicialControl = this.dataInicial;
            this.filtroPeriodo.Location = new System.Drawing.Point(317, 17);
            this.filtroPeriodo.MaximumSize = new System.Drawing.Size(46, 21);
            this.filtroPeriodo.MinimumSize = new System.Drawing.Size(46, 21);
            this.filtroPeriodo.Name = "filtroPeriodo";
            this.filtroPeriodo.Size = new System.Drawing.Size(46, 21);
            this.filtroPeriodo.TabIndex = 2;
            this.filtroPeriodo.DateChanged += new System.EventHandler(this.filtroPeriodo_DateChanged);
            this.filtroPeriodo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Controles_PreviewKeyDown);
            // 
            // dataFinal
            // 
            this.dataFinal.DataField = null;
            this.dataFinal.EditValue = null;
            this.dataFinal.Location = new System.Drawing.Point(237, 18);
            this.dataFinal.Mask = "00/00/0000";
            this.dataFinal.Name = "dataFinal";
            this.dataFinal.Size = new System.Drawing.Size(75, 20);
            this.dataFinal.TabIndex = 1;
            this.dataFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataFinal.UseMaskFormat = true;
            this.dataFinal.ValidatingType = typeof(System.DateTime);
            this.dataFinal.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Controles_PreviewKeyDown);
            // 
            // dataInicial
            // 
            this.dataInicial.DataField = null;
            this.dataInicial.EditValue = null;
            this.dataInicial.Location = new System.Drawing.Point(131, 18);
            this.dataInicial.Mask = "00/00/0000";
            this.dataInicial.Name = "dataInicial";
            this.dataInicial.Size = new System.Drawing.Size(75, 20);
            this.dataInicial.TabIndex = 0;
            this.dataInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataInicial.UseMaskFormat = true;
            this.dataInicial.ValidatingType = typeof(System.DateTime);
            this.dataInicial.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Controles_PreviewKeyDown);
            // 
            // lbl_Ate
            // 
            this.lbl_Ate.Location = new System.Drawing.Point(207, 18);
            this.lbl_Ate.Name = "lbl_Ate";
            this.lbl_Ate.Size = new System.Drawing.Size(30, 20);
            this.lbl_Ate.TabIndex = 2;
            this.lbl_Ate.Text = "até";
            this.lbl_Ate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Location = new System.Drawing.Point(1, 17);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(124, 20);
            this.lblPeriodo.TabIndex = 0;
            this.lblPeriodo.Text = "Período de";
            this.lblPeriodo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colContador
            // 
            this.colContador.DataPropertyName = "Contador";
            this.colContador.HeaderText = "N° Tarefa";
            this.colContador.Name = "colContador";
            this.colContador.ReadOnly = true;
            this.colContador.Width = 80;
            // 
            // colDia_lancamento
            // 
            this.colDia_lancamento.DataPropertyName = "Dia_lancamento";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colDia_lancamento.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDia_lancamento.HeaderText = "Dia Lançamento";
            this.colDia_lancamento.Name = "colDia_lancamento";
            this.colDia_lancamento.ReadOnly = true;
            this.colDia_lancamento.Width = 110;
            // 
            // colAssunto
            // 
            this.colAssunto.DataPropertyName = "Assunto";
            dataGridViewCellStyle3.NullValue = null;
            this.colAssunto.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAssunto.HeaderText = "Assunto";
            this.colAssunto.Name = "colAssunto";
            this.colAssunto.ReadOnly = true;
            this.colAssunto.Width = 130;
            // 
            // colTarefa
            // 
            this.colTarefa.DataPropertyName = "Tarefa";
            this.colTarefa.HeaderText = "Tarefa";
            this.colTarefa.Name = "colTarefa";
            this.colTarefa.ReadOnly = true;
            this.colTarefa.Width = 130;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 120;
            // 
            // colPrioridade
            // 
            this.colPrioridade.DataPropertyName = "Prioridade";
            this.colPrioridade.HeaderText = "Prioridade";
            this.colPrioridade.Name = "colPrioridade";
            this.colPrioridade.ReadOnly = true;
            this.colPrioridade.Width = 120;
            // 
            // colQuem_Criou_Nome
            // 
            this.colQuem_Criou_Nome.DataPropertyName = "Quem_Criou_Nome";
            this.colQuem_Criou_Nome.HeaderText = "Quem Criou";
            this.colQuem_Criou_Nome.Name = "colQuem_Criou_Nome";
            this.colQuem_Criou_Nome.ReadOnly = true;
            this.colQuem_Criou_Nome.Width = 120;
            // 
            // colQuem_Executa_Nome
            // 
            this.colQuem_Executa_Nome.DataPropertyName = "Quem_Executa_Nome";
            this.colQuem_Executa_Nome.HeaderText = "Quem Executa";
            this.colQuem_Executa_Nome.Name = "colQuem_Executa_Nome";
            this.colQuem_Executa_Nome.ReadOnly = true;
            this.colQuem_Executa_Nome.Width = 120;
            // 
            // colDia_Ultima
            // 
            this.colDia_Ultima.DataPropertyName = "Dia_Ultima";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colDia_Ultima.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDia_Ultima.HeaderText = "Dia Última";
            this.colDia_Ultima.Name = "colDia_Ultima";
            this.colDia_Ultima.ReadOnly = true;
            this.colDia_Ultima.Width = 110;
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Visible = false;
            // 
            // colDia_Proxima
            // 
            this.colDia_Proxima.DataPropertyName = "Dia_Proxima";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colDia_Proxima.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDia_Proxima.HeaderText = "Dia Próxima";
            this.colDia_Proxima.Name = "colDia_Proxima";
            this.colDia_Proxima.ReadOnly = true;
            this.colDia_Proxima.Width = 110;
            // 
            // colData_Conclusao
            // 
            this.colData_Conclusao.DataPropertyName = "Data_Conclusao";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colData_Conclusao.DefaultCellStyle = dataGridViewCellStyle6;
            this.colData_Conclusao.HeaderText = "Data Conclusão";
            this.colData_Conclusao.Name = "colData_Conclusao";
            this.colData_Conclusao.ReadOnly = true;
            this.colData_Conclusao.Width = 110;
            // 
            // colProgresso
            // 
            this.colProgresso.DataPropertyName = "Progresso";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.colProgresso.DefaultCellStyle = dataGridViewCellStyle7;
            this.colProgresso.HeaderText = "Progresso";
            this.colProgresso.Name = "colProgresso";
            this.colProgresso.ReadOnly = true;
            // 
            // ExConsultaTarefas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGeral);
            this.Name = "ExConsultaTarefas";
            this.Size = new System.Drawing.Size(780, 504);
            this.panelGeral.ResumeLayout(false);
            this.panelResumo.ResumeLayout(false);
            this.panelResultado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).EndInit();
            this.panelFiltros.ResumeLayout(false);
            this.panelFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoOk)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
