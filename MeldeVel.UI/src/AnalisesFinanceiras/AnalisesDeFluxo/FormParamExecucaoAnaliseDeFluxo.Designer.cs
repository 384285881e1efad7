namespace MeldeVel.UI.AnalisesFinanceiras.AnalisesDeFluxo
{
    partial class FormParamExecucaoAnaliseDeFluxo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Obberel.UI.Button();
            cmdCancelar = new Obberel.UI.Button();
            gbParam = new System.Windows.Forms.GroupBox();
            chkSuprimirNivelConta = new Obberel.UI.CheckBox();
            codigoEd = new Obberel.UI.EditText();
            dataLancamentoStatic = new Obberel.UI.StaticText();
            dataInicialEd = new Obberel.UI.EditDateTime();
            dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            dataFinalEd = new Obberel.UI.EditDateTime();
            cbTipoAnalise = new Obberel.UI.ComboBox();
            cbTipoFluxo = new Obberel.UI.ComboBox();
            staticText1 = new Obberel.UI.StaticText();
            lbTipoAmbienteApi = new Obberel.UI.StaticText();
            fornecedorStatic = new Obberel.UI.StaticText();
            descricaoEd = new Obberel.UI.EditText();
            gbContas = new System.Windows.Forms.GroupBox();
            grdContaCaixa = new Obberel.UI.DataGrid();
            viewContaCaixa = new DevExpress.XtraGrid.Views.Grid.GridView();
            gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)codigoEd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataInicialEd.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataInicialEd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataFinalEd.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataFinalEd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoAnalise.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoFluxo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)descricaoEd.Properties).BeginInit();
            gbContas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdContaCaixa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewContaCaixa).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOk.Location = new System.Drawing.Point(6, 350);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(69, 23);
            cmdOk.TabIndex = 2;
            cmdOk.Text = "OK";
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdCancelar.Location = new System.Drawing.Point(81, 350);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(69, 23);
            cmdCancelar.TabIndex = 3;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // gbParam
            // 
            gbParam.Controls.Add(chkSuprimirNivelConta);
            gbParam.Controls.Add(codigoEd);
            gbParam.Controls.Add(dataLancamentoStatic);
            gbParam.Controls.Add(dataInicialEd);
            gbParam.Controls.Add(dataLancamentoFinalStatic);
            gbParam.Controls.Add(dataFinalEd);
            gbParam.Controls.Add(cbTipoAnalise);
            gbParam.Controls.Add(cbTipoFluxo);
            gbParam.Controls.Add(staticText1);
            gbParam.Controls.Add(lbTipoAmbienteApi);
            gbParam.Controls.Add(fornecedorStatic);
            gbParam.Controls.Add(descricaoEd);
            gbParam.Location = new System.Drawing.Point(6, 12);
            gbParam.Name = "gbParam";
            gbParam.Size = new System.Drawing.Size(684, 127);
            gbParam.TabIndex = 0;
            gbParam.TabStop = false;
            gbParam.Text = "Parâmetros";
            // 
            // chkSuprimirNivelConta
            // 
            chkSuprimirNivelConta.AutoSize = true;
            chkSuprimirNivelConta.DataSourceInformation = null;
            chkSuprimirNivelConta.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkSuprimirNivelConta.Location = new System.Drawing.Point(386, 96);
            chkSuprimirNivelConta.Name = "chkSuprimirNivelConta";
            chkSuprimirNivelConta.Size = new System.Drawing.Size(144, 17);
            chkSuprimirNivelConta.TabIndex = 12;
            chkSuprimirNivelConta.Text = "Suprimir nível das contas";
            chkSuprimirNivelConta.UseVisualStyleBackColor = true;
            // 
            // codigoEd
            // 
            codigoEd.DataSourceInformation = null;
            codigoEd.Location = new System.Drawing.Point(130, 25);
            codigoEd.Name = "codigoEd";
            codigoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            codigoEd.Properties.Appearance.Options.UseFont = true;
            codigoEd.Properties.Appearance.Options.UseTextOptions = true;
            codigoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            codigoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            codigoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            codigoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            codigoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            codigoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            codigoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            codigoEd.Properties.AutoHeight = false;
            codigoEd.Properties.DisplayFormat.FormatString = "n0";
            codigoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoEd.Properties.EditFormat.FormatString = "n0";
            codigoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoEd.Properties.ReadOnly = true;
            codigoEd.Size = new System.Drawing.Size(107, 17);
            codigoEd.TabIndex = 10;
            // 
            // dataLancamentoStatic
            // 
            dataLancamentoStatic.LinkedTo = dataInicialEd;
            dataLancamentoStatic.Location = new System.Drawing.Point(6, 93);
            dataLancamentoStatic.Name = "dataLancamentoStatic";
            dataLancamentoStatic.Size = new System.Drawing.Size(124, 20);
            dataLancamentoStatic.TabIndex = 6;
            dataLancamentoStatic.Text = "Período";
            // 
            // dataInicialEd
            // 
            dataInicialEd.DataSourceInformation = null;
            dataInicialEd.EditValue = null;
            dataInicialEd.Location = new System.Drawing.Point(130, 93);
            dataInicialEd.Name = "dataInicialEd";
            dataInicialEd.Properties.Appearance.Options.UseTextOptions = true;
            dataInicialEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataInicialEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataInicialEd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataInicialEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataInicialEd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataInicialEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataInicialEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataInicialEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataInicialEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataInicialEd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataInicialEd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataInicialEd.Properties.Mask.ShowPlaceHolders = false;
            dataInicialEd.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataInicialEd.Size = new System.Drawing.Size(107, 20);
            dataInicialEd.TabIndex = 7;
            // 
            // dataLancamentoFinalStatic
            // 
            dataLancamentoFinalStatic.LinkedTo = dataFinalEd;
            dataLancamentoFinalStatic.Location = new System.Drawing.Point(243, 93);
            dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            dataLancamentoFinalStatic.Size = new System.Drawing.Size(27, 20);
            dataLancamentoFinalStatic.TabIndex = 8;
            dataLancamentoFinalStatic.Text = "até";
            // 
            // dataFinalEd
            // 
            dataFinalEd.DataSourceInformation = null;
            dataFinalEd.EditValue = null;
            dataFinalEd.Location = new System.Drawing.Point(270, 93);
            dataFinalEd.Name = "dataFinalEd";
            dataFinalEd.Properties.Appearance.Options.UseTextOptions = true;
            dataFinalEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataFinalEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataFinalEd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataFinalEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataFinalEd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataFinalEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataFinalEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataFinalEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataFinalEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataFinalEd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataFinalEd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataFinalEd.Properties.Mask.ShowPlaceHolders = false;
            dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataFinalEd.Size = new System.Drawing.Size(110, 20);
            dataFinalEd.TabIndex = 9;
            // 
            // cbTipoAnalise
            // 
            cbTipoAnalise.DataSourceInformation = null;
            cbTipoAnalise.Location = new System.Drawing.Point(130, 68);
            cbTipoAnalise.Name = "cbTipoAnalise";
            cbTipoAnalise.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbTipoAnalise.Properties.Appearance.Options.UseFont = true;
            cbTipoAnalise.Properties.AutoHeight = false;
            cbTipoAnalise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbTipoAnalise.Properties.ReadOnly = true;
            cbTipoAnalise.ShowTextCombo = Obberel.UI.eShowTextCombo.Text;
            cbTipoAnalise.Size = new System.Drawing.Size(548, 20);
            cbTipoAnalise.TabIndex = 5;
            cbTipoAnalise.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoFluxo
            // 
            cbTipoFluxo.DataSourceInformation = null;
            cbTipoFluxo.Location = new System.Drawing.Point(130, 45);
            cbTipoFluxo.Name = "cbTipoFluxo";
            cbTipoFluxo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbTipoFluxo.Properties.Appearance.Options.UseFont = true;
            cbTipoFluxo.Properties.AutoHeight = false;
            cbTipoFluxo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbTipoFluxo.Properties.ReadOnly = true;
            cbTipoFluxo.ShowTextCombo = Obberel.UI.eShowTextCombo.Text;
            cbTipoFluxo.Size = new System.Drawing.Size(548, 20);
            cbTipoFluxo.TabIndex = 3;
            cbTipoFluxo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = cbTipoAnalise;
            staticText1.Location = new System.Drawing.Point(6, 68);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(124, 20);
            staticText1.TabIndex = 4;
            staticText1.Text = "Tipo de Análise";
            // 
            // lbTipoAmbienteApi
            // 
            lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbTipoAmbienteApi.LinkedTo = cbTipoFluxo;
            lbTipoAmbienteApi.Location = new System.Drawing.Point(6, 45);
            lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            lbTipoAmbienteApi.Size = new System.Drawing.Size(124, 20);
            lbTipoAmbienteApi.TabIndex = 2;
            lbTipoAmbienteApi.Text = "Tipo de Fluxo";
            // 
            // fornecedorStatic
            // 
            fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            fornecedorStatic.LinkedTo = codigoEd;
            fornecedorStatic.Location = new System.Drawing.Point(6, 25);
            fornecedorStatic.Name = "fornecedorStatic";
            fornecedorStatic.Size = new System.Drawing.Size(124, 17);
            fornecedorStatic.TabIndex = 0;
            fornecedorStatic.Text = "Visão de Fluxo";
            // 
            // descricaoEd
            // 
            descricaoEd.DataSourceInformation = null;
            descricaoEd.Location = new System.Drawing.Point(240, 25);
            descricaoEd.Name = "descricaoEd";
            descricaoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            descricaoEd.Properties.Appearance.Options.UseFont = true;
            descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            descricaoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            descricaoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            descricaoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            descricaoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            descricaoEd.Properties.AutoHeight = false;
            descricaoEd.Properties.DisplayFormat.FormatString = "n0";
            descricaoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            descricaoEd.Properties.EditFormat.FormatString = "n0";
            descricaoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            descricaoEd.Properties.ReadOnly = true;
            descricaoEd.Size = new System.Drawing.Size(438, 17);
            descricaoEd.TabIndex = 1;
            // 
            // gbContas
            // 
            gbContas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbContas.Controls.Add(grdContaCaixa);
            gbContas.Location = new System.Drawing.Point(6, 145);
            gbContas.Name = "gbContas";
            gbContas.Size = new System.Drawing.Size(687, 199);
            gbContas.TabIndex = 1;
            gbContas.TabStop = false;
            gbContas.Text = "Saldos para as Contas Caixa";
            // 
            // grdContaCaixa
            // 
            grdContaCaixa.Dock = System.Windows.Forms.DockStyle.Fill;
            grdContaCaixa.DontSavePosition = false;
            grdContaCaixa.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdContaCaixa.Location = new System.Drawing.Point(3, 16);
            grdContaCaixa.MainView = viewContaCaixa;
            grdContaCaixa.Name = "grdContaCaixa";
            grdContaCaixa.Size = new System.Drawing.Size(681, 180);
            grdContaCaixa.TabIndex = 2;
            grdContaCaixa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewContaCaixa });
            // 
            // viewContaCaixa
            // 
            viewContaCaixa.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContaCaixa.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewContaCaixa.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContaCaixa.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewContaCaixa.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContaCaixa.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewContaCaixa.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContaCaixa.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewContaCaixa.GridControl = grdContaCaixa;
            viewContaCaixa.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewContaCaixa.Name = "viewContaCaixa";
            viewContaCaixa.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            viewContaCaixa.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            viewContaCaixa.OptionsDetail.EnableMasterViewMode = false;
            viewContaCaixa.OptionsView.ColumnAutoWidth = false;
            viewContaCaixa.OptionsView.ShowGroupPanel = false;
            // 
            // FormParamExecucaoAnaliseDeFluxo
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(705, 385);
            Controls.Add(gbContas);
            Controls.Add(gbParam);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormParamExecucaoAnaliseDeFluxo";
            Text = "Parâmetros para Análise de Fluxo Financeiro";
            gbParam.ResumeLayout(false);
            gbParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)codigoEd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataInicialEd.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataInicialEd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataFinalEd.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataFinalEd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoAnalise.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoFluxo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)descricaoEd.Properties).EndInit();
            gbContas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdContaCaixa).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewContaCaixa).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.GroupBox gbContas;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.ComboBox cbTipoFluxo;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.StaticText dataLancamentoStatic;
        private Obberel.UI.StaticText dataLancamentoFinalStatic;
        private Obberel.UI.ComboBox cbTipoAnalise;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.DataGrid grdContaCaixa;
        private DevExpress.XtraGrid.Views.Grid.GridView viewContaCaixa;
        private Obberel.UI.EditText codigoEd;
        private Obberel.UI.EditText descricaoEd;
        private Obberel.UI.EditDateTime dataFinalEd;
        private Obberel.UI.EditDateTime dataInicialEd;
        private Obberel.UI.CheckBox chkSuprimirNivelConta;
    }
}
