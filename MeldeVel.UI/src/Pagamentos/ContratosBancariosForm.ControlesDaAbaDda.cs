/*
 * Lays out the DDA tab's controls and its API settings group, which starts hidden.
 */
using DevExpress.XtraEditors.Controls;
using Obberel.UI;
using System.Drawing;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Obberel.UI.Form
    {
        /// <summary>
        /// Only sets properties on existing fields, so the controls must be created beforehand.
        /// </summary>
        private void InitializeComponentPart5()
        {
            //
            // chkNaoBloquearCodigoBarrasSegmentoGoverno
            //
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.Location = new Point(14, 12);
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.Name = "chkNaoBloquearCodigoBarrasSegmentoGoverno";
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.Size = new Size(541, 17);
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.TabIndex = 55;
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.Text = "Não bloquear  duplicidade de código de  barras na geração de boletos do segmento orgãos governamentais";
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.UseVisualStyleBackColor = true;
            this.chkNaoBloquearCodigoBarrasSegmentoGoverno.UseWaitCursor = true;
            //
            // tabPageDda
            //
            this.tabPageDda.Controls.Add(this.gbDdaParamApi);
            this.tabPageDda.Controls.Add(this.chkDdaOnlineApi);
            this.tabPageDda.Controls.Add(this.staticoNumeroDiasParaVinculo);
            this.tabPageDda.Controls.Add(this.numeroDiasParaVinculoEdit);
            this.tabPageDda.Controls.Add(this.chkVinculoAutomaticoServicoDda);
            this.tabPageDda.Controls.Add(this.staticText9);
            this.tabPageDda.Controls.Add(this.layoutDdaCombo);
            this.tabPageDda.Controls.Add(this.chkValidarCnpjDaEmpresaVinculoAutomaticoDda);
            this.tabPageDda.Controls.Add(this.chkVinculoAutomaticoParaTerceiro);
            this.tabPageDda.Controls.Add(this.chkCarregarJurosMultaDescontoDoDdaVinculoManual);
            this.tabPageDda.Controls.Add(this.chkIdentificarParceiroPorCnpjRaizVinculoAutomaticoDda);
            this.tabPageDda.Controls.Add(this.chkUtilizarServicoAutomatizacaoDda);
            this.tabPageDda.Controls.Add(this.chkNaoImportarLotesDdaDeFiliaisNaoCadastradas);
            this.tabPageDda.Controls.Add(this.chkNaoVincularDdaQuandoEncontrarMaisDeUmaParcela);
            this.tabPageDda.Controls.Add(this.selecionarDiretorioDeDdaButton);
            this.tabPageDda.Controls.Add(this.staticFiltroArquivoDda);
            this.tabPageDda.Controls.Add(this.filtroParaArquivoDeDdaEdit);
            this.tabPageDda.Controls.Add(this.chkUsarCnpjRaizNoDda);
            this.tabPageDda.Controls.Add(this.diretorioDdaEdit);
            this.tabPageDda.Controls.Add(this.staticDiretorioDda);
            this.tabPageDda.Name = "tabPageDda";
            this.tabPageDda.Size = new Size(700, 528);
            this.tabPageDda.Text = "DDA";
            //
            // gbDdaParamApi
            //
            this.gbDdaParamApi.Controls.Add(this.edDdaNrUltimoRegistroApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaNrUltimoRegistroApi);
            this.gbDdaParamApi.Controls.Add(this.cmdTesteComunicacaoDdaAPI);
            this.gbDdaParamApi.Controls.Add(this.cbDdaTipoAmbienteApi);
            this.gbDdaParamApi.Controls.Add(this.cbDdaCertificadoApi);
            this.gbDdaParamApi.Controls.Add(this.cbDdaVersaoApi);
            this.gbDdaParamApi.Controls.Add(this.edDdaUrlProcessoApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaTipoAmbienteApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaCertificadoApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaVersaoApi);
            this.gbDdaParamApi.Controls.Add(this.edDdaUrlTokenApi);
            this.gbDdaParamApi.Controls.Add(this.edDdaChaveAutenticacao3Api);
            this.gbDdaParamApi.Controls.Add(this.edDdaValidadeTokenApi);
            this.gbDdaParamApi.Controls.Add(this.edDdaChaveAutenticacao2Api);
            this.gbDdaParamApi.Controls.Add(this.edDdaChaveAutenticacao1Api);
            this.gbDdaParamApi.Controls.Add(this.lbDdaTokenApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaUrlProcessoApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaUrlTokenApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaChaveAutenticacao3Api);
            this.gbDdaParamApi.Controls.Add(this.lbDdaValidadeTokenApi);
            this.gbDdaParamApi.Controls.Add(this.lbDdaChaveAutenticacao2Api);
            this.gbDdaParamApi.Controls.Add(this.lbDdaChaveAutenticacao1Api);
            this.gbDdaParamApi.Controls.Add(this.edDdaTokenApi);
            this.gbDdaParamApi.Location = new Point(6, 236);
            this.gbDdaParamApi.Name = "gbDdaParamApi";
            this.gbDdaParamApi.Size = new Size(669, 277);
            this.gbDdaParamApi.TabIndex = 185;
            this.gbDdaParamApi.TabStop = false;
            this.gbDdaParamApi.Text = "Parâmetros para API de DDA Online";
            this.gbDdaParamApi.Visible = false;
            //
            // edDdaNrUltimoRegistroApi
            //
            this.edDdaNrUltimoRegistroApi.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.edDdaNrUltimoRegistroApi.DataSourceInformation = null;
            this.edDdaNrUltimoRegistroApi.DataType = BoDataType.boInt;
            this.edDdaNrUltimoRegistroApi.Enabled = false;
            this.edDdaNrUltimoRegistroApi.Location = new Point(538, 219);
            this.edDdaNrUltimoRegistroApi.Name = "edDdaNrUltimoRegistroApi";
            this.edDdaNrUltimoRegistroApi.Properties.AllowMouseWheel = false;
            this.edDdaNrUltimoRegistroApi.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaNrUltimoRegistroApi.Properties.Appearance.Options.UseFont = true;
            this.edDdaNrUltimoRegistroApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaNrUltimoRegistroApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaNrUltimoRegistroApi.Properties.AutoHeight = false;
            this.edDdaNrUltimoRegistroApi.Properties.Mask.EditMask = "f0";
            this.edDdaNrUltimoRegistroApi.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edDdaNrUltimoRegistroApi.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.edDdaNrUltimoRegistroApi.Properties.MaskSettings.Set("mask", "f0");
            this.edDdaNrUltimoRegistroApi.Properties.DisplayFormat.FormatString = "n0";
            this.edDdaNrUltimoRegistroApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edDdaNrUltimoRegistroApi.Properties.EditFormat.FormatString = "n0";
            this.edDdaNrUltimoRegistroApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edDdaNrUltimoRegistroApi.Size = new Size(114, 17);
            this.edDdaNrUltimoRegistroApi.TabIndex = 20;
            //
            // lbDdaNrUltimoRegistroApi
            //
            this.lbDdaNrUltimoRegistroApi.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbDdaNrUltimoRegistroApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaNrUltimoRegistroApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaNrUltimoRegistroApi.LinkedTo = this.edDdaNrUltimoRegistroApi;
            this.lbDdaNrUltimoRegistroApi.Location = new Point(354, 219);
            this.lbDdaNrUltimoRegistroApi.Name = "lbDdaNrUltimoRegistroApi";
            this.lbDdaNrUltimoRegistroApi.Size = new Size(184, 17);
            this.lbDdaNrUltimoRegistroApi.TabIndex = 19;
            this.lbDdaNrUltimoRegistroApi.Text = "Nr. Ultimo Registro";
            //
            // cmdTesteComunicacaoDdaAPI
            //
            this.cmdTesteComunicacaoDdaAPI.Location = new Point(519, 27);
            this.cmdTesteComunicacaoDdaAPI.Name = "cmdTesteComunicacaoDdaAPI";
            this.cmdTesteComunicacaoDdaAPI.Size = new Size(129, 23);
            this.cmdTesteComunicacaoDdaAPI.TabIndex = 18;
            this.cmdTesteComunicacaoDdaAPI.Text = "Testar Comunicação";
            //
            // cbDdaTipoAmbienteApi
            //
            this.cbDdaTipoAmbienteApi.DataSourceInformation = null;
            this.cbDdaTipoAmbienteApi.Location = new Point(152, 46);
            this.cbDdaTipoAmbienteApi.Name = "cbDdaTipoAmbienteApi";
            this.cbDdaTipoAmbienteApi.Properties.Appearance.Options.UseFont = true;
            this.cbDdaTipoAmbienteApi.Properties.AutoHeight = false;
            this.cbDdaTipoAmbienteApi.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbDdaTipoAmbienteApi.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbDdaTipoAmbienteApi.ShowTextCombo = eShowTextCombo.Yes;
            this.cbDdaTipoAmbienteApi.Size = new Size(275, 17);
            this.cbDdaTipoAmbienteApi.TabIndex = 3;
            this.cbDdaTipoAmbienteApi.ValueAlign = eValueAlign.Top;
            //
            // cbDdaCertificadoApi
            //
            this.cbDdaCertificadoApi.DataSourceInformation = null;
            this.cbDdaCertificadoApi.Location = new Point(152, 239);
            this.cbDdaCertificadoApi.Name = "cbDdaCertificadoApi";
            this.cbDdaCertificadoApi.Properties.Appearance.Options.UseFont = true;
            this.cbDdaCertificadoApi.Properties.AutoHeight = false;
            this.cbDdaCertificadoApi.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbDdaCertificadoApi.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbDdaCertificadoApi.ShowTextCombo = eShowTextCombo.Yes;
            this.cbDdaCertificadoApi.Size = new Size(500, 21);
            this.cbDdaCertificadoApi.TabIndex = 1;
            this.cbDdaCertificadoApi.ValueAlign = eValueAlign.Top;
            //
            // cbDdaVersaoApi
            //
            this.cbDdaVersaoApi.DataSourceInformation = null;
            this.cbDdaVersaoApi.Location = new Point(152, 23);
            this.cbDdaVersaoApi.Name = "cbDdaVersaoApi";
            this.cbDdaVersaoApi.Properties.Appearance.Options.UseFont = true;
            this.cbDdaVersaoApi.Properties.AutoHeight = false;
            this.cbDdaVersaoApi.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbDdaVersaoApi.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbDdaVersaoApi.ShowTextCombo = eShowTextCombo.Yes;
            this.cbDdaVersaoApi.Size = new Size(275, 20);
            this.cbDdaVersaoApi.TabIndex = 1;
            this.cbDdaVersaoApi.ValueAlign = eValueAlign.Top;
            //
            // edDdaUrlProcessoApi
            //
            this.edDdaUrlProcessoApi.DataSourceInformation = null;
            this.edDdaUrlProcessoApi.DataType = BoDataType.boAlfanumerico;
            this.edDdaUrlProcessoApi.DecimalPlaces = 0;
            this.edDdaUrlProcessoApi.Location = new Point(152, 148);
            this.edDdaUrlProcessoApi.Name = "edDdaUrlProcessoApi";
            this.edDdaUrlProcessoApi.Properties.AllowMouseWheel = false;
            this.edDdaUrlProcessoApi.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaUrlProcessoApi.Properties.Appearance.Options.UseFont = true;
            this.edDdaUrlProcessoApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaUrlProcessoApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaUrlProcessoApi.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaUrlProcessoApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaUrlProcessoApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaUrlProcessoApi.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaUrlProcessoApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaUrlProcessoApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaUrlProcessoApi.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaUrlProcessoApi.Properties.AutoHeight = false;
            this.edDdaUrlProcessoApi.Properties.ReadOnly = true;
            this.edDdaUrlProcessoApi.Size = new Size(496, 17);
            this.edDdaUrlProcessoApi.TabIndex = 13;
            this.edDdaUrlProcessoApi.Visible = false;
            //
            // lbDdaTipoAmbienteApi
            //
            this.lbDdaTipoAmbienteApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaTipoAmbienteApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaTipoAmbienteApi.LinkedTo = this.cbDdaTipoAmbienteApi;
            this.lbDdaTipoAmbienteApi.Location = new Point(6, 46);
            this.lbDdaTipoAmbienteApi.Name = "lbDdaTipoAmbienteApi";
            this.lbDdaTipoAmbienteApi.Size = new Size(146, 17);
            this.lbDdaTipoAmbienteApi.TabIndex = 2;
            this.lbDdaTipoAmbienteApi.Text = "Tipo de Ambiente";
            //
            // lbDdaCertificadoApi
            //
            this.lbDdaCertificadoApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaCertificadoApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaCertificadoApi.LinkedTo = this.cbDdaCertificadoApi;
            this.lbDdaCertificadoApi.Location = new Point(6, 239);
            this.lbDdaCertificadoApi.Name = "lbDdaCertificadoApi";
            this.lbDdaCertificadoApi.Size = new Size(146, 21);
            this.lbDdaCertificadoApi.TabIndex = 0;
            this.lbDdaCertificadoApi.Text = "Certificado";
            //
            // lbDdaVersaoApi
            //
            this.lbDdaVersaoApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaVersaoApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaVersaoApi.LinkedTo = this.cbDdaVersaoApi;
            this.lbDdaVersaoApi.Location = new Point(6, 23);
            this.lbDdaVersaoApi.Name = "lbDdaVersaoApi";
            this.lbDdaVersaoApi.Size = new Size(146, 20);
            this.lbDdaVersaoApi.TabIndex = 0;
            this.lbDdaVersaoApi.Text = "Versão da API";
            //
            // edDdaUrlTokenApi
            //
            this.edDdaUrlTokenApi.DataSourceInformation = null;
            this.edDdaUrlTokenApi.DataType = BoDataType.boAlfanumerico;
            this.edDdaUrlTokenApi.DecimalPlaces = 0;
            this.edDdaUrlTokenApi.Location = new Point(152, 129);
            this.edDdaUrlTokenApi.Name = "edDdaUrlTokenApi";
            this.edDdaUrlTokenApi.Properties.AllowMouseWheel = false;
            this.edDdaUrlTokenApi.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaUrlTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edDdaUrlTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaUrlTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaUrlTokenApi.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaUrlTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaUrlTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaUrlTokenApi.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaUrlTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaUrlTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaUrlTokenApi.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaUrlTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaUrlTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaUrlTokenApi.Properties.AutoHeight = false;
            this.edDdaUrlTokenApi.Properties.ReadOnly = true;
            this.edDdaUrlTokenApi.Size = new Size(496, 17);
            this.edDdaUrlTokenApi.TabIndex = 11;
            this.edDdaUrlTokenApi.Visible = false;
            //
            // edDdaChaveAutenticacao3Api
            //
            this.edDdaChaveAutenticacao3Api.DataSourceInformation = null;
            this.edDdaChaveAutenticacao3Api.DataType = BoDataType.boAlfanumerico;
            this.edDdaChaveAutenticacao3Api.DecimalPlaces = 0;
            this.edDdaChaveAutenticacao3Api.Enabled = false;
            this.edDdaChaveAutenticacao3Api.Location = new Point(152, 109);
            this.edDdaChaveAutenticacao3Api.Name = "edDdaChaveAutenticacao3Api";
            this.edDdaChaveAutenticacao3Api.Properties.AllowMouseWheel = false;
            this.edDdaChaveAutenticacao3Api.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaChaveAutenticacao3Api.Properties.Appearance.Options.UseFont = true;
            this.edDdaChaveAutenticacao3Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaChaveAutenticacao3Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao3Api.Properties.AutoHeight = false;
            this.edDdaChaveAutenticacao3Api.Size = new Size(496, 17);
            this.edDdaChaveAutenticacao3Api.TabIndex = 9;
            this.edDdaChaveAutenticacao3Api.Visible = false;
            //
            // edDdaValidadeTokenApi
            //
            this.edDdaValidadeTokenApi.DataSourceInformation = null;
            this.edDdaValidadeTokenApi.DataType = BoDataType.boAlfanumerico;
            this.edDdaValidadeTokenApi.DecimalPlaces = 0;
            this.edDdaValidadeTokenApi.Location = new Point(152, 219);
            this.edDdaValidadeTokenApi.Name = "edDdaValidadeTokenApi";
            this.edDdaValidadeTokenApi.Properties.AllowMouseWheel = false;
            this.edDdaValidadeTokenApi.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaValidadeTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edDdaValidadeTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaValidadeTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaValidadeTokenApi.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaValidadeTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaValidadeTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaValidadeTokenApi.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaValidadeTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaValidadeTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaValidadeTokenApi.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaValidadeTokenApi.Properties.AutoHeight = false;
            this.edDdaValidadeTokenApi.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edDdaValidadeTokenApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edDdaValidadeTokenApi.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edDdaValidadeTokenApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edDdaValidadeTokenApi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edDdaValidadeTokenApi.Properties.MaskSettings.Set("showPlaceholders", false);
            this.edDdaValidadeTokenApi.Properties.ReadOnly = true;
            this.edDdaValidadeTokenApi.Size = new Size(152, 17);
            this.edDdaValidadeTokenApi.TabIndex = 17;
            this.edDdaValidadeTokenApi.Visible = false;
            //
            // edDdaChaveAutenticacao2Api
            //
            this.edDdaChaveAutenticacao2Api.DataSourceInformation = null;
            this.edDdaChaveAutenticacao2Api.DataType = BoDataType.boAlfanumerico;
            this.edDdaChaveAutenticacao2Api.DecimalPlaces = 0;
            this.edDdaChaveAutenticacao2Api.Enabled = false;
            this.edDdaChaveAutenticacao2Api.Location = new Point(152, 89);
            this.edDdaChaveAutenticacao2Api.Name = "edDdaChaveAutenticacao2Api";
            this.edDdaChaveAutenticacao2Api.Properties.AllowMouseWheel = false;
            this.edDdaChaveAutenticacao2Api.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaChaveAutenticacao2Api.Properties.Appearance.Options.UseFont = true;
            this.edDdaChaveAutenticacao2Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaChaveAutenticacao2Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao2Api.Properties.AutoHeight = false;
            this.edDdaChaveAutenticacao2Api.Size = new Size(496, 17);
            this.edDdaChaveAutenticacao2Api.TabIndex = 7;
            this.edDdaChaveAutenticacao2Api.Visible = false;
            //
            // edDdaChaveAutenticacao1Api
            //
            this.edDdaChaveAutenticacao1Api.DataSourceInformation = null;
            this.edDdaChaveAutenticacao1Api.DataType = BoDataType.boAlfanumerico;
            this.edDdaChaveAutenticacao1Api.DecimalPlaces = 0;
            this.edDdaChaveAutenticacao1Api.Enabled = false;
            this.edDdaChaveAutenticacao1Api.Location = new Point(152, 69);
            this.edDdaChaveAutenticacao1Api.Name = "edDdaChaveAutenticacao1Api";
            this.edDdaChaveAutenticacao1Api.Properties.AllowMouseWheel = false;
            this.edDdaChaveAutenticacao1Api.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.edDdaChaveAutenticacao1Api.Properties.Appearance.Options.UseFont = true;
            this.edDdaChaveAutenticacao1Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaChaveAutenticacao1Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaChaveAutenticacao1Api.Properties.AutoHeight = false;
            this.edDdaChaveAutenticacao1Api.Size = new Size(496, 17);
            this.edDdaChaveAutenticacao1Api.TabIndex = 5;
            this.edDdaChaveAutenticacao1Api.Visible = false;
            //
            // lbDdaTokenApi
            //
            this.lbDdaTokenApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaTokenApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaTokenApi.LinkedTo = this.edDdaTokenApi;
            this.lbDdaTokenApi.Location = new Point(6, 168);
            this.lbDdaTokenApi.Name = "lbDdaTokenApi";
            this.lbDdaTokenApi.Size = new Size(146, 45);
            this.lbDdaTokenApi.TabIndex = 14;
            this.lbDdaTokenApi.Text = "Token";
            this.lbDdaTokenApi.Visible = false;
            //
            // edDdaTokenApi
            //
            this.edDdaTokenApi.DataSourceInformation = null;
            this.edDdaTokenApi.Location = new Point(152, 168);
            this.edDdaTokenApi.Name = "edDdaTokenApi";
            this.edDdaTokenApi.Properties.AllowMouseWheel = false;
            this.edDdaTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edDdaTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edDdaTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDdaTokenApi.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDdaTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDdaTokenApi.Properties.AppearanceFocused.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edDdaTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDdaTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDdaTokenApi.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edDdaTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDdaTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDdaTokenApi.Properties.ReadOnly = true;
            this.edDdaTokenApi.Size = new Size(500, 45);
            this.edDdaTokenApi.TabIndex = 15;
            //
            // lbDdaUrlProcessoApi
            //
            this.lbDdaUrlProcessoApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaUrlProcessoApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaUrlProcessoApi.LinkedTo = this.edDdaUrlProcessoApi;
            this.lbDdaUrlProcessoApi.Location = new Point(6, 148);
            this.lbDdaUrlProcessoApi.Name = "lbDdaUrlProcessoApi";
            this.lbDdaUrlProcessoApi.Size = new Size(146, 17);
            this.lbDdaUrlProcessoApi.TabIndex = 12;
            this.lbDdaUrlProcessoApi.Text = "URL para Registro de Boleto";
            this.lbDdaUrlProcessoApi.Visible = false;
            //
            // lbDdaUrlTokenApi
            //
            this.lbDdaUrlTokenApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaUrlTokenApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaUrlTokenApi.LinkedTo = this.edDdaUrlTokenApi;
            this.lbDdaUrlTokenApi.Location = new Point(6, 129);
            this.lbDdaUrlTokenApi.Name = "lbDdaUrlTokenApi";
            this.lbDdaUrlTokenApi.Size = new Size(146, 17);
            this.lbDdaUrlTokenApi.TabIndex = 10;
            this.lbDdaUrlTokenApi.Text = "URL para Token";
            this.lbDdaUrlTokenApi.Visible = false;
            //
            // lbDdaChaveAutenticacao3Api
            //
            this.lbDdaChaveAutenticacao3Api.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaChaveAutenticacao3Api.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaChaveAutenticacao3Api.LinkedTo = this.edDdaChaveAutenticacao3Api;
            this.lbDdaChaveAutenticacao3Api.Location = new Point(6, 109);
            this.lbDdaChaveAutenticacao3Api.Name = "lbDdaChaveAutenticacao3Api";
            this.lbDdaChaveAutenticacao3Api.Size = new Size(146, 17);
            this.lbDdaChaveAutenticacao3Api.TabIndex = 8;
            this.lbDdaChaveAutenticacao3Api.Text = "Chave de Autencicação 3";
            this.lbDdaChaveAutenticacao3Api.Visible = false;
            //
            // lbDdaValidadeTokenApi
            //
            this.lbDdaValidadeTokenApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaValidadeTokenApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaValidadeTokenApi.LinkedTo = null;
            this.lbDdaValidadeTokenApi.Location = new Point(6, 219);
            this.lbDdaValidadeTokenApi.Name = "lbDdaValidadeTokenApi";
            this.lbDdaValidadeTokenApi.Size = new Size(140, 17);
            this.lbDdaValidadeTokenApi.TabIndex = 16;
            this.lbDdaValidadeTokenApi.Text = "Validade do Token";
            this.lbDdaValidadeTokenApi.Visible = false;
            //
            // lbDdaChaveAutenticacao2Api
            //
            this.lbDdaChaveAutenticacao2Api.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaChaveAutenticacao2Api.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaChaveAutenticacao2Api.LinkedTo = this.edDdaChaveAutenticacao2Api;
            this.lbDdaChaveAutenticacao2Api.Location = new Point(6, 89);
            this.lbDdaChaveAutenticacao2Api.Name = "lbDdaChaveAutenticacao2Api";
            this.lbDdaChaveAutenticacao2Api.Size = new Size(146, 17);
            this.lbDdaChaveAutenticacao2Api.TabIndex = 6;
            this.lbDdaChaveAutenticacao2Api.Text = "Chave de Autencicação 2";
            this.lbDdaChaveAutenticacao2Api.Visible = false;
            //
            // lbDdaChaveAutenticacao1Api
            //
            this.lbDdaChaveAutenticacao1Api.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDdaChaveAutenticacao1Api.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDdaChaveAutenticacao1Api.LinkedTo = this.edDdaChaveAutenticacao1Api;
            this.lbDdaChaveAutenticacao1Api.Location = new Point(6, 69);
            this.lbDdaChaveAutenticacao1Api.Name = "lbDdaChaveAutenticacao1Api";
            this.lbDdaChaveAutenticacao1Api.Size = new Size(146, 17);
            this.lbDdaChaveAutenticacao1Api.TabIndex = 4;
            this.lbDdaChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
            this.lbDdaChaveAutenticacao1Api.Visible = false;
            //
            // chkDdaOnlineApi
            //
            this.chkDdaOnlineApi.AutoSize = true;
            this.chkDdaOnlineApi.DataSourceInformation = null;
            this.chkDdaOnlineApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.chkDdaOnlineApi.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkDdaOnlineApi.Location = new Point(4, 213);
            this.chkDdaOnlineApi.Name = "chkDdaOnlineApi";
            this.chkDdaOnlineApi.Size = new Size(115, 17);
            this.chkDdaOnlineApi.TabIndex = 184;
            this.chkDdaOnlineApi.Text = "DDA online via API";
            this.chkDdaOnlineApi.UseVisualStyleBackColor = true;
            //
            // staticoNumeroDiasParaVinculo
            //
            this.staticoNumeroDiasParaVinculo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticoNumeroDiasParaVinculo.ForeColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticoNumeroDiasParaVinculo.LinkedTo = this.numeroDiasParaVinculoEdit;
            this.staticoNumeroDiasParaVinculo.Location = new Point(284, 191);
            this.staticoNumeroDiasParaVinculo.Name = "staticoNumeroDiasParaVinculo";
            this.staticoNumeroDiasParaVinculo.Size = new Size(288, 17);
            this.staticoNumeroDiasParaVinculo.TabIndex = 182;
            this.staticoNumeroDiasParaVinculo.Text = "Dias antes do vencimento do título";
            this.staticoNumeroDiasParaVinculo.Visible = false;
            //
            // numeroDiasParaVinculoEdit
            //
            this.numeroDiasParaVinculoEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.numeroDiasParaVinculoEdit.DataSourceInformation = null;
            this.numeroDiasParaVinculoEdit.DataType = BoDataType.boInt;
            this.numeroDiasParaVinculoEdit.EditValue = "";
            this.numeroDiasParaVinculoEdit.Location = new Point(572, 191);
            this.numeroDiasParaVinculoEdit.Name = "numeroDiasParaVinculoEdit";
            this.numeroDiasParaVinculoEdit.Properties.AllowMouseWheel = false;
            this.numeroDiasParaVinculoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.numeroDiasParaVinculoEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroDiasParaVinculoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroDiasParaVinculoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numeroDiasParaVinculoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroDiasParaVinculoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        }
    }
}
