#nullable disable
namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    partial class FormParametroCobranca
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
            this.lblSeriesStr = new Obberel.UI.StaticText();
            this.cboSeriesStr = new Obberel.UI.ComboBox();
            this.lblModel = new Obberel.UI.StaticText();
            this.cboModelID = new Obberel.UI.ComboBox();
            this.lblPaymentDflt = new Obberel.UI.StaticText();
            this.txtPaymentDlt = new Obberel.UI.EditText();
            this.chkNoPrint = new Obberel.UI.CheckBox();
            this.lblListObjectCode = new Obberel.UI.StaticText();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.Label2 = new Obberel.UI.StaticText();
            this.cboPrintBill = new System.Windows.Forms.ComboBox();
            this.grdObjectType = new Obberel.UI.DataGrid();
            this.ViewObjectType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdRemover = new Obberel.UI.Button();
            this.cmdAdicionar = new Obberel.UI.Button();
            this.cmdPaymentMean = new Obberel.UI.ChooseButton();
            this.txtComputer = new Obberel.UI.EditText();
            this.lblComputer = new Obberel.UI.StaticText();
            this.txtUserName = new Obberel.UI.EditText();
            this.lblUserName = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtCompany = new Obberel.UI.EditTextButton();
            this.cmdUserName = new Obberel.UI.ChooseButton();
            this.lblPrjCode = new Obberel.UI.StaticText();
            this.txtPrjCode = new Obberel.UI.EditTextButton();
            this.txtPrjName = new Obberel.UI.EditTextButton();
            this.txtCompanyName = new Obberel.UI.EditTextButton();
            this.chkPrintDanfe = new Obberel.UI.CheckBox();
            this.staticText2 = new Obberel.UI.StaticText();
            this.nrPrintBoeEd = new Obberel.UI.EditText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.nrPrintDanfeEd = new Obberel.UI.EditText();
            this.chkNaoExibirParcelaNaoGeraBoleto = new Obberel.UI.CheckBox();
            this.chkNaoExigirNomeArquivoExportacaoEmLote = new Obberel.UI.CheckBox();
            this.chkListarSomenteNotasFormaDePagamentoBoleto = new Obberel.UI.CheckBox();
            this.cmdReplicar = new Obberel.UI.Button();
            this.chkExibirParcelas = new Obberel.UI.CheckBox();
            this.chkEnviarWhatsAppNfeNfse = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeriesStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModelID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrintBoeEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrintDanfeEd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeriesStr
            // 
            this.lblSeriesStr.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeriesStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblSeriesStr.LinkedTo = this.cboSeriesStr;
            this.lblSeriesStr.Location = new System.Drawing.Point(8, 158);
            this.lblSeriesStr.Name = "lblSeriesStr";
            this.lblSeriesStr.Size = new System.Drawing.Size(203, 16);
            this.lblSeriesStr.TabIndex = 81;
            this.lblSeriesStr.Text = "Série";
            this.lblSeriesStr.Visible = false;
            // 
            // cboSeriesStr
            // 
            this.cboSeriesStr.DataSourceInformation = null;
            this.cboSeriesStr.Location = new System.Drawing.Point(211, 158);
            this.cboSeriesStr.Name = "cboSeriesStr";
            this.cboSeriesStr.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cboSeriesStr.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboSeriesStr.Properties.Appearance.Options.UseBackColor = true;
            this.cboSeriesStr.Properties.Appearance.Options.UseFont = true;
            this.cboSeriesStr.Properties.AutoHeight = false;
            this.cboSeriesStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSeriesStr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSeriesStr.ShowTextCombo = Obberel.UI.eShowTextCombo.Desc;
            this.cboSeriesStr.Size = new System.Drawing.Size(348, 16);
            this.cboSeriesStr.TabIndex = 10;
            this.cboSeriesStr.ValueAlign = Obberel.UI.eValueAlign.Left;
            this.cboSeriesStr.Visible = false;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblModel.LinkedTo = this.cboModelID;
            this.lblModel.Location = new System.Drawing.Point(8, 135);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(203, 16);
            this.lblModel.TabIndex = 78;
            this.lblModel.Text = "Modelo";
            // 
            // cboModelID
            // 
            this.cboModelID.DataSourceInformation = null;
            this.cboModelID.Location = new System.Drawing.Point(211, 135);
            this.cboModelID.Name = "cboModelID";
            this.cboModelID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cboModelID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboModelID.Properties.Appearance.Options.UseBackColor = true;
            this.cboModelID.Properties.Appearance.Options.UseFont = true;
            this.cboModelID.Properties.AutoHeight = false;
            this.cboModelID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboModelID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModelID.ShowTextCombo = Obberel.UI.eShowTextCombo.Desc;
            this.cboModelID.Size = new System.Drawing.Size(348, 16);
            this.cboModelID.TabIndex = 9;
            this.cboModelID.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lblPaymentDflt
            // 
            this.lblPaymentDflt.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentDflt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblPaymentDflt.LinkedTo = this.txtPaymentDlt;
            this.lblPaymentDflt.Location = new System.Drawing.Point(8, 112);
            this.lblPaymentDflt.Name = "lblPaymentDflt";
            this.lblPaymentDflt.Size = new System.Drawing.Size(203, 17);
            this.lblPaymentDflt.TabIndex = 73;
            this.lblPaymentDflt.Text = "NF sem forma de pagamento usar:";
            // 
            // txtPaymentDlt
            // 
            this.txtPaymentDlt.DataSourceInformation = null;
            this.txtPaymentDlt.Enabled = false;
            this.txtPaymentDlt.Location = new System.Drawing.Point(211, 112);
            this.txtPaymentDlt.Name = "txtPaymentDlt";
            this.txtPaymentDlt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtPaymentDlt.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.txtPaymentDlt.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentDlt.Properties.Appearance.Options.UseForeColor = true;
            this.txtPaymentDlt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaymentDlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPaymentDlt.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPaymentDlt.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPaymentDlt.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPaymentDlt.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtPaymentDlt.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtPaymentDlt.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtPaymentDlt.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPaymentDlt.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPaymentDlt.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtPaymentDlt.Properties.AutoHeight = false;
            this.txtPaymentDlt.Properties.DisplayFormat.FormatString = "n0";
            this.txtPaymentDlt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPaymentDlt.Properties.EditFormat.FormatString = "n0";
            this.txtPaymentDlt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPaymentDlt.Size = new System.Drawing.Size(327, 17);
            this.txtPaymentDlt.TabIndex = 8;
            // 
            // chkNoPrint
            // 
            this.chkNoPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(223)))), ((int)(((byte)(206)))));
            this.chkNoPrint.DataSourceInformation = null;
            this.chkNoPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkNoPrint.Font = new System.Drawing.Font("Tahoma", 7.800001F);
            this.chkNoPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(77)))), ((int)(((byte)(74)))));
            this.chkNoPrint.Location = new System.Drawing.Point(8, 71);
            this.chkNoPrint.Name = "chkNoPrint";
            this.chkNoPrint.Size = new System.Drawing.Size(203, 15);
            this.chkNoPrint.TabIndex = 7;
            this.chkNoPrint.Text = "Não exibir caixa de impressão";
            this.chkNoPrint.UseVisualStyleBackColor = true;
            // 
            // lblListObjectCode
            // 
            this.lblListObjectCode.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListObjectCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblListObjectCode.LinkedTo = null;
            this.lblListObjectCode.Location = new System.Drawing.Point(5, 317);
            this.lblListObjectCode.Name = "lblListObjectCode";
            this.lblListObjectCode.Size = new System.Drawing.Size(235, 13);
            this.lblListObjectCode.TabIndex = 67;
            this.lblListObjectCode.Text = "Tipos de Documentos";
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdCancel.Location = new System.Drawing.Point(80, 448);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 22);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOk.Location = new System.Drawing.Point(5, 448);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(68, 22);
            this.cmdOk.TabIndex = 16;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Label2.LinkedTo = this.cboPrintBill;
            this.Label2.Location = new System.Drawing.Point(8, 205);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(203, 20);
            this.Label2.TabIndex = 88;
            this.Label2.Text = "Impressora";
            // 
            // cboPrintBill
            // 
            this.cboPrintBill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintBill.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboPrintBill.FormattingEnabled = true;
            this.cboPrintBill.Location = new System.Drawing.Point(211, 205);
            this.cboPrintBill.Name = "cboPrintBill";
            this.cboPrintBill.Size = new System.Drawing.Size(348, 20);
            this.cboPrintBill.TabIndex = 12;
            // 
            // grdObjectType
            // 
            this.grdObjectType.DontSavePosition = false;
            this.grdObjectType.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdObjectType.Location = new System.Drawing.Point(7, 333);
            this.grdObjectType.MainView = this.ViewObjectType;
            this.grdObjectType.Name = "grdObjectType";
            this.grdObjectType.Size = new System.Drawing.Size(552, 109);
            this.grdObjectType.TabIndex = 15;
            this.grdObjectType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewObjectType});
            // 
            // ViewObjectType
            // 
            this.ViewObjectType.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjectType.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewObjectType.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjectType.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjectType.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjectType.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjectType.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjectType.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjectType.GridControl = this.grdObjectType;
            this.ViewObjectType.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewObjectType.Name = "ViewObjectType";
            this.ViewObjectType.OptionsView.ColumnAutoWidth = false;
            this.ViewObjectType.OptionsView.ShowGroupPanel = false;
            // 
            // cmdRemover
            // 
            this.cmdRemover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdRemover.Location = new System.Drawing.Point(491, 448);
            this.cmdRemover.Name = "cmdRemover";
            this.cmdRemover.Size = new System.Drawing.Size(70, 22);
            this.cmdRemover.TabIndex = 19;
            this.cmdRemover.Text = "Remover";
            this.cmdRemover.Click += new System.EventHandler(this.cmdRemover_Click);
            // 
            // cmdAdicionar
            // 
            this.cmdAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdAdicionar.Location = new System.Drawing.Point(418, 448);
            this.cmdAdicionar.Name = "cmdAdicionar";
            this.cmdAdicionar.Size = new System.Drawing.Size(68, 22);
            this.cmdAdicionar.TabIndex = 18;
            this.cmdAdicionar.Text = "Adicionar";
            this.cmdAdicionar.Click += new System.EventHandler(this.cmdAdicionar_Click);
            // 
            // cmdPaymentMean
            // 
            this.cmdPaymentMean.Location = new System.Drawing.Point(544, 112);
            this.cmdPaymentMean.Name = "cmdPaymentMean";
            this.cmdPaymentMean.Size = new System.Drawing.Size(15, 17);
            this.cmdPaymentMean.TabIndex = 94;
            this.cmdPaymentMean.Text = "cmdPaymentMean";
            this.cmdPaymentMean.Click += new System.EventHandler(this.cmdPaymentMean_Click);
            // 
            // txtComputer
            // 
            this.txtComputer.DataSourceInformation = null;
            this.txtComputer.Location = new System.Drawing.Point(149, 27);
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtComputer.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.txtComputer.Properties.Appearance.Options.UseFont = true;
            this.txtComputer.Properties.Appearance.Options.UseForeColor = true;
            this.txtComputer.Properties.Appearance.Options.UseTextOptions = true;
            this.txtComputer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtComputer.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtComputer.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtComputer.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtComputer.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtComputer.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtComputer.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtComputer.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtComputer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtComputer.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtComputer.Properties.AutoHeight = false;
            this.txtComputer.Properties.DisplayFormat.FormatString = "n0";
            this.txtComputer.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtComputer.Properties.EditFormat.FormatString = "n0";
            this.txtComputer.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtComputer.Size = new System.Drawing.Size(410, 17);
            this.txtComputer.TabIndex = 2;
            // 
            // lblComputer
            // 
            this.lblComputer.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComputer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblComputer.LinkedTo = this.txtComputer;
            this.lblComputer.Location = new System.Drawing.Point(7, 27);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(142, 17);
            this.lblComputer.TabIndex = 96;
            this.lblComputer.Text = "Computador";
            // 
            // txtUserName
            // 
            this.txtUserName.DataSourceInformation = null;
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(149, 48);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtUserName.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Properties.Appearance.Options.UseForeColor = true;
            this.txtUserName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUserName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtUserName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUserName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtUserName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtUserName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtUserName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtUserName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtUserName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUserName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUserName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtUserName.Properties.AutoHeight = false;
            this.txtUserName.Properties.DisplayFormat.FormatString = "n0";
            this.txtUserName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUserName.Properties.EditFormat.FormatString = "n0";
            this.txtUserName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUserName.Size = new System.Drawing.Size(389, 17);
            this.txtUserName.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblUserName.LinkedTo = this.txtUserName;
            this.lblUserName.Location = new System.Drawing.Point(7, 48);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(142, 17);
            this.lblUserName.TabIndex = 98;
            this.lblUserName.Text = "Usuário";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.txtCompany;
            this.staticText1.Location = new System.Drawing.Point(7, 7);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(142, 17);
            this.staticText1.TabIndex = 100;
            this.staticText1.Text = "Empresa";
            // 
            // txtCompany
            // 
            this.txtCompany.DataSourceInformation = null;
            this.txtCompany.DecimalPlaces = 0;
            this.txtCompany.Location = new System.Drawing.Point(149, 7);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompany.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.txtCompany.Properties.Appearance.Options.UseFont = true;
            this.txtCompany.Properties.Appearance.Options.UseForeColor = true;
            this.txtCompany.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompany.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AutoHeight = false;
            this.txtCompany.Size = new System.Drawing.Size(94, 17);
            this.txtCompany.TabIndex = 107;
            // 
            // cmdUserName
            // 
            this.cmdUserName.Location = new System.Drawing.Point(544, 51);
            this.cmdUserName.Name = "cmdUserName";
            this.cmdUserName.Size = new System.Drawing.Size(15, 17);
            this.cmdUserName.TabIndex = 103;
            this.cmdUserName.Text = "chooseButton1";
            // 
            // lblPrjCode
            // 
            this.lblPrjCode.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrjCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblPrjCode.LinkedTo = this.txtPrjCode;
            this.lblPrjCode.Location = new System.Drawing.Point(5, 255);
            this.lblPrjCode.Name = "lblPrjCode";
            this.lblPrjCode.Size = new System.Drawing.Size(203, 17);
            this.lblPrjCode.TabIndex = 105;
            this.lblPrjCode.Text = "Projeto";
            // 
            // txtPrjCode
            // 
            this.txtPrjCode.DataSourceInformation = null;
            this.txtPrjCode.Location = new System.Drawing.Point(208, 255);
            this.txtPrjCode.Name = "txtPrjCode";
            this.txtPrjCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtPrjCode.Properties.Appearance.Options.UseFont = true;
            this.txtPrjCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrjCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPrjCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPrjCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPrjCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPrjCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtPrjCode.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtPrjCode.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtPrjCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPrjCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPrjCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtPrjCode.Properties.AutoHeight = false;
            this.txtPrjCode.Properties.DisplayFormat.FormatString = "f0";
            this.txtPrjCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrjCode.Properties.EditFormat.FormatString = "f0";
            this.txtPrjCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrjCode.Size = new System.Drawing.Size(73, 17);
            this.txtPrjCode.TabIndex = 13;
            // 
            // txtPrjName
            // 
            this.txtPrjName.DataSourceInformation = null;
            this.txtPrjName.Location = new System.Drawing.Point(287, 255);
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtPrjName.Properties.Appearance.Options.UseFont = true;
            this.txtPrjName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrjName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPrjName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPrjName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPrjName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPrjName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtPrjName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPrjName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtPrjName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtPrjName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtPrjName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtPrjName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPrjName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPrjName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPrjName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtPrjName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtPrjName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPrjName.Properties.AutoHeight = false;
            this.txtPrjName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrjName.Properties.DisplayFormat.FormatString = "f0";
            this.txtPrjName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrjName.Properties.EditFormat.FormatString = "f0";
            this.txtPrjName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrjName.Size = new System.Drawing.Size(272, 17);
            this.txtPrjName.TabIndex = 14;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.DataSourceInformation = null;
            this.txtCompanyName.Location = new System.Drawing.Point(249, 7);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompanyName.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AutoHeight = false;
            this.txtCompanyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCompanyName.Properties.DisplayFormat.FormatString = "f0";
            this.txtCompanyName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Properties.EditFormat.FormatString = "f0";
            this.txtCompanyName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Size = new System.Drawing.Size(310, 17);
            this.txtCompanyName.TabIndex = 108;
            // 
            // chkPrintDanfe
            // 
            this.chkPrintDanfe.AutoSize = true;
            this.chkPrintDanfe.DataSourceInformation = null;
            this.chkPrintDanfe.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintDanfe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkPrintDanfe.Location = new System.Drawing.Point(8, 180);
            this.chkPrintDanfe.Name = "chkPrintDanfe";
            this.chkPrintDanfe.Size = new System.Drawing.Size(247, 17);
            this.chkPrintDanfe.TabIndex = 109;
            this.chkPrintDanfe.Text = "Enviar E-mail / Imprimir NFe / NFSe com boleto";
            this.chkPrintDanfe.UseVisualStyleBackColor = true;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.nrPrintBoeEd;
            this.staticText2.Location = new System.Drawing.Point(5, 235);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(203, 17);
            this.staticText2.TabIndex = 105;
            this.staticText2.Text = "Nº Cópia(s) de Boletos p/ Impressão";
            // 
            // nrPrintBoeEd
            // 
            this.nrPrintBoeEd.DataSourceInformation = null;
            this.nrPrintBoeEd.Location = new System.Drawing.Point(208, 235);
            this.nrPrintBoeEd.Name = "nrPrintBoeEd";
            this.nrPrintBoeEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nrPrintBoeEd.Properties.Appearance.Options.UseFont = true;
            this.nrPrintBoeEd.Properties.Appearance.Options.UseTextOptions = true;
            this.nrPrintBoeEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nrPrintBoeEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrPrintBoeEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nrPrintBoeEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nrPrintBoeEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nrPrintBoeEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nrPrintBoeEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nrPrintBoeEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrPrintBoeEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nrPrintBoeEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nrPrintBoeEd.Properties.AutoHeight = false;
            this.nrPrintBoeEd.Properties.DisplayFormat.FormatString = "f0";
            this.nrPrintBoeEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrPrintBoeEd.Properties.EditFormat.FormatString = "f0";
            this.nrPrintBoeEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrPrintBoeEd.Size = new System.Drawing.Size(73, 17);
            this.nrPrintBoeEd.TabIndex = 13;
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.nrPrintDanfeEd;
            this.staticText3.Location = new System.Drawing.Point(283, 235);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(203, 17);
            this.staticText3.TabIndex = 105;
            this.staticText3.Text = "Nº Cópia(s) de NFe / NFSe p/ Impressão";
            // 
            // nrPrintDanfeEd
            // 
            this.nrPrintDanfeEd.DataSourceInformation = null;
            this.nrPrintDanfeEd.Location = new System.Drawing.Point(486, 235);
            this.nrPrintDanfeEd.Name = "nrPrintDanfeEd";
            this.nrPrintDanfeEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nrPrintDanfeEd.Properties.Appearance.Options.UseFont = true;
            this.nrPrintDanfeEd.Properties.Appearance.Options.UseTextOptions = true;
            this.nrPrintDanfeEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nrPrintDanfeEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrPrintDanfeEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nrPrintDanfeEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nrPrintDanfeEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nrPrintDanfeEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nrPrintDanfeEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nrPrintDanfeEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrPrintDanfeEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nrPrintDanfeEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nrPrintDanfeEd.Properties.AutoHeight = false;
            this.nrPrintDanfeEd.Properties.DisplayFormat.FormatString = "f0";
            this.nrPrintDanfeEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrPrintDanfeEd.Properties.EditFormat.FormatString = "f0";
            this.nrPrintDanfeEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrPrintDanfeEd.Size = new System.Drawing.Size(73, 17);
            this.nrPrintDanfeEd.TabIndex = 13;
            // 
            // chkNaoExibirParcelaNaoGeraBoleto
            // 
            this.chkNaoExibirParcelaNaoGeraBoleto.AutoSize = true;
            this.chkNaoExibirParcelaNaoGeraBoleto.DataSourceInformation = null;
            this.chkNaoExibirParcelaNaoGeraBoleto.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNaoExibirParcelaNaoGeraBoleto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkNaoExibirParcelaNaoGeraBoleto.Location = new System.Drawing.Point(8, 92);
            this.chkNaoExibirParcelaNaoGeraBoleto.Name = "chkNaoExibirParcelaNaoGeraBoleto";
            this.chkNaoExibirParcelaNaoGeraBoleto.Size = new System.Drawing.Size(225, 17);
            this.chkNaoExibirParcelaNaoGeraBoleto.TabIndex = 109;
            this.chkNaoExibirParcelaNaoGeraBoleto.Text = "Não exibir parcelas que não geram boleto";
            this.chkNaoExibirParcelaNaoGeraBoleto.UseVisualStyleBackColor = true;
            // 
            // chkNaoExigirNomeArquivoExportacaoEmLote
            // 
            this.chkNaoExigirNomeArquivoExportacaoEmLote.AutoSize = true;
            this.chkNaoExigirNomeArquivoExportacaoEmLote.DataSourceInformation = null;
            this.chkNaoExigirNomeArquivoExportacaoEmLote.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNaoExigirNomeArquivoExportacaoEmLote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkNaoExigirNomeArquivoExportacaoEmLote.Location = new System.Drawing.Point(7, 278);
            this.chkNaoExigirNomeArquivoExportacaoEmLote.Name = "chkNaoExigirNomeArquivoExportacaoEmLote";
            this.chkNaoExigirNomeArquivoExportacaoEmLote.Size = new System.Drawing.Size(364, 17);
            this.chkNaoExigirNomeArquivoExportacaoEmLote.TabIndex = 109;
            this.chkNaoExigirNomeArquivoExportacaoEmLote.Text = "Não exigir nome e local do arquivo para exportação de boletos em lote";
            this.chkNaoExigirNomeArquivoExportacaoEmLote.UseVisualStyleBackColor = true;
            // 
            // chkListarSomenteNotasFormaDePagamentoBoleto
            // 
            this.chkListarSomenteNotasFormaDePagamentoBoleto.AutoSize = true;
            this.chkListarSomenteNotasFormaDePagamentoBoleto.DataSourceInformation = null;
            this.chkListarSomenteNotasFormaDePagamentoBoleto.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListarSomenteNotasFormaDePagamentoBoleto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkListarSomenteNotasFormaDePagamentoBoleto.Location = new System.Drawing.Point(7, 297);
            this.chkListarSomenteNotasFormaDePagamentoBoleto.Name = "chkListarSomenteNotasFormaDePagamentoBoleto";
            this.chkListarSomenteNotasFormaDePagamentoBoleto.Size = new System.Drawing.Size(284, 17);
            this.chkListarSomenteNotasFormaDePagamentoBoleto.TabIndex = 109;
            this.chkListarSomenteNotasFormaDePagamentoBoleto.Text = "Listar somente notas com forma de pagamento boleto";
            this.chkListarSomenteNotasFormaDePagamentoBoleto.UseVisualStyleBackColor = true;
            // 
            // cmdReplicar
            // 
            this.cmdReplicar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdReplicar.Location = new System.Drawing.Point(344, 448);
            this.cmdReplicar.Name = "cmdReplicar";
            this.cmdReplicar.Size = new System.Drawing.Size(68, 22);
            this.cmdReplicar.TabIndex = 110;
            this.cmdReplicar.Text = "Replicar";
            this.cmdReplicar.Click += new System.EventHandler(this.cmdReplicar_Click);
            // 
            // chkExibirParcelas
            // 
            this.chkExibirParcelas.AutoSize = true;
            this.chkExibirParcelas.DataSourceInformation = null;
            this.chkExibirParcelas.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExibirParcelas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkExibirParcelas.Location = new System.Drawing.Point(249, 92);
            this.chkExibirParcelas.Name = "chkExibirParcelas";
            this.chkExibirParcelas.Size = new System.Drawing.Size(95, 17);
            this.chkExibirParcelas.TabIndex = 111;
            this.chkExibirParcelas.Text = "Exibir Parcelas";
            this.chkExibirParcelas.UseVisualStyleBackColor = true;
            // 
            // chkEnviarWhatsAppNfeNfse
            // 
            this.chkEnviarWhatsAppNfeNfse.AutoSize = true;
            this.chkEnviarWhatsAppNfeNfse.DataSourceInformation = null;
            this.chkEnviarWhatsAppNfeNfse.Font = new System.Drawing.Font("Tahoma", 7.850001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnviarWhatsAppNfeNfse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkEnviarWhatsAppNfeNfse.Location = new System.Drawing.Point(261, 180);
            this.chkEnviarWhatsAppNfeNfse.Name = "chkEnviarWhatsAppNfeNfse";
            this.chkEnviarWhatsAppNfeNfse.Size = new System.Drawing.Size(188, 17);
            this.chkEnviarWhatsAppNfeNfse.TabIndex = 112;
            this.chkEnviarWhatsAppNfeNfse.Text = "Enviar WhatsApp com NFe / NFSe";
            this.chkEnviarWhatsAppNfeNfse.UseVisualStyleBackColor = true;
            // 
            // FormParametroCobranca
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 478);
            this.Controls.Add(this.chkEnviarWhatsAppNfeNfse);
            this.Controls.Add(this.chkExibirParcelas);
            this.Controls.Add(this.cmdReplicar);
            this.Controls.Add(this.chkNaoExibirParcelaNaoGeraBoleto);
            this.Controls.Add(this.chkListarSomenteNotasFormaDePagamentoBoleto);
            this.Controls.Add(this.chkNaoExigirNomeArquivoExportacaoEmLote);
            this.Controls.Add(this.chkPrintDanfe);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtPrjName);
            this.Controls.Add(this.nrPrintDanfeEd);
            this.Controls.Add(this.nrPrintBoeEd);
            this.Controls.Add(this.txtPrjCode);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.lblPrjCode);
            this.Controls.Add(this.cmdUserName);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtComputer);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.cboSeriesStr);
            this.Controls.Add(this.cmdPaymentMean);
            this.Controls.Add(this.cboModelID);
            this.Controls.Add(this.cmdRemover);
            this.Controls.Add(this.cmdAdicionar);
            this.Controls.Add(this.grdObjectType);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.cboPrintBill);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblSeriesStr);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.txtPaymentDlt);
            this.Controls.Add(this.lblPaymentDflt);
            this.Controls.Add(this.chkNoPrint);
            this.Controls.Add(this.lblListObjectCode);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParametroCobranca";
            this.Text = "Parâmetros";
            ((System.ComponentModel.ISupportInitialize)(this.cboSeriesStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModelID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrintBoeEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrintDanfeEd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Obberel.UI.DataGrid grdObjectType;
        private Obberel.UI.ComboBox cboModelID;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewObjectType;
        private Obberel.UI.ChooseButton cmdPaymentMean;
        private Obberel.UI.ComboBox cboSeriesStr;
        private Obberel.UI.ChooseButton cmdUserName;
        private Obberel.UI.EditTextButton txtPrjName;
        private Obberel.UI.EditTextButton txtPrjCode;
        private Obberel.UI.EditTextButton txtCompanyName;
        private Obberel.UI.CheckBox chkPrintDanfe;
        private Obberel.UI.EditText nrPrintBoeEd;
        private Obberel.UI.EditText nrPrintDanfeEd;
        private Obberel.UI.CheckBox chkNaoExibirParcelaNaoGeraBoleto;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextButton txtCompany;
        private Obberel.UI.StaticText lblPrjCode;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblUserName;
        private Obberel.UI.EditText txtUserName;
        private Obberel.UI.StaticText lblComputer;
        private Obberel.UI.EditText txtComputer;
        private System.Windows.Forms.ComboBox cboPrintBill;
        private Obberel.UI.Button cmdAdicionar;
        private Obberel.UI.Button cmdRemover;
        private Obberel.UI.EditText txtPaymentDlt;
        private Obberel.UI.StaticText lblListObjectCode;
        private Obberel.UI.CheckBox chkNoPrint;
        private Obberel.UI.StaticText lblPaymentDflt;
        private Obberel.UI.StaticText lblModel;
        private Obberel.UI.StaticText lblSeriesStr;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.StaticText Label2;
        private Obberel.UI.CheckBox chkNaoExigirNomeArquivoExportacaoEmLote;
        private Obberel.UI.CheckBox chkListarSomenteNotasFormaDePagamentoBoleto;
        private Obberel.UI.Button cmdReplicar;
        private Obberel.UI.CheckBox chkExibirParcelas;
        private Obberel.UI.CheckBox chkEnviarWhatsAppNfeNfse;
    }
}
