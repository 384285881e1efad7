namespace MeldeVel.UI.Pagamentos.RelatoriosPagamento
{
    partial class RelatorioPagamentoForm
    {
        private System.ComponentModel.IContainer components = null;

        DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText pagamento;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText staticText5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditSituacaoBoleto;
        private Obberel.UI.Button limparPrevisaoButton;
        private Obberel.UI.StaticText situacaoBoleto;
        private Obberel.UI.StaticText dataDaPrevisaoDeStatic;
        private Obberel.UI.EditDateTime dataPagamentoInicioEdit;
        private Obberel.UI.StaticText dataPrevisaoAteStatic;
        private Obberel.UI.EditDateTime dataPagamentoFimEdit;
        private Obberel.UI.Button GerarRelatorioButton;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.LinkedButton contratoLinkedButton;
        private Obberel.UI.StaticText contratoStatic;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditTipoDePagamento;
        private Obberel.UI.EditTextButton codigoParceiroDeNegocioEdit;
        private Obberel.UI.LinkedButton linkedButton1;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditTextButton nomeParceiroDeNegocioEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple ComboBoxEditFilial;
        private System.Windows.Forms.SaveFileDialog saveFileDialogRelatorioPgto;
        private Obberel.UI.Button CancelarRelatorioButton;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.staticText2 = new Obberel.UI.StaticText();
            this.pagamento = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText5 = new Obberel.UI.StaticText();
            this.checkedComboBoxEditSituacaoBoleto = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.limparPrevisaoButton = new Obberel.UI.Button();
            this.situacaoBoleto = new Obberel.UI.StaticText();
            this.dataDaPrevisaoDeStatic = new Obberel.UI.StaticText();
            this.dataPagamentoInicioEdit = new Obberel.UI.EditDateTime();
            this.dataPrevisaoAteStatic = new Obberel.UI.StaticText();
            this.dataPagamentoFimEdit = new Obberel.UI.EditDateTime();
            this.GerarRelatorioButton = new Obberel.UI.Button();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.contratoLinkedButton = new Obberel.UI.LinkedButton();
            this.contratoStatic = new Obberel.UI.StaticText();
            this.checkedComboBoxEditTipoDePagamento = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.codigoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            this.linkedButton1 = new Obberel.UI.LinkedButton();
            this.staticText3 = new Obberel.UI.StaticText();
            this.nomeParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.filialStatic = new Obberel.UI.StaticText();
            this.ComboBoxEditFilial = new Obberel.UI.ComboBoxSimple();
            this.saveFileDialogRelatorioPgto = new System.Windows.Forms.SaveFileDialog();
            this.CancelarRelatorioButton = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSituacaoBoleto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoFimEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoFimEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditTipoDePagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeParceiroDeNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEditFilial.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // staticText2
            // 
            this.staticText2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(71, 161);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(0, 17);
            this.staticText2.TabIndex = 183;
            this.staticText2.Text = "Forma de Pagamento";
            this.staticText2.Visible = false;
            // 
            // pagamento
            // 
            this.pagamento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pagamento.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.pagamento.LinkedTo = null;
            this.pagamento.Location = new System.Drawing.Point(76, 63);
            this.pagamento.Name = "pagamento";
            this.pagamento.Size = new System.Drawing.Size(0, 20);
            this.pagamento.TabIndex = 182;
            this.pagamento.Text = "Status";
            // 
            // staticText1
            // 
            this.staticText1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(23, 122);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(0, 20);
            this.staticText1.TabIndex = 181;
            this.staticText1.Text = "Status";
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.staticText5.LinkedTo = null;
            this.staticText5.Location = new System.Drawing.Point(12, 109);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(122, 20);
            this.staticText5.TabIndex = 166;
            this.staticText5.Text = "Tipo de Pagamento";
            // 
            // checkedComboBoxEditSituacaoBoleto
            // 
            this.checkedComboBoxEditSituacaoBoleto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxEditSituacaoBoleto.Location = new System.Drawing.Point(137, 87);
            this.checkedComboBoxEditSituacaoBoleto.Name = "checkedComboBoxEditSituacaoBoleto";
            this.checkedComboBoxEditSituacaoBoleto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditSituacaoBoleto.Size = new System.Drawing.Size(409, 20);
            this.checkedComboBoxEditSituacaoBoleto.TabIndex = 161;
            // 
            // limparPrevisaoButton
            // 
            this.limparPrevisaoButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.limparPrevisaoButton.Location = new System.Drawing.Point(477, 5);
            this.limparPrevisaoButton.Name = "limparPrevisaoButton";
            this.limparPrevisaoButton.Size = new System.Drawing.Size(69, 23);
            this.limparPrevisaoButton.TabIndex = 171;
            this.limparPrevisaoButton.Text = "Limpar";
            this.limparPrevisaoButton.Click += new System.EventHandler(this.limparPrevisaoButton_Click);
            // 
            // situacaoBoleto
            // 
            this.situacaoBoleto.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.situacaoBoleto.LinkedTo = this.checkedComboBoxEditSituacaoBoleto;
            this.situacaoBoleto.Location = new System.Drawing.Point(12, 87);
            this.situacaoBoleto.Name = "situacaoBoleto";
            this.situacaoBoleto.Size = new System.Drawing.Size(125, 20);
            this.situacaoBoleto.TabIndex = 160;
            this.situacaoBoleto.Text = "Situação";
            // 
            // dataDaPrevisaoDeStatic
            // 
            this.dataDaPrevisaoDeStatic.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.dataDaPrevisaoDeStatic.LinkedTo = this.dataPagamentoInicioEdit;
            this.dataDaPrevisaoDeStatic.Location = new System.Drawing.Point(12, 9);
            this.dataDaPrevisaoDeStatic.Name = "dataDaPrevisaoDeStatic";
            this.dataDaPrevisaoDeStatic.Size = new System.Drawing.Size(125, 20);
            this.dataDaPrevisaoDeStatic.TabIndex = 156;
            this.dataDaPrevisaoDeStatic.Text = "Data de Pagamento";
            // 
            // dataPagamentoInicioEdit
            // 
            this.dataPagamentoInicioEdit.DataSourceInformation = null;
            this.dataPagamentoInicioEdit.EditValue = null;
            this.dataPagamentoInicioEdit.Location = new System.Drawing.Point(137, 9);
            this.dataPagamentoInicioEdit.Name = "dataPagamentoInicioEdit";
            this.dataPagamentoInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataPagamentoInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataPagamentoInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataPagamentoInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataPagamentoInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataPagamentoInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataPagamentoInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataPagamentoInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataPagamentoInicioEdit.Size = new System.Drawing.Size(96, 20);
            this.dataPagamentoInicioEdit.TabIndex = 157;
            // 
            // dataPrevisaoAteStatic
            // 
            this.dataPrevisaoAteStatic.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.dataPrevisaoAteStatic.LinkedTo = this.dataPagamentoFimEdit;
            this.dataPrevisaoAteStatic.Location = new System.Drawing.Point(239, 8);
            this.dataPrevisaoAteStatic.Name = "dataPrevisaoAteStatic";
            this.dataPrevisaoAteStatic.Size = new System.Drawing.Size(31, 20);
            this.dataPrevisaoAteStatic.TabIndex = 158;
            this.dataPrevisaoAteStatic.Text = "até";
            // 
            // dataPagamentoFimEdit
            // 
            this.dataPagamentoFimEdit.DataSourceInformation = null;
            this.dataPagamentoFimEdit.EditValue = null;
            this.dataPagamentoFimEdit.Location = new System.Drawing.Point(270, 8);
            this.dataPagamentoFimEdit.Name = "dataPagamentoFimEdit";
            this.dataPagamentoFimEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataPagamentoFimEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoFimEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataPagamentoFimEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoFimEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataPagamentoFimEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoFimEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataPagamentoFimEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoFimEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoFimEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoFimEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataPagamentoFimEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataPagamentoFimEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataPagamentoFimEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataPagamentoFimEdit.Size = new System.Drawing.Size(108, 20);
            this.dataPagamentoFimEdit.TabIndex = 159;
            // 
            // GerarRelatorioButton
            // 
            this.GerarRelatorioButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.GerarRelatorioButton.Location = new System.Drawing.Point(15, 134);
            this.GerarRelatorioButton.Name = "GerarRelatorioButton";
            this.GerarRelatorioButton.Size = new System.Drawing.Size(69, 23);
            this.GerarRelatorioButton.TabIndex = 186;
            this.GerarRelatorioButton.Text = "Gerar";
            this.GerarRelatorioButton.Click += new System.EventHandler(this.GerarRelatorioButton_Click);
            // 
            // codigoDoContratoEdit
            // 
            this.codigoDoContratoEdit.DataSourceInformation = null;
            this.codigoDoContratoEdit.DataType = Obberel.UI.BoDataType.Integer;
            this.codigoDoContratoEdit.DecimalPlaces = 0;
            this.codigoDoContratoEdit.EditValue = "";
            this.codigoDoContratoEdit.Location = new System.Drawing.Point(137, 30);
            this.codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            this.codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoContratoEdit.Properties.AutoHeight = false;
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.Mask.EditMask = "f0";
            this.codigoDoContratoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoDoContratoEdit.TabIndex = 190;
            // 
            // contratoLinkedButton
            // 
            this.contratoLinkedButton.LinkedTo = null;
            this.contratoLinkedButton.Location = new System.Drawing.Point(117, 29);
            this.contratoLinkedButton.Name = "contratoLinkedButton";
            this.contratoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoLinkedButton.TabIndex = 191;
            this.contratoLinkedButton.Text = "linkFornecedor";
            // 
            // contratoStatic
            // 
            this.contratoStatic.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.contratoStatic.LinkedTo = null;
            this.contratoStatic.Location = new System.Drawing.Point(12, 30);
            this.contratoStatic.Name = "contratoStatic";
            this.contratoStatic.Size = new System.Drawing.Size(125, 17);
            this.contratoStatic.TabIndex = 189;
            this.contratoStatic.Text = "Contratos";
            // 
            // checkedComboBoxEditTipoDePagamento
            // 
            this.checkedComboBoxEditTipoDePagamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxEditTipoDePagamento.Location = new System.Drawing.Point(137, 109);
            this.checkedComboBoxEditTipoDePagamento.Name = "checkedComboBoxEditTipoDePagamento";
            this.checkedComboBoxEditTipoDePagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditTipoDePagamento.Size = new System.Drawing.Size(409, 20);
            this.checkedComboBoxEditTipoDePagamento.TabIndex = 193;
            // 
            // codigoParceiroDeNegocioEdit
            // 
            this.codigoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.codigoParceiroDeNegocioEdit.DataType = Obberel.UI.BoDataType.Integer;
            this.codigoParceiroDeNegocioEdit.DecimalPlaces = 0;
            this.codigoParceiroDeNegocioEdit.EditValue = "";
            this.codigoParceiroDeNegocioEdit.Location = new System.Drawing.Point(136, 49);
            this.codigoParceiroDeNegocioEdit.Name = "codigoParceiroDeNegocioEdit";
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.Mask.EditMask = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroDeNegocioEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoParceiroDeNegocioEdit.TabIndex = 197;
            // 
            // linkedButton1
            // 
            this.linkedButton1.LinkedTo = null;
            this.linkedButton1.Location = new System.Drawing.Point(116, 49);
            this.linkedButton1.Name = "linkedButton1";
            this.linkedButton1.Size = new System.Drawing.Size(18, 14);
            this.linkedButton1.TabIndex = 195;
            this.linkedButton1.Text = "linkParceiroDeNegocio";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.codigoParceiroDeNegocioEdit;
            this.staticText3.Location = new System.Drawing.Point(12, 49);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(124, 17);
            this.staticText3.TabIndex = 194;
            this.staticText3.Text = "Parceiro de Negócio";
            // 
            // nomeParceiroDeNegocioEdit
            // 
            this.nomeParceiroDeNegocioEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeParceiroDeNegocioEdit.DataSourceInformation = null;
            this.nomeParceiroDeNegocioEdit.EditValue = "";
            this.nomeParceiroDeNegocioEdit.Location = new System.Drawing.Point(234, 49);
            this.nomeParceiroDeNegocioEdit.Name = "nomeParceiroDeNegocioEdit";
            this.nomeParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.nomeParceiroDeNegocioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nomeParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeParceiroDeNegocioEdit.Size = new System.Drawing.Size(312, 17);
            this.nomeParceiroDeNegocioEdit.TabIndex = 196;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(234, 30);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(312, 17);
            this.nomeDoContratoEdit.TabIndex = 198;
            // 
            // filialStatic
            // 
            this.filialStatic.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.filialStatic.LinkedTo = this.ComboBoxEditFilial;
            this.filialStatic.Location = new System.Drawing.Point(12, 68);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(125, 17);
            this.filialStatic.TabIndex = 200;
            this.filialStatic.Text = "Filial";
            // 
            // ComboBoxEditFilial
            // 
            this.ComboBoxEditFilial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxEditFilial.DataSourceInformation = null;
            this.ComboBoxEditFilial.Location = new System.Drawing.Point(137, 68);
            this.ComboBoxEditFilial.Name = "ComboBoxEditFilial";
            this.ComboBoxEditFilial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.ComboBoxEditFilial.Properties.Appearance.Options.UseFont = true;
            this.ComboBoxEditFilial.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ComboBoxEditFilial.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.ComboBoxEditFilial.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ComboBoxEditFilial.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.ComboBoxEditFilial.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.ComboBoxEditFilial.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.ComboBoxEditFilial.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ComboBoxEditFilial.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.ComboBoxEditFilial.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.ComboBoxEditFilial.Properties.AutoHeight = false;
            this.ComboBoxEditFilial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxEditFilial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboBoxEditFilial.Size = new System.Drawing.Size(409, 17);
            this.ComboBoxEditFilial.TabIndex = 199;
            // 
            // CancelarRelatorioButton
            // 
            this.CancelarRelatorioButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelarRelatorioButton.Location = new System.Drawing.Point(88, 134);
            this.CancelarRelatorioButton.Name = "CancelarRelatorioButton";
            this.CancelarRelatorioButton.Size = new System.Drawing.Size(69, 23);
            this.CancelarRelatorioButton.TabIndex = 201;
            this.CancelarRelatorioButton.Text = "OK";
            this.CancelarRelatorioButton.Click += new System.EventHandler(this.CancelarRelatorioButton_Click);
            // 
            // RelatorioPagamentoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 164);
            this.Controls.Add(this.CancelarRelatorioButton);
            this.Controls.Add(this.filialStatic);
            this.Controls.Add(this.ComboBoxEditFilial);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.codigoParceiroDeNegocioEdit);
            this.Controls.Add(this.linkedButton1);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.nomeParceiroDeNegocioEdit);
            this.Controls.Add(this.checkedComboBoxEditTipoDePagamento);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.contratoStatic);
            this.Controls.Add(this.GerarRelatorioButton);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.pagamento);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.checkedComboBoxEditSituacaoBoleto);
            this.Controls.Add(this.limparPrevisaoButton);
            this.Controls.Add(this.situacaoBoleto);
            this.Controls.Add(this.dataDaPrevisaoDeStatic);
            this.Controls.Add(this.dataPagamentoInicioEdit);
            this.Controls.Add(this.dataPrevisaoAteStatic);
            this.Controls.Add(this.dataPagamentoFimEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "RelatorioPagamentoForm";
            this.Text = "Relatório de Pagamento Eletrônico";
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSituacaoBoleto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoFimEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoFimEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditTipoDePagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEditFilial.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
