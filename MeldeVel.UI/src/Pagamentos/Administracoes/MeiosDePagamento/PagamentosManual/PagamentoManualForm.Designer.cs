namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PagamentosManual
{
    partial class PagamentoManualForm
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
            this.tabTipoDePagamento = new Obberel.UI.TabControl();
            this.pagCheque = new DevExpress.XtraTab.XtraTabPage();
            this.txtNumeroInicialCheque = new Obberel.UI.EditTextButton();
            this.staticText18 = new Obberel.UI.StaticText();
            this.cboContacorrenteCheque = new Obberel.UI.ComboBox();
            this.cmdGerar = new Obberel.UI.Button();
            this.chkPagamentoUnicoBancoCheque = new Obberel.UI.CheckBox();
            this.staticText2 = new Obberel.UI.StaticText();
            this.cbBanco = new Obberel.UI.ComboBoxSimple();
            this.staticText15 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtDataVencimentoCheque = new Obberel.UI.EditDateTime();
            this.gridDeCheques = new Obberel.UI.DataGrid();
            this.gridViewDeCheques = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pagTransferencia = new DevExpress.XtraTab.XtraTabPage();
            this.txtNumReferenciaTransf = new Obberel.UI.EditText();
            this.staticText26 = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.txtDataTransferencia = new Obberel.UI.EditDateTime();
            this.txtContaContabilTransf = new Obberel.UI.EditTextButton();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.txtContaContabilTransfNome = new Obberel.UI.EditTextButton();
            this.pagDinheiro = new DevExpress.XtraTab.XtraTabPage();
            this.staticText6 = new Obberel.UI.StaticText();
            this.txtDataPagamento = new Obberel.UI.EditDateTime();
            this.txtContaContabilDinheiro = new Obberel.UI.EditTextButton();
            this.staticText5 = new Obberel.UI.StaticText();
            this.txtContaContabilDinheiroNome = new Obberel.UI.EditTextButton();
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.staticText3 = new Obberel.UI.StaticText();
            this.txtSaldoPagamento = new Obberel.UI.EditText();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.staticText7 = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.tabTipoDePagamento)).BeginInit();
            this.tabTipoDePagamento.SuspendLayout();
            this.pagCheque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroInicialCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContacorrenteCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBanco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataVencimentoCheque.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataVencimentoCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeCheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDeCheques)).BeginInit();
            this.pagTransferencia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReferenciaTransf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataTransferencia.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataTransferencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilTransf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilTransfNome.Properties)).BeginInit();
            this.pagDinheiro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPagamento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDinheiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDinheiroNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoPagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabTipoDePagamento
            // 
            this.tabTipoDePagamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabTipoDePagamento.Location = new System.Drawing.Point(12, 2);
            this.tabTipoDePagamento.Name = "tabTipoDePagamento";
            this.tabTipoDePagamento.SelectedTabPage = this.pagCheque;
            this.tabTipoDePagamento.Size = new System.Drawing.Size(591, 321);
            this.tabTipoDePagamento.TabIndex = 0;
            this.tabTipoDePagamento.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagCheque,
            this.pagTransferencia,
            this.pagDinheiro});
            // 
            // pagCheque
            // 
            this.pagCheque.Controls.Add(this.txtNumeroInicialCheque);
            this.pagCheque.Controls.Add(this.staticText18);
            this.pagCheque.Controls.Add(this.cboContacorrenteCheque);
            this.pagCheque.Controls.Add(this.cmdGerar);
            this.pagCheque.Controls.Add(this.chkPagamentoUnicoBancoCheque);
            this.pagCheque.Controls.Add(this.staticText2);
            this.pagCheque.Controls.Add(this.cbBanco);
            this.pagCheque.Controls.Add(this.staticText15);
            this.pagCheque.Controls.Add(this.staticText1);
            this.pagCheque.Controls.Add(this.txtDataVencimentoCheque);
            this.pagCheque.Controls.Add(this.gridDeCheques);
            this.pagCheque.Name = "pagCheque";
            this.pagCheque.Size = new System.Drawing.Size(584, 294);
            this.pagCheque.Text = "Cheque";
            // 
            // txtNumeroInicialCheque
            // 
            this.txtNumeroInicialCheque.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtNumeroInicialCheque.DataSourceInformation = null;
            this.txtNumeroInicialCheque.DataType = Obberel.UI.BoDataType.dt_SHORT_TEXT;
            this.txtNumeroInicialCheque.EditValue = "";
            this.txtNumeroInicialCheque.Location = new System.Drawing.Point(473, 53);
            this.txtNumeroInicialCheque.Name = "txtNumeroInicialCheque";
            this.txtNumeroInicialCheque.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtNumeroInicialCheque.Properties.Appearance.Options.UseFont = true;
            this.txtNumeroInicialCheque.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNumeroInicialCheque.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNumeroInicialCheque.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtNumeroInicialCheque.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtNumeroInicialCheque.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNumeroInicialCheque.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtNumeroInicialCheque.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtNumeroInicialCheque.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNumeroInicialCheque.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtNumeroInicialCheque.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtNumeroInicialCheque.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtNumeroInicialCheque.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNumeroInicialCheque.Properties.AutoHeight = false;
            this.txtNumeroInicialCheque.Properties.DisplayFormat.FormatString = "f0";
            this.txtNumeroInicialCheque.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumeroInicialCheque.Properties.EditFormat.FormatString = "f0";
            this.txtNumeroInicialCheque.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumeroInicialCheque.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtNumeroInicialCheque.Properties.MaskSettings.Set("mask", "f0");
            this.txtNumeroInicialCheque.Properties.ValidateOnEnterKey = true;
            this.txtNumeroInicialCheque.Size = new System.Drawing.Size(98, 17);
            this.txtNumeroInicialCheque.TabIndex = 136;
            // 
            // staticText18
            // 
            this.staticText18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.staticText18.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText18.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText18.LinkedTo = this.txtNumeroInicialCheque;
            this.staticText18.Location = new System.Drawing.Point(362, 53);
            this.staticText18.Name = "staticText18";
            this.staticText18.Size = new System.Drawing.Size(111, 17);
            this.staticText18.TabIndex = 137;
            this.staticText18.Text = "Nº inicial cheque";
            // 
            // cboContacorrenteCheque
            // 
            this.cboContacorrenteCheque.DataSourceInformation = null;
            this.cboContacorrenteCheque.Location = new System.Drawing.Point(97, 53);
            this.cboContacorrenteCheque.Name = "cboContacorrenteCheque";
            this.cboContacorrenteCheque.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboContacorrenteCheque.Properties.Appearance.Options.UseFont = true;
            this.cboContacorrenteCheque.Properties.AutoHeight = false;
            this.cboContacorrenteCheque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboContacorrenteCheque.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboContacorrenteCheque.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboContacorrenteCheque.Size = new System.Drawing.Size(252, 17);
            this.cboContacorrenteCheque.TabIndex = 135;
            this.cboContacorrenteCheque.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cmdGerar
            // 
            this.cmdGerar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdGerar.Location = new System.Drawing.Point(496, 7);
            this.cmdGerar.Name = "cmdGerar";
            this.cmdGerar.Size = new System.Drawing.Size(75, 23);
            this.cmdGerar.TabIndex = 76;
            this.cmdGerar.Text = "Gerar";
            this.cmdGerar.Click += new System.EventHandler(this.cmdGerar_Click);
            // 
            // chkPagamentoUnicoBancoCheque
            // 
            this.chkPagamentoUnicoBancoCheque.AutoSize = true;
            this.chkPagamentoUnicoBancoCheque.DataSourceInformation = null;
            this.chkPagamentoUnicoBancoCheque.Location = new System.Drawing.Point(245, 10);
            this.chkPagamentoUnicoBancoCheque.Name = "chkPagamentoUnicoBancoCheque";
            this.chkPagamentoUnicoBancoCheque.Size = new System.Drawing.Size(165, 17);
            this.chkPagamentoUnicoBancoCheque.TabIndex = 75;
            this.chkPagamentoUnicoBancoCheque.Text = "Pagamento único para Banco";
            this.chkPagamentoUnicoBancoCheque.UseVisualStyleBackColor = true;
            this.chkPagamentoUnicoBancoCheque.Visible = false;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText2.LinkedTo = this.cboContacorrenteCheque;
            this.staticText2.Location = new System.Drawing.Point(3, 53);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(94, 17);
            this.staticText2.TabIndex = 74;
            this.staticText2.Text = "Conta";
            // 
            // cbBanco
            // 
            this.cbBanco.DataSourceInformation = null;
            this.cbBanco.Location = new System.Drawing.Point(97, 33);
            this.cbBanco.Name = "cbBanco";
            this.cbBanco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbBanco.Properties.Appearance.Options.UseFont = true;
            this.cbBanco.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbBanco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbBanco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBanco.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cbBanco.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbBanco.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbBanco.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbBanco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbBanco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbBanco.Properties.AutoHeight = false;
            this.cbBanco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBanco.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbBanco.Size = new System.Drawing.Size(252, 17);
            this.cbBanco.TabIndex = 73;
            // 
            // staticText15
            // 
            this.staticText15.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText15.LinkedTo = this.cbBanco;
            this.staticText15.Location = new System.Drawing.Point(3, 33);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(94, 17);
            this.staticText15.TabIndex = 74;
            this.staticText15.Text = "Banco";
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = this.txtDataVencimentoCheque;
            this.staticText1.Location = new System.Drawing.Point(3, 9);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(94, 20);
            this.staticText1.TabIndex = 72;
            this.staticText1.Text = "Data Vencimento";
            // 
            // txtDataVencimentoCheque
            // 
            this.txtDataVencimentoCheque.DataSourceInformation = null;
            this.txtDataVencimentoCheque.EditValue = null;
            this.txtDataVencimentoCheque.Location = new System.Drawing.Point(97, 9);
            this.txtDataVencimentoCheque.Name = "txtDataVencimentoCheque";
            this.txtDataVencimentoCheque.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataVencimentoCheque.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataVencimentoCheque.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDataVencimentoCheque.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataVencimentoCheque.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDataVencimentoCheque.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataVencimentoCheque.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDataVencimentoCheque.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataVencimentoCheque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataVencimentoCheque.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataVencimentoCheque.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtDataVencimentoCheque.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDataVencimentoCheque.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataVencimentoCheque.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDataVencimentoCheque.Size = new System.Drawing.Size(142, 20);
            this.txtDataVencimentoCheque.TabIndex = 71;
            // 
            // gridDeCheques
            // 
            this.gridDeCheques.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridDeCheques.DontSavePosition = false;
            this.gridDeCheques.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridDeCheques.Location = new System.Drawing.Point(4, 79);
            this.gridDeCheques.MainView = this.gridViewDeCheques;
            this.gridDeCheques.Name = "gridDeCheques";
            this.gridDeCheques.Size = new System.Drawing.Size(567, 187);
            this.gridDeCheques.TabIndex = 70;
            this.gridDeCheques.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDeCheques});
            // 
            // gridViewDeCheques
            // 
            this.gridViewDeCheques.GridControl = this.gridDeCheques;
            this.gridViewDeCheques.Name = "gridViewDeCheques";
            this.gridViewDeCheques.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewDeCheques.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewDeCheques.OptionsDetail.SmartDetailExpand = false;
            this.gridViewDeCheques.OptionsView.ColumnAutoWidth = false;
            this.gridViewDeCheques.OptionsView.ShowGroupPanel = false;
            // 
            // pagTransferencia
            // 
            this.pagTransferencia.Controls.Add(this.txtNumReferenciaTransf);
            this.pagTransferencia.Controls.Add(this.staticText26);
            this.pagTransferencia.Controls.Add(this.staticText4);
            this.pagTransferencia.Controls.Add(this.txtDataTransferencia);
            this.pagTransferencia.Controls.Add(this.txtContaContabilTransf);
            this.pagTransferencia.Controls.Add(this.fornecedorStatic);
            this.pagTransferencia.Controls.Add(this.txtContaContabilTransfNome);
            this.pagTransferencia.Name = "pagTransferencia";
            this.pagTransferencia.Size = new System.Drawing.Size(584, 294);
            this.pagTransferencia.Text = "Transferência";
            // 
            // txtNumReferenciaTransf
            // 
            this.txtNumReferenciaTransf.DataSourceInformation = null;
            this.txtNumReferenciaTransf.Location = new System.Drawing.Point(126, 50);
            this.txtNumReferenciaTransf.Name = "txtNumReferenciaTransf";
            this.txtNumReferenciaTransf.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtNumReferenciaTransf.Properties.Appearance.Options.UseFont = true;
            this.txtNumReferenciaTransf.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNumReferenciaTransf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNumReferenciaTransf.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtNumReferenciaTransf.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNumReferenciaTransf.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNumReferenciaTransf.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtNumReferenciaTransf.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtNumReferenciaTransf.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtNumReferenciaTransf.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtNumReferenciaTransf.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNumReferenciaTransf.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtNumReferenciaTransf.Properties.AutoHeight = false;
            this.txtNumReferenciaTransf.Properties.DisplayFormat.FormatString = "n0";
            this.txtNumReferenciaTransf.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumReferenciaTransf.Properties.EditFormat.FormatString = "n0";
            this.txtNumReferenciaTransf.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumReferenciaTransf.Size = new System.Drawing.Size(124, 17);
            this.txtNumReferenciaTransf.TabIndex = 75;
            // 
            // staticText26
            // 
            this.staticText26.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText26.LinkedTo = this.txtNumReferenciaTransf;
            this.staticText26.Location = new System.Drawing.Point(3, 50);
            this.staticText26.Name = "staticText26";
            this.staticText26.Size = new System.Drawing.Size(123, 17);
            this.staticText26.TabIndex = 76;
            this.staticText26.Text = "Referência";
            // 
            // staticText4
            // 
            this.staticText4.LinkedTo = this.txtDataTransferencia;
            this.staticText4.Location = new System.Drawing.Point(3, 27);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(123, 20);
            this.staticText4.TabIndex = 74;
            this.staticText4.Text = "Data Transferência";
            // 
            // txtDataTransferencia
            // 
            this.txtDataTransferencia.DataSourceInformation = null;
            this.txtDataTransferencia.EditValue = null;
            this.txtDataTransferencia.Location = new System.Drawing.Point(126, 27);
            this.txtDataTransferencia.Name = "txtDataTransferencia";
            this.txtDataTransferencia.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataTransferencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataTransferencia.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDataTransferencia.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataTransferencia.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDataTransferencia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataTransferencia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDataTransferencia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataTransferencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataTransferencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataTransferencia.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtDataTransferencia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDataTransferencia.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataTransferencia.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDataTransferencia.Size = new System.Drawing.Size(124, 20);
            this.txtDataTransferencia.TabIndex = 73;
            // 
            // txtContaContabilTransf
            // 
            this.txtContaContabilTransf.DataSourceInformation = null;
            this.txtContaContabilTransf.EditValue = "";
            this.txtContaContabilTransf.Location = new System.Drawing.Point(126, 7);
            this.txtContaContabilTransf.Name = "txtContaContabilTransf";
            this.txtContaContabilTransf.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilTransf.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilTransf.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilTransf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransf.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilTransf.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransf.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtContaContabilTransf.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilTransf.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilTransf.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilTransf.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransf.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilTransf.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransf.Properties.AutoHeight = false;
            this.txtContaContabilTransf.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilTransf.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilTransf.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilTransf.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilTransf.Properties.ValidateOnEnterKey = true;
            this.txtContaContabilTransf.Size = new System.Drawing.Size(124, 17);
            this.txtContaContabilTransf.TabIndex = 34;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.fornecedorStatic.LinkedTo = this.txtContaContabilTransf;
            this.fornecedorStatic.Location = new System.Drawing.Point(3, 7);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(123, 17);
            this.fornecedorStatic.TabIndex = 32;
            this.fornecedorStatic.Text = "Conta Contábil";
            // 
            // txtContaContabilTransfNome
            // 
            this.txtContaContabilTransfNome.DataSourceInformation = null;
            this.txtContaContabilTransfNome.EditValue = "";
            this.txtContaContabilTransfNome.Location = new System.Drawing.Point(256, 7);
            this.txtContaContabilTransfNome.Name = "txtContaContabilTransfNome";
            this.txtContaContabilTransfNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilTransfNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilTransfNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilTransfNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransfNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilTransfNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransfNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilTransfNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransfNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilTransfNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilTransfNome.Properties.AutoHeight = false;
            this.txtContaContabilTransfNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilTransfNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilTransfNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilTransfNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilTransfNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilTransfNome.Size = new System.Drawing.Size(295, 17);
            this.txtContaContabilTransfNome.TabIndex = 31;
            // 
            // pagDinheiro
            // 
            this.pagDinheiro.Controls.Add(this.staticText6);
            this.pagDinheiro.Controls.Add(this.txtDataPagamento);
            this.pagDinheiro.Controls.Add(this.txtContaContabilDinheiro);
            this.pagDinheiro.Controls.Add(this.staticText5);
            this.pagDinheiro.Controls.Add(this.txtContaContabilDinheiroNome);
            this.pagDinheiro.Name = "pagDinheiro";
            this.pagDinheiro.Size = new System.Drawing.Size(584, 294);
            this.pagDinheiro.Text = "Dinheiro";
            // 
            // staticText6
            // 
            this.staticText6.LinkedTo = this.txtDataPagamento;
            this.staticText6.Location = new System.Drawing.Point(3, 27);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(128, 20);
            this.staticText6.TabIndex = 76;
            this.staticText6.Text = "Data Pagamento";
            // 
            // txtDataPagamento
            // 
            this.txtDataPagamento.DataSourceInformation = null;
            this.txtDataPagamento.EditValue = null;
            this.txtDataPagamento.Location = new System.Drawing.Point(131, 27);
            this.txtDataPagamento.Name = "txtDataPagamento";
            this.txtDataPagamento.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataPagamento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataPagamento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDataPagamento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataPagamento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDataPagamento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataPagamento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDataPagamento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataPagamento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataPagamento.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtDataPagamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDataPagamento.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataPagamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDataPagamento.Size = new System.Drawing.Size(124, 20);
            this.txtDataPagamento.TabIndex = 75;
            // 
            // txtContaContabilDinheiro
            // 
            this.txtContaContabilDinheiro.DataSourceInformation = null;
            this.txtContaContabilDinheiro.EditValue = "";
            this.txtContaContabilDinheiro.Location = new System.Drawing.Point(131, 7);
            this.txtContaContabilDinheiro.Name = "txtContaContabilDinheiro";
            this.txtContaContabilDinheiro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilDinheiro.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilDinheiro.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilDinheiro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiro.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilDinheiro.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiro.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilDinheiro.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiro.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilDinheiro.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiro.Properties.AutoHeight = false;
            this.txtContaContabilDinheiro.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilDinheiro.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDinheiro.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilDinheiro.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDinheiro.Properties.ValidateOnEnterKey = true;
            this.txtContaContabilDinheiro.Size = new System.Drawing.Size(124, 17);
            this.txtContaContabilDinheiro.TabIndex = 38;
            // 
            // staticText5
            // 
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText5.LinkedTo = this.txtContaContabilDinheiro;
            this.staticText5.Location = new System.Drawing.Point(3, 7);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(128, 17);
            this.staticText5.TabIndex = 36;
            this.staticText5.Text = "Conta Contábil";
            // 
            // txtContaContabilDinheiroNome
            // 
            this.txtContaContabilDinheiroNome.DataSourceInformation = null;
            this.txtContaContabilDinheiroNome.EditValue = "";
            this.txtContaContabilDinheiroNome.Location = new System.Drawing.Point(261, 7);
            this.txtContaContabilDinheiroNome.Name = "txtContaContabilDinheiroNome";
            this.txtContaContabilDinheiroNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilDinheiroNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilDinheiroNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilDinheiroNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiroNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiroNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDinheiroNome.Properties.AutoHeight = false;
            this.txtContaContabilDinheiroNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilDinheiroNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilDinheiroNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDinheiroNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilDinheiroNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDinheiroNome.Size = new System.Drawing.Size(295, 17);
            this.txtContaContabilDinheiroNome.TabIndex = 35;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOk.Location = new System.Drawing.Point(12, 384);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancelar.Location = new System.Drawing.Point(93, 384);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // staticText3
            // 
            this.staticText3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.staticText3.LinkedTo = this.txtSaldoPagamento;
            this.staticText3.Location = new System.Drawing.Point(9, 329);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(150, 17);
            this.staticText3.TabIndex = 2;
            this.staticText3.Text = "Saldo(s) do(s) Pagamento(s)";
            // 
            // txtSaldoPagamento
            // 
            this.txtSaldoPagamento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtSaldoPagamento.DataSourceInformation = null;
            this.txtSaldoPagamento.DataType = Obberel.UI.BoDataType.dt_SUM;
            this.txtSaldoPagamento.Enabled = false;
            this.txtSaldoPagamento.Location = new System.Drawing.Point(159, 329);
            this.txtSaldoPagamento.Name = "txtSaldoPagamento";
            this.txtSaldoPagamento.Properties.AllowMouseWheel = false;
            this.txtSaldoPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtSaldoPagamento.Properties.Appearance.Options.UseFont = true;
            this.txtSaldoPagamento.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSaldoPagamento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSaldoPagamento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtSaldoPagamento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSaldoPagamento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSaldoPagamento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtSaldoPagamento.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSaldoPagamento.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSaldoPagamento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtSaldoPagamento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSaldoPagamento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSaldoPagamento.Properties.AutoHeight = false;
            this.txtSaldoPagamento.Properties.DisplayFormat.FormatString = "n2";
            this.txtSaldoPagamento.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSaldoPagamento.Properties.EditFormat.FormatString = "n2";
            this.txtSaldoPagamento.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSaldoPagamento.Properties.Mask.EditMask = "n2";
            this.txtSaldoPagamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSaldoPagamento.Size = new System.Drawing.Size(173, 17);
            this.txtSaldoPagamento.TabIndex = 3;
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(159, 352);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AutoHeight = false;
            this.itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(173, 19);
            this.itemDeFormularioCombo.TabIndex = 62;
            // 
            // staticText7
            // 
            this.staticText7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.staticText7.LinkedTo = this.itemDeFormularioCombo;
            this.staticText7.Location = new System.Drawing.Point(8, 352);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(151, 19);
            this.staticText7.TabIndex = 61;
            this.staticText7.Text = "Item de formulário padrão";
            // 
            // PagamentoManualForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 419);
            this.Controls.Add(this.itemDeFormularioCombo);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.txtSaldoPagamento);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tabTipoDePagamento);
            this.IconOptions.ShowIcon = false;
            this.Name = "PagamentoManualForm";
            this.Text = "Pagamento Manual";
            ((System.ComponentModel.ISupportInitialize)(this.tabTipoDePagamento)).EndInit();
            this.tabTipoDePagamento.ResumeLayout(false);
            this.pagCheque.ResumeLayout(false);
            this.pagCheque.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroInicialCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContacorrenteCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBanco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataVencimentoCheque.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataVencimentoCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeCheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDeCheques)).EndInit();
            this.pagTransferencia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReferenciaTransf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataTransferencia.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataTransferencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilTransf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilTransfNome.Properties)).EndInit();
            this.pagDinheiro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPagamento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDinheiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDinheiroNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.TabControl tabTipoDePagamento;
        private DevExpress.XtraTab.XtraTabPage pagCheque;
        private DevExpress.XtraTab.XtraTabPage pagTransferencia;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private DevExpress.XtraTab.XtraTabPage pagDinheiro;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditDateTime txtDataVencimentoCheque;
        private Obberel.UI.DataGrid gridDeCheques;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDeCheques;
        private Obberel.UI.Button cmdGerar;
        private Obberel.UI.CheckBox chkPagamentoUnicoBancoCheque;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.ComboBoxSimple cbBanco;
        private Obberel.UI.StaticText staticText15;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditText txtSaldoPagamento;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditDateTime txtDataTransferencia;
        private Obberel.UI.EditTextButton txtContaContabilTransf;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditTextButton txtContaContabilTransfNome;
        private Obberel.UI.EditText txtNumReferenciaTransf;
        private Obberel.UI.StaticText staticText26;
        private Obberel.UI.EditTextButton txtContaContabilDinheiro;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditTextButton txtContaContabilDinheiroNome;
        private Obberel.UI.ComboBox cboContacorrenteCheque;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.EditDateTime txtDataPagamento;
        private Obberel.UI.EditTextButton txtNumeroInicialCheque;
        private Obberel.UI.StaticText staticText18;
        private Obberel.UI.ComboBoxSimple itemDeFormularioCombo;
        private Obberel.UI.StaticText staticText7;
    }
}
