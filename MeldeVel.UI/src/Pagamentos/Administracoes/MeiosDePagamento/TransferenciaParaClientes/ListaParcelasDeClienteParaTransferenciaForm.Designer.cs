namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes
{
    partial class ListaParcelasDeClienteParaTransferenciaForm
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
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.filialStatic = new Obberel.UI.StaticText();
            this.filialCombo = new Obberel.UI.ComboBoxSimple();
            this.codigoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            this.nomeDoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            this.parceiroDeNegocioLinked = new Obberel.UI.LinkedButton();
            this.dataLancamentoStatic = new Obberel.UI.StaticText();
            this.dataLancamentoInicialEdit = new Obberel.UI.EditDateTime();
            this.dataVencimentoStatic = new Obberel.UI.StaticText();
            this.dataVencimentoInicialEdit = new Obberel.UI.EditDateTime();
            this.dataDeVencimentoAteStatic = new Obberel.UI.StaticText();
            this.dataVencimentoAteEdit = new Obberel.UI.EditDateTime();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            this.dataLancamentoAteEdit = new Obberel.UI.EditDateTime();
            this.numeroDoDocumentoEdit = new Obberel.UI.EditText();
            this.staticText6 = new Obberel.UI.StaticText();
            this.buttonListar = new Obberel.UI.Button();
            this.limparButton = new Obberel.UI.Button();
            this.gridDeParcelas = new Obberel.UI.DataGrid();
            this.viewDeParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cancelarButton = new Obberel.UI.Button();
            this.cmdSelecionar = new Obberel.UI.Button();
            this.totalSelecionadoTxt = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoParceiroDeNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDoDocumentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(2, -2);
            this.spliContainer1.Name = "spliContainer1";
            this.spliContainer1.Panel1.Controls.Add(this.filialStatic);
            this.spliContainer1.Panel1.Controls.Add(this.filialCombo);
            this.spliContainer1.Panel1.Controls.Add(this.codigoParceiroDeNegocioEdit);
            this.spliContainer1.Panel1.Controls.Add(this.nomeDoParceiroDeNegocioEdit);
            this.spliContainer1.Panel1.Controls.Add(this.parceiroDeNegocioLinked);
            this.spliContainer1.Panel1.Controls.Add(this.dataLancamentoStatic);
            this.spliContainer1.Panel1.Controls.Add(this.dataLancamentoInicialEdit);
            this.spliContainer1.Panel1.Controls.Add(this.dataVencimentoStatic);
            this.spliContainer1.Panel1.Controls.Add(this.dataVencimentoInicialEdit);
            this.spliContainer1.Panel1.Controls.Add(this.dataDeVencimentoAteStatic);
            this.spliContainer1.Panel1.Controls.Add(this.fornecedorStatic);
            this.spliContainer1.Panel1.Controls.Add(this.dataLancamentoFinalStatic);
            this.spliContainer1.Panel1.Controls.Add(this.dataVencimentoAteEdit);
            this.spliContainer1.Panel1.Controls.Add(this.dataLancamentoAteEdit);
            this.spliContainer1.Panel1.Controls.Add(this.numeroDoDocumentoEdit);
            this.spliContainer1.Panel1.Controls.Add(this.staticText6);
            this.spliContainer1.Panel1.Controls.Add(this.buttonListar);
            this.spliContainer1.Panel1.Controls.Add(this.limparButton);
            this.spliContainer1.Panel1.Text = "Panel1";
            this.spliContainer1.Panel2.Controls.Add(this.gridDeParcelas);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(796, 408);
            this.spliContainer1.SplitterPosition = 120;
            this.spliContainer1.TabIndex = 0;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // filialStatic
            // 
            this.filialStatic.LinkedTo = this.filialCombo;
            this.filialStatic.Location = new System.Drawing.Point(7, 94);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(121, 17);
            this.filialStatic.TabIndex = 32;
            this.filialStatic.Text = " Filial";
            // 
            // filialCombo
            // 
            this.filialCombo.DataSourceInformation = null;
            this.filialCombo.Location = new System.Drawing.Point(128, 94);
            this.filialCombo.Name = "filialCombo";
            this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.filialCombo.Properties.Appearance.Options.UseFont = true;
            this.filialCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.filialCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.filialCombo.Properties.AutoHeight = false;
            this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.filialCombo.Size = new System.Drawing.Size(464, 17);
            this.filialCombo.TabIndex = 31;
            // 
            // codigoParceiroDeNegocioEdit
            // 
            this.codigoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.codigoParceiroDeNegocioEdit.EditValue = "";
            this.codigoParceiroDeNegocioEdit.Location = new System.Drawing.Point(128, 75);
            this.codigoParceiroDeNegocioEdit.Name = "codigoParceiroDeNegocioEdit";
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroDeNegocioEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoParceiroDeNegocioEdit.TabIndex = 14;
            // 
            // nomeDoParceiroDeNegocioEdit
            // 
            this.nomeDoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.nomeDoParceiroDeNegocioEdit.EditValue = "";
            this.nomeDoParceiroDeNegocioEdit.Location = new System.Drawing.Point(230, 75);
            this.nomeDoParceiroDeNegocioEdit.Name = "nomeDoParceiroDeNegocioEdit";
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Size = new System.Drawing.Size(362, 17);
            this.nomeDoParceiroDeNegocioEdit.TabIndex = 15;
            // 
            // parceiroDeNegocioLinked
            // 
            this.parceiroDeNegocioLinked.LinkedObjectType = Obberel.UI.BoLinkedObject.lf_BusinessPartner;
            this.parceiroDeNegocioLinked.LinkedTo = null;
            this.parceiroDeNegocioLinked.Location = new System.Drawing.Point(112, 75);
            this.parceiroDeNegocioLinked.Name = "parceiroDeNegocioLinked";
            this.parceiroDeNegocioLinked.Size = new System.Drawing.Size(16, 14);
            this.parceiroDeNegocioLinked.TabIndex = 30;
            this.parceiroDeNegocioLinked.Text = "linkFornecedor";
            // 
            // dataLancamentoStatic
            // 
            this.dataLancamentoStatic.LinkedTo = this.dataLancamentoInicialEdit;
            this.dataLancamentoStatic.Location = new System.Drawing.Point(10, 9);
            this.dataLancamentoStatic.Name = "dataLancamentoStatic";
            this.dataLancamentoStatic.Size = new System.Drawing.Size(118, 20);
            this.dataLancamentoStatic.TabIndex = 17;
            this.dataLancamentoStatic.Text = "Data do Lançamento";
            // 
            // dataLancamentoInicialEdit
            // 
            this.dataLancamentoInicialEdit.DataSourceInformation = null;
            this.dataLancamentoInicialEdit.EditValue = null;
            this.dataLancamentoInicialEdit.Location = new System.Drawing.Point(128, 9);
            this.dataLancamentoInicialEdit.Name = "dataLancamentoInicialEdit";
            this.dataLancamentoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoInicialEdit.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoInicialEdit.TabIndex = 9;
            // 
            // dataVencimentoStatic
            // 
            this.dataVencimentoStatic.LinkedTo = this.dataVencimentoInicialEdit;
            this.dataVencimentoStatic.Location = new System.Drawing.Point(7, 32);
            this.dataVencimentoStatic.Name = "dataVencimentoStatic";
            this.dataVencimentoStatic.Size = new System.Drawing.Size(121, 20);
            this.dataVencimentoStatic.TabIndex = 24;
            this.dataVencimentoStatic.Text = " Data de Vencimento";
            // 
            // dataVencimentoInicialEdit
            // 
            this.dataVencimentoInicialEdit.DataSourceInformation = null;
            this.dataVencimentoInicialEdit.EditValue = null;
            this.dataVencimentoInicialEdit.Location = new System.Drawing.Point(128, 32);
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
            this.dataVencimentoInicialEdit.Size = new System.Drawing.Size(124, 20);
            this.dataVencimentoInicialEdit.TabIndex = 11;
            // 
            // dataDeVencimentoAteStatic
            // 
            this.dataDeVencimentoAteStatic.LinkedTo = this.dataVencimentoAteEdit;
            this.dataDeVencimentoAteStatic.Location = new System.Drawing.Point(258, 32);
            this.dataDeVencimentoAteStatic.Name = "dataDeVencimentoAteStatic";
            this.dataDeVencimentoAteStatic.Size = new System.Drawing.Size(31, 20);
            this.dataDeVencimentoAteStatic.TabIndex = 27;
            this.dataDeVencimentoAteStatic.Text = "até";
            // 
            // dataVencimentoAteEdit
            // 
            this.dataVencimentoAteEdit.DataSourceInformation = null;
            this.dataVencimentoAteEdit.EditValue = null;
            this.dataVencimentoAteEdit.Location = new System.Drawing.Point(289, 32);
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
            this.dataVencimentoAteEdit.Size = new System.Drawing.Size(110, 20);
            this.dataVencimentoAteEdit.TabIndex = 12;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.codigoParceiroDeNegocioEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(7, 75);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(121, 17);
            this.fornecedorStatic.TabIndex = 29;
            this.fornecedorStatic.Text = " Parceiro de Negócio";
            // 
            // dataLancamentoFinalStatic
            // 
            this.dataLancamentoFinalStatic.LinkedTo = this.dataLancamentoAteEdit;
            this.dataLancamentoFinalStatic.Location = new System.Drawing.Point(258, 9);
            this.dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            this.dataLancamentoFinalStatic.Size = new System.Drawing.Size(31, 20);
            this.dataLancamentoFinalStatic.TabIndex = 20;
            this.dataLancamentoFinalStatic.Text = "até";
            // 
            // dataLancamentoAteEdit
            // 
            this.dataLancamentoAteEdit.DataSourceInformation = null;
            this.dataLancamentoAteEdit.EditValue = null;
            this.dataLancamentoAteEdit.Location = new System.Drawing.Point(289, 9);
            this.dataLancamentoAteEdit.Name = "dataLancamentoAteEdit";
            this.dataLancamentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoAteEdit.Size = new System.Drawing.Size(110, 20);
            this.dataLancamentoAteEdit.TabIndex = 10;
            // 
            // numeroDoDocumentoEdit
            // 
            this.numeroDoDocumentoEdit.DataSourceInformation = null;
            this.numeroDoDocumentoEdit.Location = new System.Drawing.Point(128, 55);
            this.numeroDoDocumentoEdit.Name = "numeroDoDocumentoEdit";
            this.numeroDoDocumentoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.numeroDoDocumentoEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroDoDocumentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroDoDocumentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroDoDocumentoEdit.Properties.AutoHeight = false;
            this.numeroDoDocumentoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.numeroDoDocumentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDoDocumentoEdit.Properties.EditFormat.FormatString = "n0";
            this.numeroDoDocumentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDoDocumentoEdit.Size = new System.Drawing.Size(271, 17);
            this.numeroDoDocumentoEdit.TabIndex = 13;
            // 
            // staticText6
            // 
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.numeroDoDocumentoEdit;
            this.staticText6.Location = new System.Drawing.Point(7, 55);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(121, 17);
            this.staticText6.TabIndex = 28;
            this.staticText6.Text = " Nº do Documento";
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListar.Location = new System.Drawing.Point(724, 4);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(69, 23);
            this.buttonListar.TabIndex = 0;
            this.buttonListar.Text = "Listar";
            this.buttonListar.Click += new System.EventHandler(this.buttonListar_Click);
            // 
            // limparButton
            // 
            this.limparButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.limparButton.Location = new System.Drawing.Point(724, 30);
            this.limparButton.Name = "limparButton";
            this.limparButton.Size = new System.Drawing.Size(69, 23);
            this.limparButton.TabIndex = 1;
            this.limparButton.Text = "Limpar";
            this.limparButton.Click += new System.EventHandler(this.limparButton_Click);
            // 
            // gridDeParcelas
            // 
            this.gridDeParcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeParcelas.DontSavePosition = false;
            this.gridDeParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridDeParcelas.Location = new System.Drawing.Point(0, 0);
            this.gridDeParcelas.MainView = this.viewDeParcelas;
            this.gridDeParcelas.Name = "gridDeParcelas";
            this.gridDeParcelas.Size = new System.Drawing.Size(796, 282);
            this.gridDeParcelas.TabIndex = 0;
            this.gridDeParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeParcelas,
            this.gridView2});
            // 
            // viewDeParcelas
            // 
            this.viewDeParcelas.GridControl = this.gridDeParcelas;
            this.viewDeParcelas.Name = "viewDeParcelas";
            this.viewDeParcelas.OptionsDetail.AllowZoomDetail = false;
            this.viewDeParcelas.OptionsDetail.EnableMasterViewMode = false;
            this.viewDeParcelas.OptionsDetail.ShowDetailTabs = false;
            this.viewDeParcelas.OptionsDetail.SmartDetailExpand = false;
            this.viewDeParcelas.OptionsSelection.MultiSelect = true;
            this.viewDeParcelas.OptionsView.ColumnAutoWidth = false;
            this.viewDeParcelas.OptionsView.ShowGroupPanel = false;
            this.viewDeParcelas.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridDeParcelas;
            this.gridView2.Name = "gridView2";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(83, 415);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 0;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // cmdSelecionar
            // 
            this.cmdSelecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSelecionar.Location = new System.Drawing.Point(2, 415);
            this.cmdSelecionar.Name = "cmdSelecionar";
            this.cmdSelecionar.Size = new System.Drawing.Size(75, 23);
            this.cmdSelecionar.TabIndex = 2;
            this.cmdSelecionar.Text = "Selecionar";
            this.cmdSelecionar.Click += new System.EventHandler(this.cmdSelecionar_Click);
            // 
            // totalSelecionadoTxt
            // 
            this.totalSelecionadoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalSelecionadoTxt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSelecionadoTxt.LinkedTo = null;
            this.totalSelecionadoTxt.Location = new System.Drawing.Point(594, 409);
            this.totalSelecionadoTxt.Name = "totalSelecionadoTxt";
            this.totalSelecionadoTxt.Size = new System.Drawing.Size(201, 13);
            this.totalSelecionadoTxt.TabIndex = 30;
            this.totalSelecionadoTxt.Text = "Total Selecionado:                                           ";
            this.totalSelecionadoTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ListaParcelasDeClienteParaTransferenciaForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.totalSelecionadoTxt);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdSelecionar);
            this.Controls.Add(this.spliContainer1);
            this.Name = "ListaParcelasDeClienteParaTransferenciaForm";
            this.Text = "Parcelas de Clientes para Transferência";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDoDocumentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.DataGrid gridDeParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.Button cmdSelecionar;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.Button limparButton;
        private Obberel.UI.LinkedButton parceiroDeNegocioLinked;
        private Obberel.UI.StaticText dataLancamentoStatic;
        private Obberel.UI.EditDateTime dataLancamentoInicialEdit;
        private Obberel.UI.StaticText dataVencimentoStatic;
        private Obberel.UI.EditDateTime dataVencimentoInicialEdit;
        private Obberel.UI.StaticText dataDeVencimentoAteStatic;
        private Obberel.UI.EditDateTime dataVencimentoAteEdit;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.StaticText dataLancamentoFinalStatic;
        private Obberel.UI.EditDateTime dataLancamentoAteEdit;
        private Obberel.UI.EditText numeroDoDocumentoEdit;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.EditTextButton codigoParceiroDeNegocioEdit;
        private Obberel.UI.EditTextButton nomeDoParceiroDeNegocioEdit;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.StaticText totalSelecionadoTxt;
    }
}
