/*
 * Lets the user query a queue of price changes stored in Tabela_Fila_Precos, then apply or cancel
 * the pending entries. The user picks a period, situation, origin and grouping on the selection
 * panel, and botaoOk runs Consulta, which builds the SQL and binds the result to gridResultado
 * through TableConsulta. Command-bar items act on that result. Apply writes each pending price to
 * its product or price table in its own transaction and marks the queue row applied. Cancel marks
 * the selected pending rows as cancelled in batches. TableConsulta is shared by every action,
 * which removes processed rows from it, and an empty table sends the screen back to selection.
 * Inicializar_Interface must build Menu before HabilitarInterface or OnMenuExecute touch it.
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
using AxXtremeCommandBars;
using Garlavel.Controls;
using Garlavel.Garlavel_Util;

namespace Garlavel
{
	/// <summary>
	/// Config, Menu, ID, HostInfo, PermissoesV6 and OrdenacoesV6 are not declared here and come
	/// from the ExConsulta base; permission and sort keys are offsets from ID.
	/// </summary>
	public class ExFilaPrecos : ExConsulta
	{
		private const string CAPTION = "Fila de Alteração de Preços";

		/// <summary>
		/// Menu ID of Apply.
		/// </summary>
		private const int Ope_Aplicar = 145;

		/// <summary>
		/// Menu ID of Cancel.
		/// </summary>
		private const int Ope_Deletar = 4;

		/// <summary>
		/// Query result bound to the grid through a DataView; null until the first query, replaced
		/// by filtrarSelecao, and reduced by apply and cancel as rows are processed.
		/// </summary>
		private DataTable TableConsulta;

		/// <summary>
		/// Lookup of origin codes to descriptions that both colOrigem and comboOrigem read; its
		/// first row, with an empty code, means no origin filter.
		/// </summary>
		private DataTable TableOrigem;

		/// <summary>
		/// Set after the first result is shown, so ajustarTamanho resizes the host screen only
		/// once.
		/// </summary>
		private bool fExecutouUmaConsulta;

		/// <summary>
		/// Makes only the first SETFOCUS request move focus to dataInicial.
		/// </summary>
		private bool fDataInicialFocus;

		/// <summary>
		/// True while AtualizarOrdenacaoGrid sorts in code, so the Sorted event this raises does
		/// not save the order back.
		/// </summary>
		private bool OrdenacaoGridAtualizando_Resultado;

		private IContainer components;

		private AxCommandBars axCommandBars;

		private Panel panelFiltros;

		private DataEdit dataFinal;

		private DataEdit dataInicial;

		private LabelEdit label2;

		private LabelEdit label1;

		private FiltroPeriodo filtroPeriodo;

		private AxXtremeSuiteControls.AxPushButton botaoOk;

		private ShapeControl shapeControl1;

		private PictureBox tempExportaIcone;

		private ComboAgrupamento comboAgrupamento;

		private Panel panelResumo;

		private LabelEdit labelTexto2;

		private LabelEdit labelTexto1;

		private LabelEdit labelRotulo2;

		private LabelEdit labelRotulo1;

		private LabelEdit labelResumoTitulo;

		private ShapeControl shapeControl2;

		private Panel panelResultado;

		private ImageList ImageList;

		private LabelEdit labelRotulo3;

		private LabelEdit labelTexto3;

		private ComboEdit comboSituacao;

		private LabelEdit labelEdit5;

		private DataGridViewEdit gridResultado;

		private ProgressBar progressBar;

		private ComboEdit comboOrigem;

		private LabelEdit labelEdit1;

		private DataGridViewComboBoxColumn colOrigem;

		private DataGridViewTextBoxColumn colTabela;

		private DataGridViewTextBoxColumn colCodigo;

		private DataGridViewTextBoxColumn colDescricao;

		private DataGridViewTextBoxColumn colFuncionario;

		private DataGridViewTextBoxColumn colCadastro;

		private DataGridViewTextBoxColumn colPreco;

		private DataGridViewTextBoxColumn colQuemAplicou;

		private DataGridViewTextBoxColumn colDataAplicacao;

		private DataGridViewTextBoxColumn colDataExclusao;

		/// <summary>
		/// Caption sent to the host and used as the export title; opening the list from the menu
		/// adds the period to it.
		/// </summary>
		private string fCaption;

		/// <summary>
		/// Builds the designer controls first and then standardizes their font through
		/// UtilFormulario; the menu and data bindings are set up later in OnInitInterface.
		/// </summary>
		public ExFilaPrecos()
		{
			fCaption = CAPTION;
			InitializeComponent();
			UtilFormulario.PadronizarControles(this, "Segoe UI", 8f, FontStyle.Regular, false);
		}

		/// <summary>
		/// When the host is set, lets its window be resized, minimized and maximized, and gives it
		/// the fixed caption.
		/// </summary>
		protected override void OnSetHost()
		{
			base.OnSetHost();
			Config.FixedSizeForm = false;
			Config.MinButton = true;
			Config.MaxButton = true;
			Config.Caption = CAPTION;
		}

		/// <summary>
		/// Applies the theme from the directory of the database file. It builds the menu only while
		/// Menu is still null, and it shows the selection panel only when there is no result yet,
		/// so re-entering with rows keeps the current panel.
		/// </summary>
		protected override void OnInitInterface()
		{
			TemaUtil.BasePath = Path.GetDirectoryName(Config.DbArquivo);
			TemaUtil.Configurar(axCommandBars);
			TemaUtil.SetTema(Config.TemaAtual);
			axCommandBars.VisualTheme = TemaUtil.Atual.VisualTheme;
			TemaUtil.UpdateControlsLayout(this);
			if (Menu == null)
			{
				Inicializar_Interface();
			}
			if (TableConsulta == null || TableConsulta.Rows.Count == 0)
			{
				HabilitarInterface(Abas.Selecao);
			}
		}

		/// <summary>
		/// Public entry that runs the same initialization the host triggers.
		/// </summary>
		public void Testar()
		{
			OnInitInterface();
		}

		/// <summary>
		/// Creates Menu through OnMenu and adds the Selection, List, Apply, Cancel, Print, Export
		/// and Filter items. It also fills the origin lookup, sets the filter defaults and decides
		/// whether the price-table column is shown.
		/// </summary>
		public void Inicializar_Interface()
		{
			OnMenu(axCommandBars, Repositorio.Current.Icons);
			Menu.AdicionarControle(70, "&Seleção", "Seleções da Consulta", true);
			Menu.AdicionarControle(71, "&Lista", "Resultado da Consulta", false, true);
			Menu.AdicionarControle(Ope_Aplicar, "&Aplicar", "Aplica as alterações selecionadas", false, true);
			Menu.AdicionarControle(Ope_Deletar, "&Cancelar", "Cancelar as alterações de preço", false, true);
			Menu.AdicionarControle((int)MenuIcons.Print, "&Imprimir", "Imprimir Consulta");
			Menu.AdicionarControle((int)MenuIcons.Export, "E&xportar", "Exportar Dados da Consulta");
			Menu.AdicionarControle((int)MenuIcons.SearchClear, "Fil&trar Seleção", "Filtrar Consulta");
			// Codes are compared with Tabela_Fila_Precos.Tipo, which colOrigem displays and
			// Consulta filters on.
			TableOrigem = new DataTable("Origem");
			TableOrigem.Columns.Add("Codigo", typeof(string));
			TableOrigem.Columns.Add("Descricao", typeof(string));
			// The empty-code row is the (Todas) choice; Consulta adds no Tipo clause when it is
			// selected.
			TableOrigem.Rows.Add("", "(Todas)");
			TableOrigem.Rows.Add("1010100", "Cadastro");
			TableOrigem.Rows.Add("2010100", "Compras");
			TableOrigem.Rows.Add("2040200", "Reajuste nos Produtos");
			TableOrigem.Rows.Add("2040300", "Reajuste nas Tabelas");
			TableOrigem.Rows.Add("2040500", "Reajuste individual nos Produtos");
			// The column and the combo each get their own DataView over the same table, so they
			// are bound to separate sources.
			colOrigem.DataSource = new DataView(TableOrigem);
			colOrigem.DisplayMember = "Descricao";
			colOrigem.ValueMember = "Codigo";
			// With the drop-down button hidden, the read-only column shows only the description
			// for each code.
			colOrigem.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			comboOrigem.DataSource = new DataView(TableOrigem);
			comboOrigem.SelectedValue = "";
			// If reading this permission throws, Config.UsaUN keeps its previous value.
			try
			{
				Config.UsaUN = PermissoesV6(9025, 0);
			}
			catch (Exception)
			{
			}
			Config.PodeQual = true;
			filtroPeriodo.Inicializar();
			comboAgrupamento.Carregar(Config);
			panelFiltros.Visible = true;
			botaoOk.Visible = false;
			Application.DoEvents();
			botaoOk.Visible = true;
			panelFiltros.Refresh();
			dataInicial.Focus();
			dataInicial.SelectAll();
			// Index 0 is Pendentes, the default situation used by Consulta.
			comboSituacao.SelectedIndex = 0;
			// Checks whether any price table exists: TOP 1 1 yields 1 or no row, and no row (null
			// or DBNull) becomes 0, which hides colTabela.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("SELECT TOP 1 1 FROM Tabela_TabPreco");
			DbSql dbSql = new DbSql(Config);
			object tabelasPreco = dbSql.ExecuteScalar(stringBuilder.ToString());
			dbSql.Dispose();
			if (tabelasPreco == null || tabelasPreco == DBNull.Value)
			{
				tabelasPreco = 0;
			}
			colTabela.Visible = Convert.ToInt32(tabelasPreco) > 0;
		}

		/// <summary>
		/// Dispatches command-bar clicks by control ID. IDs 70 and 71 switch panels, and Apply and
		/// Cancel ask for confirmation before any database change.
		/// </summary>
		protected override void OnMenuExecute(object sender, MenuInfoEventArgs e)
		{
			switch (e.IconeID)
			{
			case 70:
				fCaption = CAPTION;
				OnAjustarCaption(fCaption);
				HabilitarInterface(Abas.Selecao);
				break;
			case 71:
				// The period is added to the caption only when there are rows, as the title
				// followed by "de dd/MM/yyyy até dd/MM/yyyy" taken from the two date fields.
				if (TableConsulta != null && TableConsulta.Rows.Count > 0)
				{
					fCaption = string.Format("{0} de {1:dd/MM/yyyy} até {2:dd/MM/yyyy}", CAPTION, dataInicial.Value, dataFinal.Value);
					OnAjustarCaption(fCaption);
				}
				HabilitarInterface(Abas.Resultado);
				break;
			case 73:
				HabilitarInterface(Abas.Resumo);
				break;
			case (int)MenuIcons.Print:
			{
				// Print takes the license name and version from HostInfo when it is present.
				// Otherwise the user is empty and the version comes from the assembly, formatted
				// so that 2.5.31 prints as 2.05.031.
				string user = "";
				string empresa = Config.Caption;
				string titulo = "";
				if (HostInfo != null)
				{
					user = HostInfo.LicNome;
				}
				Version version = Assembly.GetExecutingAssembly().GetName().Version;
				string versao = $"{version.Major}.{version.Minor:00}.{version.Build:000}";
				if (HostInfo != null)
				{
					versao = HostInfo.LicVersao;
				}
				FormImpressao.MostrarImpressoraPDF = true;
				FormImpressao.MostrarLinhas = false;
				new GridImprimir(HostInfo, gridResultado).Imprimir(user, empresa, titulo, versao);
				break;
			}
			case (int)MenuIcons.Export:
			{
				// Exports the grid with fCaption as its title; the export form is disposed when
				// the block ends.
				using (FormExportarExcelHml formExportarExcelHml = new FormExportarExcelHml(HostInfo))
				{
					List<string> list = new List<string>();
					list.Add($"{labelRotulo1.Text} {labelTexto1.Text}");
					list.Add($"{labelRotulo2.Text} {labelTexto2.Text}");
					list.Add($"{labelRotulo3.Text} {labelTexto3.Text}");
					formExportarExcelHml.Exportar(fCaption, CAPTION, gridResultado);
				}
				break;
			}
			case (int)MenuIcons.SearchClear:
				filtrarSelecao();
				break;
			case Ope_Aplicar:
			{
				// The count covers every grid row without Codigo_Aplicou, not only the selected
				// ones; nothing happens when it is 0 or the answer is No.
				int total = totalAlteracoesParaAplicar();
				if (total > 0 && MessageBox.Show($"Confirma a alteração de preço em ({total}) produtos?", "Garlavel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					aplicarAlteracoes();
				}
				break;
			}
			case Ope_Deletar:
			{
				// Only selected rows that are still pending are cancelled; No is the default
				// button, so pressing Enter does not confirm.
				List<DataRow> pendentes = listaCodigosPendentesDeletar();
				if (pendentes.Count > 0 && MessageBox.Show($"Confirma a CANCELAMENTO das ({pendentes.Count}) alterações de preço selecionadas?", "Garlavel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					aplicarCancelamentos(pendentes);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Fits all three panels to the client area the command bars leave free; the result panel
		/// sits one pixel lower than the other two.
		/// </summary>
		private void axCommandBars_ResizeClient(object sender, _DCommandBarsEvents_ResizeClientEvent e)
		{
			panelFiltros.Top = e.top;
			panelFiltros.Left = e.left;
			panelFiltros.Height = e.bottom - e.top;
			panelFiltros.Width = e.right - e.left;
			panelResultado.Top = e.top + 1;
			panelResultado.Left = e.left;
			panelResultado.Width = panelFiltros.Width;
			panelResultado.Height = panelFiltros.Height;
			panelResumo.Size = panelFiltros.Size;
			panelResumo.Location = panelFiltros.Location;
		}

		/// <summary>
		/// Also reached from Enter keys and the period filter. A missing date, or a start date
		/// after the end date, shows a message, refocuses the field and runs no query.
		/// </summary>
		private void botaoOk_ClickEvent(object sender, EventArgs e)
		{
			dataInicial.ForceValidade();
			dataFinal.ForceValidade();
			if (dataInicial.EditValue == null)
			{
				MessageBox.Show("Data inicial inválida!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				dataInicial.Focus();
			}
			else if (dataFinal.EditValue == null)
			{
				MessageBox.Show("Data final inválida!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				dataFinal.Focus();
			}
			else if (dataInicial.Value > dataFinal.Value)
			{
				MessageBox.Show("Período inválido! A data inicial é maior que a data final.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				dataInicial.Focus();
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					// An exception from the query is shown, and the cursor is always restored.
					Consulta();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Ocorreu o erro ao processar a consulta [" + ex.Message + "]", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Reads queue rows joined to the registering employee, the applying employee, the price
		/// table and the product. Preco_Venda, Codigo_Aplicou and Contador are later read by the
		/// apply and cancel steps.
		/// </summary>
		private void Consulta()
		{
			DbSql dbSql = new DbSql(Config);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("SELECT Tabela_Fila_Precos.Contador, Tabela_Fila_Precos.CodTabPre, Tabela_Fila_Precos.Tipo, Tabela_Fila_Precos.Codigo, Tabela_Pro.Descricao, Tabela_Fun.Nome AS Fun_Nome, Tabela_Fila_Precos.Data_Cadastro, Tabela_Fila_Precos.Preco, Fun_Aplicou.Nome AS Fun_Aplicou, Tabela_Fila_Precos.Data_Aplicacao, Tabela_TabPreco.DescTabPre, Tabela_Pro.Preco_Venda, Fun_Aplicou.Codigo AS Codigo_Aplicou, Tabela_Fila_Precos.Data_Exclusao FROM ((((Tabela_Fila_Precos ");
			stringBuilder.AppendLine("LEFT JOIN Tabela_Fun ON Tabela_Fila_Precos.Funcionario = Tabela_Fun.Codigo)");
			stringBuilder.AppendLine("LEFT JOIN Tabela_Fun AS Fun_Aplicou ON Tabela_Fila_Precos.Quem_Aplicou = Fun_Aplicou.Codigo)");
			stringBuilder.AppendLine("LEFT JOIN Tabela_TabPreco ON Tabela_Fila_Precos.CodTabPre = Tabela_TabPreco.CodTabPre) ");
			stringBuilder.AppendLine("LEFT JOIN Tabela_Pro ON Tabela_Fila_Precos.Codigo = Tabela_Pro.Codigo)");
			stringBuilder.AppendLine("LEFT JOIN Tabela_Categ ON Tabela_Pro.Categoria = Tabela_Categ.Codigo ");
			stringBuilder.AppendLine();
			List<string> list = new List<string>();
			// The period clause is always added, so the list is never empty and the WHERE below is
			// always appended.
			list.Add($"Tabela_Fila_Precos.Data_Cadastro BETWEEN {dbSql.Con_DataHora(dataInicial.Value)} AND {dbSql.Con_DataHora(dataFinal.Value, endOfDay: true, setarTempo: true)}");
			// Situation index: 0 is pending (neither applied nor cancelled), 1 is applied, 2 is
			// cancelled, and 3 is all, with no clause. Keep this in step with the items of
			// comboSituacao.
			if (comboSituacao.SelectedIndex == 0)
			{
				list.Add("Tabela_Fila_Precos.Quem_Aplicou IS NULL");
			}
			else if (comboSituacao.SelectedIndex == 1)
			{
				list.Add("NOT Tabela_Fila_Precos.Data_Aplicacao IS NULL");
			}
			else if (comboSituacao.SelectedIndex == 2)
			{
				list.Add("NOT Tabela_Fila_Precos.Data_Exclusao IS NULL");
			}
			// SelectedValue was set to the empty code in Inicializar_Interface; an empty value
			// adds no Tipo clause.
			if (comboOrigem.SelectedValue.ToString().Length > 0)
			{
				list.Add($"Tabela_Fila_Precos.Tipo = {dbSql.Con_Texto(comboOrigem.SelectedValue.ToString())}");
			}
			// The grouping control builds its own WHERE fragment; an empty fragment adds nothing.
			string filtroAgrupamento = comboAgrupamento.SqlWhere(dbSql, false, false);
			if (!string.IsNullOrEmpty(filtroAgrupamento))
			{
				list.Add(filtroAgrupamento);
			}
			if (list.Count > 0)
			{
				stringBuilder.AppendFormat(" WHERE {0}", string.Join(" AND ", list.ToArray()));
			}
			ItemResult<DataTable> itemResult = dbSql.FillResult(stringBuilder.ToString());
			dbSql.Dispose();
			// When the fill fails, the message is shown and the previous TableConsulta and panel
			// stay as they were.
			if (!itemResult.Sucesso)
			{
				MessageBox.Show("Ocorreu o erro ao processar a consulta [" + itemResult.Mensagem + "]", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			TableConsulta = itemResult.Dados;
			// An empty result replaces TableConsulta but returns the screen to selection instead
			// of showing the grid.
			if (TableConsulta.Rows.Count == 0)
			{
				HabilitarInterface(Abas.Selecao);
				MessageBox.Show("Não existem Registros no período e seleção informados!", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The saved sort is restored and the selection cleared, so no row starts selected and
			// Cancel is enabled only after the user selects pending rows.
			gridResultado.DataSource = new DataView(TableConsulta);
			AtualizarOrdenacaoGrid();
			gridResultado.ClearSelection();
			ajustarTamanho();
			HabilitarInterface(Abas.Resultado);
		}

		/// <summary>
		/// True only for text that parses as a 32-bit integer: "12" gives true, while "1.5" and ""
		/// give false.
		/// </summary>
		private bool IsNumeric(string s)
		{
			int result;
			return int.TryParse(s, out result);
		}

		/// <summary>
		/// Keeps only the selected rows. It copies their values into a new table with the same
		/// columns, disposes the old table and rebinds the grid, with the progress bar counting the
		/// selection.
		/// </summary>
		private void filtrarSelecao()
		{
			Cursor.Current = Cursors.WaitCursor;
			progressBar.Value = 0;
			progressBar.Minimum = 0;
			progressBar.Maximum = gridResultado.SelectedRows.Count;
			progressBar.Visible = true;
			// Clone copies the columns but no rows; ItemArray copies values, so the new rows do
			// not depend on the table disposed below.
			DataTable dataTable = TableConsulta.Clone();
			for (int i = 0; i < gridResultado.SelectedRows.Count; i++)
			{
				dataTable.Rows.Add(((DataRowView)gridResultado.SelectedRows[i].DataBoundItem).Row.ItemArray);
				progressBar.Value++;
				Application.DoEvents();
			}
			TableConsulta.Dispose();
			TableConsulta = dataTable;
			gridResultado.DataSource = new DataView(TableConsulta);
			AtualizarOrdenacaoGrid();
			gridResultado.ClearSelection();
			progressBar.Visible = false;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// A row is pending when Codigo_Aplicou is empty, meaning Quem_Aplicou matched no employee;
		/// DBNull.ToString() gives "", so null counts as pending.
		/// </summary>
		private List<DataRow> listaCodigosPendentesDeletar()
		{
			List<DataRow> list = new List<DataRow>();
			for (int i = 0; i < gridResultado.SelectedRows.Count; i++)
			{
				DataRow row = ((DataRowView)gridResultado.SelectedRows[i].DataBoundItem).Row;
				if (row["Codigo_Aplicou"].ToString() == "")
				{
					list.Add(row);
				}
			}
			return list;
		}

		/// <summary>
		/// Applies the same pending test to all grid rows; this is the number shown in the Apply
		/// confirmation.
		/// </summary>
		private int totalAlteracoesParaAplicar()
		{
			int total = 0;
			for (int i = 0; i < gridResultado.Rows.Count; i++)
			{
				if (((DataRowView)gridResultado.Rows[i].DataBoundItem).Row["Codigo_Aplicou"].ToString() == "")
				{
					total++;
				}
			}
			return total;
		}

		/// <summary>
		/// Same test as totalAlteracoesParaAplicar, but it stops at the first match; the result
		/// decides whether Apply is enabled.
		/// </summary>
		private bool possuiAlteracoesParaAplicar()
		{
			for (int i = 0; i < gridResultado.Rows.Count; i++)
			{
				DataRow row = ((DataRowView)gridResultado.Rows[i].DataBoundItem).Row;
				if (row["Codigo_Aplicou"].ToString() == "")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes Data_Exclusao and the current user into Quem_Aplicou for the given rows, then
		/// removes them from TableConsulta and reports how many were cancelled.
		/// </summary>
		private void aplicarCancelamentos(List<DataRow> rows)
		{
			Cursor.Current = Cursors.WaitCursor;
			using (DbSql dbSql = new DbSql(Config))
			{
				List<string> list = new List<string>();
				// One timestamp for the whole run, so every batch gets the same Data_Exclusao.
				DateTime agora = DateTime.Now;
				foreach (DataRow row in rows)
				{
					list.Add(row["Contador"].ToString());
					// Contador values go out in IN lists of at most 100. For example, 250 rows run
					// three updates of 100, 100 and 50, the last one sent by the leftover check
					// below.
					if (list.Count == 100)
					{
						dbSql.ExecuteNonQuery($"UPDATE Tabela_Fila_Precos SET Data_Exclusao = {dbSql.Con_DataHora(agora, endOfDay: true)}, Quem_Aplicou = {Config.IdUsuario} WHERE Contador IN({string.Join(", ", list.ToArray())})");
						list.Clear();
					}
				}
				if (list.Count > 0)
				{
					dbSql.ExecuteNonQuery($"UPDATE Tabela_Fila_Precos SET Data_Exclusao = {dbSql.Con_DataHora(agora, endOfDay: true)}, Quem_Aplicou = {Config.IdUsuario} WHERE Contador IN({string.Join(", ", list.ToArray())})");
					list.Clear();
				}
			}
			// Rows leave TableConsulta only after all the updates have run, and AcceptChanges
			// leaves the table with no pending changes.
			foreach (DataRow row in rows)
			{
				TableConsulta.Rows.Remove(row);
			}
			TableConsulta.AcceptChanges();
			if (TableConsulta.Rows.Count == 0)
			{
				HabilitarInterface(Abas.Selecao);
			}
			Cursor.Current = Cursors.Default;
			if (rows.Count == 0)
			{
				MessageBox.Show("Nenhuma alteração de preço foi cancelada.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else if (rows.Count == 1)
			{
				MessageBox.Show("Uma alteração de preço foi cancelada com sucesso.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show($"({rows.Count}) Alterações de preço foram canceladas com sucesso.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Applies every pending row of TableConsulta (Codigo_Aplicou empty, the rows the
		/// confirmation counts), not only the selected grid rows. All rows of one run share the
		/// same timestamp.
		/// </summary>
		private void aplicarAlteracoes()
		{
			DateTime now = DateTime.Now;
			Cursor.Current = Cursors.WaitCursor;
			funcionarioNome(Config.IdUsuario);
			// Pending rows are ordered by product code and then registration date. When a product
			// has several entries, the latest one is written last, so its price is the one that
			// remains.
			DataRow[] pendentes = TableConsulta.Select("Codigo_Aplicou IS NULL", "Codigo, Data_Cadastro ASC");
			progressBar.Value = 0;
			progressBar.Minimum = 0;
			progressBar.Maximum = pendentes.Length;
			progressBar.Visible = true;
			int aplicadas = 0;
			List<DataRow> list = new List<DataRow>();
			foreach (DataRow dataRow in pendentes)
			{
				// A product that no longer exists has no sale price; the old price is then 0.
				InfoResult infoResult = aplicarAlteracaoPreco(now, dataRow["Contador"], dataRow["Codigo"].ToString(), dataRow["Preco_Venda"] == DBNull.Value ? 0m : Convert.ToDecimal(dataRow["Preco_Venda"]), Convert.ToDecimal(dataRow["Preco"]), dataRow["CodTabPre"]);
				// The first failure stops the loop. Rows already applied stay committed, since
				// each has its own transaction, and the remaining rows stay pending.
				if (!infoResult.Sucesso)
				{
					Cursor.Current = Cursors.Default;
					progressBar.Visible = false;
					MessageBox.Show($"Erro ao tentar alterar o preços do produto [{dataRow["Codigo"]}].\n{infoResult.Mensagem}", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
				list.Add(dataRow);
				aplicadas++;
				progressBar.Value++;
				Application.DoEvents();
			}
			progressBar.Visible = false;
			Cursor.Current = Cursors.Default;
			if (aplicadas == 0)
			{
				MessageBox.Show("Nenhuma alteração de preço foi aplicada.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else if (aplicadas == 1)
			{
				MessageBox.Show("Uma alteração de preço foi aplicada com sucesso.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show($"({aplicadas}) Alterações de preço foram aplicadas com sucesso.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// Only rows applied successfully are removed; the result message is shown before the
			// removal.
			foreach (DataRow item in list)
			{
				TableConsulta.Rows.Remove(item);
			}
			TableConsulta.AcceptChanges();
			if (TableConsulta.Rows.Count == 0)
			{
				HabilitarInterface(Abas.Selecao);
			}
		}

		/// <summary>
		/// Returns the employee name as text; when no row matches, interpolating null gives an
		/// empty string.
		/// </summary>
		public string funcionarioNome(object idUsuario)
		{
			using (DbSql dbSql = new DbSql(Config))
			{
				return $"{dbSql.ExecuteScalar($"SELECT Nome FROM Tabela_Fun WHERE Codigo = {idUsuario}")}";
			}
		}

		/// <summary>
		/// Applies one queue entry in a single transaction. The price goes to Tabela_Precos when a
		/// price table is named, otherwise to the product plus its automatic tables, and then the
		/// queue row is marked applied; any failure rolls all of this back.
		/// </summary>
		private InfoResult aplicarAlteracaoPreco(DateTime data, object contador, string codigo, decimal precoAntigo, decimal precoNovo, object codTabPre)
		{
			DbSql dbSql = new DbSql(Config);
			StringBuilder stringBuilder = new StringBuilder();
			bool alteraProduto = false;
			try
			{
				dbSql.Begin();
				// A null or DBNull CodTabPre means the entry targets the product's own sale price.
				if (codTabPre != null && codTabPre != DBNull.Value)
				{
					stringBuilder.AppendFormat("UPDATE Tabela_Precos SET Preco = {0}", dbSql.Con_Valor(precoNovo));
					stringBuilder.AppendFormat(", Data_Web = {0}", dbSql.Con_DataHora(data));
					stringBuilder.AppendFormat(" WHERE CodTabPre = {0} AND CodPro = {1}", codTabPre, dbSql.Con_Texto(codigo));
				}
				else
				{
					stringBuilder.AppendFormat("UPDATE Tabela_Pro SET Preco_Venda = {0}", dbSql.Con_Valor(precoNovo));
					stringBuilder.AppendFormat(", Data_Preco = {0}, Data_Atualizado = {0}, Data_GPO = {0}, Data_Web = {0}", dbSql.Con_DataHora(data));
					// A product price change also sets Etiquetas to true, along with the date
					// fields above.
					stringBuilder.AppendFormat(", Etiquetas = {0}", dbSql.Con_Boolean(test: true));
					stringBuilder.AppendFormat(" WHERE Codigo = {0}", dbSql.Con_Texto(codigo));
					alteraProduto = true;
				}
				ItemResult<int> itemResult = dbSql.ExecuteNonQueryResult(stringBuilder.ToString());
				if (!itemResult.Sucesso)
				{
					dbSql.Rollback();
					return itemResult.ToInfoResult();
				}
				// Automatic tables are recalculated only for a product price change, through the
				// same DbSql, so they roll back with it.
				if (alteraProduto)
				{
					InfoResult infoResult = aplicarAlteracaoPreco_Tabelas_Automaticas(dbSql, data, codigo, precoNovo);
					if (!infoResult.Sucesso)
					{
						dbSql.Rollback();
						return new InfoResult
						{
							Sucesso = false,
							Mensagem = "Ocorreu um erro ao aplicar as alterações de preço. \n Erro: " + infoResult.Mensagem.ToString()
						};
					}
				}
				// The queue row is marked last, so it counts as applied only when every price
				// update before it succeeded.
				stringBuilder = new StringBuilder();
				stringBuilder.AppendFormat("UPDATE Tabela_Fila_Precos SET Data_Aplicacao = {0}", dbSql.Con_DataHora(data, endOfDay: true));
				stringBuilder.AppendFormat(", Quem_Aplicou = {0}", Config.IdUsuario);
				stringBuilder.AppendFormat(" WHERE Contador = {0}", contador);
				itemResult = dbSql.ExecuteNonQueryResult(stringBuilder.ToString());
				if (!itemResult.Sucesso)
				{
					dbSql.Rollback();
					return itemResult.ToInfoResult();
				}
				dbSql.Commit();
				return new InfoResult
				{
					Sucesso = true
				};
			}
			catch (Exception ex)
			{
				// An exception at any step rolls back and returns its full text; the finally block
				// disposes the connection on every path.
				dbSql.Rollback();
				return new InfoResult
				{
					Sucesso = false,
					Mensagem = "Ocorreu um erro ao aplicar as alterações de preço. \n Erro: " + ex.ToString()
				};
			}
			finally
			{
				dbSql.Dispose();
			}
		}

		/// <summary>
		/// Recomputes each automatic price table from the new product price using its percentage
		/// Fator, through the caller's DbSql so it shares the transaction. If the table list cannot
		/// be read, nothing is updated and success is returned.
		/// </summary>
		private InfoResult aplicarAlteracaoPreco_Tabelas_Automaticas(DbSql cBase, DateTime data, string codigo, decimal preco)
		{
			try
			{
				using (ItemResult<DataTable> itemResult = cBase.FillResult("SELECT CodTabPre, Fator FROM Tabela_TabPreco WHERE Automatico = " + cBase.Con_Boolean(test: true)))
				{
					if (itemResult.Sucesso)
					{
						foreach (DataRow row in itemResult.Dados.Rows)
						{
							decimal fator = 0m;
							if (row["Fator"] != DBNull.Value)
							{
								fator = Convert.ToDecimal(row["Fator"]);
							}
							// For example, a price of 10.00 with Fator 15 gives 10.00 × 1.15 =
							// 11.50, Fator -10 gives 9.00, and a null Fator keeps 10.00.
							decimal precoTabela = preco * (1m + fator / 100m);
							string cmdSQL = $"UPDATE Tabela_Precos SET Preco = {cBase.Con_Valor(precoTabela)}, Data_Web = {cBase.Con_DataHora(data)} WHERE CodTabPre = {row["CodTabPre"]} AND CodPro = {cBase.Con_Texto(codigo)}";
							ItemResult<int> itemResult2 = cBase.ExecuteNonQueryResult(cmdSQL);
							// Returns on the first failed update; the caller then rolls back, so
							// no table keeps a partial change.
							if (!itemResult2.Sucesso)
							{
								return itemResult2.ToInfoResult();
							}
						}
					}
				}
				return new InfoResult
				{
					Sucesso = true
				};
			}
			catch (Exception ex)
			{
				return new InfoResult
				{
					Sucesso = false,
					Mensagem = "Ocorreu um erro ao aplicar as alterações de preço. \n Erro: " + ex.ToString()
				};
			}
		}

		/// <summary>
		/// Shows one panel and sets the menu state that goes with it; the grid is visible only
		/// together with the result panel.
		/// </summary>
		private void HabilitarInterface(Abas aba)
		{
			if (aba == Abas.Selecao)
			{
				panelFiltros.Visible = true;
				panelResultado.Visible = false;
				panelResumo.Visible = false;
				Menu.SetChecked(70, check: true);
				Menu.SetChecked(71, check: false);
				Menu.SetChecked((int)MenuIcons.SearchClear, check: false);
				// When a result exists, List stays available from the selection panel, while Print
				// and Export, if visible, are disabled until the result is shown again.
				if (TableConsulta != null && TableConsulta.Rows.Count > 0)
				{
					Menu.SetVisible(71, visivel: true);
					if (Menu.GetVisible((int)MenuIcons.Print))
					{
						Menu.SetEnabled((int)MenuIcons.Print, enabled: false);
					}
					if (Menu.GetVisible((int)MenuIcons.Export))
					{
						Menu.SetEnabled((int)MenuIcons.Export, enabled: false);
					}
				}
				// Apply, Cancel and the filter item are hidden while the selection panel is shown.
				Menu.SetVisible(Ope_Aplicar, visivel: false);
				Menu.SetVisible(Ope_Deletar, visivel: false);
				Menu.SetVisible((int)MenuIcons.SearchClear, visivel: false);
				dataInicial.Focus();
				dataInicial.SelectAll();
			}
			else if (aba == Abas.Resultado)
			{
				panelFiltros.Visible = false;
				panelResultado.Visible = true;
				panelResumo.Visible = false;
				Menu.SetChecked(70, check: false);
				Menu.SetChecked(71, check: true);
				Menu.SetVisible(71, visivel: true);
				// Visibility follows the current user's permissions at ID+1, ID+2 and ID+3. Apply
				// is enabled when any grid row is pending, and Cancel when selected rows are
				// pending.
				Menu.SetVisible(Ope_Aplicar, PermissoesV6(ID + 1, Config.IdUsuario));
				Menu.SetEnabled(Ope_Aplicar, possuiAlteracoesParaAplicar());
				List<DataRow> list = listaCodigosPendentesDeletar();
				Menu.SetVisible(Ope_Deletar, PermissoesV6(ID + 2, Config.IdUsuario));
				Menu.SetEnabled(Ope_Deletar, list.Count > 0);
				Menu.SetVisible((int)MenuIcons.SearchClear, PermissoesV6(ID + 3, Config.IdUsuario));
				Menu.SetEnabled((int)MenuIcons.SearchClear, enabled: true);
				Menu.SetEnabled((int)MenuIcons.Print, enabled: true);
				Menu.SetEnabled((int)MenuIcons.Export, enabled: true);
			}
			else if (aba == Abas.Resumo)
			{
				Menu.SetChecked(70, check: false);
				Menu.SetChecked(71, check: false);
				Menu.SetEnabled((int)MenuIcons.SearchClear, enabled: false);
				panelFiltros.Visible = false;
				panelResultado.Visible = false;
				panelResumo.Visible = true;
			}
			gridResultado.Visible = panelResultado.Visible;
		}

		/// <summary>
		/// Enter in a date, the period filter or the OK button runs the same validation and query
		/// as a click on OK.
		/// </summary>
		private void Controles_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				botaoOk_ClickEvent(botaoOk, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Host commands are upper-cased before comparing. SETFOCUS focuses dataInicial only the
		/// first time, and ACTIVATE rechecks permissions.
		/// </summary>
		protected override void OnExecutar(string parametros)
		{
			if (parametros.ToUpper() == STRING_SETFOCUS)
			{
				if (!fDataInicialFocus)
				{
					dataInicial.Focus();
					fDataInicialFocus = true;
				}
			}
			else if (parametros.ToUpper() == STRING_ACTIVATE)
			{
				Verificar_Permissoes();
			}
		}

		/// <summary>
		/// Without the permission at ID, shows a message, closes through OnFechar and returns
		/// false. Otherwise, while List is visible, it re-applies the same ID+1 to ID+3 action
		/// visibility as HabilitarInterface.
		/// </summary>
		private bool Verificar_Permissoes()
		{
			bool result = true;
			if (!PermissoesV6(ID, Config.IdUsuario))
			{
				MessageBox.Show("Você não tem permissão para esta operação.", "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				OnFechar();
				result = false;
			}
			else if (Menu.GetVisible(71))
			{
				Menu.SetVisible(Ope_Aplicar, PermissoesV6(ID + 1, Config.IdUsuario));
				Menu.SetVisible(Ope_Deletar, PermissoesV6(ID + 2, Config.IdUsuario));
				Menu.SetVisible((int)MenuIcons.SearchClear, PermissoesV6(ID + 3, Config.IdUsuario));
			}
			return result;
		}

		/// <summary>
		/// Picking a period in the filter control runs the query at once.
		/// </summary>
		private void filtroPeriodo_DateChanged(object sender, EventArgs e)
		{
			botaoOk_ClickEvent(botaoOk, EventArgs.Empty);
		}

		/// <summary>
		/// Only on the first query, sums the widths of the visible columns and asks the host to
		/// resize. At designer widths, all ten columns give 1200, or 1075 with colTabela hidden.
		/// </summary>
		private void ajustarTamanho()
		{
			if (!fExecutouUmaConsulta)
			{
				int width = 0;
				int height = 0;
				for (int i = 0; i < gridResultado.ColumnCount; i++)
				{
					if (gridResultado.Columns[i].Visible)
					{
						width += gridResultado.Columns[i].Width;
					}
				}
				int altura = gridResultado.Rows.Count * gridResultado.RowTemplate.Height;
				altura += gridResultado.ColumnHeadersHeight;
				altura += gridResultado.ColumnHeadersHeight;
				if (gridResultado.ColumnHeadersVisible)
				{
					altura += gridResultado.ColumnHeadersHeight;
				}
				// height stays 0, so Math.Max passes the width sum, with 600 as the second
				// argument.
				OnAjustarTelaConsulta(Math.Max(width, height), 600);
			}
			fExecutouUmaConsulta = true;
		}

		/// <summary>
		/// Refreshes the Apply and Cancel enabled state; Apply does not depend on the selection,
		/// because it applies every pending row.
		/// </summary>
		private void gridResultado_SelectionChanged(object sender, EventArgs e)
		{
			Menu.SetEnabled(Ope_Aplicar, possuiAlteracoesParaAplicar());
			List<DataRow> list = listaCodigosPendentesDeletar();
			Menu.SetEnabled(Ope_Deletar, list.Count > 0);
		}

		/// <summary>
		/// Reads the saved sort column (ID+10) and direction (ID+11) for the user, sorts by them,
		/// and paints the sorted header red and the others black.
		/// </summary>
		private void AtualizarOrdenacaoGrid()
		{
			OrdenacaoGridAtualizando_Resultado = true;
			int coluna = OrdenacoesV6(ID + 10, Config.IdUsuario);
			int ordem = OrdenacoesV6(ID + 11, Config.IdUsuario);
			// A saved index past the last column falls back to column 0; for example, 12 with 10
			// columns sorts by colOrigem.
			if (coluna > gridResultado.Columns.Count - 1)
			{
				coluna = 0;
			}
			// Direction 0 is ascending, and any other value is descending.
			gridResultado.Sort(gridResultado.Columns[coluna], (ordem == 0) ? ListSortDirection.Ascending : ListSortDirection.Descending);
			for (int i = 0; i < gridResultado.Columns.Count; i++)
			{
				if (i == gridResultado.SortedColumn.Index)
				{
					gridResultado.Columns[i].HeaderCell.Style.ForeColor = Color.Red;
				}
				else
				{
					gridResultado.Columns[i].HeaderCell.Style.ForeColor = Color.Black;
				}
			}
			OrdenacaoGridAtualizando_Resultado = false;
		}

		/// <summary>
		/// Saves the user's sort: the column index at ID+10, and at ID+11 0 for ascending or 1 for
		/// any other order.
		/// </summary>
		private void GravarOrdenacaoGrid()
		{
			if (!OrdenacaoGridAtualizando_Resultado)
			{
				int ordem = ((gridResultado.SortOrder != SortOrder.Ascending) ? 1 : 0);
				OrdenacoesV6(ID + 10, Config.IdUsuario, gravar: true, gridResultado.SortedColumn.Index);
				OrdenacoesV6(ID + 11, Config.IdUsuario, gravar: true, ordem);
			}
		}

		/// <summary>
		/// Sorted also fires for sorts made in code. Only a non-null SortedColumn reaches
		/// GravarOrdenacaoGrid, which itself skips sorts made by AtualizarOrdenacaoGrid.
		/// </summary>
		private void gridResultado_Sorted(object sender, EventArgs e)
		{
			if (gridResultado.SortedColumn != null)
			{
				GravarOrdenacaoGrid();
			}
		}

		/// <summary>
		/// An empty handler keeps the grid from showing its default error dialog, for example for a
		/// Tipo value with no matching row in TableOrigem.
		/// </summary>
		private void gridResultado_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout for the three panels and the ten grid columns, whose DataPropertyName
		/// values must match the query's column names and aliases. It also wires the OK, Enter-key,
		/// period, selection, sort and resize events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garlavel.ExFilaPrecos));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panelFiltros = new System.Windows.Forms.Panel();
			this.comboOrigem = new Garlavel.Controls.ComboEdit();
			this.labelEdit1 = new Garlavel.Controls.LabelEdit();
			this.comboSituacao = new Garlavel.Controls.ComboEdit();
			this.labelEdit5 = new Garlavel.Controls.LabelEdit();
			this.tempExportaIcone = new System.Windows.Forms.PictureBox();
			this.comboAgrupamento = new Garlavel.Controls.ComboAgrupamento();
			this.shapeControl1 = new Garlavel.Controls.ShapeControl();
			this.botaoOk = new AxXtremeSuiteControls.AxPushButton();
			this.filtroPeriodo = new Garlavel.Controls.FiltroPeriodo();
			this.dataFinal = new Garlavel.Controls.DataEdit();
			this.dataInicial = new Garlavel.Controls.DataEdit();
			this.label2 = new Garlavel.Controls.LabelEdit();
			this.label1 = new Garlavel.Controls.LabelEdit();
			this.panelResultado = new System.Windows.Forms.Panel();
			this.gridResultado = new Garlavel.Controls.DataGridViewEdit();
			this.colOrigem = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFuncionario = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCadastro = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPreco = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuemAplicou = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDataAplicacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDataExclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.panelResumo = new System.Windows.Forms.Panel();
			this.labelTexto3 = new Garlavel.Controls.LabelEdit();
			this.labelTexto2 = new Garlavel.Controls.LabelEdit();
			this.labelTexto1 = new Garlavel.Controls.LabelEdit();
			this.labelRotulo3 = new Garlavel.Controls.LabelEdit();
			this.labelRotulo2 = new Garlavel.Controls.LabelEdit();
			this.labelRotulo1 = new Garlavel.Controls.LabelEdit();
			this.labelResumoTitulo = new Garlavel.Controls.LabelEdit();
			this.shapeControl2 = new Garlavel.Controls.ShapeControl();
			this.axCommandBars = new AxXtremeCommandBars.AxCommandBars();
			this.ImageList = new System.Windows.Forms.ImageList(this.components);
			this.panelFiltros.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.tempExportaIcone).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.botaoOk).BeginInit();
			this.panelResultado.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridResultado).BeginInit();
			this.panelResumo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.axCommandBars).BeginInit();
			base.SuspendLayout();
			this.panelFiltros.BackColor = System.Drawing.SystemColors.Control;
			this.panelFiltros.Controls.Add(this.comboOrigem);
			this.panelFiltros.Controls.Add(this.labelEdit1);
			this.panelFiltros.Controls.Add(this.comboSituacao);
			this.panelFiltros.Controls.Add(this.labelEdit5);
			this.panelFiltros.Controls.Add(this.tempExportaIcone);
			this.panelFiltros.Controls.Add(this.comboAgrupamento);
			this.panelFiltros.Controls.Add(this.shapeControl1);
			this.panelFiltros.Controls.Add(this.botaoOk);
			this.panelFiltros.Controls.Add(this.filtroPeriodo);
			this.panelFiltros.Controls.Add(this.dataInicial);
			this.panelFiltros.Controls.Add(this.dataFinal);
			this.panelFiltros.Controls.Add(this.label2);
			this.panelFiltros.Controls.Add(this.label1);
			this.panelFiltros.Location = new System.Drawing.Point(0, 0);
			this.panelFiltros.Name = "panelFiltros";
			this.panelFiltros.Size = new System.Drawing.Size(551, 287);
			this.panelFiltros.TabIndex = 0;
			this.panelFiltros.Visible = false;
			this.comboOrigem.DataField = null;
			this.comboOrigem.DisplayMember = "Descricao";
			this.comboOrigem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOrigem.FormattingEnabled = true;
			this.comboOrigem.Items.AddRange(new object[3] { "Pendentes", "Aplicados", " (Todos)" });
			this.comboOrigem.Location = new System.Drawing.Point(102, 60);
			this.comboOrigem.Name = "comboOrigem";
			this.comboOrigem.Size = new System.Drawing.Size(233, 21);
			this.comboOrigem.TabIndex = 4;
			this.comboOrigem.ValueMember = "Codigo";
			this.labelEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelEdit1.Location = new System.Drawing.Point(0, 61);
			this.labelEdit1.Name = "labelEdit1";
			this.labelEdit1.Size = new System.Drawing.Size(97, 20);
			this.labelEdit1.TabIndex = 8;
			this.labelEdit1.Text = "Origem";
			this.labelEdit1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.comboSituacao.DataField = null;
			this.comboSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSituacao.FormattingEnabled = true;
			this.comboSituacao.Items.AddRange(new object[4] { "Pendentes", "Aplicados", "Excluídos", " (Todos)" });
			this.comboSituacao.Location = new System.Drawing.Point(102, 33);
			this.comboSituacao.Name = "comboSituacao";
			this.comboSituacao.Size = new System.Drawing.Size(233, 21);
			this.comboSituacao.TabIndex = 3;
			this.labelEdit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelEdit5.Location = new System.Drawing.Point(0, 34);
			this.labelEdit5.Name = "labelEdit5";
			this.labelEdit5.Size = new System.Drawing.Size(97, 20);
			this.labelEdit5.TabIndex = 8;
			this.labelEdit5.Text = "Situação";
			this.labelEdit5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tempExportaIcone.Image = (System.Drawing.Image)resources.GetObject("tempExportaIcone.Image");
			this.tempExportaIcone.Location = new System.Drawing.Point(500, 121);
			this.tempExportaIcone.Name = "tempExportaIcone";
			this.tempExportaIcone.Size = new System.Drawing.Size(31, 26);
			this.tempExportaIcone.TabIndex = 3;
			this.tempExportaIcone.TabStop = false;
			this.tempExportaIcone.Visible = false;
			this.comboAgrupamento.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.comboAgrupamento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.comboAgrupamento.Location = new System.Drawing.Point(15, 84);
			this.comboAgrupamento.Name = "comboAgrupamento";
			this.comboAgrupamento.Size = new System.Drawing.Size(320, 149);
			this.comboAgrupamento.TabIndex = 5;
			this.shapeControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			this.shapeControl1.LineColor = System.Drawing.Color.FromArgb(101, 147, 207);
			this.shapeControl1.Location = new System.Drawing.Point(1, 247);
			this.shapeControl1.Name = "shapeControl1";
			this.shapeControl1.Size = new System.Drawing.Size(548, 11);
			this.shapeControl1.TabIndex = 3;
			this.botaoOk.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			this.botaoOk.Location = new System.Drawing.Point(450, 260);
			this.botaoOk.Name = "botaoOk";
			this.botaoOk.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("botaoOk.OcxState");
			this.botaoOk.Size = new System.Drawing.Size(94, 21);
			this.botaoOk.TabIndex = 7;
			this.botaoOk.ClickEvent += new System.EventHandler(botaoOk_ClickEvent);
			this.botaoOk.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Controles_PreviewKeyDown);
			this.filtroPeriodo.BackColor = System.Drawing.Color.Transparent;
			this.filtroPeriodo.DataFinalControl = this.dataFinal;
			this.filtroPeriodo.DataInicialControl = this.dataInicial;
			this.filtroPeriodo.Location = new System.Drawing.Point(288, 6);
			this.filtroPeriodo.MaximumSize = new System.Drawing.Size(46, 21);
			this.filtroPeriodo.MinimumSize = new System.Drawing.Size(46, 21);
			this.filtroPeriodo.Name = "filtroPeriodo";
			this.filtroPeriodo.Size = new System.Drawing.Size(46, 21);
			this.filtroPeriodo.TabIndex = 2;
			this.filtroPeriodo.DateChanged += new System.EventHandler(filtroPeriodo_DateChanged);
			this.filtroPeriodo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Controles_PreviewKeyDown);
			this.dataFinal.DataField = null;
			this.dataFinal.EditValue = null;
			this.dataFinal.Location = new System.Drawing.Point(208, 7);
			this.dataFinal.Mask = "00/00/0000";
			this.dataFinal.Name = "dataFinal";
			this.dataFinal.Size = new System.Drawing.Size(75, 20);
			this.dataFinal.TabIndex = 1;
			this.dataFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataFinal.UseMaskFormat = true;
			this.dataFinal.ValidatingType = typeof(System.DateTime);
			this.dataFinal.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Controles_PreviewKeyDown);
			this.dataInicial.DataField = null;
			this.dataInicial.EditValue = null;
			this.dataInicial.Location = new System.Drawing.Point(102, 7);
			this.dataInicial.Mask = "00/00/0000";
			this.dataInicial.Name = "dataInicial";
			this.dataInicial.Size = new System.Drawing.Size(75, 20);
			this.dataInicial.TabIndex = 0;
			this.dataInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataInicial.UseMaskFormat = true;
			this.dataInicial.ValidatingType = typeof(System.DateTime);
			this.dataInicial.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Controles_PreviewKeyDown);
			this.label2.Location = new System.Drawing.Point(178, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "até";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Location = new System.Drawing.Point(0, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Período de";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.panelResultado.Controls.Add(this.gridResultado);
			this.panelResultado.Controls.Add(this.progressBar);
			this.panelResultado.Location = new System.Drawing.Point(140, 293);
			this.panelResultado.Name = "panelResultado";
			this.panelResultado.Size = new System.Drawing.Size(327, 147);
			this.panelResultado.TabIndex = 4;
			this.gridResultado.AllowUserToAddRows = false;
			this.gridResultado.AllowUserToDeleteRows = false;
			this.gridResultado.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(220, 234, 252);
			this.gridResultado.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.gridResultado.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridResultado.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.gridResultado.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridResultado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.gridResultado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridResultado.Columns.AddRange(this.colOrigem, this.colTabela, this.colCodigo, this.colDescricao, this.colFuncionario, this.colCadastro, this.colPreco, this.colQuemAplicou, this.colDataAplicacao, this.colDataExclusao);
			this.gridResultado.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridResultado.Font = new System.Drawing.Font("Segoe UI", 8f);
			this.gridResultado.GridColor = System.Drawing.SystemColors.Control;
			this.gridResultado.Location = new System.Drawing.Point(0, 0);
			this.gridResultado.Name = "gridResultado";
			this.gridResultado.ReadOnly = true;
			this.gridResultado.RowHeadersVisible = false;
			this.gridResultado.RowHeadersWidth = 21;
			this.gridResultado.RowTemplate.Height = 18;
			this.gridResultado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridResultado.Size = new System.Drawing.Size(327, 137);
			this.gridResultado.TabIndex = 1;
			this.gridResultado.Text = "Fila de preços";
			this.gridResultado.UseSortColorRed = true;
			this.gridResultado.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(gridResultado_DataError);
			this.gridResultado.SelectionChanged += new System.EventHandler(gridResultado_SelectionChanged);
			this.gridResultado.Sorted += new System.EventHandler(gridResultado_Sorted);
			this.colOrigem.DataPropertyName = "Tipo";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colOrigem.DefaultCellStyle = dataGridViewCellStyle2;
			this.colOrigem.HeaderText = "Origem";
			this.colOrigem.Name = "colOrigem";
			this.colOrigem.ReadOnly = true;
			this.colOrigem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colOrigem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colOrigem.Width = 125;
			this.colTabela.DataPropertyName = "DescTabPre";
			this.colTabela.HeaderText = "Tabela de Preços";
			this.colTabela.Name = "colTabela";
			this.colTabela.ReadOnly = true;
			this.colTabela.Width = 125;
			this.colCodigo.DataPropertyName = "Codigo";
			this.colCodigo.HeaderText = "Código";
			this.colCodigo.Name = "colCodigo";
			this.colCodigo.ReadOnly = true;
			this.colCodigo.Width = 115;
			this.colDescricao.DataPropertyName = "Descricao";
			this.colDescricao.HeaderText = "Descrição";
			this.colDescricao.Name = "colDescricao";
			this.colDescricao.ReadOnly = true;
			this.colDescricao.Width = 165;
			this.colFuncionario.DataPropertyName = "Fun_Nome";
			this.colFuncionario.HeaderText = "Funcionário";
			this.colFuncionario.Name = "colFuncionario";
			this.colFuncionario.ReadOnly = true;
			this.colFuncionario.Width = 120;
			this.colCadastro.DataPropertyName = "Data_Cadastro";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Format = "dd/MM/yyyy HH:mm:ss";
			dataGridViewCellStyle3.NullValue = null;
			this.colCadastro.DefaultCellStyle = dataGridViewCellStyle3;
			this.colCadastro.HeaderText = "Cadastro";
			this.colCadastro.Name = "colCadastro";
			this.colCadastro.ReadOnly = true;
			this.colCadastro.Width = 115;
			this.colPreco.DataPropertyName = "Preco";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "###,###,##0.00";
			this.colPreco.DefaultCellStyle = dataGridViewCellStyle4;
			this.colPreco.HeaderText = "Preço";
			this.colPreco.Name = "colPreco";
			this.colPreco.ReadOnly = true;
			this.colPreco.Width = 75;
			this.colQuemAplicou.DataPropertyName = "Fun_Aplicou";
			this.colQuemAplicou.HeaderText = "Quem aplicou";
			this.colQuemAplicou.Name = "colQuemAplicou";
			this.colQuemAplicou.ReadOnly = true;
			this.colQuemAplicou.Width = 120;
			this.colDataAplicacao.DataPropertyName = "Data_Aplicacao";
			dataGridViewCellStyle5.Format = "dd/MM/yyyy HH:mm:ss";
			this.colDataAplicacao.DefaultCellStyle = dataGridViewCellStyle5;
			this.colDataAplicacao.HeaderText = "Dt Aplicação";
			this.colDataAplicacao.Name = "colDataAplicacao";
			this.colDataAplicacao.ReadOnly = true;
			this.colDataAplicacao.Width = 120;
			this.colDataExclusao.DataPropertyName = "Data_Exclusao";
			dataGridViewCellStyle6.Format = "dd/MM/yyyy HH:mm:ss";
			this.colDataExclusao.DefaultCellStyle = dataGridViewCellStyle6;
			this.colDataExclusao.HeaderText = "Dt Exclusão";
			this.colDataExclusao.Name = "colDataExclusao";
			this.colDataExclusao.ReadOnly = true;
			this.colDataExclusao.Width = 120;
			this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBar.Location = new System.Drawing.Point(0, 137);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(327, 10);
			this.progressBar.TabIndex = 2;
			this.progressBar.Visible = false;
			this.panelResumo.Controls.Add(this.labelTexto3);
			this.panelResumo.Controls.Add(this.labelTexto2);
			this.panelResumo.Controls.Add(this.labelTexto1);
			this.panelResumo.Controls.Add(this.labelRotulo3);
			this.panelResumo.Controls.Add(this.labelRotulo2);
			this.panelResumo.Controls.Add(this.labelRotulo1);
			this.panelResumo.Controls.Add(this.labelResumoTitulo);
			this.panelResumo.Controls.Add(this.shapeControl2);
			this.panelResumo.Location = new System.Drawing.Point(450, 82);
			this.panelResumo.Name = "panelResumo";
			this.panelResumo.Size = new System.Drawing.Size(395, 202);
			this.panelResumo.TabIndex = 3;
			this.panelResumo.Visible = false;
			this.labelTexto3.BackColor = System.Drawing.Color.Transparent;
			this.labelTexto3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelTexto3.Location = new System.Drawing.Point(216, 66);
			this.labelTexto3.Name = "labelTexto3";
			this.labelTexto3.Size = new System.Drawing.Size(135, 18);
			this.labelTexto3.TabIndex = 6;
			this.labelTexto3.Text = "0,000";
			this.labelTexto3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelTexto2.BackColor = System.Drawing.Color.Transparent;
			this.labelTexto2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelTexto2.Location = new System.Drawing.Point(216, 48);
			this.labelTexto2.Name = "labelTexto2";
			this.labelTexto2.Size = new System.Drawing.Size(135, 18);
			this.labelTexto2.TabIndex = 6;
			this.labelTexto2.Text = "0,00";
			this.labelTexto2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelTexto1.BackColor = System.Drawing.Color.Transparent;
			this.labelTexto1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelTexto1.Location = new System.Drawing.Point(216, 30);
			this.labelTexto1.Name = "labelTexto1";
			this.labelTexto1.Size = new System.Drawing.Size(135, 18);
			this.labelTexto1.TabIndex = 6;
			this.labelTexto1.Text = "R$ 0,00";
			this.labelTexto1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelRotulo3.BackColor = System.Drawing.Color.Transparent;
			this.labelRotulo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRotulo3.Location = new System.Drawing.Point(8, 66);
			this.labelRotulo3.Name = "labelRotulo3";
			this.labelRotulo3.Size = new System.Drawing.Size(135, 18);
			this.labelRotulo3.TabIndex = 6;
			this.labelRotulo3.Text = "Quantidade Produtos:";
			this.labelRotulo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRotulo2.BackColor = System.Drawing.Color.Transparent;
			this.labelRotulo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRotulo2.Location = new System.Drawing.Point(8, 48);
			this.labelRotulo2.Name = "labelRotulo2";
			this.labelRotulo2.Size = new System.Drawing.Size(135, 18);
			this.labelRotulo2.TabIndex = 6;
			this.labelRotulo2.Text = "Quantidade Total:";
			this.labelRotulo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRotulo1.BackColor = System.Drawing.Color.Transparent;
			this.labelRotulo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRotulo1.Location = new System.Drawing.Point(8, 30);
			this.labelRotulo1.Name = "labelRotulo1";
			this.labelRotulo1.Size = new System.Drawing.Size(135, 18);
			this.labelRotulo1.TabIndex = 6;
			this.labelRotulo1.Text = "Total das Vendas:";
			this.labelRotulo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelResumoTitulo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.labelResumoTitulo.BackColor = System.Drawing.Color.Transparent;
			this.labelResumoTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelResumoTitulo.Location = new System.Drawing.Point(8, 4);
			this.labelResumoTitulo.Name = "labelResumoTitulo";
			this.labelResumoTitulo.Size = new System.Drawing.Size(384, 20);
			this.labelResumoTitulo.TabIndex = 5;
			this.labelResumoTitulo.Text = "Agrupamento";
			this.labelResumoTitulo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.shapeControl2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.shapeControl2.LineColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.shapeControl2.Location = new System.Drawing.Point(8, 21);
			this.shapeControl2.Name = "shapeControl2";
			this.shapeControl2.Size = new System.Drawing.Size(386, 11);
			this.shapeControl2.TabIndex = 4;
			this.axCommandBars.Enabled = true;
			this.axCommandBars.Location = new System.Drawing.Point(3, 3);
			this.axCommandBars.Name = "axCommandBars";
			this.axCommandBars.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axCommandBars.OcxState");
			this.axCommandBars.Size = new System.Drawing.Size(24, 24);
			this.axCommandBars.TabIndex = 0;
			this.axCommandBars.ResizeClient += new AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEventHandler(axCommandBars_ResizeClient);
			this.ImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList.ImageStream");
			this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList.Images.SetKeyName(0, "Unidades-de-Negócios.ico");
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panelResultado);
			base.Controls.Add(this.panelResumo);
			base.Controls.Add(this.panelFiltros);
			base.Controls.Add(this.axCommandBars);
			base.Name = "ExFilaPrecos";
			base.Size = new System.Drawing.Size(571, 338);
			this.panelFiltros.ResumeLayout(false);
			this.panelFiltros.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.tempExportaIcone).EndInit();
			((System.ComponentModel.ISupportInitialize)this.botaoOk).EndInit();
			this.panelResultado.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridResultado).EndInit();
			this.panelResumo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.axCommandBars).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Selecao is the filter panel, Resultado the grid and Resumo the summary labels;
		/// HabilitarInterface switches between them.
		/// </summary>
		private enum Abas
		{
			Selecao,
			Resultado,
			Resumo
		}
	}
}
