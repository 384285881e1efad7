namespace MeldeVel.UI.IntegracaosVanOnline
{
    partial class FormHistoricoIntegracaoVanApi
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdProcessar = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.codigoDoBancoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.buttonLimparFiltro = new Obberel.UI.Button();
            this.buttonListar = new Obberel.UI.Button();
            this.dataDoArquivoAteEdit = new Obberel.UI.EditDateTime();
            this.dataDoArquivoDeEdit = new Obberel.UI.EditDateTime();
            this.processoCbo = new Obberel.UI.ComboBoxSimple();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lblContract = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.dataDoProcessamentoDeEdit = new Obberel.UI.EditDateTime();
            this.staticText5 = new Obberel.UI.StaticText();
            this.dataDoProcessamentoAteEdit = new Obberel.UI.EditDateTime();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdHistorico = new Obberel.UI.DataGrid();
            this.viewHistorico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.staticText6 = new Obberel.UI.StaticText();
            this.statusCbo = new Obberel.UI.ComboBoxSimple();
            this.cmdSalvar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processoCbo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCbo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdProcessar
            // 
            this.cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcessar.Location = new System.Drawing.Point(774, 537);
            this.cmdProcessar.Name = "cmdProcessar";
            this.cmdProcessar.Size = new System.Drawing.Size(75, 23);
            this.cmdProcessar.TabIndex = 13;
            this.cmdProcessar.Text = "Processar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.cmdOK.Location = new System.Drawing.Point(10, 537);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 11;
            this.cmdOK.Text = "OK";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(762, 175);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Processados";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // codigoDoBancoEdit
            // 
            this.codigoDoBancoEdit.DataSourceInformation = null;
            this.codigoDoBancoEdit.EditValue = "";
            this.codigoDoBancoEdit.Location = new System.Drawing.Point(161, 9);
            this.codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            this.codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoDoBancoEdit.Properties.AutoHeight = false;
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoBancoEdit.Size = new System.Drawing.Size(108, 17);
            this.codigoDoBancoEdit.TabIndex = 0;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(270, 9);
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
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(381, 17);
            this.nomeDoContratoEdit.TabIndex = 1;
            // 
            // buttonLimparFiltro
            // 
            this.buttonLimparFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonLimparFiltro.Location = new System.Drawing.Point(779, 32);
            this.buttonLimparFiltro.Name = "buttonLimparFiltro";
            this.buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
            this.buttonLimparFiltro.TabIndex = 9;
            this.buttonLimparFiltro.Text = "Limpar Filtro";
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonListar.Location = new System.Drawing.Point(779, 6);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(78, 23);
            this.buttonListar.TabIndex = 8;
            this.buttonListar.Text = "Listar";
            // 
            // dataDoArquivoAteEdit
            // 
            this.dataDoArquivoAteEdit.DataSourceInformation = null;
            this.dataDoArquivoAteEdit.EditValue = null;
            this.dataDoArquivoAteEdit.Location = new System.Drawing.Point(307, 27);
            this.dataDoArquivoAteEdit.Name = "dataDoArquivoAteEdit";
            this.dataDoArquivoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoArquivoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoArquivoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoArquivoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoArquivoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoArquivoAteEdit.TabIndex = 3;
            // 
            // dataDoArquivoDeEdit
            // 
            this.dataDoArquivoDeEdit.DataSourceInformation = null;
            this.dataDoArquivoDeEdit.EditValue = null;
            this.dataDoArquivoDeEdit.Location = new System.Drawing.Point(161, 27);
            this.dataDoArquivoDeEdit.Name = "dataDoArquivoDeEdit";
            this.dataDoArquivoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoArquivoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoArquivoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoArquivoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoArquivoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoArquivoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoArquivoDeEdit.TabIndex = 2;
            // 
            // processoCbo
            // 
            this.processoCbo.DataSourceInformation = null;
            this.processoCbo.Location = new System.Drawing.Point(161, 70);
            this.processoCbo.Name = "processoCbo";
            this.processoCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.processoCbo.Properties.Appearance.Options.UseFont = true;
            this.processoCbo.Properties.AutoHeight = false;
            this.processoCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.processoCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.processoCbo.Size = new System.Drawing.Size(254, 17);
            this.processoCbo.TabIndex = 6;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.processoCbo;
            this.staticText2.Location = new System.Drawing.Point(12, 70);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(149, 17);
            this.staticText2.TabIndex = 20;
            this.staticText2.Text = "Processo";
            // 
            // staticText3
            // 
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.dataDoArquivoAteEdit;
            this.staticText3.Location = new System.Drawing.Point(275, 27);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(32, 20);
            this.staticText3.TabIndex = 18;
            this.staticText3.Text = "Até";
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataDoArquivoDeEdit;
            this.staticText1.Location = new System.Drawing.Point(12, 27);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(149, 20);
            this.staticText1.TabIndex = 16;
            this.staticText1.Text = "Data do Arquivo";
            // 
            // lblContract
            // 
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.codigoDoBancoEdit;
            this.lblContract.Location = new System.Drawing.Point(12, 9);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(149, 17);
            this.lblContract.TabIndex = 12;
            this.lblContract.Text = "Banco";
            // 
            // staticText4
            // 
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.dataDoProcessamentoDeEdit;
            this.staticText4.Location = new System.Drawing.Point(12, 48);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(149, 20);
            this.staticText4.TabIndex = 16;
            this.staticText4.Text = "Data do Processamento";
            // 
            // dataDoProcessamentoDeEdit
            // 
            this.dataDoProcessamentoDeEdit.DataSourceInformation = null;
            this.dataDoProcessamentoDeEdit.EditValue = null;
            this.dataDoProcessamentoDeEdit.Location = new System.Drawing.Point(161, 48);
            this.dataDoProcessamentoDeEdit.Name = "dataDoProcessamentoDeEdit";
            this.dataDoProcessamentoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessamentoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessamentoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoProcessamentoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessamentoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessamentoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessamentoDeEdit.TabIndex = 4;
            // 
            // staticText5
            // 
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.dataDoProcessamentoAteEdit;
            this.staticText5.Location = new System.Drawing.Point(275, 48);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(32, 20);
            this.staticText5.TabIndex = 18;
            this.staticText5.Text = "Até";
            // 
            // dataDoProcessamentoAteEdit
            // 
            this.dataDoProcessamentoAteEdit.DataSourceInformation = null;
            this.dataDoProcessamentoAteEdit.EditValue = null;
            this.dataDoProcessamentoAteEdit.Location = new System.Drawing.Point(307, 48);
            this.dataDoProcessamentoAteEdit.Name = "dataDoProcessamentoAteEdit";
            this.dataDoProcessamentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataDoProcessamentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessamentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessamentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoProcessamentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessamentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessamentoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessamentoAteEdit.TabIndex = 5;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.Name = "gridView5";
            // 
            // gridView6
            // 
            this.gridView6.Name = "gridView6";
            // 
            // grdHistorico
            // 
            this.grdHistorico.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdHistorico.DontSavePosition = false;
            this.grdHistorico.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdHistorico.Location = new System.Drawing.Point(15, 119);
            this.grdHistorico.MainView = this.viewHistorico;
            this.grdHistorico.Name = "grdHistorico";
            this.grdHistorico.Size = new System.Drawing.Size(834, 399);
            this.grdHistorico.TabIndex = 10;
            this.grdHistorico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHistorico});
            // 
            // viewHistorico
            // 
            this.viewHistorico.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewHistorico.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewHistorico.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewHistorico.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewHistorico.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewHistorico.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewHistorico.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewHistorico.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewHistorico.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewHistorico.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewHistorico.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewHistorico.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewHistorico.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewHistorico.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewHistorico.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewHistorico.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewHistorico.GridControl = this.grdHistorico;
            this.viewHistorico.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewHistorico.Name = "viewHistorico";
            this.viewHistorico.OptionsView.ColumnAutoWidth = false;
            this.viewHistorico.OptionsView.ShowGroupPanel = false;
            // 
            // staticText6
            // 
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.statusCbo;
            this.staticText6.Location = new System.Drawing.Point(12, 90);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(149, 17);
            this.staticText6.TabIndex = 20;
            this.staticText6.Text = "Status";
            // 
            // statusCbo
            // 
            this.statusCbo.DataSourceInformation = null;
            this.statusCbo.Location = new System.Drawing.Point(161, 90);
            this.statusCbo.Name = "statusCbo";
            this.statusCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.statusCbo.Properties.Appearance.Options.UseFont = true;
            this.statusCbo.Properties.AutoHeight = false;
            this.statusCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.statusCbo.Size = new System.Drawing.Size(254, 17);
            this.statusCbo.TabIndex = 7;
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalvar.Location = new System.Drawing.Point(678, 537);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(90, 23);
            this.cmdSalvar.TabIndex = 12;
            this.cmdSalvar.Text = "Salvar Arquivo";
            // 
            // FormHistoricoIntegracaoVanApi
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 572);
            this.Controls.Add(this.grdHistorico);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.cmdProcessar);
            this.Controls.Add(this.codigoDoBancoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.buttonLimparFiltro);
            this.Controls.Add(this.buttonListar);
            this.Controls.Add(this.dataDoProcessamentoAteEdit);
            this.Controls.Add(this.dataDoArquivoAteEdit);
            this.Controls.Add(this.dataDoProcessamentoDeEdit);
            this.Controls.Add(this.dataDoArquivoDeEdit);
            this.Controls.Add(this.statusCbo);
            this.Controls.Add(this.processoCbo);
            this.Controls.Add(this.staticText6);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText4);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.cmdOK);
            this.Name = "FormHistoricoIntegracaoVanApi";
            this.Text = "Historico de Integração com VAN via API";
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processoCbo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCbo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Obberel.UI.Button cmdOK;
        private System.Windows.Forms.TabPage tabPage3;
        private Obberel.UI.EditTextButton codigoDoBancoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.EditDateTime dataDoArquivoAteEdit;
        private Obberel.UI.EditDateTime dataDoArquivoDeEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditDateTime dataDoProcessamentoDeEdit;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditDateTime dataDoProcessamentoAteEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private Obberel.UI.DataGrid grdHistorico;
        private DevExpress.XtraGrid.Views.Grid.GridView viewHistorico;
        private Obberel.UI.ComboBoxSimple statusCbo;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.ComboBoxSimple processoCbo;
        private Obberel.UI.Button cmdSalvar;
    }
}
