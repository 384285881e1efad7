using System;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class DadosDoContaCorrentUserControl
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            valorTransferenciaEdit = new Obberel.UI.EditText();
            valorTransferenciaStatic = new Obberel.UI.StaticText();
            dataTransferenciaStatic = new Obberel.UI.StaticText();
            dataTransferenciaEdit = new Obberel.UI.EditDateTime();
            codigoDoBancoEdit = new Obberel.UI.EditText();
            nomeDoBancoEdit = new Obberel.UI.EditTextButton();
            bancoStatic = new Obberel.UI.StaticText();
            contaBancariaDoFornecedorStatic = new Obberel.UI.StaticText();
            contaBancariaDoFornecedorCombo = new Obberel.UI.ComboBoxSimple();
            contratoStatic = new Obberel.UI.StaticText();
            codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            finalidadeStatic = new Obberel.UI.StaticText();
            finalidadeCombo = new Obberel.UI.ComboBoxSimple();
            dadosDoFornecedorStatic = new Obberel.UI.StaticText();
            dadosDaTransferenciaStatic = new Obberel.UI.StaticText();
            tedCipOption = new Obberel.UI.OptionBtn();
            docOption = new Obberel.UI.OptionBtn();
            creditoEmContaOption = new Obberel.UI.OptionBtn();
            novaContaBancariaDoPaceiroButton = new Obberel.UI.Button();
            naoHaContaCadastradaStatic = new Label();
            formaDePagamentoBancoCombo = new Obberel.UI.ComboBoxSimple();
            formaDePagamentoBancoStatic = new Obberel.UI.StaticText();
            nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            itemDeFormulariotxt = new Obberel.UI.StaticText();
            itemDeFormularioCombo = new Obberel.UI.ComboBox();
            lbBeneficiario = new Obberel.UI.StaticText();
            cbBeneficiario = new Obberel.UI.ComboBoxSimple();
            observacoesEdit = new Obberel.UI.EditMemo();
            lbObservacao = new Obberel.UI.StaticText();
            pixProprioBancoOption = new Obberel.UI.OptionBtn();
            pixOutroBancoOption = new Obberel.UI.OptionBtn();
            descontoTransferenciaStatic = new Obberel.UI.StaticText();
            valorDescontoEdit = new Obberel.UI.EditText();
            identificacaoJudicialEditStatic = new Obberel.UI.StaticText();
            identificacaoJudicialEdit = new Obberel.UI.EditText();
            chkNaoValidarCredito = new Obberel.UI.CheckBox();
            chkPermitirRiscoSacado = new Obberel.UI.CheckBox();
            identificadorTransacaoEdit = new Obberel.UI.EditText();
            staticText2 = new Obberel.UI.StaticText();
            identificadorTransacaoEditStatic = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(valorTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTransferenciaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codigoDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nomeDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(contaBancariaDoFornecedorCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(finalidadeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(formaDePagamentoBancoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemDeFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbBeneficiario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(observacoesEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valorDescontoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(identificacaoJudicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(identificadorTransacaoEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // valorTransferenciaEdit
            // 
            valorTransferenciaEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            valorTransferenciaEdit.DataSourceInformation = null;
            valorTransferenciaEdit.DataType = Obberel.UI.BoDataType.dt_PRICE;
            valorTransferenciaEdit.Enabled = false;
            valorTransferenciaEdit.Location = new System.Drawing.Point(692, 182);
            valorTransferenciaEdit.Name = "valorTransferenciaEdit";
            valorTransferenciaEdit.Properties.AllowMouseWheel = false;
            valorTransferenciaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            valorTransferenciaEdit.Properties.Appearance.Options.UseFont = true;
            valorTransferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            valorTransferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            valorTransferenciaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorTransferenciaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            valorTransferenciaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            valorTransferenciaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            valorTransferenciaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            valorTransferenciaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            valorTransferenciaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            valorTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            valorTransferenciaEdit.Properties.AutoHeight = false;
            valorTransferenciaEdit.Properties.DisplayFormat.FormatString = "n2";
            valorTransferenciaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorTransferenciaEdit.Properties.EditFormat.FormatString = "n2";
            valorTransferenciaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorTransferenciaEdit.Properties.Mask.EditMask = "n2";
            valorTransferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            valorTransferenciaEdit.Size = new System.Drawing.Size(104, 17);
            valorTransferenciaEdit.TabIndex = 17;
            valorTransferenciaEdit.Visible = false;
            // 
            // valorTransferenciaStatic
            // 
            valorTransferenciaStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            valorTransferenciaStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valorTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            valorTransferenciaStatic.LinkedTo = valorTransferenciaEdit;
            valorTransferenciaStatic.Location = new System.Drawing.Point(565, 182);
            valorTransferenciaStatic.Name = "valorTransferenciaStatic";
            valorTransferenciaStatic.Size = new System.Drawing.Size(127, 17);
            valorTransferenciaStatic.TabIndex = 16;
            valorTransferenciaStatic.Text = "Valor da Transferência";
            valorTransferenciaStatic.Visible = false;
            // 
            // dataTransferenciaStatic
            // 
            dataTransferenciaStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dataTransferenciaStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataTransferenciaStatic.LinkedTo = dataTransferenciaEdit;
            dataTransferenciaStatic.Location = new System.Drawing.Point(565, 159);
            dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            dataTransferenciaStatic.Size = new System.Drawing.Size(127, 20);
            dataTransferenciaStatic.TabIndex = 12;
            dataTransferenciaStatic.Text = "Data da Transferência";
            dataTransferenciaStatic.Visible = false;
            // 
            // dataTransferenciaEdit
            // 
            dataTransferenciaEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dataTransferenciaEdit.DataSourceInformation = null;
            dataTransferenciaEdit.EditValue = null;
            dataTransferenciaEdit.Location = new System.Drawing.Point(692, 159);
            dataTransferenciaEdit.Name = "dataTransferenciaEdit";
            dataTransferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataTransferenciaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataTransferenciaEdit.Properties.Mask.EditMask = @"([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataTransferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataTransferenciaEdit.Properties.Mask.ShowPlaceHolders = false;
            dataTransferenciaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataTransferenciaEdit.Size = new System.Drawing.Size(104, 20);
            dataTransferenciaEdit.TabIndex = 13;
            dataTransferenciaEdit.Visible = false;
            // 
            // codigoDoBancoEdit
            // 
            codigoDoBancoEdit.DataSourceInformation = null;
            codigoDoBancoEdit.Enabled = false;
            codigoDoBancoEdit.Location = new System.Drawing.Point(124, 46);
            codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AutoHeight = false;
            codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "n0";
            codigoDoBancoEdit.Properties.EditFormat.FormatString = "n0";
            codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoBancoEdit.Size = new System.Drawing.Size(68, 17);
            codigoDoBancoEdit.TabIndex = 5;
            codigoDoBancoEdit.Visible = false;
            // 
            // nomeDoBancoEdit
            // 
            nomeDoBancoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nomeDoBancoEdit.DataSourceInformation = null;
            nomeDoBancoEdit.Enabled = false;
            nomeDoBancoEdit.Location = new System.Drawing.Point(197, 46);
            nomeDoBancoEdit.Name = "nomeDoBancoEdit";
            nomeDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            nomeDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            nomeDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AutoHeight = false;
            nomeDoBancoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]  { new DevExpress.XtraEditors.Controls.EditorButton()});
            nomeDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            nomeDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            nomeDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoBancoEdit.Size = new System.Drawing.Size(289, 17);
            nomeDoBancoEdit.TabIndex = 6;
            nomeDoBancoEdit.Visible = false;
            // 
            // bancoStatic
            // 
            bancoStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bancoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            bancoStatic.LinkedTo = codigoDoBancoEdit;
            bancoStatic.Location = new System.Drawing.Point(8, 46);
            bancoStatic.Name = "bancoStatic";
            bancoStatic.Size = new System.Drawing.Size(116, 17);
            bancoStatic.TabIndex = 4;
            bancoStatic.Text = "Banco";
            bancoStatic.Visible = false;
            // 
            // contaBancariaDoFornecedorStatic
            // 
            contaBancariaDoFornecedorStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            contaBancariaDoFornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            contaBancariaDoFornecedorStatic.LinkedTo = contaBancariaDoFornecedorCombo;
            contaBancariaDoFornecedorStatic.Location = new System.Drawing.Point(8, 24);
            contaBancariaDoFornecedorStatic.Name = "contaBancariaDoFornecedorStatic";
            contaBancariaDoFornecedorStatic.Size = new System.Drawing.Size(116, 16);
            contaBancariaDoFornecedorStatic.TabIndex = 1;
            contaBancariaDoFornecedorStatic.Text = "Conta Bancária";
            contaBancariaDoFornecedorStatic.Visible = false;
            // 
            // contaBancariaDoFornecedorCombo
            // 
            contaBancariaDoFornecedorCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            contaBancariaDoFornecedorCombo.DataSourceInformation = null;
            contaBancariaDoFornecedorCombo.Location = new System.Drawing.Point(124, 24);
            contaBancariaDoFornecedorCombo.Name = "contaBancariaDoFornecedorCombo";
            contaBancariaDoFornecedorCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            contaBancariaDoFornecedorCombo.Properties.Appearance.Options.UseFont = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            contaBancariaDoFornecedorCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            contaBancariaDoFornecedorCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            contaBancariaDoFornecedorCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            contaBancariaDoFornecedorCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            contaBancariaDoFornecedorCombo.Properties.AutoHeight = false;
            contaBancariaDoFornecedorCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            contaBancariaDoFornecedorCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            contaBancariaDoFornecedorCombo.Size = new System.Drawing.Size(362, 16);
            contaBancariaDoFornecedorCombo.TabIndex = 2;
            contaBancariaDoFornecedorCombo.Visible = false;
            // 
            // contratoStatic
            // 
            contratoStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            contratoStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            contratoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            contratoStatic.LinkedTo = codigoDoContratoEdit;
            contratoStatic.Location = new System.Drawing.Point(9, 161);
            contratoStatic.Name = "contratoStatic";
            contratoStatic.Size = new System.Drawing.Size(115, 17);
            contratoStatic.TabIndex = 9;
            contratoStatic.Text = "Contrato";
            contratoStatic.Visible = false;
            // 
            // codigoDoContratoEdit
            // 
            codigoDoContratoEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            codigoDoContratoEdit.DataSourceInformation = null;
            codigoDoContratoEdit.EditValue = "";
            codigoDoContratoEdit.Location = new System.Drawing.Point(124, 161);
            codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AutoHeight = false;
            codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            codigoDoContratoEdit.Size = new System.Drawing.Size(96, 17);
            codigoDoContratoEdit.TabIndex = 10;
            // 
            // finalidadeStatic
            // 
            finalidadeStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            finalidadeStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            finalidadeStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            finalidadeStatic.LinkedTo = finalidadeCombo;
            finalidadeStatic.Location = new System.Drawing.Point(9, 179);
            finalidadeStatic.Name = "finalidadeStatic";
            finalidadeStatic.Size = new System.Drawing.Size(115, 16);
            finalidadeStatic.TabIndex = 14;
            finalidadeStatic.Text = "Finalidade";
            finalidadeStatic.Visible = false;
            // 
            // finalidadeCombo
            // 
            finalidadeCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            finalidadeCombo.DataSourceInformation = null;
            finalidadeCombo.Location = new System.Drawing.Point(124, 179);
            finalidadeCombo.Name = "finalidadeCombo";
            finalidadeCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            finalidadeCombo.Properties.Appearance.Options.UseFont = true;
            finalidadeCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            finalidadeCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            finalidadeCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            finalidadeCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            finalidadeCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            finalidadeCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            finalidadeCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            finalidadeCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            finalidadeCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            finalidadeCombo.Properties.AutoHeight = false;
            finalidadeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            finalidadeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            finalidadeCombo.Size = new System.Drawing.Size(238, 16);
            finalidadeCombo.TabIndex = 15;
            finalidadeCombo.Visible = false;
            // 
            // dadosDoFornecedorStatic
            // 
            dadosDoFornecedorStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dadosDoFornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dadosDoFornecedorStatic.LinkedTo = null;
            dadosDoFornecedorStatic.Location = new System.Drawing.Point(8, 4);
            dadosDoFornecedorStatic.Name = "dadosDoFornecedorStatic";
            dadosDoFornecedorStatic.Size = new System.Drawing.Size(263, 17);
            dadosDoFornecedorStatic.TabIndex = 0;
            dadosDoFornecedorStatic.Text = "Dados do Fornecedor";
            // 
            // dadosDaTransferenciaStatic
            // 
            dadosDaTransferenciaStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            dadosDaTransferenciaStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dadosDaTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dadosDaTransferenciaStatic.LinkedTo = null;
            dadosDaTransferenciaStatic.Location = new System.Drawing.Point(9, 142);
            dadosDaTransferenciaStatic.Name = "dadosDaTransferenciaStatic";
            dadosDaTransferenciaStatic.Size = new System.Drawing.Size(183, 14);
            dadosDaTransferenciaStatic.TabIndex = 7;
            dadosDaTransferenciaStatic.Text = "Dados da Transferência";
            dadosDaTransferenciaStatic.Visible = false;
            // 
            // tedCipOption
            // 
            tedCipOption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tedCipOption.AutoSize = true;
            tedCipOption.DataSourceInformation = null;
            tedCipOption.Location = new System.Drawing.Point(171, 241);
            tedCipOption.Name = "tedCipOption";
            tedCipOption.Size = new System.Drawing.Size(47, 17);
            tedCipOption.TabIndex = 24;
            tedCipOption.TabStop = true;
            tedCipOption.Text = "TED";
            tedCipOption.UseVisualStyleBackColor = true;
            tedCipOption.Visible = false;
            // 
            // docOption
            // 
            docOption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            docOption.AutoSize = true;
            docOption.DataSourceInformation = null;
            docOption.Location = new System.Drawing.Point(120, 241);
            docOption.Name = "docOption";
            docOption.Size = new System.Drawing.Size(48, 17);
            docOption.TabIndex = 23;
            docOption.TabStop = true;
            docOption.Text = "DOC";
            docOption.UseVisualStyleBackColor = true;
            docOption.Visible = false;
            // 
            // creditoEmContaOption
            // 
            creditoEmContaOption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            creditoEmContaOption.AutoSize = true;
            creditoEmContaOption.DataSourceInformation = null;
            creditoEmContaOption.Location = new System.Drawing.Point(10, 241);
            creditoEmContaOption.Name = "creditoEmContaOption";
            creditoEmContaOption.Size = new System.Drawing.Size(106, 17);
            creditoEmContaOption.TabIndex = 22;
            creditoEmContaOption.TabStop = true;
            creditoEmContaOption.Text = "Crédito em Conta";
            creditoEmContaOption.UseVisualStyleBackColor = true;
            creditoEmContaOption.Visible = false;
            // 
            // novaContaBancariaDoPaceiroButton
            // 
            novaContaBancariaDoPaceiroButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            novaContaBancariaDoPaceiroButton.Location = new System.Drawing.Point(692, 9);
            novaContaBancariaDoPaceiroButton.Name = "novaContaBancariaDoPaceiroButton";
            novaContaBancariaDoPaceiroButton.Size = new System.Drawing.Size(104, 25);
            novaContaBancariaDoPaceiroButton.TabIndex = 3;
            novaContaBancariaDoPaceiroButton.Text = "Nova Conta";
            novaContaBancariaDoPaceiroButton.Click += new EventHandler(novaContaBancariaDoPaceiroButton_Click);
            // 
            // naoHaContaCadastradaStatic
            // 
            naoHaContaCadastradaStatic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            naoHaContaCadastradaStatic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            naoHaContaCadastradaStatic.ForeColor = System.Drawing.Color.Red;
            naoHaContaCadastradaStatic.Location = new System.Drawing.Point(134, 84);
            naoHaContaCadastradaStatic.Name = "naoHaContaCadastradaStatic";
            naoHaContaCadastradaStatic.Size = new System.Drawing.Size(403, 58);
            naoHaContaCadastradaStatic.TabIndex = 8;
            naoHaContaCadastradaStatic.Text = "Não há conta cadastrada para o fornecedor";
            naoHaContaCadastradaStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            naoHaContaCadastradaStatic.Visible = false;
            // 
            // formaDePagamentoBancoCombo
            // 
            formaDePagamentoBancoCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            formaDePagamentoBancoCombo.DataSourceInformation = null;
            formaDePagamentoBancoCombo.Location = new System.Drawing.Point(564, 221);
            formaDePagamentoBancoCombo.Name = "formaDePagamentoBancoCombo";
            formaDePagamentoBancoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            formaDePagamentoBancoCombo.Properties.Appearance.Options.UseFont = true;
            formaDePagamentoBancoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            formaDePagamentoBancoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            formaDePagamentoBancoCombo.Properties.AutoHeight = false;
            formaDePagamentoBancoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            formaDePagamentoBancoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            formaDePagamentoBancoCombo.Size = new System.Drawing.Size(232, 16);
            formaDePagamentoBancoCombo.TabIndex = 21;
            // 
            // formaDePagamentoBancoStatic
            // 
            formaDePagamentoBancoStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            formaDePagamentoBancoStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            formaDePagamentoBancoStatic.LinkedTo = formaDePagamentoBancoCombo;
            formaDePagamentoBancoStatic.Location = new System.Drawing.Point(399, 221);
            formaDePagamentoBancoStatic.Name = "formaDePagamentoBancoStatic";
            formaDePagamentoBancoStatic.Size = new System.Drawing.Size(165, 16);
            formaDePagamentoBancoStatic.TabIndex = 20;
            formaDePagamentoBancoStatic.Text = "Forma de Pagamento no Banco";
            // 
            // nomeDoContratoEdit
            // 
            nomeDoContratoEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            nomeDoContratoEdit.DataSourceInformation = null;
            nomeDoContratoEdit.EditValue = "";
            nomeDoContratoEdit.Location = new System.Drawing.Point(222, 161);
            nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AutoHeight = false;
            nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoContratoEdit.Size = new System.Drawing.Size(337, 17);
            nomeDoContratoEdit.TabIndex = 11;
            // 
            // itemDeFormulariotxt
            // 
            itemDeFormulariotxt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            itemDeFormulariotxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            itemDeFormulariotxt.LinkedTo = itemDeFormularioCombo;
            itemDeFormulariotxt.Location = new System.Drawing.Point(399, 241);
            itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            itemDeFormulariotxt.Size = new System.Drawing.Size(165, 16);
            itemDeFormulariotxt.TabIndex = 25;
            itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // itemDeFormularioCombo
            // 
            itemDeFormularioCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            itemDeFormularioCombo.DataSourceInformation = null;
            itemDeFormularioCombo.Location = new System.Drawing.Point(564, 241);
            itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AutoHeight = false;
            itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itemDeFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            itemDeFormularioCombo.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            itemDeFormularioCombo.Size = new System.Drawing.Size(232, 16);
            itemDeFormularioCombo.TabIndex = 26;
            itemDeFormularioCombo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lbBeneficiario
            // 
            lbBeneficiario.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbBeneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbBeneficiario.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbBeneficiario.LinkedTo = cbBeneficiario;
            lbBeneficiario.Location = new System.Drawing.Point(9, 201);
            lbBeneficiario.Name = "lbBeneficiario";
            lbBeneficiario.Size = new System.Drawing.Size(115, 16);
            lbBeneficiario.TabIndex = 18;
            lbBeneficiario.Text = "Beneficiário";
            // 
            // cbBeneficiario
            // 
            cbBeneficiario.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbBeneficiario.DataSourceInformation = null;
            cbBeneficiario.Location = new System.Drawing.Point(124, 201);
            cbBeneficiario.Name = "cbBeneficiario";
            cbBeneficiario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbBeneficiario.Properties.Appearance.Options.UseFont = true;
            cbBeneficiario.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cbBeneficiario.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cbBeneficiario.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cbBeneficiario.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cbBeneficiario.Properties.AppearanceFocused.Options.UseBackColor = true;
            cbBeneficiario.Properties.AppearanceFocused.Options.UseForeColor = true;
            cbBeneficiario.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cbBeneficiario.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cbBeneficiario.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cbBeneficiario.Properties.AutoHeight = false;
            cbBeneficiario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbBeneficiario.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbBeneficiario.Size = new System.Drawing.Size(238, 16);
            cbBeneficiario.TabIndex = 19;
            // 
            // observacoesEdit
            // 
            observacoesEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            observacoesEdit.DataSourceInformation = null;
            observacoesEdit.Location = new System.Drawing.Point(571, 40);
            observacoesEdit.Name = "observacoesEdit";
            observacoesEdit.Size = new System.Drawing.Size(225, 44);
            observacoesEdit.TabIndex = 161;
            // 
            // lbObservacao
            // 
            lbObservacao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbObservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbObservacao.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbObservacao.LinkedTo = observacoesEdit;
            lbObservacao.Location = new System.Drawing.Point(493, 40);
            lbObservacao.Name = "lbObservacao";
            lbObservacao.Size = new System.Drawing.Size(78, 44);
            lbObservacao.TabIndex = 160;
            lbObservacao.Text = "Observações";
            lbObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pixProprioBancoOption
            // 
            pixProprioBancoOption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pixProprioBancoOption.AutoSize = true;
            pixProprioBancoOption.DataSourceInformation = null;
            pixProprioBancoOption.Location = new System.Drawing.Point(221, 241);
            pixProprioBancoOption.Name = "pixProprioBancoOption";
            pixProprioBancoOption.Size = new System.Drawing.Size(42, 17);
            pixProprioBancoOption.TabIndex = 24;
            pixProprioBancoOption.TabStop = true;
            pixProprioBancoOption.Text = "PIX";
            pixProprioBancoOption.UseVisualStyleBackColor = true;
            pixProprioBancoOption.Visible = false;
            // 
            // pixOutroBancoOption
            // 
            pixOutroBancoOption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pixOutroBancoOption.AutoSize = true;
            pixOutroBancoOption.DataSourceInformation = null;
            pixOutroBancoOption.Location = new System.Drawing.Point(274, 241);
            pixOutroBancoOption.Name = "pixOutroBancoOption";
            pixOutroBancoOption.Size = new System.Drawing.Size(105, 17);
            pixOutroBancoOption.TabIndex = 24;
            pixOutroBancoOption.TabStop = true;
            pixOutroBancoOption.Text = "PIX Outro Banco";
            pixOutroBancoOption.UseVisualStyleBackColor = true;
            pixOutroBancoOption.Visible = false;
            // 
            // descontoTransferenciaStatic
            // 
            descontoTransferenciaStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            descontoTransferenciaStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            descontoTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            descontoTransferenciaStatic.LinkedTo = valorDescontoEdit;
            descontoTransferenciaStatic.Location = new System.Drawing.Point(565, 201);
            descontoTransferenciaStatic.Name = "descontoTransferenciaStatic";
            descontoTransferenciaStatic.Size = new System.Drawing.Size(127, 17);
            descontoTransferenciaStatic.TabIndex = 16;
            descontoTransferenciaStatic.Text = "Valor do Desconto";
            descontoTransferenciaStatic.Visible = false;
            // 
            // valorDescontoEdit
            //             
            valorDescontoEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            valorDescontoEdit.DataSourceInformation = null;
            valorDescontoEdit.DataType = Obberel.UI.BoDataType.dt_PRICE;
            valorDescontoEdit.Enabled = false;
            valorDescontoEdit.Location = new System.Drawing.Point(692, 201);
            valorDescontoEdit.Name = "valorDescontoEdit";
            valorDescontoEdit.Properties.AllowMouseWheel = false;
            valorDescontoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            valorDescontoEdit.Properties.Appearance.Options.UseFont = true;
            valorDescontoEdit.Properties.Appearance.Options.UseTextOptions = true;
            valorDescontoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            valorDescontoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorDescontoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            valorDescontoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            valorDescontoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            valorDescontoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            valorDescontoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            valorDescontoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorDescontoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            valorDescontoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            valorDescontoEdit.Properties.AutoHeight = false;
            valorDescontoEdit.Properties.DisplayFormat.FormatString = "n2";
            valorDescontoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorDescontoEdit.Properties.EditFormat.FormatString = "n2";
            valorDescontoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorDescontoEdit.Properties.Mask.EditMask = "n2";
            valorDescontoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            valorDescontoEdit.Size = new System.Drawing.Size(104, 17);
            valorDescontoEdit.TabIndex = 17;
            valorDescontoEdit.Visible = false;
            // 
            // identificacaoJudicialEditStatic
            // 
            identificacaoJudicialEditStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            identificacaoJudicialEditStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            identificacaoJudicialEditStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            identificacaoJudicialEditStatic.LinkedTo = identificacaoJudicialEdit;
            identificacaoJudicialEditStatic.Location = new System.Drawing.Point(368, 202);
            identificacaoJudicialEditStatic.Name = "identificacaoJudicialEditStatic";
            identificacaoJudicialEditStatic.Size = new System.Drawing.Size(112, 17);
            identificacaoJudicialEditStatic.TabIndex = 4;
            identificacaoJudicialEditStatic.Text = "Identificação Judicial";
            identificacaoJudicialEditStatic.Visible = false;
            // 
            // identificacaoJudicialEdit
            // 
            identificacaoJudicialEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            identificacaoJudicialEdit.DataSourceInformation = null;
            identificacaoJudicialEdit.Location = new System.Drawing.Point(480, 202);
            identificacaoJudicialEdit.Name = "identificacaoJudicialEdit";
            identificacaoJudicialEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            identificacaoJudicialEdit.Properties.Appearance.Options.UseFont = true;
            identificacaoJudicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            identificacaoJudicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            identificacaoJudicialEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            identificacaoJudicialEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            identificacaoJudicialEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            identificacaoJudicialEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            identificacaoJudicialEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            identificacaoJudicialEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            identificacaoJudicialEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            identificacaoJudicialEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            identificacaoJudicialEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            identificacaoJudicialEdit.Properties.AutoHeight = false;
            identificacaoJudicialEdit.Properties.DisplayFormat.FormatString = "n0";
            identificacaoJudicialEdit.Properties.EditFormat.FormatString = "n0";
            identificacaoJudicialEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            identificacaoJudicialEdit.Size = new System.Drawing.Size(79, 17);
            identificacaoJudicialEdit.TabIndex = 5;
            identificacaoJudicialEdit.Visible = false;
            // 
            // chkNaoValidarCredito
            // 
            chkNaoValidarCredito.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            chkNaoValidarCredito.AutoSize = true;
            chkNaoValidarCredito.DataSourceInformation = null;
            chkNaoValidarCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoValidarCredito.Location = new System.Drawing.Point(392, 181);
            chkNaoValidarCredito.Name = "chkNaoValidarCredito";
            chkNaoValidarCredito.Size = new System.Drawing.Size(115, 17);
            chkNaoValidarCredito.TabIndex = 162;
            chkNaoValidarCredito.Text = "Não validar crédito";
            chkNaoValidarCredito.UseVisualStyleBackColor = true;
            // 
            // chkPermitirRiscoSacado
            // 
            chkPermitirRiscoSacado.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkPermitirRiscoSacado.AutoSize = true;
            chkPermitirRiscoSacado.DataSourceInformation = null;
            chkPermitirRiscoSacado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirRiscoSacado.Location = new System.Drawing.Point(12, 220);
            chkPermitirRiscoSacado.Name = "chkPermitirRiscoSacado";
            chkPermitirRiscoSacado.Size = new System.Drawing.Size(123, 17);
            chkPermitirRiscoSacado.TabIndex = 162;
            chkPermitirRiscoSacado.Text = "Permitir risco sacado";
            chkPermitirRiscoSacado.UseVisualStyleBackColor = true;
            // 
            // identificadorTransacaoEdit
            // 
            identificadorTransacaoEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            identificadorTransacaoEdit.DataSourceInformation = null;
            identificadorTransacaoEdit.Location = new System.Drawing.Point(564, 260);
            identificadorTransacaoEdit.Name = "identificadorTransacaoEdit";
            identificadorTransacaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            identificadorTransacaoEdit.Properties.Appearance.Options.UseFont = true;
            identificadorTransacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            identificadorTransacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            identificadorTransacaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            identificadorTransacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            identificadorTransacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            identificadorTransacaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            identificadorTransacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            identificadorTransacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            identificadorTransacaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            identificadorTransacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            identificadorTransacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            identificadorTransacaoEdit.Properties.AutoHeight = false;
            identificadorTransacaoEdit.Properties.DisplayFormat.FormatString = "n0";
            identificadorTransacaoEdit.Properties.EditFormat.FormatString = "n0";
            identificadorTransacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            identificadorTransacaoEdit.Size = new System.Drawing.Size(232, 17);
            identificadorTransacaoEdit.TabIndex = 163;
            identificadorTransacaoEdit.Visible = false;
            // 
            // staticText2
            // 
            staticText2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            staticText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = identificacaoJudicialEdit;
            staticText2.Location = new System.Drawing.Point(399, 202);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(81, 17);
            staticText2.TabIndex = 165;
            staticText2.Text = "Identificação Judicial";
            staticText2.Visible = false;
            // 
            // identificadorTransacaoEditStatic
            // 
            identificadorTransacaoEditStatic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            identificadorTransacaoEditStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            identificadorTransacaoEditStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            identificadorTransacaoEditStatic.LinkedTo = identificadorTransacaoEdit;
            identificadorTransacaoEditStatic.Location = new System.Drawing.Point(399, 260);
            identificadorTransacaoEditStatic.Name = "identificadorTransacaoEditStatic";
            identificadorTransacaoEditStatic.Size = new System.Drawing.Size(165, 17);
            identificadorTransacaoEditStatic.TabIndex = 165;
            identificadorTransacaoEditStatic.Text = "Identificação Ted Judicial";
            identificadorTransacaoEditStatic.Visible = false;
            // 
            // DadosDoContaCorrentUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(identificadorTransacaoEditStatic);
            Controls.Add(staticText2);
            Controls.Add(identificadorTransacaoEdit);
            Controls.Add(chkPermitirRiscoSacado);
            Controls.Add(chkNaoValidarCredito);
            Controls.Add(observacoesEdit);
            Controls.Add(lbObservacao);
            Controls.Add(lbBeneficiario);
            Controls.Add(cbBeneficiario);
            Controls.Add(itemDeFormularioCombo);
            Controls.Add(itemDeFormulariotxt);
            Controls.Add(codigoDoContratoEdit);
            Controls.Add(nomeDoContratoEdit);
            Controls.Add(formaDePagamentoBancoCombo);
            Controls.Add(formaDePagamentoBancoStatic);
            Controls.Add(novaContaBancariaDoPaceiroButton);
            Controls.Add(finalidadeCombo);
            Controls.Add(contaBancariaDoFornecedorCombo);
            Controls.Add(creditoEmContaOption);
            Controls.Add(pixOutroBancoOption);
            Controls.Add(pixProprioBancoOption);
            Controls.Add(tedCipOption);
            Controls.Add(docOption);
            Controls.Add(dadosDaTransferenciaStatic);
            Controls.Add(dadosDoFornecedorStatic);
            Controls.Add(finalidadeStatic);
            Controls.Add(contratoStatic);
            Controls.Add(contaBancariaDoFornecedorStatic);
            Controls.Add(valorDescontoEdit);
            Controls.Add(descontoTransferenciaStatic);
            Controls.Add(valorTransferenciaEdit);
            Controls.Add(valorTransferenciaStatic);
            Controls.Add(dataTransferenciaStatic);
            Controls.Add(dataTransferenciaEdit);
            Controls.Add(identificacaoJudicialEdit);
            Controls.Add(codigoDoBancoEdit);
            Controls.Add(identificacaoJudicialEditStatic);
            Controls.Add(nomeDoBancoEdit);
            Controls.Add(bancoStatic);
            Controls.Add(naoHaContaCadastradaStatic);
            Name = "DadosDoContaCorrentUserControl";
            Size = new System.Drawing.Size(809, 278);
            ((System.ComponentModel.ISupportInitialize)(valorTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTransferenciaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(codigoDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nomeDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(contaBancariaDoFornecedorCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(finalidadeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(formaDePagamentoBancoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemDeFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbBeneficiario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(observacoesEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valorDescontoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(identificacaoJudicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(identificadorTransacaoEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
