/*
 * Collects the date range for a bank statement import through a web service. The constructor fills
 * read-only bank, URL and API version fields from the first entry of the caller's list and sets
 * both dates to yesterday. Pressing OK validates the dates, stores them on that first entry and
 * trims the list down to it, so the caller reads the result from the same list instance. A
 * validation error shows a message and keeps the dialog open. Cancel closes with
 * DialogResult.Cancel and leaves the list unchanged.
 */
namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dominio.ConciliacaoBancaria.ExtratosOnline;
    using Obberel.UI;

    /// <summary>
    /// Dialog that reads the date range for a statement import and writes it into the first entry
    /// of the list it was given.
    /// </summary>
    public class ParamImportacaoExtratoWebServiceForm : Obberel.UI.Form
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy; ValidarDados writes into it and shortens it
        /// in place.
        /// </summary>
        private readonly List<OrigemDeImportacaoDeExtratoApi> _origemDeImportacaoDeExtratoApi;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private System.Windows.Forms.GroupBox gbParam;
        private StaticText dataLancamentoStatic;
        private EditDateTime dataOperacaoInicialEdit;
        private StaticText dataLancamentoFinalStatic;
        private EditDateTime dataOperacaoFinalEdit;
        private StaticText staticText1;
        private EditText urlWebServiceEdit;
        private StaticText fornecedorStatic;
        private EditText operadoraEdit;
        private StaticText staticText2;
        private EditText webServiceApi;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before FormataControles, because the controls that
        /// FormataControles fills only exist after it.
        /// </summary>
        public ParamImportacaoExtratoWebServiceForm(List<OrigemDeImportacaoDeExtratoApi> origemDeImportacaoDeExtratoApi)
        {
            _origemDeImportacaoDeExtratoApi = origemDeImportacaoDeExtratoApi;
            InitializeComponent();
            FormataControles();
            // The OK handler is attached here rather than in the designer code, after the controls
            // are created and filled.
            cmdOk.Click += ButtonOK_Click;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set to OK before validation so a valid range leaves the dialog
                // with OK; on failure the catch resets it to None, which keeps the form open.
                DialogResult = DialogResult.OK;
                ValidarDados();
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from ValidarDados lands here, including its own validation
                // messages, which ShowMessageError then displays.
                DialogResult = DialogResult.None;
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Worked example: with entries A, B and C, the temporary list gets A, the caller's list is
        /// cleared, and A is added back, leaving only A. It is the same object that already holds
        /// the new dates.
        /// </summary>
        private void PreenherListaDeOrigemDeDados()
        {
            var origemApi = new List<OrigemDeImportacaoDeExtratoApi>();
            // Only the first entry is kept; every other entry is dropped from the caller's list in
            // place. An empty list throws here.
            var origemDeImportacaoDeExtPikpay = _origemDeImportacaoDeExtratoApi[0];
            origemApi.Add(origemDeImportacaoDeExtPikpay);
            _origemDeImportacaoDeExtratoApi.Clear();
            origemApi.ForEach(_origemDeImportacaoDeExtratoApi.Add);
        }
        /// <summary>
        /// Each check throws before anything is written, so a rejected range leaves the caller's
        /// list and its dates exactly as they were.
        /// </summary>
        private void ValidarDados()
        {
            // EditValue is null when the editor is empty, which the two null checks below catch.
            var dataOperacaoInicial = dataOperacaoInicialEdit.EditValue;
            var dataOperacaoFinal = dataOperacaoFinalEdit.EditValue;
            if (dataOperacaoInicial == null)
                throw new Exception("Período inicial invalido!");
            if (dataOperacaoFinal == null)
                throw new Exception("Período final invalido!");
            // Both dates must be strictly before today, so the latest accepted day is yesterday.
            // Example: on the 10th, the 9th passes and the 10th is rejected.
            if ((DateTime)dataOperacaoInicial >= DateTime.Today || (DateTime)dataOperacaoFinal >= DateTime.Today)
                throw new Exception("Período tem que ser menor que a data atual!");
            // Equal start and end dates are accepted, giving a one-day range.
            if ((DateTime)dataOperacaoInicial > (DateTime)dataOperacaoFinal)
                throw new Exception("A data inicial não pode ser maior que a data final!");

            // The range is written into the caller's list, so the caller reads it back from the
            // same instance after the dialog closes.
            _origemDeImportacaoDeExtratoApi[0].DataDeOperacaoInicial = (DateTime)dataOperacaoInicial;
            _origemDeImportacaoDeExtratoApi[0].DataDeOperacaoFinal = (DateTime)dataOperacaoFinal;
            // This runs after the dates are stored, so the first entry kept in the list already
            // carries the range.
            PreenherListaDeOrigemDeDados();
        }
        /// <summary>
        /// Called once from the constructor; it fills the three read-only fields and sets the
        /// initial dates.
        /// </summary>
        private void FormataControles()
        {
            // This reads the first entry, so the constructor requires a non-empty list.
            operadoraEdit.Text = _origemDeImportacaoDeExtratoApi[0].BancoCodigo + " - " + _origemDeImportacaoDeExtratoApi[0]?.BancoNome;
            // These editors are read-only in the designer code, so the URL and version are shown
            // to the user but cannot be edited.
            urlWebServiceEdit.Text = _origemDeImportacaoDeExtratoApi[0].UrlProcessoApi;
            webServiceApi.Text = _origemDeImportacaoDeExtratoApi[0].VersaoApi;
            // Both dates default to yesterday, the latest day that passes validation.
            dataOperacaoInicialEdit.DateTime = DateTime.Today.AddDays(-1);
            dataOperacaoFinalEdit.DateTime = DateTime.Today.AddDays(-1);
            // Focus goes to the start date, the first field the user is expected to change.
            dataOperacaoInicialEdit.Focus();
        }
        /// <summary>
        /// Attached in the designer code. It closes without calling ValidarDados, so the caller's
        /// list keeps all its entries and their original dates.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check avoids calling Dispose on a container that was never created.
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            // The base call also disposes the controls added to the form.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.staticText2 = new Obberel.UI.StaticText();
            this.webServiceApi = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.urlWebServiceEdit = new Obberel.UI.EditText();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.operadoraEdit = new Obberel.UI.EditText();
            this.dataLancamentoStatic = new Obberel.UI.StaticText();
            this.dataOperacaoInicialEdit = new Obberel.UI.EditDateTime();
            this.dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            this.dataOperacaoFinalEdit = new Obberel.UI.EditDateTime();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webServiceApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlWebServiceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoFinalEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(6, 154);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Location = new System.Drawing.Point(81, 154);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(69, 23);
            this.cmdCancelar.TabIndex = 2;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.staticText2);
            this.gbParam.Controls.Add(this.staticText1);
            this.gbParam.Controls.Add(this.webServiceApi);
            this.gbParam.Controls.Add(this.fornecedorStatic);
            this.gbParam.Controls.Add(this.urlWebServiceEdit);
            this.gbParam.Controls.Add(this.operadoraEdit);
            this.gbParam.Controls.Add(this.dataLancamentoStatic);
            this.gbParam.Controls.Add(this.dataOperacaoInicialEdit);
            this.gbParam.Controls.Add(this.dataLancamentoFinalStatic);
            this.gbParam.Controls.Add(this.dataOperacaoFinalEdit);
            this.gbParam.Location = new System.Drawing.Point(6, 12);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(603, 137);
            this.gbParam.TabIndex = 0;
            this.gbParam.TabStop = false;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.webServiceApi;
            this.staticText2.Location = new System.Drawing.Point(6, 56);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(124, 17);
            this.staticText2.TabIndex = 4;
            this.staticText2.Text = "WebService Api";
            // 
            // webServiceApi
            // 
            this.webServiceApi.DataSourceInformation = null;
            this.webServiceApi.Location = new System.Drawing.Point(130, 56);
            this.webServiceApi.Name = "webServiceApi";
            this.webServiceApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.webServiceApi.Properties.Appearance.Options.UseFont = true;
            this.webServiceApi.Properties.Appearance.Options.UseTextOptions = true;
            this.webServiceApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.webServiceApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.webServiceApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.webServiceApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.webServiceApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.webServiceApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.webServiceApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.webServiceApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.webServiceApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.webServiceApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.webServiceApi.Properties.AutoHeight = false;
            this.webServiceApi.Properties.DisplayFormat.FormatString = "n0";
            this.webServiceApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.webServiceApi.Properties.EditFormat.FormatString = "n0";
            this.webServiceApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.webServiceApi.Properties.ReadOnly = true;
            this.webServiceApi.Size = new System.Drawing.Size(468, 17);
            this.webServiceApi.TabIndex = 5;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.urlWebServiceEdit;
            this.staticText1.Location = new System.Drawing.Point(6, 36);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(124, 17);
            this.staticText1.TabIndex = 2;
            this.staticText1.Text = "WebService";
            // 
            // urlWebServiceEdit
            // 
            this.urlWebServiceEdit.DataSourceInformation = null;
            this.urlWebServiceEdit.Location = new System.Drawing.Point(130, 36);
            this.urlWebServiceEdit.Name = "urlWebServiceEdit";
            this.urlWebServiceEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.urlWebServiceEdit.Properties.Appearance.Options.UseFont = true;
            this.urlWebServiceEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.urlWebServiceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.urlWebServiceEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.urlWebServiceEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.urlWebServiceEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.urlWebServiceEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.urlWebServiceEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.urlWebServiceEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.urlWebServiceEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.urlWebServiceEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.urlWebServiceEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.urlWebServiceEdit.Properties.AutoHeight = false;
            this.urlWebServiceEdit.Properties.DisplayFormat.FormatString = "n0";
            this.urlWebServiceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.urlWebServiceEdit.Properties.EditFormat.FormatString = "n0";
            this.urlWebServiceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.urlWebServiceEdit.Properties.ReadOnly = true;
            this.urlWebServiceEdit.Size = new System.Drawing.Size(468, 17);
            this.urlWebServiceEdit.TabIndex = 3;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.operadoraEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(6, 16);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(124, 17);
            this.fornecedorStatic.TabIndex = 0;
            this.fornecedorStatic.Text = "Banco";
            // 
            // operadoraEdit
            // 
            this.operadoraEdit.DataSourceInformation = null;
            this.operadoraEdit.Location = new System.Drawing.Point(130, 16);
            this.operadoraEdit.Name = "operadoraEdit";
            this.operadoraEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.operadoraEdit.Properties.Appearance.Options.UseFont = true;
            this.operadoraEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.operadoraEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.operadoraEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.operadoraEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.operadoraEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.operadoraEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.operadoraEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.operadoraEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.operadoraEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.operadoraEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.operadoraEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.operadoraEdit.Properties.AutoHeight = false;
            this.operadoraEdit.Properties.DisplayFormat.FormatString = "n0";
            this.operadoraEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.operadoraEdit.Properties.EditFormat.FormatString = "n0";
            this.operadoraEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.operadoraEdit.Properties.ReadOnly = true;
            this.operadoraEdit.Size = new System.Drawing.Size(467, 17);
            this.operadoraEdit.TabIndex = 1;
            // 
            // dataLancamentoStatic
            // 
            this.dataLancamentoStatic.LinkedTo = this.dataOperacaoInicialEdit;
            this.dataLancamentoStatic.Location = new System.Drawing.Point(6, 76);
            this.dataLancamentoStatic.Name = "dataLancamentoStatic";
            this.dataLancamentoStatic.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoStatic.TabIndex = 8;
            this.dataLancamentoStatic.Text = "Período de Operação";
            // 
            // dataOperacaoInicialEdit
            // 
            this.dataOperacaoInicialEdit.EditValue = null;
            this.dataOperacaoInicialEdit.DataSourceInformation = null;
            this.dataOperacaoInicialEdit.Location = new System.Drawing.Point(130, 76);
            this.dataOperacaoInicialEdit.Name = "dataOperacaoInicialEdit";
            this.dataOperacaoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataOperacaoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataOperacaoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataOperacaoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataOperacaoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacaoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacaoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataOperacaoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dataOperacaoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataOperacaoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataOperacaoInicialEdit.Size = new System.Drawing.Size(124, 20);
            this.dataOperacaoInicialEdit.TabIndex = 9;
            // 
            // dataLancamentoFinalStatic
            // 
            this.dataLancamentoFinalStatic.LinkedTo = this.dataOperacaoFinalEdit;
            this.dataLancamentoFinalStatic.Location = new System.Drawing.Point(260, 76);
            this.dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            this.dataLancamentoFinalStatic.Size = new System.Drawing.Size(31, 20);
            this.dataLancamentoFinalStatic.TabIndex = 10;
            this.dataLancamentoFinalStatic.Text = "até";
            // 
            // dataOperacaoFinalEdit
            // 
            this.dataOperacaoFinalEdit.EditValue = null;
            this.dataOperacaoFinalEdit.DataSourceInformation = null;
            this.dataOperacaoFinalEdit.Location = new System.Drawing.Point(291, 76);
            this.dataOperacaoFinalEdit.Name = "dataOperacaoFinalEdit";
            this.dataOperacaoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataOperacaoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataOperacaoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataOperacaoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataOperacaoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataOperacaoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacaoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacaoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataOperacaoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dataOperacaoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataOperacaoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataOperacaoFinalEdit.Size = new System.Drawing.Size(110, 20);
            this.dataOperacaoFinalEdit.TabIndex = 11;
            // 
            // ParamImportacaoExtratoWebServiceForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 189);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamImportacaoExtratoWebServiceForm";
            this.Text = "Parametros para Importação de Extrato Bancário pelo WebService";
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webServiceApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlWebServiceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacaoFinalEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
