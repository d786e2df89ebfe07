/*
 * Lets the user list, add, remove and save occurrences linked to a client, supplier or carrier
 * code. OnExecutar chooses the relation field, and every DbOcorrencias object is built with that
 * field. Carregar reads the rows for a code into an in-memory binding list shown by the grid. The
 * add and remove buttons change only that list and a second list of removed rows, and Gravar sends
 * both lists to the database in one call. Config.Alterado marks unsaved edits: adding or removing
 * sets it, while loading, saving and deleting clear it. Each database step opens and disposes its
 * own DbSql.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using AxXtremeCommandBars;


namespace Garlavel
{
	//------------------------------------------------------------------------------------------
	//** Ex-Module para a gestão das ocorrências de um cliente ou fornecedor
	/// <summary>
	/// Especifica o Ex-Módulo para a gestão das ocorrências de um cliente
	/// </summary>
	public class ExOcorrencias : Controls.ExCadastro
	{
		//--
		// Definições e constantes
		//--
		public const string AppName = "Ocorrências";
		/// <summary>
		/// Rows shown in the grid. This instance becomes the grid's DataSource the first time it is
		/// cleared or refreshed, so it is cleared and refilled but never replaced.
		/// </summary>
		private BindingList<Tabela_Ocorrencias> fListaOcorrencias= new BindingList<Tabela_Ocorrencias>();
		/// <summary>
		/// Removed rows that already exist in the database. They are sent to GravarOcorrencias on
		/// save, then cleared, and they are also cleared when a new code is loaded.
		/// </summary>
		private List<Tabela_Ocorrencias> fListaOcorrenciasExcluidas = new List<Tabela_Ocorrencias>();
		/// <summary>
		/// Relation passed to every DbOcorrencias. Only "Cliente", "Fornecedor" or "Transportadora"
		/// are ever assigned, and "Cliente" is the default.
		/// </summary>
		private string fCampoRelacao = "Cliente";


		//---
		// Criação e construção
		//-------------------
                        
        //** Construção geral
		public ExOcorrencias()
		{
			// Makes the panel focusable and reachable with Tab.
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;            
			InitializeComponent();
		}

        //** Ajuste da forma
		protected override void OnSetHost()
		{
			base.OnSetHost();
			// The host window gets a fixed size, a maximize button, no minimize button and AppName
			// as its caption.
			Config.FixedSizeForm = true;
			Config.MinButton = false;
			Config.MaxButton = true;
			Config.Caption = AppName;
		}

        //** Atualização de pai
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// Each new non-null parent gets the focus handler.
			if (Parent != null)
			{
				//** Atualiza o foco do texto do contato na perda de foco da janela
				Parent.LostFocus += new EventHandler(Parent_LostFocus);
			}
		}

        //** Atualiza o foco do texto do contato na perda de foco da janela
		void Parent_LostFocus(object sender, EventArgs e)
		{
			// When the parent window loses focus, focus goes back to the contact box.
			textoContato.Focus();
		}

        //** Inicializações de layout
		protected override void OnInitInterface()
		{
			//** Recupera o tema selecionado
			TemaUtil.BasePath = System.IO.Path.GetDirectoryName(Config.DbArquivo);
			// Themes are found relative to the database file's folder. If no theme ID equals
			// Config.TemaAtual, FirstOrDefault yields null and SetTema receives null.
			TemaUtil.SetTema(TemaUtil.Lista.Where(item => item.ID == Config.TemaAtual).FirstOrDefault(), null);
			TemaUtil.UpdateControlsLayout(this);
		}
		
        //** Executa o módulo com parâmetros
		protected override void OnExecutar(string parametros)
		{

			//** Verifica se o parâmetro é para indicar o código relacionado
			if(parametros.ToUpper().StartsWith("RELACAO"))
			{
				// exemplo: "relacao:Fornecedor"
				string[] parametro = parametros.Split(':');

				// For example, "relacao:Fornecedor" splits into "relacao" and "Fornecedor". The
				// compare uses ToUpper, so "RELACAO:fornecedor" also selects Fornecedor, and any
				// unknown value falls back to Cliente.
				if( parametro[1].ToUpper() == "Cliente".ToUpper())
				{
					fCampoRelacao = "Cliente";
				}
				else if (parametro[1].ToUpper() == "Fornecedor".ToUpper())
				{
					fCampoRelacao = "Fornecedor";
				}
				else if (parametro[1].ToUpper() == "Transportadora".ToUpper())
				{
					fCampoRelacao = "Transportadora";
				}
				else
				{
					fCampoRelacao = "Cliente";
				}

				// The subject list depends on the relation, so it is reloaded after the relation
				// changes.
				atualizarAssuntos();
			}
		}

        #region //** API do Ex-module
        // API do Ex-Module
        //-----------------

        //** Método para carregar o conteúdo da tabela Ocorrencias
		public void Carregar(string codigo)
		{
			//** Pre-condições
			atualizarAssuntos();
			// Binds the grid if needed and empties both lists, so removals still pending from the
			// previous code are discarded before loading.
			ocorrenciasClear();
			

            // Carrega as ocorrencias no objeto que mantem a lista atualizada dentro do grid
            using (DbSql banco = new DbSql(Config))
            {
                DbOcorrencias ocorrencias = new DbOcorrencias(banco, fCampoRelacao );
                // The code is parsed with int.Parse. Limpar passes "-1", so the list holds
                // whatever the database returns for -1.
                foreach (Tabela_Ocorrencias item in ocorrencias.CarregarOcorrencias(int.Parse(codigo)))
                {
                    fListaOcorrencias.Add(item);
                }
            }
            // Besides redrawing, this enables or disables the remove button and fills the contact,
            // date and time defaults.
            ocorrenciasRefresh();

            //** Pos-condições
            Refresh();
            // A freshly loaded list counts as having no unsaved changes.
            Config.Alterado = false;

		}

        //** Método para gravar o conteúdo de uma ocorrência
		public void Gravar(string codigo)
		{
			//** Grava as ocorrências
			gravarOcorrencias(codigo);
            // gravarOcorrencias has already cleared the removed list, so only the grid and the
            // input defaults are updated here.
            ocorrenciasRefresh();
           
            Config.Alterado = false;
		}

        //** Método para limpar o painel
		public void Limpar()
		{
			// With no parameters, ocorrenciasRefresh finds no CONTATO entry and leaves the contact
			// box as it is.
			Config.Parametros = string.Empty;
			Carregar("-1");
			
		}

        //** Método para excluir o conteúdo de uma ocorrência
		public void Excluir(string codigo)
		{
            using (DbSql banco = new DbSql(Config))
            {                
                DbOcorrencias ocorrencias= new DbOcorrencias(banco, fCampoRelacao);
                // Deletes the code's occurrences in the database only. The in-memory lists are not
                // touched, so the grid still shows the same rows after this.
                ocorrencias.ExcluirOcorrencias(int.Parse(codigo));
                
            }
			ocorrenciasRefresh();

			Config.Alterado = false;
		}

        //** Método para inicialização dos controles, chamado durante a inicialização
		public void Inicializar()
		{
			// Fills the subject combo for the current relation.
			atualizarAssuntos();
		}

		#endregion


		// Métodos para tratar a atualização dos assuntos no combo
		//-----------------------
		private void atualizarAssuntos()
		{
			//** Pre-condições
			comboAssunto.Items.Clear();

			//** Comandos
            using (DbSql banco = new DbSql(Config))
            {
                DbOcorrencias ocorrencias = new DbOcorrencias(banco, fCampoRelacao);

                // Atualiza a tabela de assuntos no banco de dados
                ocorrencias.Atualizar();            
            
                // Atualizar runs first, and the combo is then refilled from the subjects the
                // database returns.
                comboAssunto.Items.AddRange(ocorrencias.CarregarAssuntos());
            }
		}

		//** Método para verificar se uma ocorrência pode ser adicionada
		private bool podeAdicionarOcorrencia()
		{
			// The checks run in order and only the first failure is reported. The control that
			// failed receives focus.
			Control foco      = null;
			string  erro      = null;

			if (erro == null &&
				string.IsNullOrEmpty(textoContato.Text.Trim()))
			{
				erro = "Contato não informado";
				foco = textoContato;
			}

			if (erro == null &&
				string.IsNullOrEmpty(comboAssunto.Text.Trim()))
			{
				erro = "Assunto não informado";
				foco = comboAssunto;
			}

			if (erro == null)
			{
				// Zero ticks is DateTime.MinValue, which is treated as a missing date.
				if (textoData.Value.Ticks == 0)
				{
					erro = "Data inválida ou não informada";
					foco = textoData;
				}
			}

			if (erro == null &&
				string.IsNullOrEmpty(textoOcorrencia.Text.Trim()))
			{
				erro = "Ocorrência não informada";
				foco = textoOcorrencia;
			}

			//** Mostra a mensagem de erro caso ele exista
			if (!string.IsNullOrEmpty(erro))
			{
				MessageBox.Show(erro, AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Ajusta o foco de acordo com o campo preenchido incorretamente
			if (foco != null)
			{
				foco.Focus();
			}

			return erro == null;
		}
		
		//** Método para verificar se possui o formato de horas correto
		private bool possuiHora()
		{
			// The mask "00:00:00" shows "_" for empty positions, so text such as "14:3_:__" or
			// text with blanks counts as incomplete.
			return (!textoHora.Text.Contains("_") &&
					!textoHora.Text.Contains(" ") &&
					!string.IsNullOrEmpty(textoHora.Text));

		}

		//** Método para adicionar uma ocorrência
		private void adicionarOcorrencia()
		{
			// An incomplete time is replaced by the current time. The text is then split on ':'
			// into hours, minutes and seconds.
			if (!possuiHora()) textoHora.Text = DateTime.Now.TimeOfDay.ToString();
			int horas = 0;
			int minutos = 0;
			int segundos = 0;
			

			string[] data = textoHora.Text.Split(':');
			horas = int.Parse(data[0]);
			minutos = int.Parse(data[1]);
			segundos = int.Parse(data[2]);
			

			Tabela_Ocorrencias item = new Tabela_Ocorrencias();

			item.Funcionario = Config.IdUsuario;
			item.Data_Atualizado = item.Data_cadastro = DateTime.Now;
			// The day is the chosen date plus the typed time. For example, 10/03 with 14:30:05
			// becomes 10/03 14:30:05.
			item.Dia = textoData.Value.Add(new TimeSpan(horas, minutos, segundos));
			item.Assunto = comboAssunto.Text;
			item.Contato = textoContato.Text;
			item.Ocorrencia = textoOcorrencia.Text;
			// -1 marks a row that is not yet in the database. excluirOcorrencia uses this value,
			// together with Codigo, to decide whether a removal must be saved.
			item.Codigo_Contador = -1;

			// Adding to the bound list shows the row in the grid at once.
			fListaOcorrencias.Add(item);

			//** Verificar se o assunto já está na lista
			bool adicionar = true;
			for (int i = 0; i < comboAssunto.Items.Count; i++)
			{
				// The compare ignores case and surrounding blanks, so " visita " matches "VISITA"
				// and is not added a second time.
				if (comboAssunto.Text.Trim().ToUpper() == comboAssunto.Items[i].ToString().Trim().ToUpper())
				{
					adicionar = false;
					break;
				}
			}
			if (adicionar)
			{
				comboAssunto.Items.Add(comboAssunto.Text);
			}

			//** Pós condições
			Config.Alterado = true;

		}

		//** Método para limpar os campos após inserção
		private void limparCampos()
		{
			// The contact is not reset, so several entries can be made for the same contact. Date
			// and time are refilled with today and now.
			comboAssunto.ResetText();
			textoData.ResetText();
			textoHora.ResetText();
			textoOcorrencia.ResetText();

			textoData.Text = DateTime.Today.ToString("dd/MM/yyyy");
			textoHora.Text = DateTime.Now.TimeOfDay.ToString();
		}

		//** Método para verificar se a ocorrência pode ser removida
		private bool podeExcluirOcorrencia()
		{
			// null means removal may proceed. An empty string blocks it without a message, because
			// IsNullOrEmpty skips the MessageBox. This happens when no row is selected or when the
			// user answers No.
			string erro = null;

			if (erro == null)
			{
				if (gridOcorrencias.CurrentRow == null || gridOcorrencias.CurrentRow.DataBoundItem == null)
				{
					erro = "";
				}
			}

			//** Mostrar mensagens de aviso
			if (!string.IsNullOrEmpty(erro))
			{
				MessageBox.Show(erro, AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				//** Solicita confirmação da exclusão
				if (MessageBox.Show("Tem certeza de que deseja excluir a ocorrência selecionada?", AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					erro = "";
				}
			}

			return (erro == null);
		}

		//** Método para gravar as ocorrências no banco de dados
		private void gravarOcorrencias(string codigo)
		{
            using (DbSql banco = new DbSql(Config))
            {
                DbOcorrencias ocorrencias = new DbOcorrencias(banco, fCampoRelacao);
                // Both lists go in one call with the parsed code. The removed list is cleared only
                // after that call returns.
                ocorrencias.GravarOcorrencias(fListaOcorrencias, fListaOcorrenciasExcluidas, int.Parse(codigo));                   
            }
			fListaOcorrenciasExcluidas.Clear();
		}

		//** Método para remover uma ocorrência
		private void excluirOcorrencia()
		{
			Tabela_Ocorrencias data = gridOcorrencias.CurrentRow.DataBoundItem as Tabela_Ocorrencias;
			if (data != null)
			{
				//** Armazenar os itens excluidos da seleção se eles já existem na base de dados
				if (data.Codigo > 0 || data.Codigo_Contador != -1)
				{
					fListaOcorrenciasExcluidas.Add(data);
				}
				fListaOcorrencias.Remove(data);

				//** Pós-condições
				Config.Alterado = true;
			}
		}

		//** Método para eventos de entrada na caixa de horas
		private void textoHora_Enter(object sender, System.EventArgs e)
		{
			if (textoHora.Enabled)
			{
				// The current time is filled in only when the box is enabled and its time is
				// incomplete.
				if (!possuiHora())  // Caso não possua, colocar a hora atual
				{
					textoHora.Text = DateTime.Now.TimeOfDay.ToString();
				}
			}
		}
		
		//** Método para eventos de entrada na caixa de data
		private void textoData_Enter(object sender, System.EventArgs e)
		{
			if (textoData.Enabled)
			{
				//** verificar se possui data
				if (string.IsNullOrEmpty(textoData.Text)) // caso não possua data
				{
					//** atribuir a data atual
					textoData.Text = DateTime.Today.ToString("dd/MM/yyyy");
				}
			}
		}

		//** Método para limpar as ocorrências registradas
		private void ocorrenciasClear()
		{
			// The grid is bound on first use rather than in the constructor.
			if (gridOcorrencias.DataSource == null)
			{
				gridOcorrencias.DataSource = fListaOcorrencias;
			}

			fListaOcorrencias.Clear();
			fListaOcorrenciasExcluidas.Clear();
			gridOcorrencias.Refresh();
		}

		//** Método para atualizar a informação do DataGrid
		private void ocorrenciasRefresh()
		{
			//** Atualiza a origem de dados nesse momento para forçar a atualização das colunas
			if (gridOcorrencias.DataSource == null)
			{
				gridOcorrencias.DataSource = fListaOcorrencias;
			}

			gridOcorrencias.Refresh();

			//** Verifica se existem linhas na grid de ocorrências, para desabilitar o botão de remover ocorrências
			if (fListaOcorrencias.Count == 0)
			{
				// With no rows there is nothing to remove, so the button is disabled.
				botaoRemover.Enabled = false;
			}
			else
			{
				botaoRemover.Enabled = true;
			}

            //** Recupera as informações dos parâmetros e atualiza as caixas de texto
            string param = (from item in Config.Parametros.Split(new char[] { ';' }) where item.Length > 0 && item.ToUpper().StartsWith("CONTATO") select item).FirstOrDefault();
			// Config.Parametros holds ';'-separated entries, and the first one starting with
			// CONTATO in any case is used. "contato:ABC" sets the contact to ABC, while
			// "contato:a:b" has three parts and is ignored.
			if (!string.IsNullOrEmpty(param))
			{
				string[] parametros = param.Split(':');
				if (parametros.Length == 2)
				{	
					textoContato.Text = parametros[1];
				}
			}
			if (string.IsNullOrEmpty(textoData.Text))
			{
				textoData.Text = DateTime.Today.ToString("dd/MM/yyyy");
			}
			if (!possuiHora())
			{
				textoHora.Text = DateTime.Now.TimeOfDay.ToString();
			}
		}

		
		//** Método para exibir a ocorrência em maior detalhe
		private void gridOcorrencias_DoubleClick(object sender, EventArgs e)
		{
			// Only with rows present: user data for the list is updated from the database, then
			// the same list opens in a modal dialog.
			if (fListaOcorrencias.Count > 0)
			{
                using (DbSql banco = new DbSql(Config))
                {
                    DbOcorrencias ocorrencias = new DbOcorrencias(banco, fCampoRelacao);
                    ocorrencias.AtualizaUsuarioDasOcorrencias(fListaOcorrencias);
                }
                using (FormOcorrencias form = new FormOcorrencias(Config, this.HostInfo, fListaOcorrencias, fCampoRelacao))
                {
                    form.ShowDialog();
                }
			}
		}

		//** Método para copiar o texto selecionado para o clipboard
		private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Equals(copiarToolStripCopiar))
			{
				// Copies the current cell's text. A null or empty cell leaves the clipboard as it
				// was.
				if (gridOcorrencias.CurrentCell == null || gridOcorrencias.CurrentCell.Value == null) return;
				string texto = gridOcorrencias.CurrentCell.Value.ToString();
				if (string.IsNullOrEmpty(texto)) return;
				System.Windows.Forms.Clipboard.Clear();
				System.Windows.Forms.Clipboard.SetText(texto);
			}
		}

		//** Método para adicionar uma ocorrência através do botão.
		private void botaoAdicionar_Click(object sender, EventArgs e)
		{
			// The entry is added only after validation passes, and the inputs are cleared
			// afterwards.
			if (podeAdicionarOcorrencia())
			{
				adicionarOcorrencia();
				limparCampos();
			}
		}

		//** Método para remover uma ocorrência através do botão.
		private void botaoRemover_Click(object sender, EventArgs e)
		{
			if (podeExcluirOcorrencia())
			{
				excluirOcorrencia();
				// Refreshing after removal re-evaluates the remove button when the last row is
				// gone.
				ocorrenciasRefresh();
			}
		}

		//** Método para desfazer o objeto
		protected override void Dispose(bool disposing)
		{
            // Releases the designer's component container (context menu and tooltip) before the
            // base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}


		#region Windows Forms Designer generated code

        private System.ComponentModel.IContainer components;
        private Garlavel.Controls.TextoEdit textoContato;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Garlavel.Controls.DataEdit textoData;
        private Garlavel.Controls.TextoEdit textoOcorrencia;
        private System.Windows.Forms.Label label4;
        private Garlavel.Controls.DataGridViewEdit gridOcorrencias;
        private System.Windows.Forms.MaskedTextBox textoHora;
        private System.Windows.Forms.Label label3;
        private Garlavel.Controls.ComboEdit comboAssunto;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copiarToolStripCopiar;
        private DataGridViewTextBoxColumn colAssunto;
        private DataGridViewTextBoxColumn colDia;
        private DataGridViewTextBoxColumn colContato;
        private DataGridViewTextBoxColumn colOcorrencia;
        private Controls.PictureButton botaoRemover;
        private Controls.PictureButton botaoAdicionar;
        private ToolTip toolTip1;
		
		/// <summary>
		/// Builds the layout. The grid columns read the Assunto, Dia, Contato and Ocorrencia
		/// properties by DataPropertyName, and the time box uses the mask "00:00:00" that
		/// possuiHora depends on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExOcorrencias));
			this.textoContato = new Garlavel.Controls.TextoEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textoData = new Garlavel.Controls.DataEdit();
			this.textoOcorrencia = new Garlavel.Controls.TextoEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.gridOcorrencias = new Garlavel.Controls.DataGridViewEdit();
			this.colAssunto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colContato = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOcorrencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copiarToolStripCopiar = new System.Windows.Forms.ToolStripMenuItem();
			this.textoHora = new System.Windows.Forms.MaskedTextBox();
			this.comboAssunto = new Garlavel.Controls.ComboEdit();
			this.botaoRemover = new Garlavel.Controls.PictureButton();
			this.botaoAdicionar = new Garlavel.Controls.PictureButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridOcorrencias)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// textoContato
			// 
			this.textoContato.DataField = null;
			this.textoContato.Location = new System.Drawing.Point(82, 6);
			this.textoContato.MaxLength = 50;
			this.textoContato.Name = "textoContato";
			this.textoContato.Size = new System.Drawing.Size(169, 20);
			this.textoContato.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(8, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Contato";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(8, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Assunto";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Data";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textoData
			// 
			this.textoData.DataField = null;
			this.textoData.EditValue = null;
			this.textoData.Location = new System.Drawing.Point(82, 58);
			this.textoData.Name = "textoData";
			this.textoData.Size = new System.Drawing.Size(74, 20);
			this.textoData.TabIndex = 7;
			this.textoData.ValidatingType = typeof(DateTime);
			this.textoData.Enter += new System.EventHandler(this.textoData_Enter);
			// 
			// textoOcorrencia
			// 
			this.textoOcorrencia.AcceptsReturn = true;
			this.textoOcorrencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.textoOcorrencia.DataField = null;
			this.textoOcorrencia.Location = new System.Drawing.Point(82, 85);
			this.textoOcorrencia.Multiline = true;
			this.textoOcorrencia.Name = "textoOcorrencia";
			this.textoOcorrencia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textoOcorrencia.Size = new System.Drawing.Size(217, 112);
			this.textoOcorrencia.TabIndex = 10;
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(8, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "Ocorrência";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gridOcorrencias
			// 
			this.gridOcorrencias.AllowUserToAddRows = false;
			this.gridOcorrencias.AllowUserToDeleteRows = false;
			this.gridOcorrencias.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(252)))));
			this.gridOcorrencias.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridOcorrencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridOcorrencias.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridOcorrencias.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.gridOcorrencias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridOcorrencias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridOcorrencias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAssunto,
            this.colDia,
            this.colContato,
            this.colOcorrencia});
			this.gridOcorrencias.ContextMenuStrip = this.contextMenuStrip;
			this.gridOcorrencias.GridColor = System.Drawing.SystemColors.Control;
			this.gridOcorrencias.Location = new System.Drawing.Point(305, 6);
			this.gridOcorrencias.MultiSelect = false;
			this.gridOcorrencias.Name = "gridOcorrencias";
			this.gridOcorrencias.ReadOnly = true;
			this.gridOcorrencias.RowHeadersVisible = false;
			this.gridOcorrencias.RowHeadersWidth = 21;
			this.gridOcorrencias.RowTemplate.Height = 19;
			this.gridOcorrencias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridOcorrencias.Size = new System.Drawing.Size(322, 191);
			this.gridOcorrencias.StandardTab = true;
			this.gridOcorrencias.TabIndex = 11;
			this.gridOcorrencias.Text = "Ocorrências";
			this.gridOcorrencias.DoubleClick += new System.EventHandler(this.gridOcorrencias_DoubleClick);
			// 
			// colAssunto
			// 
			this.colAssunto.DataPropertyName = "Assunto";
			this.colAssunto.HeaderText = "Assunto";
			this.colAssunto.Name = "colAssunto";
			this.colAssunto.ReadOnly = true;
			this.colAssunto.Width = 90;
			// 
			// colDia
			// 
			this.colDia.DataPropertyName = "Dia";
			dataGridViewCellStyle2.Format = "dd/MM/yyyy HH:mm";
			dataGridViewCellStyle2.NullValue = null;
			this.colDia.DefaultCellStyle = dataGridViewCellStyle2;
			this.colDia.HeaderText = "Data";
			this.colDia.Name = "colDia";
			this.colDia.ReadOnly = true;
			// 
			// colContato
			// 
			this.colContato.DataPropertyName = "Contato";
			this.colContato.HeaderText = "Contato";
			this.colContato.Name = "colContato";
			this.colContato.ReadOnly = true;
			// 
			// colOcorrencia
			// 
			this.colOcorrencia.DataPropertyName = "Ocorrencia";
			this.colOcorrencia.HeaderText = "Ocorrência";
			this.colOcorrencia.Name = "colOcorrencia";
			this.colOcorrencia.ReadOnly = true;
			this.colOcorrencia.Width = 300;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarToolStripCopiar});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(110, 26);
			this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
			// 
			// copiarToolStripCopiar
			// 
			this.copiarToolStripCopiar.Name = "copiarToolStripCopiar";
			this.copiarToolStripCopiar.Size = new System.Drawing.Size(109, 22);
			this.copiarToolStripCopiar.Text = "Copiar";
			// 
			// textoHora
			// 
			this.textoHora.Location = new System.Drawing.Point(162, 58);
			this.textoHora.Mask = "00:00:00";
			this.textoHora.Name = "textoHora";
			this.textoHora.Size = new System.Drawing.Size(54, 20);
			this.textoHora.TabIndex = 8;
			this.textoHora.Enter += new System.EventHandler(this.textoHora_Enter);
			// 
			// comboAssunto
			// 
			this.comboAssunto.DataField = null;
			this.comboAssunto.FormattingEnabled = true;
			this.comboAssunto.Location = new System.Drawing.Point(82, 32);
			this.comboAssunto.MaxLength = 50;
			this.comboAssunto.Name = "comboAssunto";
			this.comboAssunto.Size = new System.Drawing.Size(217, 21);
			this.comboAssunto.TabIndex = 5;
			// 
			// botaoRemover
			// 
			this.botaoRemover.BackColor = System.Drawing.Color.Transparent;
			this.botaoRemover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("botaoRemover.BackgroundImage")));
			this.botaoRemover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.botaoRemover.Cursor = System.Windows.Forms.Cursors.Hand;
			this.botaoRemover.Location = new System.Drawing.Point(277, 6);
			this.botaoRemover.Name = "botaoRemover";
			this.botaoRemover.Size = new System.Drawing.Size(19, 19);
			this.botaoRemover.TabIndex = 3;
			this.toolTip1.SetToolTip(this.botaoRemover, "Remover Ocorrência");
			this.botaoRemover.Click += new System.EventHandler(this.botaoRemover_Click);
			// 
			// botaoAdicionar
			// 
			this.botaoAdicionar.BackColor = System.Drawing.Color.Transparent;
			this.botaoAdicionar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("botaoAdicionar.BackgroundImage")));
			this.botaoAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.botaoAdicionar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.botaoAdicionar.Location = new System.Drawing.Point(254, 6);
			this.botaoAdicionar.Name = "botaoAdicionar";
			this.botaoAdicionar.Size = new System.Drawing.Size(19, 19);
			this.botaoAdicionar.TabIndex = 2;
			this.toolTip1.SetToolTip(this.botaoAdicionar, "Adicionar Ocorrência");
			this.botaoAdicionar.Click += new System.EventHandler(this.botaoAdicionar_Click);
			// 
			// ExOcorrencias
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.botaoRemover);
			this.Controls.Add(this.botaoAdicionar);
			this.Controls.Add(this.comboAssunto);
			this.Controls.Add(this.textoHora);
			this.Controls.Add(this.gridOcorrencias);
			this.Controls.Add(this.textoOcorrencia);
			this.Controls.Add(this.textoData);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textoContato);
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Name = "ExOcorrencias";
			this.Size = new System.Drawing.Size(630, 200);
			((System.ComponentModel.ISupportInitialize)(this.gridOcorrencias)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
