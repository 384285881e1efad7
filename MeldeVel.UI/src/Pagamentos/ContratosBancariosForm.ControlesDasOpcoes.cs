/*
 * Sets position, size, tab order, font, colours and formats on the option editors, checkboxes,
 * buttons and labels, and attaches their event handlers.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.Conciliacao;
using Obberel.UI;
using Obberel.DI;
using MeldeVel.Dominio.Pagamentos;

#endregion

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Obberel.UI.Form
    {
        /// <summary>
        /// Every control field must already be created, because this method only assigns properties
        /// to them and would throw on a null field.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.contaRiscoSacadoCodigoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaRiscoSacadoCodigoEdit.Size = new System.Drawing.Size(90, 17);
            this.contaRiscoSacadoCodigoEdit.TabIndex = 228;

            this.contaRiscoSacadoDescricaoEdit.DataSourceInformation = null;
            this.contaRiscoSacadoDescricaoEdit.Location = new System.Drawing.Point(523, 468);
            this.contaRiscoSacadoDescricaoEdit.Name = "contaRiscoSacadoDescricaoEdit";
            this.contaRiscoSacadoDescricaoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.contaRiscoSacadoDescricaoEdit.Properties.Appearance.Options.UseFont = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.contaRiscoSacadoDescricaoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaRiscoSacadoDescricaoEdit.Properties.AutoHeight = false;
            this.contaRiscoSacadoDescricaoEdit.Properties.Buttons.AddRange(new[] {
							new DevExpress.XtraEditors.Controls.EditorButton()});
            this.contaRiscoSacadoDescricaoEdit.Properties.DisplayFormat.FormatString = "f0";          
            this.contaRiscoSacadoDescricaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaRiscoSacadoDescricaoEdit.Properties.EditFormat.FormatString = "f0";
            this.contaRiscoSacadoDescricaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaRiscoSacadoDescricaoEdit.Size = new System.Drawing.Size(168, 17);
            this.contaRiscoSacadoDescricaoEdit.TabIndex = 229;

            this.chkGerarSegmentoF.AutoSize = true;            
            this.chkGerarSegmentoF.DataSourceInformation = null;
            this.chkGerarSegmentoF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkGerarSegmentoF.Location = new System.Drawing.Point(296, 334);
            this.chkGerarSegmentoF.Name = "chkGerarSegmentoF";
            this.chkGerarSegmentoF.Size = new System.Drawing.Size(238, 17);
            this.chkGerarSegmentoF.TabIndex = 225;
            this.chkGerarSegmentoF.Text = "Gerar segmento F no arquivo de pagamento";
            this.chkGerarSegmentoF.UseVisualStyleBackColor = true;
            this.chkGerarSegmentoF.UseWaitCursor = true;

            this.chkNaoExibirPdfComprovanteAoEmitir.AutoSize = true;            
            this.chkNaoExibirPdfComprovanteAoEmitir.DataSourceInformation = null;
            this.chkNaoExibirPdfComprovanteAoEmitir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkNaoExibirPdfComprovanteAoEmitir.Location = new System.Drawing.Point(14, 494);
            this.chkNaoExibirPdfComprovanteAoEmitir.Name = "chkNaoExibirPdfComprovanteAoEmitir";
            this.chkNaoExibirPdfComprovanteAoEmitir.Size = new System.Drawing.Size(250, 17);
            this.chkNaoExibirPdfComprovanteAoEmitir.TabIndex = 224;
            this.chkNaoExibirPdfComprovanteAoEmitir.Text = "Não exibir os PDFs dos comprovantes ao emitir";
            this.chkNaoExibirPdfComprovanteAoEmitir.UseVisualStyleBackColor = true;
            this.chkNaoExibirPdfComprovanteAoEmitir.UseWaitCursor = true;

            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.AutoSize = true;            
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.DataSourceInformation = null;
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.Location = new System.Drawing.Point(14, 471);
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.Name = "chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento";
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.Size = new System.Drawing.Size(375, 17);
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.TabIndex = 223;
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.Text = "Sugerir risco sacado como padrão na geração da previsão de pagamento";
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.UseVisualStyleBackColor = true;
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.UseWaitCursor = true;
            this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento.CheckedChanged += new System.EventHandler(this.chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento_CheckedChanged);

            this.journalEntryHistButton.Location = new System.Drawing.Point(332, 166);
            this.journalEntryHistButton.Name = "journalEntryHistButton";
            this.journalEntryHistButton.Size = new System.Drawing.Size(148, 23);
            this.journalEntryHistButton.TabIndex = 222;
            this.journalEntryHistButton.Text = "Histórico do Lançamento";
            this.journalEntryHistButton.Click += new System.EventHandler(this.journalEntryHistButton_Click);

            this.cbVanApiCodigo.DataSourceInformation = null;
            this.cbVanApiCodigo.Location = new System.Drawing.Point(176, 422);
            this.cbVanApiCodigo.Name = "cbVanApiCodigo";
            this.cbVanApiCodigo.Properties.Appearance.Options.UseFont = true;
            this.cbVanApiCodigo.Properties.AutoHeight = false;
            this.cbVanApiCodigo.Properties.Buttons.AddRange(new[] { 
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbVanApiCodigo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbVanApiCodigo.ShowTextCombo = ((Obberel.UI.eShowTextCombo)(2));
            this.cbVanApiCodigo.Size = new System.Drawing.Size(300, 20);
            this.cbVanApiCodigo.TabIndex = 194;
            this.cbVanApiCodigo.ValueAlign = ((Obberel.UI.eValueAlign)(0));

            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.AutoSize = true;            
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.DataSourceInformation = null;
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.ForeColor = Color.FromArgb(40, 40, 40);
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.Location = new System.Drawing.Point(238, 403);
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.Name = "chkVanApiNaoSalvarArquivoRemessaDiretorio";
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.Size = new System.Drawing.Size(373, 17);
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.TabIndex = 185;
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.Text = "Não Salvar Arquivo de Remessa no diretório no processo de VAN via API";
            this.chkVanApiNaoSalvarArquivoRemessaDiretorio.UseVisualStyleBackColor = true;

            this.itemDeAprovacaoPagamentoCombo.DataSourceInformation = null;
            this.itemDeAprovacaoPagamentoCombo.Location = new System.Drawing.Point(178, 245);
            this.itemDeAprovacaoPagamentoCombo.Name = "itemDeAprovacaoPagamentoCombo";
            this.itemDeAprovacaoPagamentoCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeAprovacaoPagamentoCombo.Properties.AutoHeight = false;
            this.itemDeAprovacaoPagamentoCombo.Properties.Buttons.AddRange(new[] { 
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeAprovacaoPagamentoCombo.Size = new System.Drawing.Size(213, 16);
            this.itemDeAprovacaoPagamentoCombo.TabIndex = 62;

            this.vanApiCodigoLb.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.vanApiCodigoLb.LinkedTo = this.cbVanApiCodigo;
            this.vanApiCodigoLb.Location = new System.Drawing.Point(13, 422);
            this.vanApiCodigoLb.Name = "vanApiCodigoLb";
            this.vanApiCodigoLb.Size = new System.Drawing.Size(163, 20);
            this.vanApiCodigoLb.TabIndex = 61;
            this.vanApiCodigoLb.Text = "VAN para Integração via API";

            this.cmdDefinirFiliais.Location = new System.Drawing.Point(152, 30);
            this.cmdDefinirFiliais.Name = "cmdDefinirFiliais";
            this.cmdDefinirFiliais.Size = new System.Drawing.Size(75, 23);
            this.cmdDefinirFiliais.TabIndex = 64;
            this.cmdDefinirFiliais.Text = "Filiais";
            this.cmdDefinirFiliais.Click += new System.EventHandler(this.cmdDefinirFiliais_Click);

            this.staticText16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText16.LinkedTo = this.itemDeAprovacaoPagamentoCombo;
            this.staticText16.Location = new System.Drawing.Point(13, 245);
            this.staticText16.Name = "staticText16";
            this.staticText16.Size = new System.Drawing.Size(165, 16);
            this.staticText16.TabIndex = 61;
            this.staticText16.Text = "Aprovação de  pagamentos";

            this.cbTipoValidacaoInscricaoTitularNoBanco.DataSourceInformation = null;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Location = new System.Drawing.Point(395, 121);
            this.cbTipoValidacaoInscricaoTitularNoBanco.Name = "cbTipoValidacaoInscricaoTitularNoBanco";
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.Appearance.Options.UseFont = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.AutoHeight = false;
            this.cbTipoValidacaoInscricaoTitularNoBanco.Properties.Buttons.AddRange(new[] { 
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoValidacaoInscricaoTitularNoBanco.Size = new System.Drawing.Size(241, 19);
            this.cbTipoValidacaoInscricaoTitularNoBanco.TabIndex = 60;

            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(178, 194);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AutoHeight = false;
            this.itemDeFormularioCombo.Properties.Buttons.AddRange(new[] { 
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(214, 19);
            this.itemDeFormularioCombo.TabIndex = 60;

            this.staticText20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText20.LinkedTo = this.cbTipoValidacaoInscricaoTitularNoBanco;
            this.staticText20.Location = new System.Drawing.Point(14, 121);
            this.staticText20.Name = "staticText20";
            this.staticText20.Size = new System.Drawing.Size(381, 19);
            this.staticText20.TabIndex = 59;
            this.staticText20.Text = "Tipo de Validação de Inscrição do Titular da Conta no cadastro do Banco";

            this.staticText15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText15.LinkedTo = this.itemDeFormularioCombo;
            this.staticText15.Location = new System.Drawing.Point(13, 194);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(165, 19);
            this.staticText15.TabIndex = 59;
            this.staticText15.Text = "Item de formulário padrão";

            this.staticText18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText18.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText18.LinkedTo = this.codigoCeiEdit;
            this.staticText18.Location = new System.Drawing.Point(13, 355);
            this.staticText18.Name = "staticText18";
            this.staticText18.Size = new System.Drawing.Size(163, 17);
            this.staticText18.TabIndex = 57;
            this.staticText18.Text = "Código do CEI\r\n";

            this.codigoCeiEdit.DataSourceInformation = null;
            this.codigoCeiEdit.Enabled = false;
            this.codigoCeiEdit.Location = new System.Drawing.Point(176, 355);
            this.codigoCeiEdit.Name = "codigoCeiEdit";
            this.codigoCeiEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.codigoCeiEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoCeiEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoCeiEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoCeiEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoCeiEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoCeiEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoCeiEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.codigoCeiEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoCeiEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoCeiEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoCeiEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoCeiEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoCeiEdit.Properties.AutoHeight = false;
            this.codigoCeiEdit.Properties.DisplayFormat.FormatString = "d";
            this.codigoCeiEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.codigoCeiEdit.Properties.EditFormat.FormatString = "d";
            this.codigoCeiEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.codigoCeiEdit.Properties.Mask.ShowPlaceHolders = false;
            this.codigoCeiEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.codigoCeiEdit.Size = new System.Drawing.Size(213, 17);
            this.codigoCeiEdit.TabIndex = 58;

            this.staticText19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText19.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText19.LinkedTo = this.tipoCompromissoEdit;
            this.staticText19.Location = new System.Drawing.Point(279, 146);
            this.staticText19.Name = "staticText19";
            this.staticText19.Size = new System.Drawing.Size(116, 17);
            this.staticText19.TabIndex = 57;
            this.staticText19.Text = "Tipo de Compromisso";

            this.tipoCompromissoEdit.DataSourceInformation = null;
            this.tipoCompromissoEdit.Enabled = false;
            this.tipoCompromissoEdit.Location = new System.Drawing.Point(395, 146);
            this.tipoCompromissoEdit.Name = "tipoCompromissoEdit";
            this.tipoCompromissoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tipoCompromissoEdit.Properties.Appearance.Options.UseFont = true;
            this.tipoCompromissoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tipoCompromissoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tipoCompromissoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.tipoCompromissoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.tipoCompromissoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.tipoCompromissoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.tipoCompromissoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.tipoCompromissoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.tipoCompromissoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.tipoCompromissoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tipoCompromissoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.tipoCompromissoEdit.Properties.AutoHeight = false;
            this.tipoCompromissoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tipoCompromissoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tipoCompromissoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.tipoCompromissoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tipoCompromissoEdit.Properties.MaxLength = 2;
            this.tipoCompromissoEdit.Size = new System.Drawing.Size(81, 17);
            this.tipoCompromissoEdit.TabIndex = 58;

            this.staticText14.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.staticText14.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText14.LinkedTo = this.codigoDoCompromissoEdit;
            this.staticText14.Location = new System.Drawing.Point(13, 146);
            this.staticText14.Name = "staticText14";
            this.staticText14.Size = new System.Drawing.Size(165, 17);
            this.staticText14.TabIndex = 57;
            this.staticText14.Text = "Código do Compromisso";

            this.codigoDoCompromissoEdit.DataSourceInformation = null;
            this.codigoDoCompromissoEdit.Enabled = false;
            this.codigoDoCompromissoEdit.Location = new System.Drawing.Point(178, 146);
            this.codigoDoCompromissoEdit.Name = "codigoDoCompromissoEdit";
            this.codigoDoCompromissoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.codigoDoCompromissoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoCompromissoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoCompromissoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoCompromissoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoDoCompromissoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoCompromissoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoCompromissoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.codigoDoCompromissoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoCompromissoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoCompromissoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoDoCompromissoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoCompromissoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoCompromissoEdit.Properties.AutoHeight = false;
            this.codigoDoCompromissoEdit.Properties.DisplayFormat.FormatString = "d";
            this.codigoDoCompromissoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.codigoDoCompromissoEdit.Properties.EditFormat.FormatString = "d";
            this.codigoDoCompromissoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.codigoDoCompromissoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.codigoDoCompromissoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.codigoDoCompromissoEdit.Size = new System.Drawing.Size(81, 17);
            this.codigoDoCompromissoEdit.TabIndex = 58;

            this.chkPermitirPagamentoRetroativo.AutoSize = true;            
            this.chkPermitirPagamentoRetroativo.DataSourceInformation = null;
            this.chkPermitirPagamentoRetroativo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkPermitirPagamentoRetroativo.Location = new System.Drawing.Point(14, 313);
            this.chkPermitirPagamentoRetroativo.Name = "chkPermitirPagamentoRetroativo";
            this.chkPermitirPagamentoRetroativo.Size = new System.Drawing.Size(170, 17);
            this.chkPermitirPagamentoRetroativo.TabIndex = 56;
            this.chkPermitirPagamentoRetroativo.Text = "Permitir pagamento retroativo";
            this.chkPermitirPagamentoRetroativo.UseVisualStyleBackColor = true;
            this.chkPermitirPagamentoRetroativo.UseWaitCursor = true;

            this.chkAnexarComprovanteContaAPagar.AutoSize = true;            
            this.chkAnexarComprovanteContaAPagar.DataSourceInformation = null;
            this.chkAnexarComprovanteContaAPagar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkAnexarComprovanteContaAPagar.Location = new System.Drawing.Point(272, 380);
            this.chkAnexarComprovanteContaAPagar.Name = "chkAnexarComprovanteContaAPagar";
            this.chkAnexarComprovanteContaAPagar.Size = new System.Drawing.Size(214, 17);
            this.chkAnexarComprovanteContaAPagar.TabIndex = 56;
            this.chkAnexarComprovanteContaAPagar.Text = "Anexar comprovante ao Conta a Pagar";
            this.chkAnexarComprovanteContaAPagar.UseVisualStyleBackColor = true;
            this.chkAnexarComprovanteContaAPagar.UseWaitCursor = true;

            this.chkAnexarComprovanteDocumentos.AutoSize = true;            
            this.chkAnexarComprovanteDocumentos.DataSourceInformation = null;
            this.chkAnexarComprovanteDocumentos.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAnexarComprovanteDocumentos.Location = new System.Drawing.Point(493, 380);
            this.chkAnexarComprovanteDocumentos.Name = "chkAnexarComprovanteDocumentos";
            this.chkAnexarComprovanteDocumentos.Size = new System.Drawing.Size(198, 17);
            this.chkAnexarComprovanteDocumentos.TabIndex = 56;
            this.chkAnexarComprovanteDocumentos.Text = "Anexar comprovante ao documento";
            this.chkAnexarComprovanteDocumentos.UseVisualStyleBackColor = true;
            this.chkAnexarComprovanteDocumentos.UseWaitCursor = true;

            this.chkNaoGerarSegmentoJ52.AutoSize = true;            
            this.chkNaoGerarSegmentoJ52.DataSourceInformation = null;
            this.chkNaoGerarSegmentoJ52.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkNaoGerarSegmentoJ52.Location = new System.Drawing.Point(14, 334);
            this.chkNaoGerarSegmentoJ52.Name = "chkNaoGerarSegmentoJ52";
            this.chkNaoGerarSegmentoJ52.Size = new System.Drawing.Size(272, 17);
            this.chkNaoGerarSegmentoJ52.TabIndex = 56;
            this.chkNaoGerarSegmentoJ52.Text = "Não gerar segmento J52 no pagamento de  Boletos";
            this.chkNaoGerarSegmentoJ52.UseVisualStyleBackColor = true;
            this.chkNaoGerarSegmentoJ52.UseWaitCursor = true;

            this.chkIntegracaoVanApi.AutoSize = true;            
            this.chkIntegracaoVanApi.DataSourceInformation = null;
            this.chkIntegracaoVanApi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkIntegracaoVanApi.Location = new System.Drawing.Point(14, 403);
            this.chkIntegracaoVanApi.Name = "chkIntegracaoVanApi";
            this.chkIntegracaoVanApi.Size = new System.Drawing.Size(202, 17);
            this.chkIntegracaoVanApi.TabIndex = 56;
            this.chkIntegracaoVanApi.Text = "Realizar Integração com VAN via API";
            this.chkIntegracaoVanApi.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkIntegracaoVanApi.UseVisualStyleBackColor = true;
            this.chkIntegracaoVanApi.UseWaitCursor = true;

            this.chkPermitirImportarArquivosComMesmoNome.AutoSize = true;            
            this.chkPermitirImportarArquivosComMesmoNome.DataSourceInformation = null;
            this.chkPermitirImportarArquivosComMesmoNome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkPermitirImportarArquivosComMesmoNome.Location = new System.Drawing.Point(14, 448);
            this.chkPermitirImportarArquivosComMesmoNome.Name = "chkPermitirImportarArquivosComMesmoNome";
            this.chkPermitirImportarArquivosComMesmoNome.Size = new System.Drawing.Size(236, 17);
            this.chkPermitirImportarArquivosComMesmoNome.TabIndex = 56;
            this.chkPermitirImportarArquivosComMesmoNome.Text = "Permitir importar arquivos com mesmo nome";
            this.chkPermitirImportarArquivosComMesmoNome.UseVisualStyleBackColor = true;
            this.chkPermitirImportarArquivosComMesmoNome.UseWaitCursor = true;

            this.chkEnviarComprovanteProcessamentoRetorno.AutoSize = true;            
            this.chkEnviarComprovanteProcessamentoRetorno.DataSourceInformation = null;
            this.chkEnviarComprovanteProcessamentoRetorno.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkEnviarComprovanteProcessamentoRetorno.Location = new System.Drawing.Point(14, 380);
            this.chkEnviarComprovanteProcessamentoRetorno.Name = "chkEnviarComprovanteProcessamentoRetorno";
            this.chkEnviarComprovanteProcessamentoRetorno.Size = new System.Drawing.Size(252, 17);
            this.chkEnviarComprovanteProcessamentoRetorno.TabIndex = 56;
            this.chkEnviarComprovanteProcessamentoRetorno.Text = "Enviar comprovante no processamento retorno";
            this.chkEnviarComprovanteProcessamentoRetorno.UseVisualStyleBackColor = true;
            this.chkEnviarComprovanteProcessamentoRetorno.UseWaitCursor = true;

            this.chkNaoGerarSegmentoB.AutoSize = true;
            this.chkNaoGerarSegmentoB.DataSourceInformation = null;
            this.chkNaoGerarSegmentoB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkNaoGerarSegmentoB.Location = new System.Drawing.Point(14, 290);
            this.chkNaoGerarSegmentoB.Name = "chkNaoGerarSegmentoB";
            this.chkNaoGerarSegmentoB.Size = new System.Drawing.Size(319, 17);
            this.chkNaoGerarSegmentoB.TabIndex = 56;
            this.chkNaoGerarSegmentoB.Text = "Não gerar endereço do fornecedor no arquivo de pagamento";
            this.chkNaoGerarSegmentoB.UseVisualStyleBackColor = true;
            this.chkNaoGerarSegmentoB.UseWaitCursor = true;

            this.chkAtribuirProjetoDocumentoPagamento.AutoSize = true;
            this.chkAtribuirProjetoDocumentoPagamento.DataSourceInformation = null;
            this.chkAtribuirProjetoDocumentoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAtribuirProjetoDocumentoPagamento.Location = new System.Drawing.Point(14, 267);
            this.chkAtribuirProjetoDocumentoPagamento.Name = "chkAtribuirProjetoDocumentoPagamento";
            this.chkAtribuirProjetoDocumentoPagamento.Size = new System.Drawing.Size(242, 17);
            this.chkAtribuirProjetoDocumentoPagamento.TabIndex = 56;
            this.chkAtribuirProjetoDocumentoPagamento.Text = "Atribuir projeto do documento no pagamento";
            this.chkAtribuirProjetoDocumentoPagamento.UseVisualStyleBackColor = true;
            this.chkAtribuirProjetoDocumentoPagamento.UseWaitCursor = true;

            this.chkPermitirSomenteUmLoteNaRemessa.AutoSize = true;            
            this.chkPermitirSomenteUmLoteNaRemessa.DataSourceInformation = null;
            this.chkPermitirSomenteUmLoteNaRemessa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkPermitirSomenteUmLoteNaRemessa.Location = new System.Drawing.Point(14, 219);
            this.chkPermitirSomenteUmLoteNaRemessa.Name = "chkPermitirSomenteUmLoteNaRemessa";
            this.chkPermitirSomenteUmLoteNaRemessa.Size = new System.Drawing.Size(202, 17);
            this.chkPermitirSomenteUmLoteNaRemessa.TabIndex = 56;
            this.chkPermitirSomenteUmLoteNaRemessa.Text = "Permitir somente um lote por arquivo";
            this.chkPermitirSomenteUmLoteNaRemessa.UseVisualStyleBackColor = true;
            this.chkPermitirSomenteUmLoteNaRemessa.UseWaitCursor = true;

            this.chkProcessarBaixaIndividualRetorno.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.chkProcessarBaixaIndividualRetorno.AutoSize = true;            
            this.chkProcessarBaixaIndividualRetorno.DataSourceInformation = null;
            this.chkProcessarBaixaIndividualRetorno.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkProcessarBaixaIndividualRetorno.Location = new System.Drawing.Point(14, 166);
            this.chkProcessarBaixaIndividualRetorno.Name = "chkProcessarBaixaIndividualRetorno";
            this.chkProcessarBaixaIndividualRetorno.Size = new System.Drawing.Size(285, 17);
            this.chkProcessarBaixaIndividualRetorno.TabIndex = 56;
            this.chkProcessarBaixaIndividualRetorno.Text = "Processamento de  baixas  individualizadas no retorno";
            this.chkProcessarBaixaIndividualRetorno.UseVisualStyleBackColor = true;
            this.chkProcessarBaixaIndividualRetorno.UseWaitCursor = true;
            
            this.chkRestringirfilial.AutoSize = true;
            this.chkRestringirfilial.DataSourceInformation = null;
            this.chkRestringirfilial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkRestringirfilial.Location = new System.Drawing.Point(14, 33);
            this.chkRestringirfilial.Name = "chkRestringirfilial";
            this.chkRestringirfilial.Size = new System.Drawing.Size(98, 17);
            this.chkRestringirfilial.TabIndex = 55;
            this.chkRestringirfilial.Text = "Restringir filiais";
            this.chkRestringirfilial.UseVisualStyleBackColor = true;
            this.chkRestringirfilial.UseWaitCursor = true;

            this.chkNaoBloquearBoletoVencido.AutoSize = true;
            this.chkNaoBloquearBoletoVencido.DataSourceInformation = null;
            this.chkNaoBloquearBoletoVencido.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkNaoBloquearBoletoVencido.Location = new System.Drawing.Point(14, 99);
            this.chkNaoBloquearBoletoVencido.Name = "chkNaoBloquearBoletoVencido";
            this.chkNaoBloquearBoletoVencido.Size = new System.Drawing.Size(340, 17);
            this.chkNaoBloquearBoletoVencido.TabIndex = 55;
            this.chkNaoBloquearBoletoVencido.Text = "Não bloquear pagamento de boleto com código de barras vencido";
            this.chkNaoBloquearBoletoVencido.UseVisualStyleBackColor = true;
            this.chkNaoBloquearBoletoVencido.UseWaitCursor = true;

            this.chkCreditoEmContaRealtime.AutoSize = true;
            this.chkCreditoEmContaRealtime.DataSourceInformation = null;
            this.chkCreditoEmContaRealtime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkCreditoEmContaRealtime.Location = new System.Drawing.Point(14, 76);
            this.chkCreditoEmContaRealtime.Name = "chkCreditoEmContaRealtime";
            this.chkCreditoEmContaRealtime.Size = new System.Drawing.Size(157, 17);
            this.chkCreditoEmContaRealtime.TabIndex = 55;
            this.chkCreditoEmContaRealtime.Text = "Crédito em conta Real Time";
            this.chkCreditoEmContaRealtime.UseVisualStyleBackColor = true;
            this.chkCreditoEmContaRealtime.UseWaitCursor = true;           

            this.chkNaoBloquearCodigoBarrasSemValor.AutoSize = true;
            this.chkNaoBloquearCodigoBarrasSemValor.DataSourceInformation = null;
            this.chkNaoBloquearCodigoBarrasSemValor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);            
            this.chkNaoBloquearCodigoBarrasSemValor.Location = new System.Drawing.Point(14, 56);
            this.chkNaoBloquearCodigoBarrasSemValor.Name = "chkNaoBloquearCodigoBarrasSemValor";
            this.chkNaoBloquearCodigoBarrasSemValor.Size = new System.Drawing.Size(409, 17);
            this.chkNaoBloquearCodigoBarrasSemValor.TabIndex = 55;
            this.chkNaoBloquearCodigoBarrasSemValor.Text = "Não bloquear duplicidade de código de barras sem valor  na  geração de boletos";
            this.chkNaoBloquearCodigoBarrasSemValor.UseVisualStyleBackColor = true;
            this.chkNaoBloquearCodigoBarrasSemValor.UseWaitCursor = true;            

            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.AutoSize = true;            
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.DataSourceInformation = null;
        }
    }
}
