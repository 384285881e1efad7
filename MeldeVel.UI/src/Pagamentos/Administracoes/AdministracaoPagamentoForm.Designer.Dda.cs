/*
 * Lays out the transfer filter controls and the DDA tab, whose fixed splitter stacks a title grid
 * above an installment grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeldeVel.Infra.Tipos;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Win32;
using Obberel.UI;
using NLog;
using Obberel.DI;
using StringBuilder = System.Text.StringBuilder;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// The date editors restrict typing to a day/month/year RegEx mask.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.btListarTranfCliente.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btListarTranfCliente.Location = new System.Drawing.Point(836, 3);
            this.btListarTranfCliente.Name = "btListarTranfCliente";
            this.btListarTranfCliente.Size = new System.Drawing.Size(78, 23);
            this.btListarTranfCliente.TabIndex = 10;
            this.btListarTranfCliente.Text = "Listar";
            this.btListarTranfCliente.Click += new System.EventHandler(this.btListarTranfCliente_Click);
            // 
            // btLimparTransfCliente
            // 
            this.btLimparTransfCliente.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btLimparTransfCliente.Location = new System.Drawing.Point(836, 29);
            this.btLimparTransfCliente.Name = "btLimparTransfCliente";
            this.btLimparTransfCliente.Size = new System.Drawing.Size(78, 23);
            this.btLimparTransfCliente.TabIndex = 11;
            this.btLimparTransfCliente.Text = "Limpar";
            this.btLimparTransfCliente.Click += new System.EventHandler(this.btLimparTransfCliente_Click);
            // 
            // staticText21
            // 
            this.staticText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText21.LinkedTo = null;
            this.staticText21.Location = new System.Drawing.Point(0, 54);
            this.staticText21.Name = "staticText21";
            this.staticText21.Size = new System.Drawing.Size(140, 17);
            this.staticText21.TabIndex = 158;
            this.staticText21.Text = "Conta de Origem";
            // 
            // staticText22
            // 
            this.staticText22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText22.LinkedTo = this.checkedComboBoxEditSituacaoTransfCliente;
            this.staticText22.Location = new System.Drawing.Point(427, 8);
            this.staticText22.Name = "staticText22";
            this.staticText22.Size = new System.Drawing.Size(52, 20);
            this.staticText22.TabIndex = 150;
            this.staticText22.Text = "Situação";
            // 
            // staticText23
            // 
            this.staticText23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText23.LinkedTo = this.dataLancamentoTransfClienteDeEdit;
            this.staticText23.Location = new System.Drawing.Point(0, 8);
            this.staticText23.Name = "staticText23";
            this.staticText23.Size = new System.Drawing.Size(136, 20);
            this.staticText23.TabIndex = 146;
            this.staticText23.Text = "Data de Lançamento";
            // 
            // dataLancamentoTransfClienteDeEdit
            // 
            this.dataLancamentoTransfClienteDeEdit.DataSourceInformation = null;
            this.dataLancamentoTransfClienteDeEdit.EditValue = null;
            this.dataLancamentoTransfClienteDeEdit.Location = new System.Drawing.Point(136, 8);
            this.dataLancamentoTransfClienteDeEdit.Name = "dataLancamentoTransfClienteDeEdit";
            this.dataLancamentoTransfClienteDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfClienteDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfClienteDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoTransfClienteDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoTransfClienteDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoTransfClienteDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoTransfClienteDeEdit.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoTransfClienteDeEdit.TabIndex = 0;
            // 
            // staticText24
            // 
            this.staticText24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText24.LinkedTo = this.dataLancamentoTransfClienteAteEdit;
            this.staticText24.Location = new System.Drawing.Point(266, 8);
            this.staticText24.Name = "staticText24";
            this.staticText24.Size = new System.Drawing.Size(31, 20);
            this.staticText24.TabIndex = 148;
            this.staticText24.Text = "até";
            // 
            // dataLancamentoTransfClienteAteEdit
            // 
            this.dataLancamentoTransfClienteAteEdit.DataSourceInformation = null;
            this.dataLancamentoTransfClienteAteEdit.EditValue = null;
            this.dataLancamentoTransfClienteAteEdit.Location = new System.Drawing.Point(297, 8);
            this.dataLancamentoTransfClienteAteEdit.Name = "dataLancamentoTransfClienteAteEdit";
            this.dataLancamentoTransfClienteAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoTransfClienteAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfClienteAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfClienteAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfClienteAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoTransfClienteAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoTransfClienteAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoTransfClienteAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoTransfClienteAteEdit.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoTransfClienteAteEdit.TabIndex = 1;
            // 
            // paginaDDA
            // 
            this.paginaDDA.Controls.Add(this.staticText27);
            this.paginaDDA.Controls.Add(this.cboFilialDda);
            this.paginaDDA.Controls.Add(this.codigoParceiroDeNegocioDdaEdit);
            this.paginaDDA.Controls.Add(this.codigoDoContratoDdaEdit);
            this.paginaDDA.Controls.Add(this.nomeDoContratoDdaEdit);
            this.paginaDDA.Controls.Add(this.buttonCancelarDda);
            this.paginaDDA.Controls.Add(this.buttonDesfazerVinculoDda);
            this.paginaDDA.Controls.Add(this.buttonVinculoAutomaticoDDA);
            this.paginaDDA.Controls.Add(this.linkedButton2);
            this.paginaDDA.Controls.Add(this.buttonVinculoManualDDA);
            this.paginaDDA.Controls.Add(this.lblContrato);
            this.paginaDDA.Controls.Add(this.buttonImportarDDA);
            this.paginaDDA.Controls.Add(this.fecharDeDdaButton);
            this.paginaDDA.Controls.Add(this.spliContainerDda);
            this.paginaDDA.Controls.Add(this.buttonListDDAs);
            this.paginaDDA.Controls.Add(this.buttonLimparFiltroDDAs);
            this.paginaDDA.Controls.Add(this.staticText4);
            this.paginaDDA.Controls.Add(this.comboBoxSimpleStatusDDA);
            this.paginaDDA.Controls.Add(this.linkedButton1);
            this.paginaDDA.Controls.Add(this.staticText1);
            this.paginaDDA.Controls.Add(this.dataVencimentoDdaInicialEdit);
            this.paginaDDA.Controls.Add(this.staticText2);
            this.paginaDDA.Controls.Add(this.staticText3);
            this.paginaDDA.Controls.Add(this.dataVencimentoDdaFinalEdit);
            this.paginaDDA.Controls.Add(this.nomeParceiroDeNegocioDdaEdit);
            this.paginaDDA.Name = "paginaDDA";
            this.paginaDDA.Size = new System.Drawing.Size(926, 547);
            this.paginaDDA.TabPageWidth = 120;
            this.paginaDDA.Text = "DDA";
            // 
            // staticText27
            // 
            this.staticText27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText27.LinkedTo = this.cboFilialDda;
            this.staticText27.Location = new System.Drawing.Point(3, 62);
            this.staticText27.Name = "staticText27";
            this.staticText27.Size = new System.Drawing.Size(133, 17);
            this.staticText27.TabIndex = 116;
            this.staticText27.Text = "Filial";
            // 
            // cboFilialDda
            // 
            this.cboFilialDda.DataSourceInformation = null;
            this.cboFilialDda.Location = new System.Drawing.Point(136, 62);
            this.cboFilialDda.Name = "cboFilialDda";
            this.cboFilialDda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboFilialDda.Properties.Appearance.Options.UseFont = true;
            this.cboFilialDda.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboFilialDda.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cboFilialDda.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cboFilialDda.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cboFilialDda.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cboFilialDda.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cboFilialDda.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboFilialDda.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboFilialDda.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboFilialDda.Properties.AutoHeight = false;
            this.cboFilialDda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFilialDda.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboFilialDda.Size = new System.Drawing.Size(504, 17);
            this.cboFilialDda.TabIndex = 115;
            // 
            // codigoParceiroDeNegocioDdaEdit
            // 
            this.codigoParceiroDeNegocioDdaEdit.DataSourceInformation = null;
            this.codigoParceiroDeNegocioDdaEdit.EditValue = "";
            this.codigoParceiroDeNegocioDdaEdit.Location = new System.Drawing.Point(136, 26);
            this.codigoParceiroDeNegocioDdaEdit.Name = "codigoParceiroDeNegocioDdaEdit";
            this.codigoParceiroDeNegocioDdaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoParceiroDeNegocioDdaEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroDeNegocioDdaEdit.Properties.AutoHeight = false;
            this.codigoParceiroDeNegocioDdaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioDdaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioDdaEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioDdaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioDdaEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroDeNegocioDdaEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoParceiroDeNegocioDdaEdit.TabIndex = 114;
            // 
            // codigoDoContratoDdaEdit
            // 
            this.codigoDoContratoDdaEdit.DataSourceInformation = null;
            this.codigoDoContratoDdaEdit.EditValue = "";
            this.codigoDoContratoDdaEdit.Location = new System.Drawing.Point(136, 44);
            this.codigoDoContratoDdaEdit.Name = "codigoDoContratoDdaEdit";
            this.codigoDoContratoDdaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoDoContratoDdaEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoDdaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoDdaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoDdaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoDdaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoDdaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoDdaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoDdaEdit.Properties.AutoHeight = false;
            this.codigoDoContratoDdaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoDdaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoDdaEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoDdaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoDdaEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoDdaEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoDoContratoDdaEdit.TabIndex = 12;
            // 
            // nomeDoContratoDdaEdit
            // 
            this.nomeDoContratoDdaEdit.DataSourceInformation = null;
            this.nomeDoContratoDdaEdit.EditValue = "";
            this.nomeDoContratoDdaEdit.Location = new System.Drawing.Point(234, 44);
            this.nomeDoContratoDdaEdit.Name = "nomeDoContratoDdaEdit";
            this.nomeDoContratoDdaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nomeDoContratoDdaEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoDdaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoDdaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoDdaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoDdaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoDdaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoDdaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoDdaEdit.Properties.AutoHeight = false;
            this.nomeDoContratoDdaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoDdaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoDdaEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoDdaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoDdaEdit.Size = new System.Drawing.Size(407, 17);
            this.nomeDoContratoDdaEdit.TabIndex = 13;
            // 
            // buttonCancelarDda
            // 
            this.buttonCancelarDda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelarDda.Location = new System.Drawing.Point(394, 509);
            this.buttonCancelarDda.Name = "buttonCancelarDda";
            this.buttonCancelarDda.Size = new System.Drawing.Size(127, 23);
            this.buttonCancelarDda.TabIndex = 18;
            this.buttonCancelarDda.Text = "&Cancelar DDA";
            this.buttonCancelarDda.ToolTip = "Realizar o Cancelamento do DDA";
            // 
            // buttonDesfazerVinculoDda
            // 
            this.buttonDesfazerVinculoDda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDesfazerVinculoDda.Location = new System.Drawing.Point(781, 509);
            this.buttonDesfazerVinculoDda.Name = "buttonDesfazerVinculoDda";
            this.buttonDesfazerVinculoDda.Size = new System.Drawing.Size(127, 23);
            this.buttonDesfazerVinculoDda.TabIndex = 21;
            this.buttonDesfazerVinculoDda.Text = "Desfazer Vínculo";
            this.buttonDesfazerVinculoDda.ToolTip = "Cancelar pagamento vinculado ao DDA";
            // 
            // buttonVinculoAutomaticoDDA
            // 
            this.buttonVinculoAutomaticoDDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVinculoAutomaticoDDA.Location = new System.Drawing.Point(652, 509);
            this.buttonVinculoAutomaticoDDA.Name = "buttonVinculoAutomaticoDDA";
            this.buttonVinculoAutomaticoDDA.Size = new System.Drawing.Size(127, 23);
            this.buttonVinculoAutomaticoDDA.TabIndex = 20;
            this.buttonVinculoAutomaticoDDA.Text = "Vínculo &Automático";
            this.buttonVinculoAutomaticoDDA.ToolTip = "Vincular DDA Automaticamente no Pagamento";
            // 
            // linkedButton2
            // 
            this.linkedButton2.LinkedTo = null;
            this.linkedButton2.Location = new System.Drawing.Point(120, 47);
            this.linkedButton2.Name = "linkedButton2";
            this.linkedButton2.Size = new System.Drawing.Size(16, 12);
            this.linkedButton2.TabIndex = 11;
            this.linkedButton2.Text = "linkedButton1";
            this.linkedButton2.Click += new System.EventHandler(this.linkedButton2_Click);
            // 
            // buttonVinculoManualDDA
            // 
            this.buttonVinculoManualDDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVinculoManualDDA.Location = new System.Drawing.Point(523, 509);
            this.buttonVinculoManualDDA.Name = "buttonVinculoManualDDA";
            this.buttonVinculoManualDDA.Size = new System.Drawing.Size(127, 23);
            this.buttonVinculoManualDDA.TabIndex = 19;
            this.buttonVinculoManualDDA.Text = "Vínculo &Manual";
            this.buttonVinculoManualDDA.ToolTip = "Vincular DDA manualmente no Pagamento";
            this.buttonVinculoManualDDA.Click += new System.EventHandler(this.buttonVinculoManualDDA_Click);
            // 
            // lblContrato
            // 
            this.lblContrato.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblContrato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContrato.LinkedTo = this.codigoDoContratoDdaEdit;
            this.lblContrato.Location = new System.Drawing.Point(3, 44);
            this.lblContrato.Name = "lblContrato";
            this.lblContrato.Size = new System.Drawing.Size(133, 17);
            this.lblContrato.TabIndex = 10;
            this.lblContrato.Text = "Contrato Bancário";
            // 
            // buttonImportarDDA
            // 
            this.buttonImportarDDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportarDDA.Location = new System.Drawing.Point(836, 55);
            this.buttonImportarDDA.Name = "buttonImportarDDA";
            this.buttonImportarDDA.Size = new System.Drawing.Size(78, 23);
            this.buttonImportarDDA.TabIndex = 15;
            this.buttonImportarDDA.Text = "&Importar DDA";
            this.buttonImportarDDA.ToolTip = "Importar Arquivo de DDA";
            // 
            // fecharDeDdaButton
            // 
            this.fecharDeDdaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fecharDeDdaButton.Location = new System.Drawing.Point(6, 509);
            this.fecharDeDdaButton.Name = "fecharDeDdaButton";
            this.fecharDeDdaButton.Size = new System.Drawing.Size(95, 23);
            this.fecharDeDdaButton.TabIndex = 17;
            this.fecharDeDdaButton.Text = "&Fechar";
            this.fecharDeDdaButton.Click += new System.EventHandler(this.fecharDeDdaButton_Click);
            // 
            // spliContainerDda
            // 
            this.spliContainerDda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainerDda.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.spliContainerDda.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.spliContainerDda.Horizontal = false;
            this.spliContainerDda.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spliContainerDda.IsSplitterFixed = true;
            this.spliContainerDda.Location = new System.Drawing.Point(8, 85);
            this.spliContainerDda.Name = "spliContainerDda";
            // 
            // spliContainerDda.Panel1
            // 
            this.spliContainerDda.Panel1.Controls.Add(this.groupBoxListaDda);
            this.spliContainerDda.Panel1.Controls.Add(this.checkBox3);
            this.spliContainerDda.Panel1.Text = "Panel1";
            // 
            // spliContainerDda.Panel2
            // 
            this.spliContainerDda.Panel2.Controls.Add(this.tabParcelaDda);
            this.spliContainerDda.Size = new System.Drawing.Size(907, 418);
            this.spliContainerDda.SplitterPosition = 150;
            this.spliContainerDda.TabIndex = 113;
            this.spliContainerDda.Text = "spliContainer1";
            // 
            // groupBoxListaDda
            // 
            this.groupBoxListaDda.Controls.Add(this.gridControlDDA);
            this.groupBoxListaDda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxListaDda.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupBoxListaDda.Location = new System.Drawing.Point(0, 0);
            this.groupBoxListaDda.Name = "groupBoxListaDda";
            this.groupBoxListaDda.Size = new System.Drawing.Size(907, 258);
            this.groupBoxListaDda.TabIndex = 0;
            this.groupBoxListaDda.TabStop = false;
            this.groupBoxListaDda.Text = "Lista de títulos DDA";
            // 
            // gridControlDDA
            // 
            this.gridControlDDA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDDA.DontSavePosition = false;
            this.gridControlDDA.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridControlDDA.Location = new System.Drawing.Point(3, 16);
            this.gridControlDDA.MainView = this.viewDDA;
            this.gridControlDDA.Name = "gridControlDDA";
            this.gridControlDDA.Size = new System.Drawing.Size(901, 239);
            this.gridControlDDA.TabIndex = 0;
            this.gridControlDDA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDDA});
            // 
            // viewDDA
            // 
            this.viewDDA.GridControl = this.gridControlDDA;
            this.viewDDA.Name = "viewDDA";
            this.viewDDA.OptionsBehavior.AutoPopulateColumns = false;
            this.viewDDA.OptionsDetail.EnableMasterViewMode = false;
            this.viewDDA.OptionsSelection.MultiSelect = true;
            this.viewDDA.OptionsView.ColumnAutoWidth = false;
            this.viewDDA.OptionsView.ShowGroupPanel = false;
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox3.AutoSize = true;
            this.checkBox3.DataSourceInformation = null;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.checkBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.checkBox3.Location = new System.Drawing.Point(1706, 2);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(105, 17);
            this.checkBox3.TabIndex = 54;
            this.checkBox3.Text = "Exibir Vinculados";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // tabParcelaDda
            // 
            this.tabParcelaDda.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabParcelaDda.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabParcelaDda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabParcelaDda.Location = new System.Drawing.Point(0, 0);
            this.tabParcelaDda.Name = "tabParcelaDda";
            this.tabParcelaDda.SelectedTabPage = this.xtraTabPage2;
            this.tabParcelaDda.Size = new System.Drawing.Size(907, 150);
            this.tabParcelaDda.TabIndex = 0;
            this.tabParcelaDda.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2});
            this.tabParcelaDda.TabPageWidth = 100;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControlParcelasDDA);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.xtraTabPage2.Size = new System.Drawing.Size(905, 125);
            this.xtraTabPage2.Text = "Parcelas";
            // 
            // gridControlParcelasDDA
            // 
            this.gridControlParcelasDDA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlParcelasDDA.DontSavePosition = false;
            this.gridControlParcelasDDA.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridControlParcelasDDA.Location = new System.Drawing.Point(3, 3);
            this.gridControlParcelasDDA.MainView = this.viewParcelaDDA;
            this.gridControlParcelasDDA.Name = "gridControlParcelasDDA";
            this.gridControlParcelasDDA.Size = new System.Drawing.Size(899, 119);
            this.gridControlParcelasDDA.TabIndex = 0;
            this.gridControlParcelasDDA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParcelaDDA});
            // 
            // viewParcelaDDA
            // 
            this.viewParcelaDDA.GridControl = this.gridControlParcelasDDA;
            this.viewParcelaDDA.Name = "viewParcelaDDA";
            this.viewParcelaDDA.OptionsBehavior.AutoPopulateColumns = false;
            this.viewParcelaDDA.OptionsDetail.EnableMasterViewMode = false;
            this.viewParcelaDDA.OptionsSelection.MultiSelect = true;
            this.viewParcelaDDA.OptionsView.ColumnAutoWidth = false;
            this.viewParcelaDDA.OptionsView.ShowGroupPanel = false;
            // 
            // buttonListDDAs
            // 
            this.buttonListDDAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListDDAs.Location = new System.Drawing.Point(836, 3);
            this.buttonListDDAs.Name = "buttonListDDAs";
            this.buttonListDDAs.Size = new System.Drawing.Size(78, 23);
            this.buttonListDDAs.TabIndex = 14;
            this.buttonListDDAs.Text = "&Listar";
            this.buttonListDDAs.Click += new System.EventHandler(this.buttonFiltroDDA_Click);
            // 
            // buttonLimparFiltroDDAs
            // 
            this.buttonLimparFiltroDDAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLimparFiltroDDAs.Location = new System.Drawing.Point(836, 29);
            this.buttonLimparFiltroDDAs.Name = "buttonLimparFiltroDDAs";
            this.buttonLimparFiltroDDAs.Size = new System.Drawing.Size(78, 23);
            this.buttonLimparFiltroDDAs.TabIndex = 16;
            this.buttonLimparFiltroDDAs.Text = "Lim&par";
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText4.LinkedTo = this.comboBoxSimpleStatusDDA;
            this.staticText4.Location = new System.Drawing.Point(394, 8);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(98, 17);
            this.staticText4.TabIndex = 4;
            this.staticText4.Text = "Status";
            this.staticText4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxSimpleStatusDDA
            // 
            this.comboBoxSimpleStatusDDA.DataSourceInformation = null;
            this.comboBoxSimpleStatusDDA.Location = new System.Drawing.Point(492, 8);
            this.comboBoxSimpleStatusDDA.Name = "comboBoxSimpleStatusDDA";
            this.comboBoxSimpleStatusDDA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.comboBoxSimpleStatusDDA.Properties.Appearance.Options.UseFont = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.comboBoxSimpleStatusDDA.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.comboBoxSimpleStatusDDA.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.comboBoxSimpleStatusDDA.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.comboBoxSimpleStatusDDA.Properties.AutoHeight = false;
            this.comboBoxSimpleStatusDDA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxSimpleStatusDDA.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxSimpleStatusDDA.Size = new System.Drawing.Size(149, 17);
            this.comboBoxSimpleStatusDDA.TabIndex = 5;
            // 
            // linkedButton1
            // 
            this.linkedButton1.LinkedTo = null;
            this.linkedButton1.Location = new System.Drawing.Point(118, 26);
            this.linkedButton1.Name = "linkedButton1";
            this.linkedButton1.Size = new System.Drawing.Size(18, 14);
            this.linkedButton1.TabIndex = 7;
            this.linkedButton1.Text = "linkParceiroDeNegocio";
            this.linkedButton1.Click += new System.EventHandler(this.parceiroDeNegocioLinked_Click);
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText1.LinkedTo = this.dataVencimentoDdaInicialEdit;
            this.staticText1.Location = new System.Drawing.Point(3, 5);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(133, 20);
            this.staticText1.TabIndex = 0;
            this.staticText1.Text = "Data de Vencimento";
            // 
            // dataVencimentoDdaInicialEdit
            // 
            this.dataVencimentoDdaInicialEdit.DataSourceInformation = null;
            this.dataVencimentoDdaInicialEdit.EditValue = null;
            this.dataVencimentoDdaInicialEdit.Location = new System.Drawing.Point(136, 5);
            this.dataVencimentoDdaInicialEdit.Name = "dataVencimentoDdaInicialEdit";
            this.dataVencimentoDdaInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoDdaInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDdaInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoDdaInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDdaInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        }
    }
}
