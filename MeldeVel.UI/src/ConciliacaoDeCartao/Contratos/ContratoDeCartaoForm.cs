/*
 * Lays out the contract form's labels, combos and edit fields, and builds the WebService tab,
 * where the URL box starts disabled and the authorization key fields start hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Obberel.UI;
using NLog;
using Ninject;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Obberel.Framework;
using DevExpress.Utils;
using System.Net.Http.Headers;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.BancoDeDados.Linq2Db;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
	public partial class ContratoDeCartaoForm : Obberel.UI.Form
	{
		#region Controles do Formulário

		/// <summary>
		/// Loads the URL lookup button's image from the form resources and wires its Click handler.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContratoDeCartaoForm));
			staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			staticText2.LinkedTo = statusCombo;
			staticText2.Location = new System.Drawing.Point(11, 156);
			staticText2.Name = "staticText2";
			staticText2.Size = new System.Drawing.Size(170, 17);
			staticText2.TabIndex = 18;
			staticText2.Text = "Status do Contrato";
			// 
			// staticText1
			// 
			staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			staticText1.LinkedTo = origemContaCombo;
			staticText1.Location = new System.Drawing.Point(11, 138);
			staticText1.Name = "staticText1";
			staticText1.Size = new System.Drawing.Size(170, 17);
			staticText1.TabIndex = 14;
			staticText1.Text = "Origem das Contas Contábeis";
			// 
			// matrizCombo
			// 
			matrizCombo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			matrizCombo.DataSourceInformation = null;
			matrizCombo.Location = new System.Drawing.Point(180, 118);
			matrizCombo.Name = "matrizCombo";
			matrizCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			matrizCombo.Properties.Appearance.Options.UseFont = true;
			matrizCombo.Properties.AutoHeight = false;
			matrizCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			matrizCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			matrizCombo.Size = new System.Drawing.Size(360, 17);
			matrizCombo.TabIndex = 13;
			// 
			// filialCombo
			// 
			filialCombo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			filialCombo.DataSourceInformation = null;
			filialCombo.Location = new System.Drawing.Point(180, 98);
			filialCombo.Name = "filialCombo";
			filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			filialCombo.Properties.Appearance.Options.UseFont = true;
			filialCombo.Properties.AutoHeight = false;
			filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			filialCombo.Size = new System.Drawing.Size(360, 17);
			filialCombo.TabIndex = 13;
			// 
			// staticText11
			// 
			staticText11.Font = new System.Drawing.Font("Tahoma", 8.25F);
			staticText11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			staticText11.LinkedTo = matrizCombo;
			staticText11.Location = new System.Drawing.Point(9, 118);
			staticText11.Name = "staticText11";
			staticText11.Size = new System.Drawing.Size(171, 17);
			staticText11.TabIndex = 12;
			staticText11.Text = "Empresa Matriz";
			// 
			// filialStatic
			// 
			filialStatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
			filialStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			filialStatic.LinkedTo = filialCombo;
			filialStatic.Location = new System.Drawing.Point(9, 98);
			filialStatic.Name = "filialStatic";
			filialStatic.Size = new System.Drawing.Size(171, 17);
			filialStatic.TabIndex = 12;
			filialStatic.Text = "Filial";
			// 
			// descriptionStatic
			// 
			descriptionStatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
			descriptionStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			descriptionStatic.LinkedTo = descricaoEdit;
			descriptionStatic.Location = new System.Drawing.Point(9, 43);
			descriptionStatic.Name = "descriptionStatic";
			descriptionStatic.Size = new System.Drawing.Size(171, 17);
			descriptionStatic.TabIndex = 6;
			descriptionStatic.Text = "Descrição";
			// 
			// operadoraCombo
			// 
			operadoraCombo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			operadoraCombo.DataSourceInformation = null;
			operadoraCombo.Location = new System.Drawing.Point(180, 80);
			operadoraCombo.Name = "operadoraCombo";
			operadoraCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			operadoraCombo.Properties.Appearance.Options.UseFont = true;
			operadoraCombo.Properties.AutoHeight = false;
			operadoraCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			operadoraCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			operadoraCombo.Size = new System.Drawing.Size(360, 17);
			operadoraCombo.TabIndex = 11;
			// 
			// lblOperadora
			// 
			lblOperadora.Font = new System.Drawing.Font("Tahoma", 8.25F);
			lblOperadora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			lblOperadora.LinkedTo = operadoraCombo;
			lblOperadora.Location = new System.Drawing.Point(9, 80);
			lblOperadora.Name = "lblOperadora";
			lblOperadora.Size = new System.Drawing.Size(171, 17);
			lblOperadora.TabIndex = 10;
			lblOperadora.Text = "Operadora";
			// 
			// codigoLojaEdit
			// 
			codigoLojaEdit.DataSourceInformation = null;
			codigoLojaEdit.Location = new System.Drawing.Point(416, 25);
			codigoLojaEdit.Name = "codigoLojaEdit";
			codigoLojaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			codigoLojaEdit.Properties.Appearance.Options.UseFont = true;
			codigoLojaEdit.Properties.Appearance.Options.UseTextOptions = true;
			codigoLojaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			codigoLojaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			codigoLojaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			codigoLojaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			codigoLojaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			codigoLojaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			codigoLojaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			codigoLojaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			codigoLojaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			codigoLojaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			codigoLojaEdit.Properties.AutoHeight = false;
			codigoLojaEdit.Properties.DisplayFormat.FormatString = "n0";
			codigoLojaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			codigoLojaEdit.Properties.EditFormat.FormatString = "n0";
			codigoLojaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			codigoLojaEdit.Size = new System.Drawing.Size(124, 17);
			codigoLojaEdit.TabIndex = 5;
			// 
			// variacaoParaConciliacaoManualEdit
			// 
			variacaoParaConciliacaoManualEdit.DataSourceInformation = null;
			variacaoParaConciliacaoManualEdit.DataType = Obberel.UI.BoDataType.Double;
			variacaoParaConciliacaoManualEdit.Location = new System.Drawing.Point(772, 159);
			variacaoParaConciliacaoManualEdit.Name = "variacaoParaConciliacaoManualEdit";
			variacaoParaConciliacaoManualEdit.Properties.AllowMouseWheel = false;
			variacaoParaConciliacaoManualEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			variacaoParaConciliacaoManualEdit.Properties.Appearance.Options.UseFont = true;
			variacaoParaConciliacaoManualEdit.Properties.Appearance.Options.UseTextOptions = true;
			variacaoParaConciliacaoManualEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			variacaoParaConciliacaoManualEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			variacaoParaConciliacaoManualEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			variacaoParaConciliacaoManualEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			variacaoParaConciliacaoManualEdit.Properties.AutoHeight = false;
			variacaoParaConciliacaoManualEdit.Properties.DisplayFormat.FormatString = "n2";
			variacaoParaConciliacaoManualEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			variacaoParaConciliacaoManualEdit.Properties.EditFormat.FormatString = "n2";
			variacaoParaConciliacaoManualEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			variacaoParaConciliacaoManualEdit.Properties.Mask.EditMask = "n2";
			variacaoParaConciliacaoManualEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			variacaoParaConciliacaoManualEdit.Size = new System.Drawing.Size(51, 17);
			variacaoParaConciliacaoManualEdit.TabIndex = 17;
			// 
			// numeroDoContratoEdit
			// 
			numeroDoContratoEdit.DataSourceInformation = null;
			numeroDoContratoEdit.Location = new System.Drawing.Point(180, 25);
			numeroDoContratoEdit.Name = "numeroDoContratoEdit";
			numeroDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			numeroDoContratoEdit.Properties.Appearance.Options.UseFont = true;
			numeroDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
			numeroDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			numeroDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			numeroDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			numeroDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			numeroDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			numeroDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			numeroDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			numeroDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			numeroDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			numeroDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			numeroDoContratoEdit.Properties.AutoHeight = false;
			numeroDoContratoEdit.Properties.DisplayFormat.FormatString = "n0";
			numeroDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			numeroDoContratoEdit.Properties.EditFormat.FormatString = "n0";
			numeroDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			numeroDoContratoEdit.Size = new System.Drawing.Size(124, 17);
			numeroDoContratoEdit.TabIndex = 3;
			// 
			// lblLoja
			// 
			lblLoja.Font = new System.Drawing.Font("Tahoma", 8.25F);
			lblLoja.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			lblLoja.LinkedTo = codigoLojaEdit;
			lblLoja.Location = new System.Drawing.Point(310, 25);
			lblLoja.Name = "lblLoja";
			lblLoja.Size = new System.Drawing.Size(106, 17);
			lblLoja.TabIndex = 4;
			lblLoja.Text = "Nº da Loja";
			// 
			// staticText9
			// 
			staticText9.Font = new System.Drawing.Font("Tahoma", 8.25F);
			staticText9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			staticText9.LinkedTo = variacaoParaConciliacaoManualEdit;
			staticText9.Location = new System.Drawing.Point(473, 159);
			staticText9.Name = "staticText9";
			staticText9.Size = new System.Drawing.Size(299, 17);
			staticText9.TabIndex = 16;
			staticText9.Text = "Permitir conciliar manualmente quando há variação de até R$";
			// 
			// lblAccount
			// 
			lblAccount.Font = new System.Drawing.Font("Tahoma", 8.25F);
			lblAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			lblAccount.LinkedTo = numeroDoContratoEdit;
			lblAccount.Location = new System.Drawing.Point(10, 25);
			lblAccount.Name = "lblAccount";
			lblAccount.Size = new System.Drawing.Size(170, 17);
			lblAccount.TabIndex = 2;
			lblAccount.Text = "Nº do Contrato";
			// 
			// tabWebService
			// 
			tabWebService.Controls.Add(gbWebService);
			tabWebService.Controls.Add(cmdSolicitarAutorizacao);
			tabWebService.Name = "tabWebService";
			tabWebService.Size = new System.Drawing.Size(831, 573);
			tabWebService.Text = "WebService";
			// 
			// gbWebService
			// 
			gbWebService.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			gbWebService.Controls.Add(cboLayoutWebService);
			gbWebService.Controls.Add(wsSenhaStatic);
			gbWebService.Controls.Add(cmdAtualizarUrl);
			gbWebService.Controls.Add(wsSenhaEdit);
			gbWebService.Controls.Add(wsUsuarioStatic);
			gbWebService.Controls.Add(wsUsuarioEdit);
			gbWebService.Controls.Add(staticText10);
			gbWebService.Controls.Add(wsUrlStatic);
			gbWebService.Controls.Add(wsUrlEdit);
			gbWebService.Controls.Add(wsChaveAutorizacaoEncryptedDataStatic);
			gbWebService.Controls.Add(wsChaveAutorizacaoRawDataStatic);
			gbWebService.Controls.Add(wsChaveAutorizacaoEncryptedDataEdit);
			gbWebService.Controls.Add(wsChaveDeAutorizacaoStatic);
			gbWebService.Controls.Add(wsChaveAutorizacaoRawDataEdit);
			gbWebService.Controls.Add(wsChaveDeAutorizacaoEdit);
			gbWebService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			gbWebService.Location = new System.Drawing.Point(7, 13);
			gbWebService.Name = "gbWebService";
			gbWebService.Size = new System.Drawing.Size(807, 162);
			gbWebService.TabIndex = 25;
			gbWebService.TabStop = false;
			gbWebService.Text = "Configurações do WebService";
			// 
			// cboLayoutWebService
			// 
			cboLayoutWebService.DataSourceInformation = null;
			cboLayoutWebService.Location = new System.Drawing.Point(199, 27);
			cboLayoutWebService.Name = "cboLayoutWebService";
			cboLayoutWebService.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			cboLayoutWebService.Properties.Appearance.Options.UseFont = true;
			cboLayoutWebService.Properties.AutoHeight = false;
			cboLayoutWebService.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboLayoutWebService.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboLayoutWebService.Size = new System.Drawing.Size(597, 17);
			cboLayoutWebService.TabIndex = 16;
			// 
			// wsSenhaStatic
			// 
			wsSenhaStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsSenhaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsSenhaStatic.LinkedTo = wsSenhaEdit;
			wsSenhaStatic.Location = new System.Drawing.Point(404, 125);
			wsSenhaStatic.Name = "wsSenhaStatic";
			wsSenhaStatic.Size = new System.Drawing.Size(128, 17);
			wsSenhaStatic.TabIndex = 7;
			wsSenhaStatic.Text = "Senha de Autenticação";
			// 
			// wsSenhaEdit
			// 
			wsSenhaEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			wsSenhaEdit.DataSourceInformation = null;
			wsSenhaEdit.Location = new System.Drawing.Point(532, 125);
			wsSenhaEdit.Name = "wsSenhaEdit";
			wsSenhaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsSenhaEdit.Properties.Appearance.Options.UseFont = true;
			wsSenhaEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsSenhaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsSenhaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsSenhaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsSenhaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			wsSenhaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			wsSenhaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			wsSenhaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			wsSenhaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsSenhaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			wsSenhaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			wsSenhaEdit.Properties.AutoHeight = false;
			wsSenhaEdit.Properties.DisplayFormat.FormatString = "n0";
			wsSenhaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsSenhaEdit.Properties.EditFormat.FormatString = "n0";
			wsSenhaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsSenhaEdit.Properties.PasswordChar = '*';
			wsSenhaEdit.Size = new System.Drawing.Size(269, 17);
			wsSenhaEdit.TabIndex = 8;
			// 
			// cmdAtualizarUrl
			// 
			cmdAtualizarUrl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			cmdAtualizarUrl.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdAtualizarUrl.ImageOptions.Image")));
			cmdAtualizarUrl.Location = new System.Drawing.Point(777, 44);
			cmdAtualizarUrl.Name = "cmdAtualizarUrl";
			cmdAtualizarUrl.Size = new System.Drawing.Size(24, 23);
			cmdAtualizarUrl.TabIndex = 2;
			cmdAtualizarUrl.ToolTip = "Buscar Url do Layout";
			cmdAtualizarUrl.Click += new System.EventHandler(cmdAtualizarUrl_Click);
			// 
			// wsUsuarioStatic
			// 
			wsUsuarioStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsUsuarioStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsUsuarioStatic.LinkedTo = wsUsuarioEdit;
			wsUsuarioStatic.Location = new System.Drawing.Point(5, 125);
			wsUsuarioStatic.Name = "wsUsuarioStatic";
			wsUsuarioStatic.Size = new System.Drawing.Size(194, 17);
			wsUsuarioStatic.TabIndex = 5;
			wsUsuarioStatic.Text = "Usuario de Autenticação";
			// 
			// wsUsuarioEdit
			// 
			wsUsuarioEdit.DataSourceInformation = null;
			wsUsuarioEdit.Location = new System.Drawing.Point(199, 125);
			wsUsuarioEdit.Name = "wsUsuarioEdit";
			wsUsuarioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsUsuarioEdit.Properties.Appearance.Options.UseFont = true;
			wsUsuarioEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsUsuarioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsUsuarioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsUsuarioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsUsuarioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			wsUsuarioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			wsUsuarioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			wsUsuarioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			wsUsuarioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsUsuarioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			wsUsuarioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			wsUsuarioEdit.Properties.AutoHeight = false;
			wsUsuarioEdit.Properties.DisplayFormat.FormatString = "n0";
			wsUsuarioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsUsuarioEdit.Properties.EditFormat.FormatString = "n0";
			wsUsuarioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsUsuarioEdit.Size = new System.Drawing.Size(199, 17);
			wsUsuarioEdit.TabIndex = 6;
			// 
			// staticText10
			// 
			staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			staticText10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			staticText10.LinkedTo = null;
			staticText10.Location = new System.Drawing.Point(6, 27);
			staticText10.Name = "staticText10";
			staticText10.Size = new System.Drawing.Size(171, 17);
			staticText10.TabIndex = 0;
			staticText10.Text = "Layout do WebService";
			// 
			// wsUrlStatic
			// 
			wsUrlStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsUrlStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsUrlStatic.LinkedTo = wsUrlEdit;
			wsUrlStatic.Location = new System.Drawing.Point(6, 47);
			wsUrlStatic.Name = "wsUrlStatic";
			wsUrlStatic.Size = new System.Drawing.Size(193, 17);
			wsUrlStatic.TabIndex = 0;
			wsUrlStatic.Text = "Url Base do WebService";
			// 
			// wsUrlEdit
			// 
			wsUrlEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			wsUrlEdit.DataSourceInformation = null;
			wsUrlEdit.DataType = Obberel.UI.BoDataType.String;
			wsUrlEdit.Enabled = false;
			wsUrlEdit.Location = new System.Drawing.Point(199, 47);
			wsUrlEdit.Name = "wsUrlEdit";
			wsUrlEdit.Properties.AllowMouseWheel = false;
			wsUrlEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsUrlEdit.Properties.Appearance.Options.UseFont = true;
			wsUrlEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsUrlEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsUrlEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsUrlEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsUrlEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			wsUrlEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			wsUrlEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			wsUrlEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			wsUrlEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsUrlEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			wsUrlEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			wsUrlEdit.Properties.AutoHeight = false;
			wsUrlEdit.Properties.DisplayFormat.FormatString = "n0";
			wsUrlEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsUrlEdit.Properties.EditFormat.FormatString = "n0";
			wsUrlEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsUrlEdit.Properties.MaxLength = 200;
			wsUrlEdit.Size = new System.Drawing.Size(572, 17);
			wsUrlEdit.TabIndex = 1;
			// 
			// wsChaveAutorizacaoEncryptedDataStatic
			// 
			wsChaveAutorizacaoEncryptedDataStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsChaveAutorizacaoEncryptedDataStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsChaveAutorizacaoEncryptedDataStatic.LinkedTo = wsChaveAutorizacaoEncryptedDataEdit;
			wsChaveAutorizacaoEncryptedDataStatic.Location = new System.Drawing.Point(6, 105);
			wsChaveAutorizacaoEncryptedDataStatic.Name = "wsChaveAutorizacaoEncryptedDataStatic";
			wsChaveAutorizacaoEncryptedDataStatic.Size = new System.Drawing.Size(193, 17);
			wsChaveAutorizacaoEncryptedDataStatic.TabIndex = 3;
			wsChaveAutorizacaoEncryptedDataStatic.Text = "Chave de Autorização Encrypted Data";
			wsChaveAutorizacaoEncryptedDataStatic.Visible = false;
			// 
			// wsChaveAutorizacaoEncryptedDataEdit
			// 
			wsChaveAutorizacaoEncryptedDataEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			wsChaveAutorizacaoEncryptedDataEdit.DataSourceInformation = null;
			wsChaveAutorizacaoEncryptedDataEdit.DataType = Obberel.UI.BoDataType.String;
			wsChaveAutorizacaoEncryptedDataEdit.Location = new System.Drawing.Point(199, 105);
			wsChaveAutorizacaoEncryptedDataEdit.Name = "wsChaveAutorizacaoEncryptedDataEdit";
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AllowMouseWheel = false;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsChaveAutorizacaoEncryptedDataEdit.Properties.Appearance.Options.UseFont = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.AutoHeight = false;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.DisplayFormat.FormatString = "n0";
			wsChaveAutorizacaoEncryptedDataEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.EditFormat.FormatString = "n0";
			wsChaveAutorizacaoEncryptedDataEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsChaveAutorizacaoEncryptedDataEdit.Properties.MaxLength = 200;
			wsChaveAutorizacaoEncryptedDataEdit.Size = new System.Drawing.Size(602, 17);
			wsChaveAutorizacaoEncryptedDataEdit.TabIndex = 4;
			wsChaveAutorizacaoEncryptedDataEdit.Visible = false;
			// 
			// wsChaveAutorizacaoRawDataStatic
			// 
			wsChaveAutorizacaoRawDataStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsChaveAutorizacaoRawDataStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsChaveAutorizacaoRawDataStatic.LinkedTo = wsChaveAutorizacaoRawDataEdit;
			wsChaveAutorizacaoRawDataStatic.Location = new System.Drawing.Point(6, 85);
			wsChaveAutorizacaoRawDataStatic.Name = "wsChaveAutorizacaoRawDataStatic";
			wsChaveAutorizacaoRawDataStatic.Size = new System.Drawing.Size(193, 17);
			wsChaveAutorizacaoRawDataStatic.TabIndex = 3;
			wsChaveAutorizacaoRawDataStatic.Text = "Chave de Autorização Raw Data";
			wsChaveAutorizacaoRawDataStatic.Visible = false;
			// 
			// wsChaveAutorizacaoRawDataEdit
			// 
			wsChaveAutorizacaoRawDataEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			wsChaveAutorizacaoRawDataEdit.DataSourceInformation = null;
			wsChaveAutorizacaoRawDataEdit.DataType = Obberel.UI.BoDataType.String;
			wsChaveAutorizacaoRawDataEdit.Location = new System.Drawing.Point(199, 85);
			wsChaveAutorizacaoRawDataEdit.Name = "wsChaveAutorizacaoRawDataEdit";
			wsChaveAutorizacaoRawDataEdit.Properties.AllowMouseWheel = false;
			wsChaveAutorizacaoRawDataEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsChaveAutorizacaoRawDataEdit.Properties.Appearance.Options.UseFont = true;
			wsChaveAutorizacaoRawDataEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsChaveAutorizacaoRawDataEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			wsChaveAutorizacaoRawDataEdit.Properties.AutoHeight = false;
			wsChaveAutorizacaoRawDataEdit.Properties.DisplayFormat.FormatString = "n0";
			wsChaveAutorizacaoRawDataEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsChaveAutorizacaoRawDataEdit.Properties.EditFormat.FormatString = "n0";
			wsChaveAutorizacaoRawDataEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			wsChaveAutorizacaoRawDataEdit.Properties.MaxLength = 200;
			wsChaveAutorizacaoRawDataEdit.Size = new System.Drawing.Size(602, 17);
			wsChaveAutorizacaoRawDataEdit.TabIndex = 4;
			wsChaveAutorizacaoRawDataEdit.Visible = false;
			// 
			// wsChaveDeAutorizacaoStatic
			// 
			wsChaveDeAutorizacaoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			wsChaveDeAutorizacaoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			wsChaveDeAutorizacaoStatic.LinkedTo = wsChaveDeAutorizacaoEdit;
			wsChaveDeAutorizacaoStatic.Location = new System.Drawing.Point(6, 65);
			wsChaveDeAutorizacaoStatic.Name = "wsChaveDeAutorizacaoStatic";
			wsChaveDeAutorizacaoStatic.Size = new System.Drawing.Size(193, 17);
			wsChaveDeAutorizacaoStatic.TabIndex = 3;
			wsChaveDeAutorizacaoStatic.Text = "Chave de Autorização";
			wsChaveDeAutorizacaoStatic.Visible = false;
			// 
			// wsChaveDeAutorizacaoEdit
			// 
			wsChaveDeAutorizacaoEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			wsChaveDeAutorizacaoEdit.DataSourceInformation = null;
			wsChaveDeAutorizacaoEdit.DataType = Obberel.UI.BoDataType.String;
			wsChaveDeAutorizacaoEdit.Location = new System.Drawing.Point(199, 65);
			wsChaveDeAutorizacaoEdit.Name = "wsChaveDeAutorizacaoEdit";
			wsChaveDeAutorizacaoEdit.Properties.AllowMouseWheel = false;
			wsChaveDeAutorizacaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			wsChaveDeAutorizacaoEdit.Properties.Appearance.Options.UseFont = true;
			wsChaveDeAutorizacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
			wsChaveDeAutorizacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			wsChaveDeAutorizacaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			wsChaveDeAutorizacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			wsChaveDeAutorizacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
		}

		#endregion
	}
}
