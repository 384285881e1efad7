namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.OrdensDePagamentoADisposicao
{
    partial class ConfirmacaoDeOpADisposicaoEmLoteForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.cmdAtualizar = new Obberel.UI.Button();
            this.novaContaBancariaDoPaceiroButton = new Obberel.UI.Button();
            this.naoHaContaCadastradaStatic = new System.Windows.Forms.Label();
            this.contaBancariaCombo = new Obberel.UI.ComboBoxSimple();
            this.contaBancariaDoFornecedorStatic = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.totalSelecionadoEdit = new Obberel.UI.EditTextCalc();
            this.gridOrdens = new Obberel.UI.DataGrid();
            this.gridViewOrdens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.buttonOK = new Obberel.UI.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contaBancariaCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrdens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrdens)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmdAtualizar);
            this.groupBox1.Controls.Add(this.novaContaBancariaDoPaceiroButton);
            this.groupBox1.Controls.Add(this.naoHaContaCadastradaStatic);
            this.groupBox1.Controls.Add(this.contaBancariaCombo);
            this.groupBox1.Controls.Add(this.contaBancariaDoFornecedorStatic);
            this.groupBox1.Controls.Add(this.staticText2);
            this.groupBox1.Controls.Add(this.totalSelecionadoEdit);
            this.groupBox1.Controls.Add(this.gridOrdens);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 370);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ordens de Pagamentos Preparadas";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // cmdAtualizar
            // 
            this.cmdAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAtualizar.Location = new System.Drawing.Point(653, 335);
            this.cmdAtualizar.Name = "cmdAtualizar";
            this.cmdAtualizar.Size = new System.Drawing.Size(104, 23);
            this.cmdAtualizar.TabIndex = 126;
            this.cmdAtualizar.Text = "Atualizar";
            this.cmdAtualizar.ToolTip = "Atualizar Dados do Parceiro Selecionado";
            // 
            // novaContaBancariaDoPaceiroButton
            // 
            this.novaContaBancariaDoPaceiroButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.novaContaBancariaDoPaceiroButton.Location = new System.Drawing.Point(653, 301);
            this.novaContaBancariaDoPaceiroButton.Name = "novaContaBancariaDoPaceiroButton";
            this.novaContaBancariaDoPaceiroButton.Size = new System.Drawing.Size(104, 25);
            this.novaContaBancariaDoPaceiroButton.TabIndex = 125;
            this.novaContaBancariaDoPaceiroButton.Text = "Nova Conta";
            this.novaContaBancariaDoPaceiroButton.ToolTip = "Cadastrar uma nova conta bancária para o parceiro selecionado";
            // 
            // naoHaContaCadastradaStatic
            // 
            this.naoHaContaCadastradaStatic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.naoHaContaCadastradaStatic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.naoHaContaCadastradaStatic.ForeColor = System.Drawing.Color.Red;
            this.naoHaContaCadastradaStatic.Location = new System.Drawing.Point(203, 281);
            this.naoHaContaCadastradaStatic.Name = "naoHaContaCadastradaStatic";
            this.naoHaContaCadastradaStatic.Size = new System.Drawing.Size(406, 45);
            this.naoHaContaCadastradaStatic.TabIndex = 124;
            this.naoHaContaCadastradaStatic.Text = "Não há conta cadastrada para o Parceiro";
            this.naoHaContaCadastradaStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.naoHaContaCadastradaStatic.Visible = false;
            // 
            // contaBancariaCombo
            // 
            this.contaBancariaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.contaBancariaCombo.DataSourceInformation = null;
            this.contaBancariaCombo.Location = new System.Drawing.Point(180, 309);
            this.contaBancariaCombo.Name = "contaBancariaCombo";
            this.contaBancariaCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.contaBancariaCombo.Properties.Appearance.Options.UseFont = true;
            this.contaBancariaCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaBancariaCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contaBancariaCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaBancariaCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AutoHeight = false;
            this.contaBancariaCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.contaBancariaCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.contaBancariaCombo.Size = new System.Drawing.Size(467, 17);
            this.contaBancariaCombo.TabIndex = 122;
            // 
            // contaBancariaDoFornecedorStatic
            // 
            this.contaBancariaDoFornecedorStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contaBancariaDoFornecedorStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.contaBancariaDoFornecedorStatic.ForeColor = System.Drawing.Color.Black;
            this.contaBancariaDoFornecedorStatic.LinkedTo = this.contaBancariaCombo;
            this.contaBancariaDoFornecedorStatic.Location = new System.Drawing.Point(6, 309);
            this.contaBancariaDoFornecedorStatic.Name = "contaBancariaDoFornecedorStatic";
            this.contaBancariaDoFornecedorStatic.Size = new System.Drawing.Size(174, 17);
            this.contaBancariaDoFornecedorStatic.TabIndex = 123;
            this.contaBancariaDoFornecedorStatic.Text = "Conta Bancária do Parceiro";
            // 
            // staticText2
            // 
            this.staticText2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.staticText2.LinkedTo = this.totalSelecionadoEdit;
            this.staticText2.Location = new System.Drawing.Point(6, 335);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(273, 17);
            this.staticText2.TabIndex = 121;
            this.staticText2.Text = "Total Selec. p/ Ordens de Pagamento";
            // 
            // totalSelecionadoEdit
            // 
            this.totalSelecionadoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.totalSelecionadoEdit.DataSourceInformation = null;
            this.totalSelecionadoEdit.DataType = Obberel.UI.BoDataType.number;
            this.totalSelecionadoEdit.Location = new System.Drawing.Point(279, 335);
            this.totalSelecionadoEdit.Name = "totalSelecionadoEdit";
            this.totalSelecionadoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.totalSelecionadoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseFont = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AutoHeight = false;
            this.totalSelecionadoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.EditFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.Mask.EditMask = "n2";
            this.totalSelecionadoEdit.Properties.ReadOnly = true;
            this.totalSelecionadoEdit.Size = new System.Drawing.Size(186, 17);
            this.totalSelecionadoEdit.TabIndex = 120;
            // 
            // gridOrdens
            // 
            this.gridOrdens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOrdens.DontSavePosition = false;
            this.gridOrdens.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridOrdens.Location = new System.Drawing.Point(3, 18);
            this.gridOrdens.MainView = this.gridViewOrdens;
            this.gridOrdens.Name = "gridOrdens";
            this.gridOrdens.Size = new System.Drawing.Size(775, 260);
            this.gridOrdens.TabIndex = 56;
            this.gridOrdens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOrdens});
            // 
            // gridViewOrdens
            // 
            this.gridViewOrdens.GridControl = this.gridOrdens;
            this.gridViewOrdens.Name = "gridViewOrdens";
            this.gridViewOrdens.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewOrdens.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewOrdens.OptionsSelection.MultiSelect = true;
            this.gridViewOrdens.OptionsView.ColumnAutoWidth = false;
            this.gridViewOrdens.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(91, 382);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancelar";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(6, 382);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // ConfirmacaoDeOpADisposicaoEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 417);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.IconOptions.ShowIcon = false;
            this.Name = "ConfirmacaoDeOpADisposicaoEmLoteForm";
            this.Text = "Confirmar Ordem de Pagamento à Disposição em lote";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contaBancariaCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrdens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrdens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.GroupBox groupBox1;
        private Obberel.UI.DataGrid gridOrdens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrdens;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button buttonOK;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextCalc totalSelecionadoEdit;
        private System.Windows.Forms.Label naoHaContaCadastradaStatic;
        private Obberel.UI.ComboBoxSimple contaBancariaCombo;
        private Obberel.UI.StaticText contaBancariaDoFornecedorStatic;
        private Obberel.UI.Button cmdAtualizar;
        private Obberel.UI.Button novaContaBancariaDoPaceiroButton;
    }
}
