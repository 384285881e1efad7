/*
 * Sets layout, appearance, text and handlers for boleto image fields, the file tab and its hidden
 * automatic-debit group.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio;
using Ninject;
using Obberel.UI;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using DevExpress.Pdf;
using DevExpress.Data;
using System.Security.Principal;
using Obberel.DI;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario:Obberel.UI.Form
    {
        /// <summary>
        /// Only assigns properties and wires events, so every control it touches must already be
        /// constructed before it runs.
        /// </summary>
        private void InitializeComponentPart10()
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).AutoHeight = false;
            this.campaignImagePathText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)campaignImagePathText.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.campaignImagePathText.Size = new System.Drawing.Size(702, 17);
            this.campaignImagePathText.TabIndex = 123;
            this.campaignImagePathText.ToolTip = "Selecione ou digite o caminho e nome do arquivo de imagem para campanha publicita" +
    "ria no boleto personalizado!\r\n";
            this.pathForImageLogoText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.pathForImageLogoText.DataSourceInformation = null;
            this.pathForImageLogoText.Location = new System.Drawing.Point(268, 275);
            this.pathForImageLogoText.Name = "pathForImageLogoText";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).AutoHeight = false;
            this.pathForImageLogoText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)pathForImageLogoText.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pathForImageLogoText.Size = new System.Drawing.Size(702, 17);
            this.pathForImageLogoText.TabIndex = 123;
            this.pathForImageLogoText.ToolTip = "Selecione ou digite o caminho e nome do arquivo de logomarca da empresa para ser" +
    " utilizado na impressão de boletos";
            this.staticText20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText20.LinkedTo = this.campaignImageDimensionHeightText;
            this.staticText20.Location = new System.Drawing.Point(13, 338);
            this.staticText20.Name = "staticText20";
            this.staticText20.Size = new System.Drawing.Size(255, 17);
            this.staticText20.TabIndex = 122;
            this.staticText20.Text = "Altura da Imagem para campanha no Boleto";
            this.staticText19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText19.LinkedTo = this.campaignImageDimensionWidthEdit;
            this.staticText19.Location = new System.Drawing.Point(13, 315);
            this.staticText19.Name = "staticText19";
            this.staticText19.Size = new System.Drawing.Size(255, 17);
            this.staticText19.TabIndex = 122;
            this.staticText19.Text = "Largura da Imagem para campanha no Boleto";
            this.staticText15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText15.LinkedTo = this.campaignImagePathText;
            this.staticText15.Location = new System.Drawing.Point(13, 295);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(255, 17);
            this.staticText15.TabIndex = 122;
            this.staticText15.Text = "Imagem para campanha no Boleto Personalizado";
            this.imageLogoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.imageLogoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.imageLogoStatic.LinkedTo = this.pathForImageLogoText;
            this.imageLogoStatic.Location = new System.Drawing.Point(13, 275);
            this.imageLogoStatic.Name = "imageLogoStatic";
            this.imageLogoStatic.Size = new System.Drawing.Size(255, 17);
            this.imageLogoStatic.TabIndex = 122;
            this.imageLogoStatic.Text = "Arquivo  Logomarca da Empresa para o Boleto";
            this.downloadSampleFileButton.Location = new System.Drawing.Point(242, 221);
            this.downloadSampleFileButton.Name = "downloadSampleFileButton";
            this.downloadSampleFileButton.Size = new System.Drawing.Size(153, 23);
            this.downloadSampleFileButton.TabIndex = 2;
            this.downloadSampleFileButton.Text = "Baixar arquivo de exemplo";
            this.downloadSampleFileButton.Visible = false;
            this.downloadSampleFileButton.Click += new System.EventHandler(this.downloadSampleFileButton_Click);
            this.btnInsert.Location = new System.Drawing.Point(242, 35);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(153, 23);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.Text = "Inserir novo arquivo";
            this.btnInsert.Visible = false;
            this.boeLayoutImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boeLayoutImage.Location = new System.Drawing.Point(16, 35);
            this.boeLayoutImage.Name = "boeLayoutImage";
            this.boeLayoutImage.Size = new System.Drawing.Size(220, 209);
            this.boeLayoutImage.TabIndex = 1;
            this.boeLayoutImage.TabStop = false;
            this.boeLayoutImage.Visible = false;
            this.useCustomImageForBanksCheckBox.AutoSize = true;
            this.useCustomImageForBanksCheckBox.DataSourceInformation = null;
            this.useCustomImageForBanksCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.useCustomImageForBanksCheckBox.Location = new System.Drawing.Point(16, 12);
            this.useCustomImageForBanksCheckBox.Name = "useCustomImageForBanksCheckBox";
            this.useCustomImageForBanksCheckBox.Size = new System.Drawing.Size(241, 17);
            this.useCustomImageForBanksCheckBox.TabIndex = 0;
            this.useCustomImageForBanksCheckBox.Text = "Utilizar imagens personalizadas para o boleto";
            this.useCustomImageForBanksCheckBox.UseVisualStyleBackColor = true;
            this.useCustomImageForBanksCheckBox.CheckedChanged += new System.EventHandler(this.imageLayoutCustomCheck_CheckedChanged);
            this.tblFile.Controls.Add(this.tabControl1);
            this.tblFile.Name = "tblFile";
            this.tblFile.Size = new System.Drawing.Size(1005, 518);
            this.tblFile.TabPageWidth = 70;
            this.tblFile.Text = "Arquivo";
            this.tabControl1.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl1.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabArquivo;
            this.tabControl1.Size = new System.Drawing.Size(1005, 518);
            this.tabControl1.TabIndex = 114;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabArquivo,
            this.tabApi});
            this.tabControl1.TabPageWidth = 100;
            // 
            // tabArquivo
            // 
            this.tabArquivo.Controls.Add(this.cmdConfiguracaoCheque);
            this.tabArquivo.Controls.Add(this.cbVanApiCodigo);
            this.tabArquivo.Controls.Add(this.vanApiCodigoLb);
            this.tabArquivo.Controls.Add(this.cbConfigTelefoneNoParceiro);
            this.tabArquivo.Controls.Add(this.staticText36);
            this.tabArquivo.Controls.Add(this.staticText33);
            this.tabArquivo.Controls.Add(this.txtAdvanceItemCode);
            this.tabArquivo.Controls.Add(this.edittxtAdvanceItemDesc);
            this.tabArquivo.Controls.Add(this.gbDebitoAutomatico);
            this.tabArquivo.Controls.Add(this.grbCustom);
            this.tabArquivo.Controls.Add(this.chkAtualizarLinhaDigitavelNoRetorno);
            this.tabArquivo.Controls.Add(this.chkVanApiNaoSalvarArquivoRemessaDiretorio);
            this.tabArquivo.Controls.Add(this.chkIntegracaoVanApi);
            this.tabArquivo.Controls.Add(this.chkNaoValidarArquivoImportadoOutroContrato);
            this.tabArquivo.Controls.Add(this.chkBuscarIdentificacaoClienteNoBancoNoDocumento);
            this.tabArquivo.Controls.Add(this.chkExecutarValidacaoRemessa);
            this.tabArquivo.Controls.Add(this.chkGerarRegistroNotaFiscalNaRemessa);
            this.tabArquivo.Controls.Add(this.remittanceAccountCheckBox);
            this.tabArquivo.Controls.Add(this.remittanceAccountEdit);
            this.tabArquivo.Controls.Add(this.remittanceBranchEdit);
            this.tabArquivo.Controls.Add(this.remittanceAccountLabel);
            this.tabArquivo.Controls.Add(this.cmdCustomerIdBank);
            this.tabArquivo.Controls.Add(this.remittanceBranchLabel);
            this.tabArquivo.Controls.Add(this.chkGerarArquivoCsvEmailClienteRemessa);
            this.tabArquivo.Controls.Add(this.CheckValueOfBoeDiffOfReturnCheckBox);
            this.tabArquivo.Controls.Add(this.chkUseProcessAutomaticReturn);
            this.tabArquivo.Controls.Add(this.chkUseGenerateAutomaticRemittance);
            this.tabArquivo.Controls.Add(this.txtNextFileName);
            this.tabArquivo.Controls.Add(this.lblNextFileName);
            this.tabArquivo.Controls.Add(this.txtRemittanceFileName);
            this.tabArquivo.Controls.Add(this.lblFileName);
            this.tabArquivo.Controls.Add(this.cmdGerarArquivoCsvEmailClienteRemessa);
            this.tabArquivo.Controls.Add(this.cmdDirectoryReturn);
            this.tabArquivo.Controls.Add(this.cmdDirectoryRemittence);
            this.tabArquivo.Controls.Add(this.cboInstallmentClosedBeahavior);
            this.tabArquivo.Controls.Add(this.installmentClosedBeahaviorStatic);
            this.tabArquivo.Controls.Add(this.cboLayoutReturn);
            this.tabArquivo.Controls.Add(this.diretorioParaArquivoCsvEmailClienteRemessaStatic);
            this.tabArquivo.Controls.Add(this.staticText11);
            this.tabArquivo.Controls.Add(this.filterToIdentifyReturnFilesEdit);
            this.tabArquivo.Controls.Add(this.diretorioParaArquivoCsvEmailClienteRemessaEdit);
            this.tabArquivo.Controls.Add(this.txtDirectoryReturn);
            this.tabArquivo.Controls.Add(this.staticText9);
            this.tabArquivo.Controls.Add(this.txtDirectoryRemittance);
            this.tabArquivo.Controls.Add(this.staticText8);
            this.tabArquivo.Controls.Add(this.cboLayoutRemittance);
            this.tabArquivo.Controls.Add(this.txtSequencialRemittance);
            this.tabArquivo.Controls.Add(this.staticText16);
            this.tabArquivo.Controls.Add(this.staticText14);
            this.tabArquivo.Name = "tabArquivo";
            this.tabArquivo.Size = new System.Drawing.Size(998, 491);
            this.tabArquivo.TabPageWidth = 110;
            this.tabArquivo.Text = "Arquivo";
            // 
            // cmdConfiguracaoCheque
            // 
            this.cmdConfiguracaoCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdConfiguracaoCheque.Location = new System.Drawing.Point(726, 26);
            this.cmdConfiguracaoCheque.Name = "cmdConfiguracaoCheque";
            this.cmdConfiguracaoCheque.Size = new System.Drawing.Size(92, 23);
            this.cmdConfiguracaoCheque.TabIndex = 194;
            this.cmdConfiguracaoCheque.Text = "Cheques";
            this.cmdConfiguracaoCheque.Click += new System.EventHandler(this.cmdConfiguracaoCheque_Click);
            // 
            // cbVanApiCodigo
            // 
            this.cbVanApiCodigo.DataSourceInformation = null;
            this.cbVanApiCodigo.Location = new System.Drawing.Point(514, 411);
            this.cbVanApiCodigo.Name = "cbVanApiCodigo";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbVanApiCodigo.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbVanApiCodigo.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbVanApiCodigo.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbVanApiCodigo.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbVanApiCodigo.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbVanApiCodigo.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbVanApiCodigo.Size = new System.Drawing.Size(304, 20);
            this.cbVanApiCodigo.TabIndex = 193;
            this.cbVanApiCodigo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // vanApiCodigoLb
            // 
            this.vanApiCodigoLb.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.vanApiCodigoLb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.vanApiCodigoLb.LinkedTo = this.cbVanApiCodigo;
            this.vanApiCodigoLb.Location = new System.Drawing.Point(357, 411);
            this.vanApiCodigoLb.Name = "vanApiCodigoLb";
            this.vanApiCodigoLb.Size = new System.Drawing.Size(157, 20);
            this.vanApiCodigoLb.TabIndex = 192;
            this.vanApiCodigoLb.Text = "VAN para Integração via API";
            // 
            // cbConfigTelefoneNoParceiro
            // 
            this.cbConfigTelefoneNoParceiro.DataSourceInformation = null;
            this.cbConfigTelefoneNoParceiro.Location = new System.Drawing.Point(290, 194);
            this.cbConfigTelefoneNoParceiro.Name = "cbConfigTelefoneNoParceiro";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbConfigTelefoneNoParceiro.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbConfigTelefoneNoParceiro.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)cbConfigTelefoneNoParceiro.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbConfigTelefoneNoParceiro.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)cbConfigTelefoneNoParceiro.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbConfigTelefoneNoParceiro.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbConfigTelefoneNoParceiro.Size = new System.Drawing.Size(528, 20);
            this.cbConfigTelefoneNoParceiro.TabIndex = 191;
            this.cbConfigTelefoneNoParceiro.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText36
            // 
            this.staticText36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText36.LinkedTo = this.filterToIdentifyReturnFilesEdit;
            this.staticText36.Location = new System.Drawing.Point(10, 172);
            this.staticText36.Name = "staticText36";
            this.staticText36.Size = new System.Drawing.Size(491, 17);
            this.staticText36.TabIndex = 190;
            this.staticText36.Text = "Filtro para Identificação Automática dos Arquivos de Retorno, Exemplo: *.RET;";
            // 
            // filterToIdentifyReturnFilesEdit
            // 
            this.filterToIdentifyReturnFilesEdit.DataSourceInformation = null;
            this.filterToIdentifyReturnFilesEdit.DataType = Obberel.UI.BoDataType.Text;
            this.filterToIdentifyReturnFilesEdit.DecimalPlaces = 0;
            this.filterToIdentifyReturnFilesEdit.EditValue = "";
            this.filterToIdentifyReturnFilesEdit.Location = new System.Drawing.Point(501, 172);
            this.filterToIdentifyReturnFilesEdit.Name = "filterToIdentifyReturnFilesEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AllowMouseWheel = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).DisplayFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).EditFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)filterToIdentifyReturnFilesEdit.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.filterToIdentifyReturnFilesEdit.Size = new System.Drawing.Size(317, 17);
            this.filterToIdentifyReturnFilesEdit.TabIndex = 162;
            this.filterToIdentifyReturnFilesEdit.ToolTip = "Favor informar os filtros separados por ponto e virgula exemplo: *.RET;RET*.*";
            // 
            // staticText33
            // 
            this.staticText33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText33.LinkedTo = this.cbConfigTelefoneNoParceiro;
            this.staticText33.Location = new System.Drawing.Point(10, 194);
            this.staticText33.Name = "staticText33";
            this.staticText33.Size = new System.Drawing.Size(280, 20);
            this.staticText33.TabIndex = 190;
            this.staticText33.Text = "Configuração de Telefones no Parceiro de Negócio\r\n";
            // 
            // txtAdvanceItemCode
            // 
            this.txtAdvanceItemCode.DataSourceInformation = null;
            this.txtAdvanceItemCode.Location = new System.Drawing.Point(598, 220);
            this.txtAdvanceItemCode.Name = "txtAdvanceItemCode";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAdvanceItemCode.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAdvanceItemCode.Size = new System.Drawing.Size(62, 17);
            this.txtAdvanceItemCode.TabIndex = 189;
            // 
            // edittxtAdvanceItemDesc
            // 
            this.edittxtAdvanceItemDesc.DataSourceInformation = null;
            this.edittxtAdvanceItemDesc.Location = new System.Drawing.Point(666, 220);
            this.edittxtAdvanceItemDesc.Name = "edittxtAdvanceItemDesc";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).AutoHeight = false;
            this.edittxtAdvanceItemDesc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edittxtAdvanceItemDesc.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edittxtAdvanceItemDesc.Size = new System.Drawing.Size(152, 17);
            this.edittxtAdvanceItemDesc.TabIndex = 188;
            // 
            // gbDebitoAutomatico
            // 
            this.gbDebitoAutomatico.Controls.Add(this.tipoIdentificadorDebitoCcCombo);
            this.gbDebitoAutomatico.Controls.Add(this.staticText22);
            this.gbDebitoAutomatico.Controls.Add(this.label1);
            this.gbDebitoAutomatico.Controls.Add(this.cmdDiretoricoRetornoDebitoCc);
            this.gbDebitoAutomatico.Controls.Add(this.DiretorioParaRetornoDeDebitoCcEdit);
            this.gbDebitoAutomatico.Controls.Add(this.staticText21);
            this.gbDebitoAutomatico.Controls.Add(this.chkValidarCadastroNaRemessaDebitoCc);
            this.gbDebitoAutomatico.Controls.Add(this.FiltroParaArquivoDeDebitoCcEdit);
            this.gbDebitoAutomatico.Location = new System.Drawing.Point(358, 289);
            this.gbDebitoAutomatico.Name = "gbDebitoAutomatico";
            this.gbDebitoAutomatico.Size = new System.Drawing.Size(494, 97);
            this.gbDebitoAutomatico.TabIndex = 187;
            this.gbDebitoAutomatico.TabStop = false;
            this.gbDebitoAutomatico.Text = "Parametros para cadastramento de Débito Automático";
            this.gbDebitoAutomatico.Visible = false;
            // 
            // tipoIdentificadorDebitoCcCombo
            // 
            this.tipoIdentificadorDebitoCcCombo.DataSourceInformation = null;
            this.tipoIdentificadorDebitoCcCombo.Location = new System.Drawing.Point(308, 16);
            this.tipoIdentificadorDebitoCcCombo.Name = "tipoIdentificadorDebitoCcCombo";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)tipoIdentificadorDebitoCcCombo.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)tipoIdentificadorDebitoCcCombo.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)tipoIdentificadorDebitoCcCombo.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)tipoIdentificadorDebitoCcCombo.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)tipoIdentificadorDebitoCcCombo.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tipoIdentificadorDebitoCcCombo.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.tipoIdentificadorDebitoCcCombo.Size = new System.Drawing.Size(152, 20);
            this.tipoIdentificadorDebitoCcCombo.TabIndex = 112;
            this.tipoIdentificadorDebitoCcCombo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText22
            // 
            this.staticText22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText22.LinkedTo = this.tipoIdentificadorDebitoCcCombo;
            this.staticText22.Location = new System.Drawing.Point(184, 16);
            this.staticText22.Name = "staticText22";
            this.staticText22.Size = new System.Drawing.Size(124, 20);
            this.staticText22.TabIndex = 111;
            this.staticText22.Text = "Tipo de Identificador";
            this.staticText22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.LinkedTo = null;
            this.label1.Location = new System.Drawing.Point(6, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 34);
            this.label1.TabIndex = 110;
            this.label1.Text = "Filtro para Identificação Automática dos Arquivos de Retorno, Exemplo: *.RET;";
            // 
            // cmdDiretoricoRetornoDebitoCc
            // 
            this.cmdDiretoricoRetornoDebitoCc.Location = new System.Drawing.Point(463, 40);
            this.cmdDiretoricoRetornoDebitoCc.Name = "cmdDiretoricoRetornoDebitoCc";
            this.cmdDiretoricoRetornoDebitoCc.Size = new System.Drawing.Size(22, 17);
            this.cmdDiretoricoRetornoDebitoCc.TabIndex = 90;
            this.cmdDiretoricoRetornoDebitoCc.Text = "chooseButton3";
            this.cmdDiretoricoRetornoDebitoCc.Click += new System.EventHandler(this.cmdDiretoricoRetornoDebitoCc_Click);
            // 
            // DiretorioParaRetornoDeDebitoCcEdit
            // 
            this.DiretorioParaRetornoDeDebitoCcEdit.DataSourceInformation = null;
            this.DiretorioParaRetornoDeDebitoCcEdit.Location = new System.Drawing.Point(112, 40);
            this.DiretorioParaRetornoDeDebitoCcEdit.Name = "DiretorioParaRetornoDeDebitoCcEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).DisplayFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).EditFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)DiretorioParaRetornoDeDebitoCcEdit.Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DiretorioParaRetornoDeDebitoCcEdit.Size = new System.Drawing.Size(348, 17);
            this.DiretorioParaRetornoDeDebitoCcEdit.TabIndex = 89;
            // 
            // staticText21
            // 
            this.staticText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText21.LinkedTo = this.DiretorioParaRetornoDeDebitoCcEdit;
            this.staticText21.Location = new System.Drawing.Point(6, 40);
            this.staticText21.Name = "staticText21";
            this.staticText21.Size = new System.Drawing.Size(106, 17);
            this.staticText21.TabIndex = 88;
            this.staticText21.Text = "Diretório de Retorno";
            // 
            // chkValidarCadastroNaRemessaDebitoCc
            // 
            this.chkValidarCadastroNaRemessaDebitoCc.AutoSize = true;
            this.chkValidarCadastroNaRemessaDebitoCc.DataSourceInformation = null;
            this.chkValidarCadastroNaRemessaDebitoCc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkValidarCadastroNaRemessaDebitoCc.Location = new System.Drawing.Point(7, 16);
            this.chkValidarCadastroNaRemessaDebitoCc.Name = "chkValidarCadastroNaRemessaDebitoCc";
            this.chkValidarCadastroNaRemessaDebitoCc.Size = new System.Drawing.Size(171, 17);
            this.chkValidarCadastroNaRemessaDebitoCc.TabIndex = 0;
            this.chkValidarCadastroNaRemessaDebitoCc.Text = "Validar cadastro para remessa";
            this.chkValidarCadastroNaRemessaDebitoCc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkValidarCadastroNaRemessaDebitoCc.UseVisualStyleBackColor = true;
            // 
            // FiltroParaArquivoDeDebitoCcEdit
            // 
            this.FiltroParaArquivoDeDebitoCcEdit.DataSourceInformation = null;
            this.FiltroParaArquivoDeDebitoCcEdit.DataType = Obberel.UI.BoDataType.Text;
            this.FiltroParaArquivoDeDebitoCcEdit.DecimalPlaces = 0;
            this.FiltroParaArquivoDeDebitoCcEdit.EditValue = "";
            this.FiltroParaArquivoDeDebitoCcEdit.Location = new System.Drawing.Point(217, 64);
            this.FiltroParaArquivoDeDebitoCcEdit.Name = "FiltroParaArquivoDeDebitoCcEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).AllowMouseWheel = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)FiltroParaArquivoDeDebitoCcEdit.Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
        }
    }
}
