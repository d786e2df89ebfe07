namespace Garlavel
{
    partial class FormOcorrencias
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOcorrencias));
            this.gridOcorrencias = new Garlavel.Controls.DataGridViewEdit();
            this.colUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssunto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOcorrencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.gridOcorrencias)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).BeginInit();
            this.panelPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoLimpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoProximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoFiltrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoPesquisar)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOcorrencias
            // 
            this.gridOcorrencias.AllowUserToAddRows = false;
            this.gridOcorrencias.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(220, 234, 252);
            this.gridOcorrencias.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridOcorrencias.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridOcorrencias.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.gridOcorrencias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridOcorrencias.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.gridOcorrencias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOcorrencias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUsuario,
            this.colAssunto,
            this.colDia,
            this.colContato,
            this.colOcorrencia});
            this.gridOcorrencias.ContextMenuStrip = this.contextMenuStrip;
            this.gridOcorrencias.GridColor = System.Drawing.SystemColors.Control;
            this.gridOcorrencias.Location = new System.Drawing.Point(3, 66);
            this.gridOcorrencias.Name = "gridOcorrencias";
            this.gridOcorrencias.ReadOnly = true;
            this.gridOcorrencias.RowHeadersWidth = 21;
            this.gridOcorrencias.RowTemplate.Height = 50;
            this.gridOcorrencias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOcorrencias.Size = new System.Drawing.Size(681, 339);
            this.gridOcorrencias.TabIndex = 1;
            this.gridOcorrencias.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOcorrencias_CellDoubleClick);
            this.gridOcorrencias.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridOcorrencias_CellPainting);
            // 
            // colUsuario
            // 
            this.colUsuario.DataPropertyName = "Usuario";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colUsuario.DefaultCellStyle = dataGridViewCellStyle2;
            this.colUsuario.HeaderText = "Usuário";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 130;
            // 
            // colAssunto
            // 
            this.colAssunto.DataPropertyName = "Assunto";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colAssunto.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAssunto.HeaderText = "Assunto";
            this.colAssunto.Name = "colAssunto";
            this.colAssunto.ReadOnly = true;
            this.colAssunto.Width = 90;
            // 
            // colDia
            // 
            this.colDia.DataPropertyName = "Dia";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDia.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDia.HeaderText = "Data";
            this.colDia.Name = "colDia";
            this.colDia.ReadOnly = true;
            // 
            // colContato
            // 
            this.colContato.DataPropertyName = "Contato";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colContato.DefaultCellStyle = dataGridViewCellStyle5;
            this.colContato.HeaderText = "Contato";
            this.colContato.Name = "colContato";
            this.colContato.ReadOnly = true;
            // 
            // colOcorrencia
            // 
            this.colOcorrencia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOcorrencia.DataPropertyName = "Ocorrencia";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colOcorrencia.DefaultCellStyle = dataGridViewCellStyle6;
            this.colOcorrencia.HeaderText = "Ocorrência";
            this.colOcorrencia.Name = "colOcorrencia";
            this.colOcorrencia.ReadOnly = true;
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
            this.panelPesquisa.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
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
            this.panelPesquisa.Size = new System.Drawing.Size(679, 29);
            this.panelPesquisa.TabIndex = 0;
            // 
            // botaoLimpar
            // 
            this.botaoLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoLimpar.Location = new System.Drawing.Point(374, 5);
            this.botaoLimpar.Name = "botaoLimpar";
            this.botaoLimpar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoLimpar.OcxState")));
            this.botaoLimpar.Size = new System.Drawing.Size(33, 20);
            this.botaoLimpar.TabIndex = 5;
            this.botaoLimpar.ClickEvent += new System.EventHandler(this.botaoLimpar_ClickEvent);
            // 
            // botaoProximo
            // 
            this.botaoProximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoProximo.Location = new System.Drawing.Point(340, 5);
            this.botaoProximo.Name = "botaoProximo";
            this.botaoProximo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoProximo.OcxState")));
            this.botaoProximo.Size = new System.Drawing.Size(33, 20);
            this.botaoProximo.TabIndex = 4;
            this.botaoProximo.ClickEvent += new System.EventHandler(this.botaoProximo_ClickEvent);
            // 
            // botaoAnterior
            // 
            this.botaoAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoAnterior.Location = new System.Drawing.Point(307, 5);
            this.botaoAnterior.Name = "botaoAnterior";
            this.botaoAnterior.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoAnterior.OcxState")));
            this.botaoAnterior.Size = new System.Drawing.Size(33, 20);
            this.botaoAnterior.TabIndex = 3;
            this.botaoAnterior.ClickEvent += new System.EventHandler(this.botaoAnterior_ClickEvent);
            // 
            // labelResultado
            // 
            this.labelResultado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelResultado.Location = new System.Drawing.Point(475, 4);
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
            this.textoPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textoPesquisa.DataField = null;
            this.textoPesquisa.Location = new System.Drawing.Point(70, 5);
            this.textoPesquisa.Name = "textoPesquisa";
            this.textoPesquisa.Size = new System.Drawing.Size(170, 20);
            this.textoPesquisa.TabIndex = 1;
            this.textoPesquisa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textoPesquisa_KeyUp);
            // 
            // botaoFiltrar
            // 
            this.botaoFiltrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoFiltrar.Location = new System.Drawing.Point(409, 5);
            this.botaoFiltrar.Name = "botaoFiltrar";
            this.botaoFiltrar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("botaoFiltrar.OcxState")));
            this.botaoFiltrar.Size = new System.Drawing.Size(60, 20);
            this.botaoFiltrar.TabIndex = 6;
            this.botaoFiltrar.ClickEvent += new System.EventHandler(this.botaoFiltrar_ClickEvent);
            // 
            // botaoPesquisar
            // 
            this.botaoPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoPesquisar.Location = new System.Drawing.Point(246, 5);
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
            // FormOcorrencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 408);
            this.Controls.Add(this.axCommandBars);
            this.Controls.Add(this.gridOcorrencias);
            this.Controls.Add(this.panelPesquisa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormOcorrencias";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ocorrências";
            ((System.ComponentModel.ISupportInitialize)(this.gridOcorrencias)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axCommandBars)).EndInit();
            this.panelPesquisa.ResumeLayout(false);
            this.panelPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.botaoLimpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoProximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoFiltrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.botaoPesquisar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garlavel.Controls.DataGridViewEdit gridOcorrencias;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripCopiar;
        private AxXtremeCommandBars.AxCommandBars axCommandBars;
        private System.Windows.Forms.Panel panelPesquisa;
        private AxXtremeSuiteControls.AxPushButton botaoFiltrar;
        private AxXtremeSuiteControls.AxPushButton botaoPesquisar;
        private Garlavel.Controls.TextoEdit textoPesquisa;
        private System.Windows.Forms.Label label1;
        private AxXtremeSuiteControls.AxPushButton botaoLimpar;
        private AxXtremeSuiteControls.AxPushButton botaoProximo;
        private AxXtremeSuiteControls.AxPushButton botaoAnterior;
        private System.Windows.Forms.Label labelResultado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssunto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContato;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOcorrencia;
        private System.Windows.Forms.ImageList ImageList;
    }
}
