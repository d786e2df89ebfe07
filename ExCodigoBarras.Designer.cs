namespace Garlavel
{
    partial class ExCodigoBarras
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExCodigoBarras));
            this.gridCodigos = new Garlavel.Controls.DataGridViewEdit();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTamanho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copiarToolStripCopiar = new System.Windows.Forms.ToolStripMenuItem();
            this.botaoRemover = new Garlavel.Controls.PictureButton();
            this.botaoAdicionar = new Garlavel.Controls.PictureButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureButton1 = new Garlavel.Controls.PictureButton();
            this.pictureButton2 = new Garlavel.Controls.PictureButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panelCorpo = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.PanelQuantidadeePreco = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.EditQuantidade = new System.Windows.Forms.TextBox();
            this.EditPreco = new System.Windows.Forms.TextBox();
            this.TextoCodigodebarras2 = new Garlavel.Controls.InteitoEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.LBPreco = new System.Windows.Forms.Label();
            this.LBQuantidade = new System.Windows.Forms.Label();
            this.textoCodigoBarras = new Garlavel.Controls.InteitoEdit();
            this.comboTamanho = new Garlavel.Controls.ComboEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboCor = new Garlavel.Controls.ComboEdit();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodigos)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelCorpo.SuspendLayout();
            this.PanelQuantidadeePreco.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCodigos
            // 
            this.gridCodigos.AllowUserToAddRows = false;
            this.gridCodigos.AllowUserToDeleteRows = false;
            this.gridCodigos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(252)))));
            this.gridCodigos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCodigos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.gridCodigos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridCodigos.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.gridCodigos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCodigos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colCor,
            this.colTamanho,
            this.colQuantidade,
            this.colPreco});
            this.gridCodigos.ContextMenuStrip = this.contextMenuStrip;
            this.gridCodigos.GridColor = System.Drawing.SystemColors.Control;
            this.gridCodigos.Location = new System.Drawing.Point(230, 30);
            this.gridCodigos.MultiSelect = false;
            this.gridCodigos.Name = "gridCodigos";
            this.gridCodigos.ReadOnly = true;
            this.gridCodigos.RowHeadersVisible = false;
            this.gridCodigos.RowHeadersWidth = 21;
            this.gridCodigos.RowTemplate.Height = 19;
            this.gridCodigos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCodigos.Size = new System.Drawing.Size(210, 54);
            this.gridCodigos.StandardTab = true;
            this.gridCodigos.TabIndex = 3;
            this.gridCodigos.Text = "Códigos de Barras";
            this.gridCodigos.DoubleClick += new System.EventHandler(this.gridCodigos_DoubleClick);
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "Barras";
            this.colCodigo.HeaderText = AppName;
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 133;
            // 
            // colCor
            // 
            this.colCor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCor.DataPropertyName = "Cor";
            this.colCor.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colCor.HeaderText = "Cor";
            this.colCor.Name = "colCor";
            this.colCor.ReadOnly = true;
            this.colCor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colTamanho
            // 
            this.colTamanho.DataPropertyName = "Tamanho";
            dataGridViewCellStyle2.NullValue = null;
            this.colTamanho.DefaultCellStyle = dataGridViewCellStyle2;
            this.colTamanho.HeaderText = "Tamanho";
            this.colTamanho.Name = "colTamanho";
            this.colTamanho.ReadOnly = true;
            this.colTamanho.Width = 70;
            // 
            // colQuantidade
            // 
            this.colQuantidade.DataPropertyName = "Quantidade";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = null;
            this.colQuantidade.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQuantidade.HeaderText = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.ReadOnly = true;
            this.colQuantidade.Visible = false;
            // 
            // colPreco
            // 
            this.colPreco.DataPropertyName = "Preco_Venda";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.colPreco.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPreco.HeaderText = "Preço";
            this.colPreco.Name = "colPreco";
            this.colPreco.ReadOnly = true;
            this.colPreco.Visible = false;
            this.colPreco.Width = 70;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarToolStripCopiar});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip.Size = new System.Drawing.Size(110, 26);
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // copiarToolStripCopiar
            // 
            this.copiarToolStripCopiar.Name = "copiarToolStripCopiar";
            this.copiarToolStripCopiar.Size = new System.Drawing.Size(109, 22);
            this.copiarToolStripCopiar.Text = "Copiar";
            // 
            // botaoRemover
            // 
            this.botaoRemover.BackColor = System.Drawing.Color.Transparent;
            this.botaoRemover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("botaoRemover.BackgroundImage")));
            this.botaoRemover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.botaoRemover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botaoRemover.Location = new System.Drawing.Point(469, 4);
            this.botaoRemover.Name = "botaoRemover";
            this.botaoRemover.Size = new System.Drawing.Size(19, 19);
            this.botaoRemover.TabIndex = 2;
            this.toolTip1.SetToolTip(this.botaoRemover, "Remover Ocorrência");
            this.botaoRemover.Click += new System.EventHandler(this.botaoRemover_Click);
            // 
            // botaoAdicionar
            // 
            this.botaoAdicionar.BackColor = System.Drawing.Color.Transparent;
            this.botaoAdicionar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("botaoAdicionar.BackgroundImage")));
            this.botaoAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.botaoAdicionar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botaoAdicionar.Location = new System.Drawing.Point(446, 4);
            this.botaoAdicionar.Name = "botaoAdicionar";
            this.botaoAdicionar.Size = new System.Drawing.Size(19, 19);
            this.botaoAdicionar.TabIndex = 1;
            this.toolTip1.SetToolTip(this.botaoAdicionar, "Adicionar Ocorrência");
            this.botaoAdicionar.Click += new System.EventHandler(this.botaoAdicionar_Click);
            // 
            // pictureButton1
            // 
            this.pictureButton1.BackColor = System.Drawing.Color.Transparent;
            this.pictureButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.BackgroundImage")));
            this.pictureButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureButton1.Location = new System.Drawing.Point(446, 4);
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(19, 19);
            this.pictureButton1.TabIndex = 22;
            this.toolTip1.SetToolTip(this.pictureButton1, "Adicionar Ocorrência");
            this.pictureButton1.Click += new System.EventHandler(this.pictureButton1_Click);
            // 
            // pictureButton2
            // 
            this.pictureButton2.BackColor = System.Drawing.Color.Transparent;
            this.pictureButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.BackgroundImage")));
            this.pictureButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureButton2.Location = new System.Drawing.Point(469, 4);
            this.pictureButton2.Name = "pictureButton2";
            this.pictureButton2.Size = new System.Drawing.Size(19, 19);
            this.pictureButton2.TabIndex = 23;
            this.toolTip1.SetToolTip(this.pictureButton2, "Remover Ocorrência");
            this.pictureButton2.Click += new System.EventHandler(this.pictureButton2_Click);
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(137, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = AppName;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCorpo
            // 
            this.panelCorpo.Controls.Add(this.panel2);
            this.panelCorpo.Controls.Add(this.button2);
            this.panelCorpo.Controls.Add(this.PanelQuantidadeePreco);
            this.panelCorpo.Controls.Add(this.textoCodigoBarras);
            this.panelCorpo.Controls.Add(this.label3);
            this.panelCorpo.Controls.Add(this.gridCodigos);
            this.panelCorpo.Controls.Add(this.botaoAdicionar);
            this.panelCorpo.Controls.Add(this.botaoRemover);
            this.panelCorpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpo.Location = new System.Drawing.Point(0, 70);
            this.panelCorpo.Name = "panelCorpo";
            this.panelCorpo.Size = new System.Drawing.Size(580, 147);
            this.panelCorpo.TabIndex = 1;
            this.panelCorpo.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 137);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(580, 10);
            this.panel2.TabIndex = 28;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(498, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 22);
            this.button2.TabIndex = 27;
            this.button2.Text = "EAN 13";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // PanelQuantidadeePreco
            // 
            this.PanelQuantidadeePreco.Controls.Add(this.button1);
            this.PanelQuantidadeePreco.Controls.Add(this.EditQuantidade);
            this.PanelQuantidadeePreco.Controls.Add(this.EditPreco);
            this.PanelQuantidadeePreco.Controls.Add(this.TextoCodigodebarras2);
            this.PanelQuantidadeePreco.Controls.Add(this.label4);
            this.PanelQuantidadeePreco.Controls.Add(this.pictureButton1);
            this.PanelQuantidadeePreco.Controls.Add(this.pictureButton2);
            this.PanelQuantidadeePreco.Controls.Add(this.LBPreco);
            this.PanelQuantidadeePreco.Controls.Add(this.LBQuantidade);
            this.PanelQuantidadeePreco.Location = new System.Drawing.Point(3, 61);
            this.PanelQuantidadeePreco.Name = "PanelQuantidadeePreco";
            this.PanelQuantidadeePreco.Size = new System.Drawing.Size(580, 85);
            this.PanelQuantidadeePreco.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(498, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 22);
            this.button1.TabIndex = 25;
            this.button1.Text = "EAN 13";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // EditQuantidade
            // 
            this.EditQuantidade.Location = new System.Drawing.Point(230, 30);
            this.EditQuantidade.MaxLength = 11;
            this.EditQuantidade.Name = "EditQuantidade";
            this.EditQuantidade.Size = new System.Drawing.Size(90, 20);
            this.EditQuantidade.TabIndex = 20;
            this.EditQuantidade.Click += new System.EventHandler(this.EditQuantidade_Click);
            this.EditQuantidade.Enter += new System.EventHandler(this.EditQuantidade_Enter);
            this.EditQuantidade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditQuantidade_KeyPress);
            this.EditQuantidade.Leave += new System.EventHandler(this.EditQuantidade_Leave);
            // 
            // EditPreco
            // 
            this.EditPreco.Location = new System.Drawing.Point(230, 56);
            this.EditPreco.MaxLength = 7;
            this.EditPreco.Name = "EditPreco";
            this.EditPreco.Size = new System.Drawing.Size(90, 20);
            this.EditPreco.TabIndex = 21;
            this.EditPreco.Click += new System.EventHandler(this.EditPreco_Click);
            this.EditPreco.Enter += new System.EventHandler(this.EditPreco_Enter);
            this.EditPreco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditPreco_KeyPress);
            this.EditPreco.Leave += new System.EventHandler(this.EditPreco_Leave);
            // 
            // TextoCodigodebarras2
            // 
            this.TextoCodigodebarras2.DataField = null;
            this.TextoCodigodebarras2.EditValue = null;
            this.TextoCodigodebarras2.Location = new System.Drawing.Point(230, 4);
            this.TextoCodigodebarras2.MaxLength = 20;
            this.TextoCodigodebarras2.Name = "TextoCodigodebarras2";
            this.TextoCodigodebarras2.Size = new System.Drawing.Size(210, 20);
            this.TextoCodigodebarras2.TabIndex = 19;
            this.TextoCodigodebarras2.Value = ((long)(0));
            this.TextoCodigodebarras2.TextChanged += new System.EventHandler(this.TextoCodigodebarras2_TextChanged);
            this.TextoCodigodebarras2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextoCodigodebarras2_KeyDown);
            this.TextoCodigodebarras2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextoCodigodebarras2_KeyPress);
            // 
            // label4
            // 
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(137, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = AppName;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBPreco
            // 
            this.LBPreco.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LBPreco.Location = new System.Drawing.Point(137, 59);
            this.LBPreco.Name = "LBPreco";
            this.LBPreco.Size = new System.Drawing.Size(87, 20);
            this.LBPreco.TabIndex = 14;
            this.LBPreco.Text = "Preço";
            this.LBPreco.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBQuantidade
            // 
            this.LBQuantidade.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LBQuantidade.Location = new System.Drawing.Point(137, 33);
            this.LBQuantidade.Name = "LBQuantidade";
            this.LBQuantidade.Size = new System.Drawing.Size(87, 20);
            this.LBQuantidade.TabIndex = 10;
            this.LBQuantidade.Text = "Quantidade";
            this.LBQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textoCodigoBarras
            // 
            this.textoCodigoBarras.DataField = null;
            this.textoCodigoBarras.EditValue = null;
            this.textoCodigoBarras.Location = new System.Drawing.Point(230, 4);
            this.textoCodigoBarras.MaxLength = 20;
            this.textoCodigoBarras.Name = "textoCodigoBarras";
            this.textoCodigoBarras.Size = new System.Drawing.Size(210, 20);
            this.textoCodigoBarras.TabIndex = 0;
            this.textoCodigoBarras.Value = ((long)(0));
            this.textoCodigoBarras.TextChanged += new System.EventHandler(this.textoCodigoBarras_TextChanged);
            this.textoCodigoBarras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textoCodigoBarras_KeyDown);
            this.textoCodigoBarras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textoCodigoBarras_KeyPress);
            // 
            // comboTamanho
            // 
            this.comboTamanho.DataField = null;
            this.comboTamanho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTamanho.FormattingEnabled = true;
            this.comboTamanho.Location = new System.Drawing.Point(230, 30);
            this.comboTamanho.MaxLength = 50;
            this.comboTamanho.Name = "comboTamanho";
            this.comboTamanho.Size = new System.Drawing.Size(57, 21);
            this.comboTamanho.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(137, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tamanho";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(137, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cor";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // comboCor
            // 
            this.comboCor.DataField = "";
            this.comboCor.DisplayMember = "Nome";
            this.comboCor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCor.FormattingEnabled = true;
            this.comboCor.Location = new System.Drawing.Point(230, 4);
            this.comboCor.MaxLength = 50;
            this.comboCor.Name = "comboCor";
            this.comboCor.Size = new System.Drawing.Size(210, 21);
            this.comboCor.TabIndex = 0;
            this.comboCor.ValueMember = "Codigo";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comboCor);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.comboTamanho);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 10);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(580, 60);
            this.panelTop.TabIndex = 0;
            this.panelTop.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(580, 10);
            this.panel1.TabIndex = 2;
            // 
            // ExCodigoBarras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCorpo);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panel1);
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "ExCodigoBarras";
            this.Size = new System.Drawing.Size(580, 217);
            ((System.ComponentModel.ISupportInitialize)(this.gridCodigos)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panelCorpo.ResumeLayout(false);
            this.panelCorpo.PerformLayout();
            this.PanelQuantidadeePreco.ResumeLayout(false);
            this.PanelQuantidadeePreco.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private Garlavel.Controls.DataGridViewEdit gridCodigos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTamanho;
        private Garlavel.Controls.ComboEdit comboCor;
        private Garlavel.Controls.ComboEdit comboTamanho;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copiarToolStripCopiar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Garlavel.Controls.PictureButton botaoRemover;
        private Garlavel.Controls.PictureButton botaoAdicionar;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelCorpo;
        private Garlavel.Controls.InteitoEdit textoCodigoBarras;
        private System.Windows.Forms.Panel PanelQuantidadeePreco;
        private Garlavel.Controls.InteitoEdit TextoCodigodebarras2;
        private System.Windows.Forms.Label label4;
        private Garlavel.Controls.PictureButton pictureButton1;
        private Garlavel.Controls.PictureButton pictureButton2;
        private System.Windows.Forms.Label LBPreco;
        private System.Windows.Forms.Label LBQuantidade;
        private System.Windows.Forms.TextBox EditPreco;
        private System.Windows.Forms.TextBox EditQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreco;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

    }
}
