using System.ComponentModel;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TributosSemCodigoDeBarras
{
    partial class ConfirmarTributoSemBarrasEmLoteForm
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.groupBox2 = new Obberel.UI.GroupBox();
            this.cboTipoIdentificacao = new Obberel.UI.ComboBoxSimple();
            this.staticText15 = new Obberel.UI.StaticText();
            this.dataReferenciaEdit = new Obberel.UI.EditDateTime();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.inscricaoEstadualEdit = new Obberel.UI.EditTextButton();
            this.numeroParcelaNotificacaoEdit = new Obberel.UI.EditTextButton();
            this.CnpjCpfedit = new Obberel.UI.EditTextButton();
            this.dividaAtivaEtiquetaEdit = new Obberel.UI.EditTextButton();
            this.numeroReferenciaEdit = new Obberel.UI.EditTextButton();
            this.codigoDaReceitaEdit = new Obberel.UI.EditTextButton();
            this.valorAPagarEdit = new Obberel.UI.EditTextButton();
            this.valorDeJurosEdit = new Obberel.UI.EditTextButton();
            this.valorDeMultaEdit = new Obberel.UI.EditTextButton();
            this.totalSelecionadoEdit = new Obberel.UI.EditTextButton();
            this.valorPrincipalEdit = new Obberel.UI.EditTextButton();
            this.totalSelecionadoStatic = new Obberel.UI.StaticText();
            this.staticInscricaoEstadual = new Obberel.UI.StaticText();
            this.cmdAtualizar = new Obberel.UI.Button();
            this.staticNumeroParcelaNotificacao = new Obberel.UI.StaticText();
            this.staticCnpjCpf = new Obberel.UI.StaticText();
            this.formaDePagamentoBancoCombo = new Obberel.UI.ComboBoxSimple();
            this.staticDividaAtivaEtiqueta = new Obberel.UI.StaticText();
            this.formaDePagamentoBancoStatic = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.codigoDaReceitaStatic = new Obberel.UI.StaticText();
            this.lbDataReferencia = new Obberel.UI.StaticText();
            this.valorDeJurosStatic = new Obberel.UI.StaticText();
            this.valorAPagarStatic = new Obberel.UI.StaticText();
            this.valorDeMultaStatic = new Obberel.UI.StaticText();
            this.valorPrincipalStatic = new Obberel.UI.StaticText();
            this.gridTransferencias = new Obberel.UI.DataGrid();
            this.gridViewTransferencias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.buttonOK = new Obberel.UI.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoIdentificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataReferenciaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataReferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inscricaoEstadualEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroParcelaNotificacaoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CnpjCpfedit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dividaAtivaEtiquetaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroReferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDaReceitaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorAPagarEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDeJurosEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDeMultaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorPrincipalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransferencias)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.gridTransferencias);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 454);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DARFs sem Código de Barras preparadas";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cboTipoIdentificacao);
            this.groupBox2.Controls.Add(this.staticText15);
            this.groupBox2.Controls.Add(this.dataReferenciaEdit);
            this.groupBox2.Controls.Add(this.itemDeFormulariotxt);
            this.groupBox2.Controls.Add(this.itemDeFormularioCombo);
            this.groupBox2.Controls.Add(this.inscricaoEstadualEdit);
            this.groupBox2.Controls.Add(this.numeroParcelaNotificacaoEdit);
            this.groupBox2.Controls.Add(this.CnpjCpfedit);
            this.groupBox2.Controls.Add(this.dividaAtivaEtiquetaEdit);
            this.groupBox2.Controls.Add(this.numeroReferenciaEdit);
            this.groupBox2.Controls.Add(this.codigoDaReceitaEdit);
            this.groupBox2.Controls.Add(this.valorAPagarEdit);
            this.groupBox2.Controls.Add(this.valorDeJurosEdit);
            this.groupBox2.Controls.Add(this.valorDeMultaEdit);
            this.groupBox2.Controls.Add(this.totalSelecionadoEdit);
            this.groupBox2.Controls.Add(this.valorPrincipalEdit);
            this.groupBox2.Controls.Add(this.totalSelecionadoStatic);
            this.groupBox2.Controls.Add(this.staticInscricaoEstadual);
            this.groupBox2.Controls.Add(this.cmdAtualizar);
            this.groupBox2.Controls.Add(this.staticNumeroParcelaNotificacao);
            this.groupBox2.Controls.Add(this.staticCnpjCpf);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoCombo);
            this.groupBox2.Controls.Add(this.staticDividaAtivaEtiqueta);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoStatic);
            this.groupBox2.Controls.Add(this.staticText2);
            this.groupBox2.Controls.Add(this.codigoDaReceitaStatic);
            this.groupBox2.Controls.Add(this.lbDataReferencia);
            this.groupBox2.Controls.Add(this.valorDeJurosStatic);
            this.groupBox2.Controls.Add(this.valorAPagarStatic);
            this.groupBox2.Controls.Add(this.valorDeMultaStatic);
            this.groupBox2.Controls.Add(this.valorPrincipalStatic);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox2.Location = new System.Drawing.Point(9, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(772, 282);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manutenção de Dados";
            // 
            // cboTipoIdentificacao
            // 
            this.cboTipoIdentificacao.DataSourceInformation = null;
            this.cboTipoIdentificacao.Location = new System.Drawing.Point(180, 180);
            this.cboTipoIdentificacao.Name = "cboTipoIdentificacao";
            this.cboTipoIdentificacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboTipoIdentificacao.Properties.Appearance.Options.UseFont = true;
            this.cboTipoIdentificacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoIdentificacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cboTipoIdentificacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cboTipoIdentificacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cboTipoIdentificacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cboTipoIdentificacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cboTipoIdentificacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoIdentificacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboTipoIdentificacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboTipoIdentificacao.Properties.AutoHeight = false;
            this.cboTipoIdentificacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoIdentificacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTipoIdentificacao.Size = new System.Drawing.Size(186, 17);
            this.cboTipoIdentificacao.TabIndex = 23;
            // 
            // staticText15
            // 
            this.staticText15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText15.LinkedTo = this.cboTipoIdentificacao;
            this.staticText15.Location = new System.Drawing.Point(6, 180);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(174, 17);
            this.staticText15.TabIndex = 22;
            this.staticText15.Text = "Tipo de Identificação";
            // 
            // dataReferenciaEdit
            // 
            this.dataReferenciaEdit.DataSourceInformation = null;
            this.dataReferenciaEdit.EditValue = null;
            this.dataReferenciaEdit.Location = new System.Drawing.Point(180, 100);
            this.dataReferenciaEdit.Name = "dataReferenciaEdit";
            this.dataReferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataReferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataReferenciaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataReferenciaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataReferenciaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataReferenciaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataReferenciaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataReferenciaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataReferenciaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataReferenciaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataReferenciaEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataReferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataReferenciaEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataReferenciaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataReferenciaEdit.Size = new System.Drawing.Size(186, 20);
            this.dataReferenciaEdit.TabIndex = 9;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.itemDeFormulariotxt.LinkedTo = this.itemDeFormularioCombo;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(6, 256);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(174, 17);
            this.itemDeFormulariotxt.TabIndex = 18;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(180, 256);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AutoHeight = false;
            this.itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(466, 17);
            this.itemDeFormularioCombo.TabIndex = 19;
            // 
            // inscricaoEstadualEdit
            // 
            this.inscricaoEstadualEdit.DataSourceInformation = null;
            this.inscricaoEstadualEdit.DataType = Obberel.UI.BoDataType.da_String;
            this.inscricaoEstadualEdit.EditValue = "";
            this.inscricaoEstadualEdit.Enabled = false;
            this.inscricaoEstadualEdit.Location = new System.Drawing.Point(477, 199);
            this.inscricaoEstadualEdit.Name = "inscricaoEstadualEdit";
            this.inscricaoEstadualEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.inscricaoEstadualEdit.Properties.Appearance.Options.UseFont = true;
            this.inscricaoEstadualEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.inscricaoEstadualEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inscricaoEstadualEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.inscricaoEstadualEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.inscricaoEstadualEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inscricaoEstadualEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.inscricaoEstadualEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inscricaoEstadualEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inscricaoEstadualEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.inscricaoEstadualEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.inscricaoEstadualEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.inscricaoEstadualEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inscricaoEstadualEdit.Properties.AutoHeight = false;
            this.inscricaoEstadualEdit.Properties.DisplayFormat.FormatString = "f0";
            this.inscricaoEstadualEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.inscricaoEstadualEdit.Properties.EditFormat.FormatString = "f0";
            this.inscricaoEstadualEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.inscricaoEstadualEdit.Properties.Mask.EditMask = "f0";
            this.inscricaoEstadualEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.inscricaoEstadualEdit.Properties.ValidateOnEnterKey = true;
            this.inscricaoEstadualEdit.Size = new System.Drawing.Size(169, 17);
            this.inscricaoEstadualEdit.TabIndex = 11;
            // 
            // numeroParcelaNotificacaoEdit
            // 
            this.numeroParcelaNotificacaoEdit.DataSourceInformation = null;
            this.numeroParcelaNotificacaoEdit.DataType = Obberel.UI.BoDataType.da_String;
            this.numeroParcelaNotificacaoEdit.EditValue = "";
            this.numeroParcelaNotificacaoEdit.Location = new System.Drawing.Point(180, 199);
            this.numeroParcelaNotificacaoEdit.Name = "numeroParcelaNotificacaoEdit";
            this.numeroParcelaNotificacaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroParcelaNotificacaoEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroParcelaNotificacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroParcelaNotificacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.numeroParcelaNotificacaoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroParcelaNotificacaoEdit.Properties.AutoHeight = false;
            this.numeroParcelaNotificacaoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.numeroParcelaNotificacaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroParcelaNotificacaoEdit.Properties.EditFormat.FormatString = "f0";
            this.numeroParcelaNotificacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroParcelaNotificacaoEdit.Properties.ValidateOnEnterKey = true;
            this.numeroParcelaNotificacaoEdit.Size = new System.Drawing.Size(186, 17);
            this.numeroParcelaNotificacaoEdit.TabIndex = 11;
            // 
            // CnpjCpfedit
            // 
            this.CnpjCpfedit.DataSourceInformation = null;
            this.CnpjCpfedit.DataType = Obberel.UI.BoDataType.da_String;
            this.CnpjCpfedit.EditValue = "";
            this.CnpjCpfedit.Enabled = false;
            this.CnpjCpfedit.Location = new System.Drawing.Point(477, 218);
            this.CnpjCpfedit.Name = "CnpjCpfedit";
            this.CnpjCpfedit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.CnpjCpfedit.Properties.Appearance.Options.UseFont = true;
            this.CnpjCpfedit.Properties.Appearance.Options.UseTextOptions = true;
            this.CnpjCpfedit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CnpjCpfedit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.CnpjCpfedit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.CnpjCpfedit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.CnpjCpfedit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.CnpjCpfedit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CnpjCpfedit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.CnpjCpfedit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.CnpjCpfedit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.CnpjCpfedit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.CnpjCpfedit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CnpjCpfedit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.CnpjCpfedit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.CnpjCpfedit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.CnpjCpfedit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.CnpjCpfedit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CnpjCpfedit.Properties.AutoHeight = false;
            this.CnpjCpfedit.Properties.DisplayFormat.FormatString = "f0";
            this.CnpjCpfedit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CnpjCpfedit.Properties.EditFormat.FormatString = "f0";
            this.CnpjCpfedit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CnpjCpfedit.Properties.Mask.EditMask = "f0";
            this.CnpjCpfedit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.CnpjCpfedit.Properties.ValidateOnEnterKey = true;
            this.CnpjCpfedit.Size = new System.Drawing.Size(169, 17);
            this.CnpjCpfedit.TabIndex = 11;
            // 
            // dividaAtivaEtiquetaEdit
            // 
            this.dividaAtivaEtiquetaEdit.DataSourceInformation = null;
            this.dividaAtivaEtiquetaEdit.DataType = Obberel.UI.BoDataType.da_String;
            this.dividaAtivaEtiquetaEdit.EditValue = "";
            this.dividaAtivaEtiquetaEdit.Location = new System.Drawing.Point(180, 218);
            this.dividaAtivaEtiquetaEdit.Name = "dividaAtivaEtiquetaEdit";
            this.dividaAtivaEtiquetaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dividaAtivaEtiquetaEdit.Properties.Appearance.Options.UseFont = true;
            this.dividaAtivaEtiquetaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dividaAtivaEtiquetaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dividaAtivaEtiquetaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dividaAtivaEtiquetaEdit.Properties.AutoHeight = false;
            this.dividaAtivaEtiquetaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.dividaAtivaEtiquetaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dividaAtivaEtiquetaEdit.Properties.EditFormat.FormatString = "f0";
            this.dividaAtivaEtiquetaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dividaAtivaEtiquetaEdit.Properties.Mask.EditMask = "f0";
            this.dividaAtivaEtiquetaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.dividaAtivaEtiquetaEdit.Properties.ValidateOnEnterKey = true;
            this.dividaAtivaEtiquetaEdit.Size = new System.Drawing.Size(186, 17);
            this.dividaAtivaEtiquetaEdit.TabIndex = 11;
            // 
            // numeroReferenciaEdit
            // 
            this.numeroReferenciaEdit.DataSourceInformation = null;
            this.numeroReferenciaEdit.EditValue = "";
            this.numeroReferenciaEdit.Location = new System.Drawing.Point(180, 122);
            this.numeroReferenciaEdit.Name = "numeroReferenciaEdit";
            this.numeroReferenciaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroReferenciaEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroReferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroReferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroReferenciaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroReferenciaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numeroReferenciaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroReferenciaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.numeroReferenciaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.numeroReferenciaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroReferenciaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroReferenciaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroReferenciaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.numeroReferenciaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroReferenciaEdit.Properties.AutoHeight = false;
            this.numeroReferenciaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.numeroReferenciaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroReferenciaEdit.Properties.EditFormat.FormatString = "f0";
            this.numeroReferenciaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroReferenciaEdit.Properties.ValidateOnEnterKey = true;
            this.numeroReferenciaEdit.Size = new System.Drawing.Size(186, 17);
            this.numeroReferenciaEdit.TabIndex = 11;
            // 
            // codigoDaReceitaEdit
            // 
            this.codigoDaReceitaEdit.DataSourceInformation = null;
            this.codigoDaReceitaEdit.EditValue = "";
            this.codigoDaReceitaEdit.Location = new System.Drawing.Point(180, 161);
            this.codigoDaReceitaEdit.Name = "codigoDaReceitaEdit";
            this.codigoDaReceitaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoDaReceitaEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDaReceitaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDaReceitaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDaReceitaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDaReceitaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDaReceitaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDaReceitaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDaReceitaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDaReceitaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDaReceitaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDaReceitaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDaReceitaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDaReceitaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDaReceitaEdit.Properties.AutoHeight = false;
            this.codigoDaReceitaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDaReceitaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDaReceitaEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDaReceitaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDaReceitaEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDaReceitaEdit.Size = new System.Drawing.Size(186, 17);
            this.codigoDaReceitaEdit.TabIndex = 15;
            // 
            // valorAPagarEdit
            // 
            this.valorAPagarEdit.DataSourceInformation = null;
            this.valorAPagarEdit.DataType = Obberel.UI.BoDataType.da_Float;
            this.valorAPagarEdit.EditValue = "";
            this.valorAPagarEdit.Location = new System.Drawing.Point(180, 141);
            this.valorAPagarEdit.Name = "valorAPagarEdit";
            this.valorAPagarEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorAPagarEdit.Properties.Appearance.Options.UseFont = true;
            this.valorAPagarEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorAPagarEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorAPagarEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorAPagarEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorAPagarEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorAPagarEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.valorAPagarEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorAPagarEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorAPagarEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorAPagarEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorAPagarEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.valorAPagarEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorAPagarEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorAPagarEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorAPagarEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorAPagarEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.valorAPagarEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorAPagarEdit.Properties.AutoHeight = false;
            this.valorAPagarEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorAPagarEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorAPagarEdit.Properties.EditFormat.FormatString = "n2";
            this.valorAPagarEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorAPagarEdit.Properties.Mask.EditMask = "n2";
            this.valorAPagarEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorAPagarEdit.Properties.ReadOnly = true;
            this.valorAPagarEdit.Properties.ValidateOnEnterKey = true;
            this.valorAPagarEdit.Size = new System.Drawing.Size(186, 17);
            this.valorAPagarEdit.TabIndex = 13;
            // 
            // valorDeJurosEdit
            // 
            this.valorDeJurosEdit.DataSourceInformation = null;
            this.valorDeJurosEdit.DataType = Obberel.UI.BoDataType.da_Float;
            this.valorDeJurosEdit.EditValue = "";
            this.valorDeJurosEdit.Location = new System.Drawing.Point(180, 81);
            this.valorDeJurosEdit.Name = "valorDeJurosEdit";
            this.valorDeJurosEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorDeJurosEdit.Properties.Appearance.Options.UseFont = true;
            this.valorDeJurosEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorDeJurosEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeJurosEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDeJurosEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorDeJurosEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorDeJurosEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.valorDeJurosEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeJurosEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorDeJurosEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorDeJurosEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorDeJurosEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.valorDeJurosEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeJurosEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDeJurosEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorDeJurosEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorDeJurosEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.valorDeJurosEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeJurosEdit.Properties.AutoHeight = false;
            this.valorDeJurosEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorDeJurosEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDeJurosEdit.Properties.EditFormat.FormatString = "n2";
            this.valorDeJurosEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDeJurosEdit.Properties.Mask.EditMask = "n2";
            this.valorDeJurosEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorDeJurosEdit.Properties.ValidateOnEnterKey = true;
            this.valorDeJurosEdit.Size = new System.Drawing.Size(186, 17);
            this.valorDeJurosEdit.TabIndex = 7;
            // 
            // valorDeMultaEdit
            // 
            this.valorDeMultaEdit.DataSourceInformation = null;
            this.valorDeMultaEdit.DataType = Obberel.UI.BoDataType.da_Float;
            this.valorDeMultaEdit.EditValue = "";
            this.valorDeMultaEdit.Location = new System.Drawing.Point(180, 62);
            this.valorDeMultaEdit.Name = "valorDeMultaEdit";
            this.valorDeMultaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorDeMultaEdit.Properties.Appearance.Options.UseFont = true;
            this.valorDeMultaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorDeMultaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeMultaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDeMultaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorDeMultaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorDeMultaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.valorDeMultaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeMultaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorDeMultaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorDeMultaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorDeMultaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.valorDeMultaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeMultaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDeMultaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorDeMultaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorDeMultaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.valorDeMultaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDeMultaEdit.Properties.AutoHeight = false;
            this.valorDeMultaEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorDeMultaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDeMultaEdit.Properties.EditFormat.FormatString = "n2";
            this.valorDeMultaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDeMultaEdit.Properties.Mask.EditMask = "n2";
            this.valorDeMultaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorDeMultaEdit.Properties.ValidateOnEnterKey = true;
            this.valorDeMultaEdit.Size = new System.Drawing.Size(186, 17);
            this.valorDeMultaEdit.TabIndex = 5;
            // 
            // totalSelecionadoEdit
            // 
            this.totalSelecionadoEdit.DataSourceInformation = null;
            this.totalSelecionadoEdit.DataType = Obberel.UI.BoDataType.da_Float;
            this.totalSelecionadoEdit.EditValue = "";
            this.totalSelecionadoEdit.Location = new System.Drawing.Point(180, 24);
            this.totalSelecionadoEdit.Name = "totalSelecionadoEdit";
            this.totalSelecionadoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseFont = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AutoHeight = false;
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.EditFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.Mask.EditMask = "n2";
            this.totalSelecionadoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.totalSelecionadoEdit.Properties.ReadOnly = true;
            this.totalSelecionadoEdit.Properties.ValidateOnEnterKey = true;
            this.totalSelecionadoEdit.Size = new System.Drawing.Size(186, 17);
            this.totalSelecionadoEdit.TabIndex = 1;
            // 
            // valorPrincipalEdit
            // 
            this.valorPrincipalEdit.DataSourceInformation = null;
            this.valorPrincipalEdit.DataType = Obberel.UI.BoDataType.da_Float;
            this.valorPrincipalEdit.EditValue = "";
            this.valorPrincipalEdit.Location = new System.Drawing.Point(180, 43);
            this.valorPrincipalEdit.Name = "valorPrincipalEdit";
            this.valorPrincipalEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorPrincipalEdit.Properties.Appearance.Options.UseFont = true;
            this.valorPrincipalEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorPrincipalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorPrincipalEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorPrincipalEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorPrincipalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorPrincipalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.valorPrincipalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorPrincipalEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorPrincipalEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorPrincipalEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorPrincipalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.valorPrincipalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorPrincipalEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorPrincipalEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorPrincipalEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorPrincipalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.valorPrincipalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorPrincipalEdit.Properties.AutoHeight = false;
            this.valorPrincipalEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorPrincipalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorPrincipalEdit.Properties.EditFormat.FormatString = "n2";
            this.valorPrincipalEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorPrincipalEdit.Properties.Mask.EditMask = "n2";
            this.valorPrincipalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorPrincipalEdit.Properties.ReadOnly = true;
            this.valorPrincipalEdit.Properties.ValidateOnEnterKey = true;
            this.valorPrincipalEdit.Size = new System.Drawing.Size(186, 17);
            this.valorPrincipalEdit.TabIndex = 3;
            // 
            // totalSelecionadoStatic
            // 
            this.totalSelecionadoStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.totalSelecionadoStatic.LinkedTo = this.totalSelecionadoEdit;
            this.totalSelecionadoStatic.Location = new System.Drawing.Point(6, 24);
            this.totalSelecionadoStatic.Name = "totalSelecionadoStatic";
            this.totalSelecionadoStatic.Size = new System.Drawing.Size(174, 17);
            this.totalSelecionadoStatic.TabIndex = 0;
            this.totalSelecionadoStatic.Text = "Total Selec. p/ DARFs";
            // 
            // staticInscricaoEstadual
            // 
            this.staticInscricaoEstadual.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticInscricaoEstadual.ForeColor = System.Drawing.Color.Black;
            this.staticInscricaoEstadual.LinkedTo = this.inscricaoEstadualEdit;
            this.staticInscricaoEstadual.Location = new System.Drawing.Point(369, 199);
            this.staticInscricaoEstadual.Name = "staticInscricaoEstadual";
            this.staticInscricaoEstadual.Size = new System.Drawing.Size(108, 17);
            this.staticInscricaoEstadual.TabIndex = 10;
            this.staticInscricaoEstadual.Text = "Inscrição Estadual";
            // 
            // cmdAtualizar
            // 
            this.cmdAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAtualizar.Location = new System.Drawing.Point(662, 65);
            this.cmdAtualizar.Name = "cmdAtualizar";
            this.cmdAtualizar.Size = new System.Drawing.Size(104, 23);
            this.cmdAtualizar.TabIndex = 20;
            this.cmdAtualizar.Text = "Atualizar";
            this.cmdAtualizar.ToolTip = "Atualizar Dados do Parceiro Selecionado";
            // 
            // staticNumeroParcelaNotificacao
            // 
            this.staticNumeroParcelaNotificacao.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticNumeroParcelaNotificacao.ForeColor = System.Drawing.Color.Black;
            this.staticNumeroParcelaNotificacao.LinkedTo = this.numeroParcelaNotificacaoEdit;
            this.staticNumeroParcelaNotificacao.Location = new System.Drawing.Point(6, 199);
            this.staticNumeroParcelaNotificacao.Name = "staticNumeroParcelaNotificacao";
            this.staticNumeroParcelaNotificacao.Size = new System.Drawing.Size(174, 17);
            this.staticNumeroParcelaNotificacao.TabIndex = 10;
            this.staticNumeroParcelaNotificacao.Text = "Nº Parcela / Notificação";
            // 
            // staticCnpjCpf
            // 
            this.staticCnpjCpf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticCnpjCpf.ForeColor = System.Drawing.Color.Black;
            this.staticCnpjCpf.LinkedTo = this.CnpjCpfedit;
            this.staticCnpjCpf.Location = new System.Drawing.Point(369, 218);
            this.staticCnpjCpf.Name = "staticCnpjCpf";
            this.staticCnpjCpf.Size = new System.Drawing.Size(108, 17);
            this.staticCnpjCpf.TabIndex = 10;
            this.staticCnpjCpf.Text = "CNPJ/CPF";
            // 
            // formaDePagamentoBancoCombo
            // 
            this.formaDePagamentoBancoCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formaDePagamentoBancoCombo.DataSourceInformation = null;
            this.formaDePagamentoBancoCombo.Location = new System.Drawing.Point(180, 237);
            this.formaDePagamentoBancoCombo.Name = "formaDePagamentoBancoCombo";
            this.formaDePagamentoBancoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.formaDePagamentoBancoCombo.Properties.Appearance.Options.UseFont = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AutoHeight = false;
            this.formaDePagamentoBancoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formaDePagamentoBancoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.formaDePagamentoBancoCombo.Size = new System.Drawing.Size(467, 17);
            this.formaDePagamentoBancoCombo.TabIndex = 17;
            // 
            // staticDividaAtivaEtiqueta
            // 
            this.staticDividaAtivaEtiqueta.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticDividaAtivaEtiqueta.ForeColor = System.Drawing.Color.Black;
            this.staticDividaAtivaEtiqueta.LinkedTo = this.dividaAtivaEtiquetaEdit;
            this.staticDividaAtivaEtiqueta.Location = new System.Drawing.Point(6, 218);
            this.staticDividaAtivaEtiqueta.Name = "staticDividaAtivaEtiqueta";
            this.staticDividaAtivaEtiqueta.Size = new System.Drawing.Size(174, 17);
            this.staticDividaAtivaEtiqueta.TabIndex = 10;
            this.staticDividaAtivaEtiqueta.Text = "Dívida Ativa / Etiqueta\r\n";
            // 
            // formaDePagamentoBancoStatic
            // 
            this.formaDePagamentoBancoStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.formaDePagamentoBancoStatic.ForeColor = System.Drawing.Color.Black;
            this.formaDePagamentoBancoStatic.LinkedTo = this.formaDePagamentoBancoCombo;
            this.formaDePagamentoBancoStatic.Location = new System.Drawing.Point(6, 237);
            this.formaDePagamentoBancoStatic.Name = "formaDePagamentoBancoStatic";
            this.formaDePagamentoBancoStatic.Size = new System.Drawing.Size(174, 17);
            this.formaDePagamentoBancoStatic.TabIndex = 16;
            this.formaDePagamentoBancoStatic.Text = "Forma de Pagamento banco";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText2.ForeColor = System.Drawing.Color.Black;
            this.staticText2.LinkedTo = this.numeroReferenciaEdit;
            this.staticText2.Location = new System.Drawing.Point(6, 122);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(174, 17);
            this.staticText2.TabIndex = 10;
            this.staticText2.Text = "Nº de Referencia";
            // 
            // codigoDaReceitaStatic
            // 
            this.codigoDaReceitaStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoDaReceitaStatic.ForeColor = System.Drawing.Color.Black;
            this.codigoDaReceitaStatic.LinkedTo = this.codigoDaReceitaEdit;
            this.codigoDaReceitaStatic.Location = new System.Drawing.Point(6, 161);
            this.codigoDaReceitaStatic.Name = "codigoDaReceitaStatic";
            this.codigoDaReceitaStatic.Size = new System.Drawing.Size(174, 17);
            this.codigoDaReceitaStatic.TabIndex = 14;
            this.codigoDaReceitaStatic.Text = "Código da Receita";
            // 
            // lbDataReferencia
            // 
            this.lbDataReferencia.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbDataReferencia.ForeColor = System.Drawing.Color.Black;
            this.lbDataReferencia.LinkedTo = this.dataReferenciaEdit;
            this.lbDataReferencia.Location = new System.Drawing.Point(6, 100);
            this.lbDataReferencia.Name = "lbDataReferencia";
            this.lbDataReferencia.Size = new System.Drawing.Size(174, 20);
            this.lbDataReferencia.TabIndex = 8;
            this.lbDataReferencia.Text = "Período de Referência";
            // 
            // valorDeJurosStatic
            // 
            this.valorDeJurosStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorDeJurosStatic.ForeColor = System.Drawing.Color.Black;
            this.valorDeJurosStatic.LinkedTo = this.valorDeJurosEdit;
            this.valorDeJurosStatic.Location = new System.Drawing.Point(6, 81);
            this.valorDeJurosStatic.Name = "valorDeJurosStatic";
            this.valorDeJurosStatic.Size = new System.Drawing.Size(174, 17);
            this.valorDeJurosStatic.TabIndex = 6;
            this.valorDeJurosStatic.Text = "Valor de Juros / Encargos";
            // 
            // valorAPagarStatic
            // 
            this.valorAPagarStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorAPagarStatic.ForeColor = System.Drawing.Color.Black;
            this.valorAPagarStatic.LinkedTo = this.valorAPagarEdit;
            this.valorAPagarStatic.Location = new System.Drawing.Point(6, 141);
            this.valorAPagarStatic.Name = "valorAPagarStatic";
            this.valorAPagarStatic.Size = new System.Drawing.Size(174, 17);
            this.valorAPagarStatic.TabIndex = 12;
            this.valorAPagarStatic.Text = "Total a Pagar";
            // 
            // valorDeMultaStatic
            // 
            this.valorDeMultaStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorDeMultaStatic.ForeColor = System.Drawing.Color.Black;
            this.valorDeMultaStatic.LinkedTo = this.valorDeMultaEdit;
            this.valorDeMultaStatic.Location = new System.Drawing.Point(6, 62);
            this.valorDeMultaStatic.Name = "valorDeMultaStatic";
            this.valorDeMultaStatic.Size = new System.Drawing.Size(174, 17);
            this.valorDeMultaStatic.TabIndex = 4;
            this.valorDeMultaStatic.Text = "Valor de Multa";
            // 
            // valorPrincipalStatic
            // 
            this.valorPrincipalStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.valorPrincipalStatic.ForeColor = System.Drawing.Color.Black;
            this.valorPrincipalStatic.LinkedTo = this.valorPrincipalEdit;
            this.valorPrincipalStatic.Location = new System.Drawing.Point(6, 43);
            this.valorPrincipalStatic.Name = "valorPrincipalStatic";
            this.valorPrincipalStatic.Size = new System.Drawing.Size(174, 17);
            this.valorPrincipalStatic.TabIndex = 2;
            this.valorPrincipalStatic.Text = "Valor Principal";
            // 
            // gridTransferencias
            // 
            this.gridTransferencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTransferencias.DontSavePosition = false;
            this.gridTransferencias.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridTransferencias.Location = new System.Drawing.Point(3, 18);
            this.gridTransferencias.MainView = this.gridViewTransferencias;
            this.gridTransferencias.Name = "gridTransferencias";
            this.gridTransferencias.Size = new System.Drawing.Size(775, 139);
            this.gridTransferencias.TabIndex = 1;
            this.gridTransferencias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransferencias});
            // 
            // gridViewTransferencias
            // 
            this.gridViewTransferencias.GridControl = this.gridTransferencias;
            this.gridViewTransferencias.Name = "gridViewTransferencias";
            this.gridViewTransferencias.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewTransferencias.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTransferencias.OptionsSelection.MultiSelect = true;
            this.gridViewTransferencias.OptionsView.ColumnAutoWidth = false;
            this.gridViewTransferencias.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(90, 466);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 117;
            this.buttonCancel.Text = "Cancelar";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(5, 466);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 116;
            this.buttonOK.Text = "OK";
            // 
            // ConfirmarTributoSemBarrasEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 501);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.IconOptions.ShowIcon = false;
            this.Name = "ConfirmarTributoSemBarrasEmLoteForm";
            this.Text = "Confirmar DARFs sem Código de Barras";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoIdentificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataReferenciaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataReferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inscricaoEstadualEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroParcelaNotificacaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CnpjCpfedit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dividaAtivaEtiquetaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroReferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDaReceitaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorAPagarEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDeJurosEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDeMultaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorPrincipalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransferencias)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private DataGrid gridTransferencias;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransferencias;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox groupBox2;
        private StaticText valorPrincipalStatic;
        private ComboBoxSimple formaDePagamentoBancoCombo;
        private StaticText formaDePagamentoBancoStatic;
        private StaticText valorDeMultaStatic;
        private Button cmdAtualizar;
        private StaticText totalSelecionadoStatic;
        private StaticText codigoDaReceitaStatic;
        private StaticText valorDeJurosStatic;
        private StaticText valorAPagarStatic;
        private EditTextButton codigoDaReceitaEdit;
        private EditTextButton valorAPagarEdit;
        private EditTextButton valorDeJurosEdit;
        private EditTextButton valorDeMultaEdit;
        private EditTextButton valorPrincipalEdit;
        private EditTextButton totalSelecionadoEdit;
        private StaticText itemDeFormulariotxt;
        private ComboBoxSimple itemDeFormularioCombo;
        private EditDateTime dataReferenciaEdit;
        private StaticText lbDataReferencia;
        private EditTextButton numeroReferenciaEdit;
        private StaticText staticText2;
        private StaticText staticText15;
        private ComboBoxSimple cboTipoIdentificacao;
        private EditTextButton numeroParcelaNotificacaoEdit;
        private EditTextButton dividaAtivaEtiquetaEdit;
        private StaticText staticNumeroParcelaNotificacao;
        private StaticText staticDividaAtivaEtiqueta;
        private EditTextButton inscricaoEstadualEdit;
        private EditTextButton CnpjCpfedit;
        private StaticText staticInscricaoEstadual;
        private StaticText staticCnpjCpf;
    }
}
