namespace MeldeVel.UI.Pagamentos
{
    partial class FormFiliaisDoContratoDePagamento
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbContato = new System.Windows.Forms.GroupBox();
            grdFiliais = new Obberel.UI.DataGrid();
            viewFiliais = new DevExpress.XtraGrid.Views.Grid.GridView();
            txtContratoDescricao = new Obberel.UI.EditText();
            txtContrato = new Obberel.UI.EditText();
            staticText3 = new Obberel.UI.StaticText();
            cmdCancel = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            gbContato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdFiliais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewFiliais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContratoDescricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContrato.Properties).BeginInit();
            SuspendLayout();
            // 
            // gbContato
            // 
            gbContato.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbContato.Controls.Add(grdFiliais);
            gbContato.Location = new System.Drawing.Point(10, 30);
            gbContato.Name = "gbContato";
            gbContato.Size = new System.Drawing.Size(584, 315);
            gbContato.TabIndex = 23;
            gbContato.TabStop = false;
            gbContato.Text = "Filiais";
            // 
            // grdFiliais
            // 
            grdFiliais.Dock = System.Windows.Forms.DockStyle.Fill;
            grdFiliais.DontSavePosition = false;
            grdFiliais.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdFiliais.Location = new System.Drawing.Point(3, 16);
            grdFiliais.MainView = viewFiliais;
            grdFiliais.Name = "grdFiliais";
            grdFiliais.Size = new System.Drawing.Size(578, 296);
            grdFiliais.TabIndex = 16;
            grdFiliais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewFiliais });
            // 
            // viewFiliais
            // 
            viewFiliais.GridControl = grdFiliais;
            viewFiliais.Name = "viewFiliais";
            viewFiliais.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewFiliais.OptionsBehavior.FocusLeaveOnTab = true;
            viewFiliais.OptionsDetail.EnableMasterViewMode = false;
            viewFiliais.OptionsNavigation.AutoFocusNewRow = true;
            viewFiliais.OptionsNavigation.EnterMoveNextColumn = true;
            viewFiliais.OptionsView.EnableAppearanceOddRow = true;
            viewFiliais.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewFiliais.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            viewFiliais.OptionsView.ShowGroupPanel = false;
            // 
            // txtContratoDescricao
            // 
            txtContratoDescricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtContratoDescricao.DataSourceInformation = null;
            txtContratoDescricao.Enabled = false;
            txtContratoDescricao.Location = new System.Drawing.Point(265, 7);
            txtContratoDescricao.Name = "txtContratoDescricao";
            txtContratoDescricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContratoDescricao.Properties.Appearance.Options.UseFont = true;
            txtContratoDescricao.Properties.Appearance.Options.UseTextOptions = true;
            txtContratoDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContratoDescricao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContratoDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContratoDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContratoDescricao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContratoDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContratoDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContratoDescricao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContratoDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContratoDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContratoDescricao.Properties.AutoHeight = false;
            txtContratoDescricao.Properties.DisplayFormat.FormatString = "f0";
            txtContratoDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContratoDescricao.Properties.EditFormat.FormatString = "f0";
            txtContratoDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContratoDescricao.Size = new System.Drawing.Size(329, 17);
            txtContratoDescricao.TabIndex = 21;
            // 
            // txtContrato
            // 
            txtContrato.DataSourceInformation = null;
            txtContrato.Enabled = false;
            txtContrato.Location = new System.Drawing.Point(161, 7);
            txtContrato.Name = "txtContrato";
            txtContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContrato.Properties.Appearance.Options.UseFont = true;
            txtContrato.Properties.Appearance.Options.UseTextOptions = true;
            txtContrato.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContrato.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContrato.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContrato.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContrato.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContrato.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContrato.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContrato.Properties.AutoHeight = false;
            txtContrato.Properties.DisplayFormat.FormatString = "f0";
            txtContrato.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContrato.Properties.EditFormat.FormatString = "f0";
            txtContrato.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContrato.Size = new System.Drawing.Size(101, 17);
            txtContrato.TabIndex = 22;
            // 
            // staticText3
            // 
            staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            staticText3.LinkedTo = txtContrato;
            staticText3.Location = new System.Drawing.Point(10, 7);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(151, 17);
            staticText3.TabIndex = 20;
            staticText3.Text = "Contrato de Pagamento";
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(85, 351);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 18;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(4, 351);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 19;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // FormFiliaisDoContratoDePagamento
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(606, 386);
            Controls.Add(gbContato);
            Controls.Add(txtContratoDescricao);
            Controls.Add(txtContrato);
            Controls.Add(staticText3);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "FormFiliaisDoContratoDePagamento";
            Text = "Filiais do Contrato de Pagamento";
            gbContato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdFiliais).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewFiliais).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContratoDescricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContrato.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbContato;
        private Obberel.UI.DataGrid grdFiliais;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFiliais;
        private Obberel.UI.EditText txtContratoDescricao;
        private Obberel.UI.EditText txtContrato;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
    }
}
