namespace MeldeVel.UI.Pagamentos.Parcelas
{
    partial class ConsultaDeParcelasForm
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

        private void InitializeComponent()
        {
            this.buttonLimparFiltro = new Obberel.UI.Button();
            this.buttonListar = new Obberel.UI.Button();
            this.linkedButtonCardCode = new Obberel.UI.LinkedButton();
            this.txtCardCode = new Obberel.UI.EditTextButton();
            this.txtCardName = new Obberel.UI.EditTextButton();
            this.lblField1 = new Obberel.UI.StaticText();
            this.gridControlParcelas = new Obberel.UI.DataGrid();
            this.gridViewParcelaDDA = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.dataVencimentoInicialEdit = new Obberel.UI.EditDateTime();
            this.stxVencimento = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.dataVencimentoAteEdit = new Obberel.UI.EditDateTime();
            this.ckbDescontoPorInstrucao = new Obberel.UI.CheckBox();
            this.filialStatic = new Obberel.UI.StaticText();
            this.comboFilial = new Obberel.UI.ComboBoxSimple();
            this.dataVencimentoInicialStatic = new Obberel.UI.StaticText();
            this.cbBeneficiarioPagamento = new Obberel.UI.ComboBoxSimple();
            this.staticText2 = new Obberel.UI.StaticText();
            this.totalSelecionadoTxt = new Obberel.UI.StaticText();
            this.contratoNomeEdit = new Obberel.UI.EditTextButton();
            this.contratoEdit = new Obberel.UI.EditTextButton();
            this.contratoVinculoLbl = new Obberel.UI.StaticText();
            this.cmdNovoBeneficiario = new Obberel.UI.Button();
            this.chkPermitirPagaBoletoMultaJuros = new Obberel.UI.CheckBox();
            this.staticText3 = new Obberel.UI.StaticText();
            this.valorTituloEdit = new Obberel.UI.EditTextButton();
            this.chkCarregarJuroEMultaDoDda = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParcelaDDA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFilial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiarioPagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoNomeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorTituloEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonLimparFiltro
            // 
            this.buttonLimparFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLimparFiltro.Location = new System.Drawing.Point(822, 35);
            this.buttonLimparFiltro.Name = "buttonLimparFiltro";
            this.buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
            this.buttonLimparFiltro.TabIndex = 81;
            this.buttonLimparFiltro.Text = "Limpar Filtro";
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListar.Location = new System.Drawing.Point(822, 6);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(78, 23);
            this.buttonListar.TabIndex = 80;
            this.buttonListar.Text = "Listar";
            this.buttonListar.Click += new System.EventHandler(this.buttonListar_Click);
            // 
            // linkedButtonCardCode
            // 
            this.linkedButtonCardCode.LinkedTo = null;
            this.linkedButtonCardCode.Location = new System.Drawing.Point(123, 9);
            this.linkedButtonCardCode.Name = "linkedButtonCardCode";
            this.linkedButtonCardCode.Size = new System.Drawing.Size(20, 14);
            this.linkedButtonCardCode.TabIndex = 79;
            this.linkedButtonCardCode.Text = "linkFornecedor";
            this.linkedButtonCardCode.Click += new System.EventHandler(this.linkedButtonCardCode_Click);
            // 
            // txtCardCode
            // 
            this.txtCardCode.DataSourceInformation = null;
            this.txtCardCode.Location = new System.Drawing.Point(149, 9);
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCardCode.Properties.Appearance.Options.UseFont = true;
            this.txtCardCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCardCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtCardCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCardCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCardCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtCardCode.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCardCode.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCardCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtCardCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCardCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCardCode.Properties.AutoHeight = false;
            this.txtCardCode.Properties.DisplayFormat.FormatString = "n0";
            this.txtCardCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardCode.Properties.EditFormat.FormatString = "n0";
            this.txtCardCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardCode.Size = new System.Drawing.Size(140, 17);
            this.txtCardCode.TabIndex = 76;
            // 
            // txtCardName
            // 
            this.txtCardName.DataSourceInformation = null;
            this.txtCardName.EditValue = "";
            this.txtCardName.Location = new System.Drawing.Point(290, 9);
            this.txtCardName.Name = "txtCardName";
            this.txtCardName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCardName.Properties.Appearance.Options.UseFont = true;
            this.txtCardName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCardName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtCardName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtCardName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AutoHeight = false;
            this.txtCardName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCardName.Properties.DisplayFormat.FormatString = "f0";
            this.txtCardName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardName.Properties.EditFormat.FormatString = "f0";
            this.txtCardName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardName.Size = new System.Drawing.Size(375, 17);
            this.txtCardName.TabIndex = 77;
            // 
            // lblField1
            // 
            this.lblField1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblField1.LinkedTo = this.txtCardCode;
            this.lblField1.Location = new System.Drawing.Point(10, 9);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new System.Drawing.Size(139, 17);
            this.lblField1.TabIndex = 78;
            this.lblField1.Text = "Fornecedor";
            // 
            // gridControlParcelas
            // 
            this.gridControlParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlParcelas.DontSavePosition = false;
            this.gridControlParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridControlParcelas.Location = new System.Drawing.Point(10, 105);
            this.gridControlParcelas.MainView = this.gridViewParcelaDDA;
            this.gridControlParcelas.Name = "gridControlParcelas";
            this.gridControlParcelas.Size = new System.Drawing.Size(898, 280);
            this.gridControlParcelas.TabIndex = 98;
            this.gridControlParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParcelaDDA});
            // 
            // gridViewParcelaDDA
            // 
            this.gridViewParcelaDDA.GridControl = this.gridControlParcelas;
            this.gridViewParcelaDDA.Name = "gridViewParcelaDDA";
            this.gridViewParcelaDDA.OptionsSelection.MultiSelect = true;
            this.gridViewParcelaDDA.OptionsView.ColumnAutoWidth = false;
            this.gridViewParcelaDDA.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancelar.Location = new System.Drawing.Point(90, 434);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 97;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(9, 434);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 96;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // dataVencimentoInicialEdit
            // 
            this.dataVencimentoInicialEdit.DataSourceInformation = null;
            this.dataVencimentoInicialEdit.EditValue = null;
            this.dataVencimentoInicialEdit.Location = new System.Drawing.Point(149, 50);
            this.dataVencimentoInicialEdit.Name = "dataVencimentoInicialEdit";
            this.dataVencimentoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoInicialEdit.Size = new System.Drawing.Size(140, 20);
            this.dataVencimentoInicialEdit.TabIndex = 100;
            // 
            // stxVencimento
            // 
            this.stxVencimento.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stxVencimento.LinkedTo = this.dataVencimentoInicialEdit;
            this.stxVencimento.Location = new System.Drawing.Point(385, 30);
            this.stxVencimento.Name = "stxVencimento";
            this.stxVencimento.Size = new System.Drawing.Size(0, 20);
            this.stxVencimento.TabIndex = 99;
            this.stxVencimento.Text = "Data de Vencimento";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.LinkedTo = this.dataVencimentoAteEdit;
            this.staticText1.Location = new System.Drawing.Point(296, 50);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(25, 20);
            this.staticText1.TabIndex = 102;
            this.staticText1.Text = "até";
            // 
            // dataVencimentoAteEdit
            // 
            this.dataVencimentoAteEdit.DataSourceInformation = null;
            this.dataVencimentoAteEdit.EditValue = null;
            this.dataVencimentoAteEdit.Location = new System.Drawing.Point(321, 50);
            this.dataVencimentoAteEdit.Name = "dataVencimentoAteEdit";
            this.dataVencimentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoAteEdit.Size = new System.Drawing.Size(134, 20);
            this.dataVencimentoAteEdit.TabIndex = 101;
            // 
            // ckbDescontoPorInstrucao
            // 
            this.ckbDescontoPorInstrucao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbDescontoPorInstrucao.AutoSize = true;
            this.ckbDescontoPorInstrucao.DataSourceInformation = null;
            this.ckbDescontoPorInstrucao.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbDescontoPorInstrucao.Location = new System.Drawing.Point(9, 391);
            this.ckbDescontoPorInstrucao.Name = "ckbDescontoPorInstrucao";
            this.ckbDescontoPorInstrucao.Size = new System.Drawing.Size(142, 17);
            this.ckbDescontoPorInstrucao.TabIndex = 118;
            this.ckbDescontoPorInstrucao.Text = "Desconto por instrução?";
            this.ckbDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // filialStatic
            // 
            this.filialStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filialStatic.LinkedTo = this.comboFilial;
            this.filialStatic.Location = new System.Drawing.Point(10, 72);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(139, 17);
            this.filialStatic.TabIndex = 119;
            this.filialStatic.Text = "Filial";
            // 
            // comboFilial
            // 
            this.comboFilial.DataSourceInformation = null;
            this.comboFilial.Location = new System.Drawing.Point(149, 72);
            this.comboFilial.Name = "comboFilial";
            this.comboFilial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.comboFilial.Properties.Appearance.Options.UseFont = true;
            this.comboFilial.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.comboFilial.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.comboFilial.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboFilial.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.comboFilial.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.comboFilial.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.comboFilial.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.comboFilial.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.comboFilial.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.comboFilial.Properties.AutoHeight = false;
            this.comboFilial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFilial.Size = new System.Drawing.Size(409, 17);
            this.comboFilial.TabIndex = 120;
            // 
            // dataVencimentoInicialStatic
            // 
            this.dataVencimentoInicialStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataVencimentoInicialStatic.LinkedTo = this.dataVencimentoInicialEdit;
            this.dataVencimentoInicialStatic.Location = new System.Drawing.Point(10, 50);
            this.dataVencimentoInicialStatic.Name = "dataVencimentoInicialStatic";
            this.dataVencimentoInicialStatic.Size = new System.Drawing.Size(139, 20);
            this.dataVencimentoInicialStatic.TabIndex = 119;
            this.dataVencimentoInicialStatic.Text = "Vencimento";
            // 
            // cbBeneficiarioPagamento
            // 
            this.cbBeneficiarioPagamento.DataSourceInformation = null;
            this.cbBeneficiarioPagamento.Location = new System.Drawing.Point(149, 30);
            this.cbBeneficiarioPagamento.Name = "cbBeneficiarioPagamento";
            this.cbBeneficiarioPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbBeneficiarioPagamento.Properties.Appearance.Options.UseFont = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbBeneficiarioPagamento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cbBeneficiarioPagamento.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbBeneficiarioPagamento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbBeneficiarioPagamento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbBeneficiarioPagamento.Properties.AutoHeight = false;
            this.cbBeneficiarioPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBeneficiarioPagamento.Size = new System.Drawing.Size(409, 17);
            this.cbBeneficiarioPagamento.TabIndex = 122;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.LinkedTo = this.cbBeneficiarioPagamento;
            this.staticText2.Location = new System.Drawing.Point(10, 30);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(139, 17);
            this.staticText2.TabIndex = 121;
            this.staticText2.Text = "Beneficiário do Pagamento";
            // 
            // totalSelecionadoTxt
            // 
            this.totalSelecionadoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalSelecionadoTxt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSelecionadoTxt.LinkedTo = null;
            this.totalSelecionadoTxt.Location = new System.Drawing.Point(682, 396);
            this.totalSelecionadoTxt.Name = "totalSelecionadoTxt";
            this.totalSelecionadoTxt.Size = new System.Drawing.Size(201, 13);
            this.totalSelecionadoTxt.TabIndex = 123;
            this.totalSelecionadoTxt.Text = "Total Selecionado:                                           ";
            this.totalSelecionadoTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contratoNomeEdit
            // 
            this.contratoNomeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contratoNomeEdit.DataSourceInformation = null;
            this.contratoNomeEdit.Location = new System.Drawing.Point(396, 434);
            this.contratoNomeEdit.Name = "contratoNomeEdit";
            this.contratoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.contratoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contratoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AutoHeight = false;
            this.contratoNomeEdit.Size = new System.Drawing.Size(392, 17);
            this.contratoNomeEdit.TabIndex = 125;
            // 
            // contratoEdit
            // 
            this.contratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contratoEdit.DataSourceInformation = null;
            this.contratoEdit.Location = new System.Drawing.Point(305, 434);
            this.contratoEdit.Name = "contratoEdit";
            this.contratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoEdit.Properties.Appearance.Options.UseFont = true;
            this.contratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoEdit.Properties.AutoHeight = false;
            this.contratoEdit.Size = new System.Drawing.Size(85, 17);
            this.contratoEdit.TabIndex = 126;
            // 
            // contratoVinculoLbl
            // 
            this.contratoVinculoLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contratoVinculoLbl.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contratoVinculoLbl.LinkedTo = this.contratoEdit;
            this.contratoVinculoLbl.Location = new System.Drawing.Point(189, 434);
            this.contratoVinculoLbl.Name = "contratoVinculoLbl";
            this.contratoVinculoLbl.Size = new System.Drawing.Size(116, 17);
            this.contratoVinculoLbl.TabIndex = 124;
            this.contratoVinculoLbl.Text = "Contrato p/ Vínculo";
            // 
            // cmdNovoBeneficiario
            // 
            this.cmdNovoBeneficiario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNovoBeneficiario.Location = new System.Drawing.Point(614, 28);
            this.cmdNovoBeneficiario.Name = "cmdNovoBeneficiario";
            this.cmdNovoBeneficiario.Size = new System.Drawing.Size(101, 23);
            this.cmdNovoBeneficiario.TabIndex = 80;
            this.cmdNovoBeneficiario.Text = "Novo Beneficiário";
            this.cmdNovoBeneficiario.Visible = false;
            this.cmdNovoBeneficiario.Click += new System.EventHandler(this.cmdNovoBeneficiario_Click);
            // 
            // chkPermitirPagaBoletoMultaJuros
            // 
            this.chkPermitirPagaBoletoMultaJuros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPermitirPagaBoletoMultaJuros.AutoSize = true;
            this.chkPermitirPagaBoletoMultaJuros.DataSourceInformation = null;
            this.chkPermitirPagaBoletoMultaJuros.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPermitirPagaBoletoMultaJuros.Location = new System.Drawing.Point(9, 411);
            this.chkPermitirPagaBoletoMultaJuros.Name = "chkPermitirPagaBoletoMultaJuros";
            this.chkPermitirPagaBoletoMultaJuros.Size = new System.Drawing.Size(151, 17);
            this.chkPermitirPagaBoletoMultaJuros.TabIndex = 118;
            this.chkPermitirPagaBoletoMultaJuros.Text = "Boleto possui multa/juros?";
            this.chkPermitirPagaBoletoMultaJuros.UseVisualStyleBackColor = true;
            // 
            // staticText3
            // 
            this.staticText3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.LinkedTo = null;
            this.staticText3.Location = new System.Drawing.Point(501, 395);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(84, 17);
            this.staticText3.TabIndex = 127;
            this.staticText3.Text = "Valor Titulo:";
            this.staticText3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // valorTituloEdit
            // 
            this.valorTituloEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.valorTituloEdit.DataSourceInformation = null;
            this.valorTituloEdit.Location = new System.Drawing.Point(591, 395);
            this.valorTituloEdit.Name = "valorTituloEdit";
            this.valorTituloEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.valorTituloEdit.Properties.Appearance.Options.UseFont = true;
            this.valorTituloEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.valorTituloEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorTituloEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorTituloEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.valorTituloEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorTituloEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorTituloEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.valorTituloEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorTituloEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorTituloEdit.Properties.AutoHeight = false;
            this.valorTituloEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorTituloEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorTituloEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.valorTituloEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.valorTituloEdit.Properties.MaskSettings.Set("mask", "n");
            this.valorTituloEdit.Properties.ReadOnly = true;
            this.valorTituloEdit.Properties.UseMaskAsDisplayFormat = true;
            this.valorTituloEdit.Size = new System.Drawing.Size(85, 17);
            this.valorTituloEdit.TabIndex = 128;
            // 
            // chkCarregarJuroEMultaDoDda
            // 
            this.chkCarregarJuroEMultaDoDda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCarregarJuroEMultaDoDda.AutoSize = true;
            this.chkCarregarJuroEMultaDoDda.DataSourceInformation = null;
            this.chkCarregarJuroEMultaDoDda.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCarregarJuroEMultaDoDda.Location = new System.Drawing.Point(157, 391);
            this.chkCarregarJuroEMultaDoDda.Name = "chkCarregarJuroEMultaDoDda";
            this.chkCarregarJuroEMultaDoDda.Size = new System.Drawing.Size(320, 17);
            this.chkCarregarJuroEMultaDoDda.TabIndex = 118;
            this.chkCarregarJuroEMultaDoDda.Text = "Multa, juros e desconto importados automaticamente do DDA";
            this.chkCarregarJuroEMultaDoDda.UseVisualStyleBackColor = true;
            // 
            // ConsultaDeParcelasForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 469);
            this.Controls.Add(this.contratoNomeEdit);
            this.Controls.Add(this.contratoEdit);
            this.Controls.Add(this.contratoVinculoLbl);
            this.Controls.Add(this.totalSelecionadoTxt);
            this.Controls.Add(this.cbBeneficiarioPagamento);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.comboFilial);
            this.Controls.Add(this.dataVencimentoInicialStatic);
            this.Controls.Add(this.filialStatic);
            this.Controls.Add(this.chkPermitirPagaBoletoMultaJuros);
            this.Controls.Add(this.chkCarregarJuroEMultaDoDda);
            this.Controls.Add(this.ckbDescontoPorInstrucao);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.dataVencimentoAteEdit);
            this.Controls.Add(this.dataVencimentoInicialEdit);
            this.Controls.Add(this.stxVencimento);
            this.Controls.Add(this.gridControlParcelas);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.buttonLimparFiltro);
            this.Controls.Add(this.cmdNovoBeneficiario);
            this.Controls.Add(this.buttonListar);
            this.Controls.Add(this.linkedButtonCardCode);
            this.Controls.Add(this.txtCardName);
            this.Controls.Add(this.txtCardCode);
            this.Controls.Add(this.lblField1);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.valorTituloEdit);
            this.IconOptions.ShowIcon = false;
            this.Name = "ConsultaDeParcelasForm";
            this.Text = "Consulta de parcelas";
            ((System.ComponentModel.ISupportInitialize)(this.txtCardCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParcelaDDA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFilial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiarioPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorTituloEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.LinkedButton linkedButtonCardCode;
        private Obberel.UI.EditTextButton txtCardCode;
        private Obberel.UI.EditTextButton txtCardName;
        private Obberel.UI.StaticText lblField1;
        private Obberel.UI.DataGrid gridControlParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParcelaDDA;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.EditDateTime dataVencimentoInicialEdit;
        private Obberel.UI.StaticText stxVencimento;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditDateTime dataVencimentoAteEdit;
        private Obberel.UI.CheckBox ckbDescontoPorInstrucao;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple comboFilial;
        private Obberel.UI.StaticText dataVencimentoInicialStatic;
        private Obberel.UI.ComboBoxSimple cbBeneficiarioPagamento;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText totalSelecionadoTxt;
        private Obberel.UI.StaticText contratoVinculoLbl;
        private Obberel.UI.EditTextButton contratoEdit;
        private Obberel.UI.EditTextButton contratoNomeEdit;
        private Obberel.UI.Button cmdNovoBeneficiario;
        private Obberel.UI.CheckBox chkPermitirPagaBoletoMultaJuros;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditTextButton valorTituloEdit;
        private Obberel.UI.CheckBox chkCarregarJuroEMultaDoDda;
    }
}
