namespace MeldeVel.UI.ConciliacaoDeCartao
{
    partial class ParamImportacaoWebServiceForm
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
            cmdOk = new Obberel.UI.Button();
            cmdCancelar = new Obberel.UI.Button();
            gbParam = new System.Windows.Forms.GroupBox();
            staticText2 = new Obberel.UI.StaticText();
            webServiceApi = new Obberel.UI.EditText();
            staticText1 = new Obberel.UI.StaticText();
            urlWebServiceEdit = new Obberel.UI.EditText();
            fornecedorStatic = new Obberel.UI.StaticText();
            operadoraEdit = new Obberel.UI.EditText();
            dataLancamentoStatic = new Obberel.UI.StaticText();
            dataOperacaoInicialEdit = new Obberel.UI.EditDateTime();
            dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            dataOperacaoFinalEdit = new Obberel.UI.EditDateTime();
            gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webServiceApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)urlWebServiceEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)operadoraEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoInicialEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoInicialEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoFinalEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoFinalEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOk.Location = new System.Drawing.Point(6, 153);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(69, 23);
            cmdOk.TabIndex = 1;
            cmdOk.Text = "OK";
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdCancelar.Location = new System.Drawing.Point(81, 153);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(69, 23);
            cmdCancelar.TabIndex = 2;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // gbParam
            // 
            gbParam.Controls.Add(staticText2);
            gbParam.Controls.Add(staticText1);
            gbParam.Controls.Add(webServiceApi);
            gbParam.Controls.Add(fornecedorStatic);
            gbParam.Controls.Add(urlWebServiceEdit);
            gbParam.Controls.Add(operadoraEdit);
            gbParam.Controls.Add(dataLancamentoStatic);
            gbParam.Controls.Add(dataOperacaoInicialEdit);
            gbParam.Controls.Add(dataLancamentoFinalStatic);
            gbParam.Controls.Add(dataOperacaoFinalEdit);
            gbParam.Location = new System.Drawing.Point(6, 12);
            gbParam.Name = "gbParam";
            gbParam.Size = new System.Drawing.Size(603, 137);
            gbParam.TabIndex = 0;
            gbParam.TabStop = false;
            // 
            // staticText2
            // 
            staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            staticText2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            staticText2.LinkedTo = webServiceApi;
            staticText2.Location = new System.Drawing.Point(6, 56);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(124, 17);
            staticText2.TabIndex = 4;
            staticText2.Text = "WebService Api";
            // 
            // webServiceApi
            // 
            webServiceApi.DataSourceInformation = null;
            webServiceApi.Location = new System.Drawing.Point(130, 56);
            webServiceApi.Name = "webServiceApi";
            webServiceApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            webServiceApi.Properties.Appearance.Options.UseFont = true;
            webServiceApi.Properties.Appearance.Options.UseTextOptions = true;
            webServiceApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            webServiceApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            webServiceApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            webServiceApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            webServiceApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            webServiceApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            webServiceApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            webServiceApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            webServiceApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            webServiceApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            webServiceApi.Properties.AutoHeight = false;
            webServiceApi.Properties.DisplayFormat.FormatString = "n0";
            webServiceApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            webServiceApi.Properties.EditFormat.FormatString = "n0";
            webServiceApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            webServiceApi.Properties.ReadOnly = true;
            webServiceApi.Size = new System.Drawing.Size(468, 17);
            webServiceApi.TabIndex = 5;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            staticText1.LinkedTo = urlWebServiceEdit;
            staticText1.Location = new System.Drawing.Point(6, 36);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(124, 17);
            staticText1.TabIndex = 2;
            staticText1.Text = "WebService";
            // 
            // urlWebServiceEdit
            // 
            urlWebServiceEdit.DataSourceInformation = null;
            urlWebServiceEdit.Location = new System.Drawing.Point(130, 36);
            urlWebServiceEdit.Name = "urlWebServiceEdit";
            urlWebServiceEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            urlWebServiceEdit.Properties.Appearance.Options.UseFont = true;
            urlWebServiceEdit.Properties.Appearance.Options.UseTextOptions = true;
            urlWebServiceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            urlWebServiceEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            urlWebServiceEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            urlWebServiceEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            urlWebServiceEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            urlWebServiceEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            urlWebServiceEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            urlWebServiceEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            urlWebServiceEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            urlWebServiceEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            urlWebServiceEdit.Properties.AutoHeight = false;
            urlWebServiceEdit.Properties.DisplayFormat.FormatString = "n0";
            urlWebServiceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            urlWebServiceEdit.Properties.EditFormat.FormatString = "n0";
            urlWebServiceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            urlWebServiceEdit.Properties.ReadOnly = true;
            urlWebServiceEdit.Size = new System.Drawing.Size(468, 17);
            urlWebServiceEdit.TabIndex = 3;
            // 
            // fornecedorStatic
            // 
            fornecedorStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            fornecedorStatic.LinkedTo = operadoraEdit;
            fornecedorStatic.Location = new System.Drawing.Point(6, 16);
            fornecedorStatic.Name = "fornecedorStatic";
            fornecedorStatic.Size = new System.Drawing.Size(124, 17);
            fornecedorStatic.TabIndex = 0;
            fornecedorStatic.Text = "Operadora";
            // 
            // operadoraEdit
            // 
            operadoraEdit.DataSourceInformation = null;
            operadoraEdit.Location = new System.Drawing.Point(130, 16);
            operadoraEdit.Name = "operadoraEdit";
            operadoraEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            operadoraEdit.Properties.Appearance.Options.UseFont = true;
            operadoraEdit.Properties.Appearance.Options.UseTextOptions = true;
            operadoraEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            operadoraEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            operadoraEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            operadoraEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            operadoraEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            operadoraEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            operadoraEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            operadoraEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            operadoraEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            operadoraEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            operadoraEdit.Properties.AutoHeight = false;
            operadoraEdit.Properties.DisplayFormat.FormatString = "n0";
            operadoraEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            operadoraEdit.Properties.EditFormat.FormatString = "n0";
            operadoraEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            operadoraEdit.Properties.ReadOnly = true;
            operadoraEdit.Size = new System.Drawing.Size(467, 17);
            operadoraEdit.TabIndex = 1;
            // 
            // dataLancamentoStatic
            // 
            dataLancamentoStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            dataLancamentoStatic.LinkedTo = dataOperacaoInicialEdit;
            dataLancamentoStatic.Location = new System.Drawing.Point(6, 76);
            dataLancamentoStatic.Name = "dataLancamentoStatic";
            dataLancamentoStatic.Size = new System.Drawing.Size(124, 20);
            dataLancamentoStatic.TabIndex = 8;
            dataLancamentoStatic.Text = "Período de Operação";
            // 
            // dataOperacaoInicialEdit
            // 
            dataOperacaoInicialEdit.DataSourceInformation = null;
            dataOperacaoInicialEdit.EditValue = null;
            dataOperacaoInicialEdit.Location = new System.Drawing.Point(130, 76);
            dataOperacaoInicialEdit.Name = "dataOperacaoInicialEdit";
            dataOperacaoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataOperacaoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataOperacaoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataOperacaoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataOperacaoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataOperacaoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataOperacaoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataOperacaoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dataOperacaoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            dataOperacaoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataOperacaoInicialEdit.Size = new System.Drawing.Size(124, 20);
            dataOperacaoInicialEdit.TabIndex = 9;
            // 
            // dataLancamentoFinalStatic
            // 
            dataLancamentoFinalStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            dataLancamentoFinalStatic.LinkedTo = dataOperacaoFinalEdit;
            dataLancamentoFinalStatic.Location = new System.Drawing.Point(260, 76);
            dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            dataLancamentoFinalStatic.Size = new System.Drawing.Size(31, 20);
            dataLancamentoFinalStatic.TabIndex = 10;
            dataLancamentoFinalStatic.Text = "até";
            // 
            // dataOperacaoFinalEdit
            // 
            dataOperacaoFinalEdit.DataSourceInformation = null;
            dataOperacaoFinalEdit.EditValue = null;
            dataOperacaoFinalEdit.Location = new System.Drawing.Point(291, 76);
            dataOperacaoFinalEdit.Name = "dataOperacaoFinalEdit";
            dataOperacaoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataOperacaoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataOperacaoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataOperacaoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataOperacaoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dataOperacaoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataOperacaoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataOperacaoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataOperacaoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dataOperacaoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            dataOperacaoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataOperacaoFinalEdit.Size = new System.Drawing.Size(110, 20);
            dataOperacaoFinalEdit.TabIndex = 11;
            // 
            // ParamImportacaoWebServiceForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(621, 188);
            Controls.Add(gbParam);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ParamImportacaoWebServiceForm";
            Text = "Parametros para Importação de WebService";
            gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)webServiceApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)urlWebServiceEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)operadoraEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoInicialEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoInicialEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoFinalEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataOperacaoFinalEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private System.Windows.Forms.GroupBox gbParam;
        private Obberel.UI.StaticText dataLancamentoStatic;
        private Obberel.UI.EditDateTime dataOperacaoInicialEdit;
        private Obberel.UI.StaticText dataLancamentoFinalStatic;
        private Obberel.UI.EditDateTime dataOperacaoFinalEdit;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditText urlWebServiceEdit;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditText operadoraEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditText webServiceApi;
    }
}
