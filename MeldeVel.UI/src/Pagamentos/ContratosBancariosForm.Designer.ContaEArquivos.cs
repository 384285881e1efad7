#pragma warning disable 1591

namespace MeldeVel.UI.Pagamentos
{
    using Obberel.UI;
    using DevExpress.XtraEditors;


    partial class ContratosBancariosForm
    {
        private void InitializeComponentPart2()
        {
            // 
            // nomeDoArquivoEdit
            // 
            this.nomeDoArquivoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoArquivoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoArquivoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeDoArquivoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoArquivoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoArquivoEdit.Properties.AutoHeight = false;
            this.nomeDoArquivoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.nomeDoArquivoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoArquivoEdit.Properties.EditFormat.FormatString = "n0";
            this.nomeDoArquivoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoArquivoEdit.Properties.ValidateOnEnterKey = true;
            this.nomeDoArquivoEdit.Size = new System.Drawing.Size(512, 17);
            this.nomeDoArquivoEdit.TabIndex = 31;
            this.nomeDoArquivoEdit.Validated += new System.EventHandler(this.nomeDoArquivoEdit_Validated);
            // 
            // staticText12
            // 
            this.staticText12.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText12.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText12.LinkedTo = this.filtroParaArquivoDeRetornoEdit;
            this.staticText12.Location = new System.Drawing.Point(261, 321);
            this.staticText12.Name = "staticText12";
            this.staticText12.Size = new System.Drawing.Size(140, 17);
            this.staticText12.TabIndex = 43;
            this.staticText12.Text = "Filtro para Arq. Retorno";
            // 
            // filtroParaArquivoDeRetornoEdit
            // 
            this.filtroParaArquivoDeRetornoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.filtroParaArquivoDeRetornoEdit.DataSourceInformation = null;
            this.filtroParaArquivoDeRetornoEdit.EditValue = "";
            this.filtroParaArquivoDeRetornoEdit.Location = new System.Drawing.Point(401, 321);
            this.filtroParaArquivoDeRetornoEdit.Name = "filtroParaArquivoDeRetornoEdit";
            this.filtroParaArquivoDeRetornoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.filtroParaArquivoDeRetornoEdit.Properties.Appearance.Options.UseFont = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.filtroParaArquivoDeRetornoEdit.Properties.AutoHeight = false;
            this.filtroParaArquivoDeRetornoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.filtroParaArquivoDeRetornoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.filtroParaArquivoDeRetornoEdit.Properties.EditFormat.FormatString = "n0";
            this.filtroParaArquivoDeRetornoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.filtroParaArquivoDeRetornoEdit.Properties.ValidateOnEnterKey = true;
            this.filtroParaArquivoDeRetornoEdit.Size = new System.Drawing.Size(265, 17);
            this.filtroParaArquivoDeRetornoEdit.TabIndex = 44;
            this.filtroParaArquivoDeRetornoEdit.ToolTip = "Favor informar os filtros separados por ponto e virgula exemplo: *.RET;RET*.*";
            // 
            // staticText10
            // 
            this.staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText10.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText10.LinkedTo = this.prefixoNrDocumentoEdit;
            this.staticText10.Location = new System.Drawing.Point(8, 321);
            this.staticText10.Name = "staticText10";
            this.staticText10.Size = new System.Drawing.Size(145, 17);
            this.staticText10.TabIndex = 41;
            this.staticText10.Text = "Prefixo Nr. Documento";
            // 
            // prefixoNrDocumentoEdit
            // 
            this.prefixoNrDocumentoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.prefixoNrDocumentoEdit.DataSourceInformation = null;
            this.prefixoNrDocumentoEdit.EditValue = "";
            this.prefixoNrDocumentoEdit.Location = new System.Drawing.Point(153, 321);
            this.prefixoNrDocumentoEdit.Name = "prefixoNrDocumentoEdit";
            this.prefixoNrDocumentoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.prefixoNrDocumentoEdit.Properties.Appearance.Options.UseFont = true;
            this.prefixoNrDocumentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.prefixoNrDocumentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.prefixoNrDocumentoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.prefixoNrDocumentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.prefixoNrDocumentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.prefixoNrDocumentoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.prefixoNrDocumentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.prefixoNrDocumentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.prefixoNrDocumentoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.prefixoNrDocumentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.prefixoNrDocumentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.prefixoNrDocumentoEdit.Properties.AutoHeight = false;
            this.prefixoNrDocumentoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.prefixoNrDocumentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prefixoNrDocumentoEdit.Properties.EditFormat.FormatString = "n0";
            this.prefixoNrDocumentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prefixoNrDocumentoEdit.Properties.MaxLength = 3;
            this.prefixoNrDocumentoEdit.Properties.ValidateOnEnterKey = true;
            this.prefixoNrDocumentoEdit.Size = new System.Drawing.Size(98, 17);
            this.prefixoNrDocumentoEdit.TabIndex = 42;
            // 
            // staticCodigoMovimetoRemessa
            // 
            this.staticCodigoMovimetoRemessa.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticCodigoMovimetoRemessa.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticCodigoMovimetoRemessa.LinkedTo = this.CodigoMovimentoRemessaCombo;
            this.staticCodigoMovimetoRemessa.Location = new System.Drawing.Point(9, 385);
            this.staticCodigoMovimetoRemessa.Name = "staticCodigoMovimetoRemessa";
            this.staticCodigoMovimetoRemessa.Size = new System.Drawing.Size(233, 22);
            this.staticCodigoMovimetoRemessa.TabIndex = 50;
            this.staticCodigoMovimetoRemessa.Text = "Código de  Movimento Padrão";
            // 
            // CodigoMovimentoRemessaCombo
            // 
            this.CodigoMovimentoRemessaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CodigoMovimentoRemessaCombo.DataSourceInformation = null;
            this.CodigoMovimentoRemessaCombo.Location = new System.Drawing.Point(242, 385);
            this.CodigoMovimentoRemessaCombo.Name = "CodigoMovimentoRemessaCombo";
            this.CodigoMovimentoRemessaCombo.Properties.Appearance.Options.UseFont = true;
            this.CodigoMovimentoRemessaCombo.Properties.AutoHeight = false;
            this.CodigoMovimentoRemessaCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CodigoMovimentoRemessaCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CodigoMovimentoRemessaCombo.Size = new System.Drawing.Size(422, 22);
            this.CodigoMovimentoRemessaCombo.TabIndex = 51;
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText7.LinkedTo = this.layoutRetornoCombo;
            this.staticText7.Location = new System.Drawing.Point(8, 301);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(145, 17);
            this.staticText7.TabIndex = 39;
            this.staticText7.Text = "Layout do Retorno";
            // 
            // layoutRetornoCombo
            // 
            this.layoutRetornoCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutRetornoCombo.DataSourceInformation = null;
            this.layoutRetornoCombo.Location = new System.Drawing.Point(153, 301);
            this.layoutRetornoCombo.Name = "layoutRetornoCombo";
            this.layoutRetornoCombo.Properties.Appearance.Options.UseFont = true;
            this.layoutRetornoCombo.Properties.AutoHeight = false;
            this.layoutRetornoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.layoutRetornoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layoutRetornoCombo.Size = new System.Drawing.Size(512, 17);
            this.layoutRetornoCombo.TabIndex = 40;
            // 
            // contaDigitoEdit
            // 
            this.contaDigitoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contaDigitoEdit.DataSourceInformation = null;
            this.contaDigitoEdit.Location = new System.Drawing.Point(623, 84);
            this.contaDigitoEdit.Name = "contaDigitoEdit";
            this.contaDigitoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.contaDigitoEdit.Properties.Appearance.Options.UseFont = true;
            this.contaDigitoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.contaDigitoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaDigitoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaDigitoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaDigitoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaDigitoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contaDigitoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaDigitoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaDigitoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaDigitoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaDigitoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaDigitoEdit.Properties.AutoHeight = false;
            this.contaDigitoEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.contaDigitoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.contaDigitoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaDigitoEdit.Properties.EditFormat.FormatString = "n0";
            this.contaDigitoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaDigitoEdit.Size = new System.Drawing.Size(43, 17);
            this.contaDigitoEdit.TabIndex = 15;
            // 
            // staticText6
            // 
            this.staticText6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText6.LinkedTo = this.contaDigitoEdit;
            this.staticText6.Location = new System.Drawing.Point(602, 84);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(21, 17);
            this.staticText6.TabIndex = 14;
            this.staticText6.Text = "Díg";
            // 
            // contaOperacaoEdit
            // 
            this.contaOperacaoEdit.DataSourceInformation = null;
            this.contaOperacaoEdit.Location = new System.Drawing.Point(242, 84);
            this.contaOperacaoEdit.Name = "contaOperacaoEdit";
            this.contaOperacaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.contaOperacaoEdit.Properties.Appearance.Options.UseFont = true;
            this.contaOperacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.contaOperacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaOperacaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaOperacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaOperacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaOperacaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contaOperacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaOperacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaOperacaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaOperacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaOperacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaOperacaoEdit.Properties.AutoHeight = false;
            this.contaOperacaoEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.contaOperacaoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.contaOperacaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaOperacaoEdit.Properties.EditFormat.FormatString = "n0";
            this.contaOperacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaOperacaoEdit.Size = new System.Drawing.Size(51, 17);
            this.contaOperacaoEdit.TabIndex = 12;
            // 
            // agenciaDigitoEdit
            // 
            this.agenciaDigitoEdit.DataSourceInformation = null;
            this.agenciaDigitoEdit.Location = new System.Drawing.Point(181, 84);
            this.agenciaDigitoEdit.Name = "agenciaDigitoEdit";
            this.agenciaDigitoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.agenciaDigitoEdit.Properties.Appearance.Options.UseFont = true;
            this.agenciaDigitoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.agenciaDigitoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.agenciaDigitoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.agenciaDigitoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.agenciaDigitoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.agenciaDigitoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.agenciaDigitoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.agenciaDigitoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.agenciaDigitoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.agenciaDigitoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.agenciaDigitoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.agenciaDigitoEdit.Properties.AutoHeight = false;
            this.agenciaDigitoEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.agenciaDigitoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.agenciaDigitoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.agenciaDigitoEdit.Properties.EditFormat.FormatString = "n0";
            this.agenciaDigitoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.agenciaDigitoEdit.Size = new System.Drawing.Size(25, 17);
            this.agenciaDigitoEdit.TabIndex = 12;
            // 
            // staticText17
            // 
            this.staticText17.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText17.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText17.LinkedTo = this.contaOperacaoEdit;
            this.staticText17.Location = new System.Drawing.Point(212, 84);
            this.staticText17.Name = "staticText17";
            this.staticText17.Size = new System.Drawing.Size(30, 17);
            this.staticText17.TabIndex = 11;
            this.staticText17.Text = "Op.";
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText5.LinkedTo = this.agenciaDigitoEdit;
            this.staticText5.Location = new System.Drawing.Point(151, 84);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(30, 17);
            this.staticText5.TabIndex = 11;
            this.staticText5.Text = "Díg";
            // 
            // contaCorrenteEdit
            // 
            this.contaCorrenteEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.contaCorrenteEdit.DataSourceInformation = null;
            this.contaCorrenteEdit.Location = new System.Drawing.Point(339, 84);
            this.contaCorrenteEdit.Name = "contaCorrenteEdit";
            this.contaCorrenteEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.contaCorrenteEdit.Properties.Appearance.Options.UseFont = true;
            this.contaCorrenteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.contaCorrenteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaCorrenteEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaCorrenteEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaCorrenteEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaCorrenteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.contaCorrenteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaCorrenteEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contaCorrenteEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaCorrenteEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaCorrenteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.contaCorrenteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaCorrenteEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contaCorrenteEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaCorrenteEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaCorrenteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.contaCorrenteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaCorrenteEdit.Properties.AutoHeight = false;
            this.contaCorrenteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.contaCorrenteEdit.Properties.DisplayFormat.FormatString = "f0";
            this.contaCorrenteEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaCorrenteEdit.Properties.EditFormat.FormatString = "f0";
            this.contaCorrenteEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaCorrenteEdit.Size = new System.Drawing.Size(257, 17);
            this.contaCorrenteEdit.TabIndex = 13;
            // 
            // bancoCombo
            // 
            this.bancoCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bancoCombo.DataSourceInformation = null;
            this.bancoCombo.Location = new System.Drawing.Point(89, 64);
            this.bancoCombo.Name = "bancoCombo";
            this.bancoCombo.Properties.Appearance.Options.UseFont = true;
            this.bancoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.bancoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bancoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bancoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.bancoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bancoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bancoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.bancoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bancoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bancoCombo.Properties.AutoHeight = false;
            this.bancoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bancoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bancoCombo.Size = new System.Drawing.Size(577, 17);
            this.bancoCombo.TabIndex = 8;
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText3.LinkedTo = null;
            this.staticText3.Location = new System.Drawing.Point(8, 158);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(168, 17);
            this.staticText3.TabIndex = 24;
            this.staticText3.Text = "Dados do Arquivo";
            // 
            // selecionarDiretorioRetornoButton
            // 
            this.selecionarDiretorioRetornoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selecionarDiretorioRetornoButton.Location = new System.Drawing.Point(671, 281);
            this.selecionarDiretorioRetornoButton.Name = "selecionarDiretorioRetornoButton";
            this.selecionarDiretorioRetornoButton.Size = new System.Drawing.Size(17, 16);
            this.selecionarDiretorioRetornoButton.TabIndex = 38;
            this.selecionarDiretorioRetornoButton.Text = "chooseButton2";
            this.selecionarDiretorioRetornoButton.Click += new System.EventHandler(this.selecionarDiretorioRetornoButton_Click);
            // 
            // selecionarDiretorioEdit
            // 
            this.selecionarDiretorioEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selecionarDiretorioEdit.Location = new System.Drawing.Point(671, 199);
            this.selecionarDiretorioEdit.Name = "selecionarDiretorioEdit";
            this.selecionarDiretorioEdit.Size = new System.Drawing.Size(17, 16);
            this.selecionarDiretorioEdit.TabIndex = 29;
            this.selecionarDiretorioEdit.Text = "chooseButton2";
            this.selecionarDiretorioEdit.Click += new System.EventHandler(this.selecionarDiretorioEdit_Click);
            // 
            // sequencialDaRemessaEdit
            // 
            this.sequencialDaRemessaEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sequencialDaRemessaEdit.DataSourceInformation = null;
            this.sequencialDaRemessaEdit.Enabled = false;
            this.sequencialDaRemessaEdit.Location = new System.Drawing.Point(153, 261);
            this.sequencialDaRemessaEdit.Name = "sequencialDaRemessaEdit";
            this.sequencialDaRemessaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.sequencialDaRemessaEdit.Properties.Appearance.Options.UseFont = true;
            this.sequencialDaRemessaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.sequencialDaRemessaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sequencialDaRemessaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.sequencialDaRemessaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.sequencialDaRemessaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sequencialDaRemessaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.sequencialDaRemessaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.sequencialDaRemessaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.sequencialDaRemessaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.sequencialDaRemessaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.sequencialDaRemessaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.sequencialDaRemessaEdit.Properties.AutoHeight = false;
            this.sequencialDaRemessaEdit.Properties.DisplayFormat.FormatString = "n0";
            this.sequencialDaRemessaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sequencialDaRemessaEdit.Properties.EditFormat.FormatString = "n0";
            this.sequencialDaRemessaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sequencialDaRemessaEdit.Size = new System.Drawing.Size(512, 17);
            this.sequencialDaRemessaEdit.TabIndex = 35;
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText4.LinkedTo = this.sequencialDaRemessaEdit;
            this.staticText4.Location = new System.Drawing.Point(10, 261);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(143, 17);
            this.staticText4.TabIndex = 34;
            this.staticText4.Text = "Sequencial da Remessa";
            // 
            // nomeDoProximoArquivoEdit
            // 
            this.nomeDoProximoArquivoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoProximoArquivoEdit.DataSourceInformation = null;
            this.nomeDoProximoArquivoEdit.Enabled = false;
            this.nomeDoProximoArquivoEdit.Location = new System.Drawing.Point(153, 241);
            this.nomeDoProximoArquivoEdit.Name = "nomeDoProximoArquivoEdit";
            this.nomeDoProximoArquivoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.nomeDoProximoArquivoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoProximoArquivoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoProximoArquivoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeDoProximoArquivoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.nomeDoProximoArquivoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeDoProximoArquivoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoProximoArquivoEdit.Properties.AutoHeight = false;
            this.nomeDoProximoArquivoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.nomeDoProximoArquivoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoProximoArquivoEdit.Properties.EditFormat.FormatString = "n0";
            this.nomeDoProximoArquivoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoProximoArquivoEdit.Size = new System.Drawing.Size(512, 17);
            this.nomeDoProximoArquivoEdit.TabIndex = 33;
            // 
            // nomeDoProximoArquivoStatic
            // 
            this.nomeDoProximoArquivoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.nomeDoProximoArquivoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.nomeDoProximoArquivoStatic.LinkedTo = this.nomeDoProximoArquivoEdit;
            this.nomeDoProximoArquivoStatic.Location = new System.Drawing.Point(10, 241);
            this.nomeDoProximoArquivoStatic.Name = "nomeDoProximoArquivoStatic";
            this.nomeDoProximoArquivoStatic.Size = new System.Drawing.Size(143, 17);
            this.nomeDoProximoArquivoStatic.TabIndex = 32;
            this.nomeDoProximoArquivoStatic.Text = "Nome do Próximo Arquivo";
            // 
            // nomeDoArquivoStatic
            // 
            this.nomeDoArquivoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.nomeDoArquivoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.nomeDoArquivoStatic.LinkedTo = this.nomeDoArquivoEdit;
            this.nomeDoArquivoStatic.Location = new System.Drawing.Point(10, 221);
            this.nomeDoArquivoStatic.Name = "nomeDoArquivoStatic";
            this.nomeDoArquivoStatic.Size = new System.Drawing.Size(142, 13);
            this.nomeDoArquivoStatic.TabIndex = 163;
            this.nomeDoArquivoStatic.Text = "Nome do Arquivo";
            // 
            // layoutRetornoStatic
            // 
            this.layoutRetornoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.layoutRetornoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.layoutRetornoStatic.LinkedTo = this.layoutRetornoCombo;
            this.layoutRetornoStatic.Location = new System.Drawing.Point(10, 301);
            this.layoutRetornoStatic.Name = "layoutRetornoStatic";
            this.layoutRetornoStatic.Size = new System.Drawing.Size(142, 13);
            this.layoutRetornoStatic.TabIndex = 162;
            this.layoutRetornoStatic.Text = "Layout do Retorno";
            // 
            // diretorioRetornoEdit
            // 
            this.diretorioRetornoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.diretorioRetornoEdit.DataSourceInformation = null;
            this.diretorioRetornoEdit.Location = new System.Drawing.Point(153, 281);
            this.diretorioRetornoEdit.Name = "diretorioRetornoEdit";
            this.diretorioRetornoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point);
            this.diretorioRetornoEdit.Properties.Appearance.Options.UseFont = true;
            this.diretorioRetornoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.diretorioRetornoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AutoHeight = false;
            this.diretorioRetornoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.diretorioRetornoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.diretorioRetornoEdit.Properties.EditFormat.FormatString = "n0";
            this.diretorioRetornoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }
    }
}

#pragma warning restore 1591
