namespace MeldeVel.UI.CobrancaEletronica.AdministracoesDeAprovacao
{
    partial class FormAdministracaoDeAprovacaoCobrancaEditar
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
            this.lblOrdemDePagamento = new System.Windows.Forms.Label();
            this.staticText4 = new Obberel.UI.StaticText();
            this.cboEmpresa = new Obberel.UI.ComboBox();
            this.dataDaVigencia = new Obberel.UI.EditDateTime();
            this.staticText1 = new Obberel.UI.StaticText();
            this.btCancelar = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.viewAdmAprovadores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdAdmAprovadores = new DevExpress.XtraGrid.GridControl();
            this.txtQtdAssinaturas = new Obberel.UI.EditTextButton();
            this.staticText2 = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaVigencia.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaVigencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAdmAprovadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdmAprovadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdAssinaturas.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrdemDePagamento
            // 
            this.lblOrdemDePagamento.AutoSize = true;
            this.lblOrdemDePagamento.Font = new System.Drawing.Font("Tahoma", 7.85F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrdemDePagamento.Location = new System.Drawing.Point(7, 73);
            this.lblOrdemDePagamento.Name = "lblOrdemDePagamento";
            this.lblOrdemDePagamento.Size = new System.Drawing.Size(80, 13);
            this.lblOrdemDePagamento.TabIndex = 63;
            this.lblOrdemDePagamento.Text = "Aprovadores";
            // 
            // staticText4
            // 
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.cboEmpresa;
            this.staticText4.Location = new System.Drawing.Point(12, 12);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(87, 17);
            this.staticText4.TabIndex = 69;
            this.staticText4.Text = "Empresa";
            // 
            // cboEmpresa
            // 
            this.cboEmpresa.DataSourceInformation = null;
            this.cboEmpresa.Location = new System.Drawing.Point(99, 12);
            this.cboEmpresa.Name = "cboEmpresa";
            this.cboEmpresa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboEmpresa.Properties.Appearance.Options.UseFont = true;
            this.cboEmpresa.Properties.AutoHeight = false;
            this.cboEmpresa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEmpresa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEmpresa.ShowTextCombo = Obberel.UI.eShowTextCombo.ShowCode;
            this.cboEmpresa.Size = new System.Drawing.Size(284, 17);
            this.cboEmpresa.TabIndex = 102;
            this.cboEmpresa.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // dataDaVigencia
            // 
            this.dataDaVigencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataDaVigencia.DataSourceInformation = null;
            this.dataDaVigencia.EditValue = null;
            this.dataDaVigencia.Location = new System.Drawing.Point(555, 9);
            this.dataDaVigencia.Name = "dataDaVigencia";
            this.dataDaVigencia.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDaVigencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaVigencia.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDaVigencia.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaVigencia.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDaVigencia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaVigencia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDaVigencia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaVigencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDaVigencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDaVigencia.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDaVigencia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDaVigencia.Properties.Mask.ShowPlaceHolders = false;
            this.dataDaVigencia.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDaVigencia.Size = new System.Drawing.Size(108, 20);
            this.dataDaVigencia.TabIndex = 65;
            // 
            // staticText1
            // 
            this.staticText1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataDaVigencia;
            this.staticText1.Location = new System.Drawing.Point(474, 9);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(81, 20);
            this.staticText1.TabIndex = 64;
            this.staticText1.Text = "Data Vigência";
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelar.Location = new System.Drawing.Point(84, 348);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 67;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(3, 348);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 66;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // viewAdmAprovadores
            // 
            this.viewAdmAprovadores.GridControl = this.grdAdmAprovadores;
            this.viewAdmAprovadores.Name = "viewAdmAprovadores";
            this.viewAdmAprovadores.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewAdmAprovadores.OptionsBehavior.AutoPopulateColumns = false;
            this.viewAdmAprovadores.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewAdmAprovadores.OptionsView.ShowGroupPanel = false;
            // 
            // grdAdmAprovadores
            // 
            this.grdAdmAprovadores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAdmAprovadores.Location = new System.Drawing.Point(10, 89);
            this.grdAdmAprovadores.MainView = this.viewAdmAprovadores;
            this.grdAdmAprovadores.Name = "grdAdmAprovadores";
            this.grdAdmAprovadores.Size = new System.Drawing.Size(647, 253);
            this.grdAdmAprovadores.TabIndex = 70;
            this.grdAdmAprovadores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAdmAprovadores});
            // 
            // txtQtdAssinaturas
            // 
            this.txtQtdAssinaturas.DataSourceInformation = null;
            this.txtQtdAssinaturas.DataType = Obberel.UI.BoDataType.Int;
            this.txtQtdAssinaturas.EditValue = "";
            this.txtQtdAssinaturas.Location = new System.Drawing.Point(99, 33);
            this.txtQtdAssinaturas.Name = "txtQtdAssinaturas";
            this.txtQtdAssinaturas.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtQtdAssinaturas.Properties.Appearance.Options.UseFont = true;
            this.txtQtdAssinaturas.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQtdAssinaturas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQtdAssinaturas.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtQtdAssinaturas.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtQtdAssinaturas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQtdAssinaturas.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtQtdAssinaturas.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtQtdAssinaturas.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQtdAssinaturas.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtQtdAssinaturas.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtQtdAssinaturas.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtQtdAssinaturas.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQtdAssinaturas.Properties.AutoHeight = false;
            this.txtQtdAssinaturas.Properties.DisplayFormat.FormatString = "f0";
            this.txtQtdAssinaturas.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtQtdAssinaturas.Properties.EditFormat.FormatString = "f0";
            this.txtQtdAssinaturas.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtQtdAssinaturas.Properties.Mask.EditMask = "f0";
            this.txtQtdAssinaturas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtQtdAssinaturas.Properties.ValidateOnEnterKey = true;
            this.txtQtdAssinaturas.Size = new System.Drawing.Size(149, 17);
            this.txtQtdAssinaturas.TabIndex = 71;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.txtQtdAssinaturas;
            this.staticText2.Location = new System.Drawing.Point(10, 33);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(89, 17);
            this.staticText2.TabIndex = 72;
            this.staticText2.Text = "Qtd. Assinaturas";
            // 
            // FormAdministracaoDeAprovacaoCobrancaEditar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 383);
            this.Controls.Add(this.cboEmpresa);
            this.Controls.Add(this.txtQtdAssinaturas);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.lblOrdemDePagamento);
            this.Controls.Add(this.staticText4);
            this.Controls.Add(this.dataDaVigencia);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grdAdmAprovadores);
            this.Appearance.Options.UseFont = true;
            this.Name = "FormAdministracaoDeAprovacaoCobrancaEditar";
            this.Text = "Administração de Aprovação de Renegociação - Editar";
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaVigencia.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaVigencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAdmAprovadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdmAprovadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdAssinaturas.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblOrdemDePagamento;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditDateTime dataDaVigencia;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.Button btCancelar;
        private Obberel.UI.Button cmdOK;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAdmAprovadores;
        private DevExpress.XtraGrid.GridControl grdAdmAprovadores;
        private Obberel.UI.EditTextButton txtQtdAssinaturas;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.ComboBox cboEmpresa;
    }
}
