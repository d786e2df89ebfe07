/*
 * Hosts a barcode editor for one product inside an ExCadastro host. The host calls Carregar,
 * Gravar, Limpar and Excluir with a product code, and calls OnExecutar with "GRADE:" or
 * "GRADECODIGO:" parameters to switch between a color/size layout and a quantity/price layout.
 * Barcodes are kept in an in-memory BindingList bound to the grid, and rows the user removes move
 * to a second list until Gravar hands both lists to DbCodigoBarras. Adding a row goes through
 * podeAdicionarRegistro, which checks required fields, duplicates in the list and codes already
 * stored, before adicionarRegistro builds the record. The price and quantity boxes filter
 * keystrokes and reformat when focus leaves, and a 12-digit code can be completed with its EAN-13
 * check digit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Garlavel.Controls;
using System.Management;
using System.IO;

namespace Garlavel
{
    public partial class ExCodigoBarras : ExCadastro
    {
        /// <summary>
        /// Used as the window caption and message box title, and by the designer as the header and
        /// label text for the code field.
        /// </summary>
        public const string AppName = "Código de Barras";

        /// <summary>
        /// Created lazily by CurrentSql and shared with DbBarras, so both work on the same DbSql
        /// instance.
        /// </summary>
        private DbSql fCurrentSql;
        private DbCodigoBarras fDbBarras;

        /// <summary>
        /// Bound to gridCodigos the first time registrosClear or registrosRefresh runs. Being a
        /// BindingList, its adds and removes show up in the grid without rebinding.
        /// </summary>
        private BindingList<Tabela_Codigo> fListaRegistros = new BindingList<Tabela_Codigo>();
        /// <summary>
        /// Records removed from the grid since the last load or save. Gravar passes them to
        /// DbBarras.Gravar and clears them afterwards, and podeAdicionarRegistro uses them to let a
        /// removed code be added again.
        /// </summary>
        private List<Tabela_Codigo> fListaRegistrosExcluidas = new List<Tabela_Codigo>();

        public ExCodigoBarras()
        {
            // Makes the user control itself focusable and a tab stop, set before the child
            // controls are created.
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            InitializeComponent();
        }

        protected override void OnSetHost()
        {
            base.OnSetHost();
            // Host window settings: fixed size, no minimize button, a maximize button and AppName
            // as caption.
            Config.FixedSizeForm = true;
            Config.MinButton = false;
            Config.MaxButton = true;
            Config.Caption = ExCodigoBarras.AppName;
            
        }


        /// <summary>
        /// Lazily creates one DbSql on first access and reuses it for every later call.
        /// </summary>
        private DbSql CurrentSql
        {
            get
            {
                if (fCurrentSql == null)
                    fCurrentSql = new DbSql();
                return fCurrentSql;
            }
        }

        /// <summary>
        /// Lazily created on first access and built on CurrentSql, so it shares that DbSql
        /// instance.
        /// </summary>
        private DbCodigoBarras DbBarras
        {
            get
            {
                if (fDbBarras == null)
                    fDbBarras = new DbCodigoBarras(CurrentSql);
                return fDbBarras;
            }
        }

        protected override void OnInitInterface()
        {
            // The theme base path is the folder holding the configured database file. The theme
            // whose ID equals Config.TemaAtual is applied, then the control's children are
            // restyled.
            TemaUtil.BasePath = Path.GetDirectoryName(Config.DbArquivo);
            TemaUtil.SetTema(TemaUtil.Lista.Where(item => item.ID == Config.TemaAtual).FirstOrDefault());
            TemaUtil.UpdateControlsLayout(this);
            String[] split = null;
            // Reset on every init, so the flag becomes true only when the current parameters ask
            // for it. It later gates the quantity and price fields.
            Program.versao11 = false;

            if (Config.Parametros.Contains(":="))
            {
                // Splits at the first ":=" only, so a value that contains ":=" stays whole. For
                // example " pode_usar_box_v11 := verdadeiro " gives the key "PODE_USAR_BOX_V11"
                // and the value "VERDADEIRO" after upper-casing and trimming, which sets the flag.
                split = Config.Parametros.Split(new string[] { ":=" }, 2, StringSplitOptions.None);
                switch (split[0].ToUpper().Trim())
                {
                    case "PODE_USAR_BOX_V11":
                        if(split[1].ToUpper().Trim() == "TRUE" || split[1].ToUpper().Trim() == "VERDADEIRO")
                        Program.versao11 = true;
                        break;

                }
            }
            DbBarras.Atualizar();


            
        }

        /// <summary>
        /// Refills the size combo for a grade code. The list is always emptied first, and a code
        /// starting with "-" leaves it empty without querying DbBarras.
        /// </summary>
        private void ConfigurarCodigoGrade(String codigo)
        {
            comboTamanho.Items.Clear();
            if (codigo.StartsWith("-"))
            {
                return;
            }

            comboTamanho.Items.AddRange(DbBarras.CarregarTamanhos(codigo));
        }

        /// <summary>
        /// Switches between two layouts. True shows the color/size panel together with the upper
        /// code box and the color and size grid columns. False collapses that panel and delegates
        /// to HabilitaPainelQuantidadePreco.
        /// </summary>
        private void HabilitarGrade(Boolean grade)
        {
            if (grade)
            {
                PanelQuantidadeePreco.Visible = false;
                PanelQuantidadeePreco.Dock = DockStyle.None;
                panelTop.Dock = DockStyle.Top;
                panelCorpo.Dock = DockStyle.Fill;
                
                
                panelTop.Visible = true;
                textoCodigoBarras.Visible = true;
                botaoAdicionar.Visible = true;
                botaoRemover.Visible = true;
                label3.Visible = true;
                panelTop.Height = 53;
                panelTop.Visible = true;
                colCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                colCodigo.Width = 133;
                colCor.Visible = true;
                colTamanho.Visible = true;
                colQuantidade.Visible = false;
                colPreco.Visible = false;
                gridCodigos.Location = new Point(143, 30);
                gridCodigos.Width = 345;
                // The grid's top is panelTop.Height minus the code box height: with 53 and a
                // 20-pixel box it starts at 33. Its height is the body height minus 53, minus the
                // 10-pixel bottom strip, plus 20; for a 200-pixel body that is 200 - 53 - 10 + 20
                // = 157.
                gridCodigos.Top = panelTop.Height - textoCodigoBarras.Height;
                gridCodigos.Height = panelCorpo.Height - panelTop.Height - panel2.Height + textoCodigoBarras.Height ;
            }
            else
            {
                // Collapses the color/size panel to 1 pixel before the quantity/price layout is
                // set up.
                panelTop.Height = 1;
                colCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                colCodigo.Width = 80;
                colCor.Visible = false;
                colTamanho.Visible = false;
                gridCodigos.Width = 210; 
                gridCodigos.Location = new Point(230, 30);
                HabilitaPainelQuantidadePreco();

            }
        }

        /// <summary>
        /// Shows the lower panel with its own code box and hides the upper code box, its label and
        /// the add/remove buttons. Quantity and price inputs and columns appear only when
        /// Program.versao11 is set and CurrentSql.CampoExiste is true for both "Quantidade" and
        /// "Preco_Venda" on "Tabela_Codigo". Otherwise the panel shrinks to the 30-pixel code row.
        /// </summary>
        private void HabilitaPainelQuantidadePreco()
        {
            panelTop.Visible = false;
            // panelCorpo is undocked, the inner panel is docked to the top, and then panelCorpo is
            // docked to fill again.
            panelCorpo.Dock = DockStyle.None;
            panelTop.Dock = DockStyle.None;
            PanelQuantidadeePreco.Dock = DockStyle.Top;
            panelCorpo.Dock = DockStyle.Fill;
            textoCodigoBarras.Visible = false;
            label3.Visible = false;
            botaoAdicionar.Visible = false;
            botaoRemover.Visible = false;
            PanelQuantidadeePreco.Visible = true;
            PanelQuantidadeePreco.Dock = DockStyle.Top;
          
            if (Program.versao11 && CurrentSql.CampoExiste("Tabela_Codigo", "Quantidade") && CurrentSql.CampoExiste("Tabela_Codigo", "Preco_Venda"))
            {
                gridCodigos.Location = new Point(143, 30);
                PanelQuantidadeePreco.Height = 85;
                gridCodigos.Width = 345;
                LBQuantidade.Visible = true;
                LBPreco.Visible = true;
                colCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                colCodigo.Width = 133;
                colQuantidade.Width = 70;
                colQuantidade.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                colQuantidade.Visible = true;
                colPreco.Width = 90;
                colPreco.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                colPreco.Visible = true;
                


            } else
            {
                PanelQuantidadeePreco.Height = 30;
                colQuantidade.Visible = false;
                colPreco.Visible = false;
                EditQuantidade.Visible = false;
                EditPreco.Visible = false;
                LBQuantidade.Visible = false;
                LBPreco.Visible = false;

            }
            PanelQuantidadeePreco.Visible = true;
            // Runs for both branches, so the code column returns to Fill even when the quantity
            // and price columns are shown.
            colCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCodigo.Width = 133;
            colCor.Visible = false;
            colTamanho.Visible = false;

            // The grid starts right under the inner panel. With the 85-pixel panel and the
            // 10-pixel bottom strip, a 200-pixel body leaves 200 - 85 - 10 = 105 pixels of grid.
            gridCodigos.Top = PanelQuantidadeePreco.Height;
            gridCodigos.Height = panelCorpo.Height - PanelQuantidadeePreco.Height - panel2.Height;
        }

        /// <summary>
        /// Parameters are matched by prefix, ignoring case. "GRADECODIGO:&lt;code&gt;" reloads the
        /// size list and returns, "GRADE:&lt;bool&gt;" switches the layout, and anything else is
        /// ignored.
        /// </summary>
        protected override void OnExecutar(String parametros)
        {
            if (parametros.ToUpper().StartsWith("GRADECODIGO:"))
            {
                // Splits on every ':', so only the text between the first and second colon reaches
                // ConfigurarCodigoGrade.
                String[] split = parametros.Split(new Char[] { ':' });
                ConfigurarCodigoGrade(split[1]);
                return;
            }
            if (parametros.ToUpper().StartsWith("GRADE:"))
            {
                String[] split = parametros.Split(new Char[] { ':' });
                if (split.Length > 1)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case and throws
                    // FormatException for other text. An empty value, as in "GRADE:", also throws.
                    HabilitarGrade(Convert.ToBoolean(split[1]));
                }
            }
        }

       
        private string funcVal(string val, bool milhar = false)
        {
            if (String.IsNullOrEmpty(val))
                return "0.00";
            if (milhar)
            {
                if ((val.Split(',')).Length > 1 || (val.Split('.')).Length > 1)
                {
                    return string.Format("{0:N3}", Convert.ToDouble(val));
                }
                return string.Format("{0:0,0}", Convert.ToDouble(val));
            }
            return string.Format("{0:N}", Convert.ToDouble(val));
        }


        /// <summary>
        /// Rebuilds the color sources first so the grid's color column can resolve codes. It then
        /// empties both lists, fills the bound list from the database and marks the form unchanged,
        /// since loading is not an edit.
        /// </summary>
        public void Carregar(String codigo)
        {
            atualizarCombos();
            registrosClear();
            foreach (Tabela_Codigo codigoBarras in DbBarras.Carregar(codigo))
            {
               
                fListaRegistros.Add(codigoBarras);
            }
            registrosRefresh();
            this.Refresh();
            Config.Alterado = false;
        }

        /// <summary>
        /// Saves the current and removed rows under the given product code. gravarCodigos clears
        /// the removed list, so a second save passes an empty removed list.
        /// </summary>
        public void Gravar(String codigo)
        {
            gravarCodigos(codigo);
            registrosRefresh();
            Config.Alterado = false;
        }

        /// <summary>
        /// Clears the host parameters, reloads with "-1" to empty the lists and the grid, then
        /// blanks every input.
        /// </summary>
        public void Limpar()
        {
            Config.Parametros = string.Empty;
            Carregar("-1");
            comboTamanho.ResetText();
            textoCodigoBarras.ResetText();
            TextoCodigodebarras2.ResetText();
            EditQuantidade.ResetText();
            EditPreco.ResetText();
        }
                
        /// <summary>
        /// Deletes through DbBarras by product code. Afterwards only the grid is repainted and the
        /// remove button re-evaluated from the current list count.
        /// </summary>
        public void Excluir(String codigo)
        {
            DbBarras.Excluir(codigo);
            registrosRefresh();
            Config.Alterado = false;
        }

        /// <summary>
        /// The grid's color column reuses the combo's DisplayMember "Nome" and ValueMember
        /// "Codigo", so a row's Cor code is shown as the color name. The combo and the column each
        /// receive the result of a separate CarregarCores call.
        /// </summary>
        private void atualizarCombos()
        {
            comboCor.DataSource = DbBarras.CarregarCores();
            colCor.DisplayMember = comboCor.DisplayMember;
            colCor.ValueMember = comboCor.ValueMember;
            colCor.DataSource = DbBarras.CarregarCores();
            colCor.ReadOnly = true;
        }
        

        /// <summary>
        /// Runs the checks in order and keeps the first failure among them. The order is: color and
        /// size (only when the color/size panel shows), an empty code, a code already in the list,
        /// a code already stored as a barcode, and a code already used by a product.
        /// </summary>
        private bool podeAdicionarRegistro()
        {
            // Valida os dados do formulario antes de fazer alguma alteracao na lista.

            Control controlAtivo = null;
            String erro = null;
            // Here the code box is chosen by the inner panel's visibility, while the other methods
            // choose by the upper box's visibility. In both layouts that HabilitarGrade sets up,
            // the two rules pick the same box.
            InteitoEdit UiControl = PanelQuantidadeePreco.Visible ? TextoCodigodebarras2 : textoCodigoBarras;
            
            if (panelTop.Visible)
            {
                if (erro == null)
                {
                    if (String.IsNullOrEmpty(comboCor.Text.Trim()))
                    {
                        erro = "Cor não informada";
                        controlAtivo = comboCor;
                    }
                }
                if (erro == null)
                {
                    if (String.IsNullOrEmpty(comboTamanho.Text.Trim()))
                    {
                        erro = "Tamanho não informado";
                        controlAtivo = comboTamanho;
                    }
                }
            }
            if (erro == null)
            {
                if (String.IsNullOrEmpty(UiControl.Text.Trim()))
                {
                    erro = "Código de barras não informado";
                    controlAtivo = UiControl;
                }
            }
            
            if (erro == null)
                if (fListaRegistros.FirstOrDefault(f => f.Barras == UiControl.Text.Trim()) != null)
                {
                    erro = String.Format("Código de barras [{0}] já está na lista", UiControl.Text.Trim());
                    controlAtivo = UiControl;
                }

            // A code the user removed in this session skips the database check. It can therefore
            // be added back before saving without being reported as already registered.
            if (erro == null)
                if (fListaRegistrosExcluidas.FirstOrDefault(f => f.Barras == UiControl.Text.Trim()) == null)
                    if (DbBarras.ExisteCodigoBarras(UiControl.Text.Trim()))
                    {
                        erro = String.Format("Código de barras [{0}] já está cadastrado", UiControl.Text.Trim());
                        controlAtivo = UiControl;
                    }

            if (erro == null)
                if (fListaRegistrosExcluidas.FirstOrDefault(f => f.Barras == UiControl.Text.Trim()) == null)
                    if (DbBarras.ExisteProdutocomEsteCodigo(UiControl.Text.Trim()))
                    {
                        erro = String.Format("Código de barras [{0}] já está cadastrado", UiControl.Text.Trim());
                        controlAtivo = UiControl;
                    }

            // These checks run even when an earlier error was found, and they replace its message
            // and focus target. A quantity needs a price and a price needs a quantity. The digit
            // strings "0000" and "000" match the zero that the Leave handlers write with three and
            // two decimals, so a zero counts as empty.
            if (PanelQuantidadeePreco.Visible)
            {
                    if (!String.IsNullOrEmpty(EditQuantidade.Text) && StringUtil.SomenteNumeros(EditQuantidade.Text) != "0000")
                         {
                            if (string.IsNullOrEmpty(EditPreco.Text) || (StringUtil.SomenteNumeros(EditPreco.Text) == "000"))
                            {
                                erro = "Preço não informado";
                                controlAtivo = EditPreco;
                            }
                    }

                    if (!String.IsNullOrEmpty(EditPreco.Text) && StringUtil.SomenteNumeros(EditPreco.Text) != "000")
                    {
                        if (string.IsNullOrEmpty(EditQuantidade.Text) || (StringUtil.SomenteNumeros(EditQuantidade.Text) == "0000"))
                        {
                            erro = "Quantidade não informada";
                            controlAtivo = EditQuantidade;
                        }
                    }

            }



        // Shows the message only when it is non-empty, focuses the control that failed, and
        // returns true only when no error was set.
        if (!String.IsNullOrEmpty(erro))
                MessageBox.Show(erro, AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            if (controlAtivo != null)
                controlAtivo.Focus();

            return erro == null;
        }

        /// <summary>
        /// Builds a record stamped with today's date in all three date fields. Color and size are
        /// taken only when the color/size panel shows, and quantity and price only under the same
        /// version and column checks used for the layout.
        /// </summary>
        private void adicionarRegistro()
        {
            InteitoEdit UiControl = textoCodigoBarras.Visible ? textoCodigoBarras : TextoCodigodebarras2;
            Tabela_Codigo reg = new Tabela_Codigo();
            reg.Data_Atualizado = reg.Data_gpo = reg.Data_WEB = DateTime.Today;

            if (panelTop.Visible)
            {
                // SelectedValue is the color's "Codigo" (the combo's ValueMember), the same value
                // the grid's color column maps back to a name.
                reg.Cor = comboCor.SelectedValue.ToString();
                reg.Tamanho = comboTamanho.Text;
            }

            if (Program.versao11 && CurrentSql.CampoExiste("Tabela_Codigo", "Quantidade") && CurrentSql.CampoExiste("Tabela_Codigo", "Preco_Venda") && PanelQuantidadeePreco.Visible)
            {
                if (PanelQuantidadeePreco.Visible)
                {
                    if (!String.IsNullOrEmpty(EditQuantidade.Text) && StringUtil.SomenteNumeros(EditQuantidade.Text) != "0000")
                    {
                        reg.Quantidade = Convert.ToDecimal(EditQuantidade.Text.Trim());
                    }
                    if (!String.IsNullOrEmpty(EditPreco.Text) && StringUtil.SomenteNumeros(EditPreco.Text) != "000")
                    {
                        // The price text loses its "R$" symbol, is normalized by funcVal and is
                        // parsed as a decimal with the current culture. For example, "R$ 12,50" in
                        // a comma-decimal culture becomes 12.50.
                        reg.Preco_Venda = Convert.ToDecimal(funcVal(EditPreco.Text.Replace("R$", "").Trim()));
                    }
                }
            }     
            reg.Barras = UiControl.Text.Trim();
            fListaRegistros.Add(reg);
            Config.Alterado = true;
        }

        /// <summary>
        /// Empties the inputs after a successful add and refreshes the grid, which also enables the
        /// remove button once the list has rows.
        /// </summary>
        private void limparCampos()
        {
            InteitoEdit UiControl = textoCodigoBarras.Visible ? textoCodigoBarras : TextoCodigodebarras2;
            comboCor.ResetText();
            comboTamanho.ResetText();
            UiControl.ResetText();
            EditQuantidade.ResetText();
            EditPreco.ResetText();
            registrosRefresh();
        }

        /// <summary>
        /// An empty string marks a silent refusal: no selected bound row, or a "No" to the
        /// confirmation, returns false without showing a message. Null means go ahead.
        /// </summary>
        private bool podeExcluirCodigo()
        {
            String erro = null;

            if (erro == null)
                if ((gridCodigos.CurrentRow == null) || (gridCodigos.CurrentRow.DataBoundItem == null))
                    erro = "";

            if (!String.IsNullOrEmpty(erro))
                MessageBox.Show(erro, AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (erro == null)
                if (MessageBox.Show("Tem certeza de que deseja excluir o registro selecionado?", AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    erro = "";

            return erro == null;
        }
                
        /// <summary>
        /// The removed list must reach DbBarras.Gravar before it is cleared.
        /// </summary>
        private void gravarCodigos(String codigo)
        {
            DbBarras.Gravar(fListaRegistros, fListaRegistrosExcluidas, codigo);
            fListaRegistrosExcluidas.Clear();
        }

        private void excluirCodigos()
        {
            // podeExcluirCodigo has already ensured there is a current row. The record moves from
            // the bound list to the removed list so the next save can act on it.
            Tabela_Codigo reg = gridCodigos.CurrentRow.DataBoundItem as Tabela_Codigo;
            if (reg != null)
            {
                fListaRegistrosExcluidas.Add(reg);
                fListaRegistros.Remove(reg);
                Config.Alterado = true;
            }

        }

        /// <summary>
        /// Binds the grid to the list on first use, then clears the current and removed lists and
        /// the entry fields.
        /// </summary>
        private void registrosClear()
        {
            InteitoEdit UiControl = textoCodigoBarras.Visible ? textoCodigoBarras : TextoCodigodebarras2;
            if (gridCodigos.DataSource == null)
                gridCodigos.DataSource = fListaRegistros;
            fListaRegistros.Clear();
            fListaRegistrosExcluidas.Clear();
            gridCodigos.Refresh();
            UiControl.ResetText();
            EditQuantidade.ResetText();
            EditPreco.ResetText();
            
        }

        private void registrosRefresh()
        {
            if (gridCodigos.DataSource == null)
                gridCodigos.DataSource = fListaRegistros;
            gridCodigos.Refresh();

            // The remove button is enabled exactly when the list has at least one row.
            if (fListaRegistros.Count == 0)
                botaoRemover.Enabled = false;
            else
                botaoRemover.Enabled = true;
            
        }

        //event handlers

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Copies the first cell of the current row, the barcode column, replacing any
            // clipboard contents.
            if ((gridCodigos.Rows.Count > 0) && (e.ClickedItem.Equals(copiarToolStripCopiar)))
            {
                Clipboard.Clear();
                Clipboard.SetText(gridCodigos.CurrentRow.Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// Validation, add and field reset run in this order. limparCampos must come after
        /// adicionarRegistro because the record reads its values from the inputs.
        /// </summary>
        private void botaoAdicionar_Click(object sender, EventArgs e)
        {
            if (podeAdicionarRegistro())
            {
                adicionarRegistro();
                limparCampos();
            }
        }

        private void botaoRemover_Click(object sender, EventArgs e)
        {
            if (podeExcluirCodigo())
            {
                excluirCodigos();
                registrosRefresh();
            }
        }

        private void gridCodigos_DoubleClick(object sender, EventArgs e)
        {
            // The list dialog opens only when there is at least one row.
            if (fListaRegistros.Count > 0)
            {
                // The dialog receives the same list object that feeds the grid and is disposed
                // once ShowDialog returns.
                using (FormCodigoBarras form = new FormCodigoBarras(Config, this.HostInfo, fListaRegistros))
                {
                    form.ShowDialog();
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Each time the control is given a new parent, it subscribes to that parent's
            // LostFocus.
            if (Parent != null)
                Parent.LostFocus += Parent_LostFocus;
        }

        /// <summary>
        /// Returns focus to the first input of the active layout: the color combo in the color/size
        /// layout, otherwise the visible code box.
        /// </summary>
        private void Parent_LostFocus(object sender, EventArgs e)
        {
            InteitoEdit UiControl = textoCodigoBarras.Visible ? textoCodigoBarras : TextoCodigodebarras2;
            if (panelTop.Visible)
                comboCor.Focus();
            else
                UiControl.Focus();
        }

        /// <summary>
        /// Computes the EAN-13 check digit of a 12-digit string. Digits are weighted 1,3,1,3...
        /// from the left, and the check digit is 10 minus the sum modulo 10, with 10 turned into 0.
        /// For "123456789012" the sum is 92 and 92 % 10 = 2, so the digit is 8. Any length other
        /// than 12 returns "0", and a non-digit character makes int.Parse throw.
        /// </summary>
        public string CalculaDigitoEAN13(string numero)
        {
            int Soma;
            int index;
            int Verificador = 0;

            if (numero.Length == 12)
            {
                string PesoEan13 = "131313131313";
                Soma = 0;
                for (index = 0; index <= (numero.Length - 1); index++)
                {
                    Soma = Soma + (int.Parse(numero[index].ToString()) * int.Parse(PesoEan13[index].ToString()));
                }

                Verificador = 10 - (Soma % 10);
                if (Verificador == 10)
                {
                    Verificador = 0;
                }
            }

            return Verificador.ToString();
        }

        /// <summary>
        /// Follows the same add path as botaoAdicionar_Click, for the quantity/price layout's
        /// button.
        /// </summary>
        private void pictureButton1_Click(object sender, EventArgs e)
        {
           
                if (podeAdicionarRegistro())
                {
                    adicionarRegistro();
                    limparCampos();
                }
           
            
        }

        private void pictureButton2_Click(object sender, EventArgs e)
        {
            if (podeExcluirCodigo())
            {
                excluirCodigos();
                registrosRefresh();
            }
        }

        /// <summary>
        /// Reformats the price as currency with two decimals in the current culture. Text that does
        /// not parse becomes a formatted zero.
        /// </summary>
        private void EditPreco_Leave(object sender, EventArgs e)
        {
            double price;
            if (double.TryParse(EditPreco.Text, out price))
            {
                EditPreco.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:C2}", price);
            }
            else
            {
                EditPreco.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:C2}", 0);
            }
        }

        /// <summary>
        /// KeyPress fires before the character is inserted, so Text still holds the value without
        /// it. The integer part is capped at 7 characters. '.' is turned into ',', a second
        /// separator is refused, and any key other than a digit or backspace (8) is dropped.
        /// </summary>
        private void EditPreco_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!EditPreco.Text.Contains(","))
                EditPreco.MaxLength = 7;
            if (EditPreco.TextLength == 7)
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    EditPreco.MaxLength = EditPreco.TextLength + 2;
                }
            }


            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = ',';
                if (EditPreco.Text.Contains(","))
                    e.Handled = true;
            }
            else if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;


            // Once a comma is present, the limit allows two decimals. For "12,5" one decimal is
            // present and MaxLength becomes 6; for "12,50" two are present and MaxLength equals
            // the length, which blocks further typing.
            if (EditPreco.Text.Contains(",") && e.KeyChar != 8)
            {
                EditPreco.MaxLength = EditPreco.Text.Length + 2;
                string test = EditPreco.Text;
                int index = test.IndexOf(',');
                string substring = test.Substring(index);
                Int32 retorno = substring.Length;
                retorno = retorno - 1;
                if (retorno == 2)
                {
                    EditPreco.MaxLength = EditPreco.Text.Length;
                }
            }
        }

        /// <summary>
        /// Writes the quantity with three decimals by using currency formatting and then stripping
        /// "R$" and any minus sign. Text that does not parse becomes a formatted zero.
        /// </summary>
        private void EditQuantidade_Leave(object sender, EventArgs e)
        {
            double Quantidade;
            if (double.TryParse(EditQuantidade.Text, out Quantidade))
            {
                EditQuantidade.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:C3}", Quantidade).Replace("R$", string.Empty).Replace("-", string.Empty);
            }
            else
            {
                EditQuantidade.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:C3}", 0).Replace("R$", string.Empty).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Mirrors the price filter, with an 11-character integer part and three decimals. For
        /// "2,50" MaxLength becomes 7; for "2,500" it equals the length.
        /// </summary>
        private void EditQuantidade_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!EditQuantidade.Text.Contains(","))
                EditQuantidade.MaxLength = 11;
            if (EditQuantidade.TextLength == 11)
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    EditQuantidade.MaxLength = EditQuantidade.TextLength + 3;
                }
            }


            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = ',';
                if (EditQuantidade.Text.Contains(","))
                    e.Handled = true;
            }
            else if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;


            if (EditQuantidade.Text.Contains(",") && e.KeyChar != 8)
            {
                EditQuantidade.MaxLength = EditQuantidade.Text.Length + 3;
                string test = EditQuantidade.Text;
                int index = test.IndexOf(',');
                string substring = test.Substring(index);
                Int32 retorno = substring.Length;
                retorno = retorno - 1;
                if (retorno == 3)
                {
                    EditQuantidade.MaxLength = EditQuantidade.Text.Length;
                }
            }
        }

        private void textoCodigoBarras_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void TextoCodigodebarras2_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void textoCodigoBarras_KeyDown(object sender, KeyEventArgs e)
        {
                
            
        }

        private void TextoCodigodebarras2_KeyDown(object sender, KeyEventArgs e)
        {

            
        }

        /// <summary>
        /// The EAN-13 button appears only at exactly 12 characters. Appending the check digit makes
        /// 13 characters and hides it again.
        /// </summary>
        private void textoCodigoBarras_TextChanged(object sender, EventArgs e)
        {
            button2.Visible = textoCodigoBarras.TextLength == 12;
        }

        private void TextoCodigodebarras2_TextChanged(object sender, EventArgs e)
        {
            button1.Visible = TextoCodigodebarras2.TextLength == 12;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The check digit is appended to the current text. CalculaDigitoEAN13 computes it only
            // for 12 characters, which is when the button is visible.
            string val = CalculaDigitoEAN13(textoCodigoBarras.Text);
            string aux1 = textoCodigoBarras.Text;
            string totalcod = aux1 + val;
            textoCodigoBarras.Clear();
            textoCodigoBarras.Text = totalcod;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string val = CalculaDigitoEAN13(TextoCodigodebarras2.Text);
            string aux1 = TextoCodigodebarras2.Text;
            string totalcod = aux1 + val;
            TextoCodigodebarras2.Clear();
            TextoCodigodebarras2.Text = totalcod;
        }

        /// <summary>
        /// Strips the currency symbol so the raw number can be edited. SelectAll and Focus are then
        /// posted with BeginInvoke so they run after the Enter event and any mouse click have
        /// finished, which keeps the whole text selected.
        /// </summary>
        private void EditPreco_Enter(object sender, EventArgs e)
        {
            if (EditPreco.TextLength > 0)
            {
                EditPreco.Text = EditPreco.Text.Replace("R$", "");
            }

            this.BeginInvoke((Action)(() => (sender as TextBox).SelectAll()));
            this.BeginInvoke((Action)(() => (sender as TextBox).Focus()));
        }

        private void EditPreco_Click(object sender, EventArgs e)
        {
        }

        private void EditQuantidade_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same deferred select-all as the price box.
        /// </summary>
        private void EditQuantidade_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke((Action)(() => (sender as TextBox).SelectAll()));
            this.BeginInvoke((Action)(() => (sender as TextBox).Focus()));
        }

    }
}
