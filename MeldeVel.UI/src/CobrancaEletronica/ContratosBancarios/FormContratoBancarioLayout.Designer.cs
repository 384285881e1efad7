namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioLayout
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
            this.tabControl1 = new Obberel.UI.TabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gbFrente = new Obberel.UI.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.editMemoFrente = new DevExpress.XtraRichEdit.RichEditControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gbVerso = new Obberel.UI.GroupBox();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.editMemoVerso = new DevExpress.XtraRichEdit.RichEditControl();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.groupBox3 = new Obberel.UI.GroupBox();
            this.chkUseQuery = new System.Windows.Forms.CheckBox();
            this.edtNomeLayout = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.cmdEditarQuery = new Obberel.UI.Button();
            this.cmdVisualizar = new Obberel.UI.Button();
            this.cmdResetar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.gbFrente.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.gbVerso.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(0, 45);
            this.tabControl1.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.xtraTabPage1;
            this.tabControl1.Size = new System.Drawing.Size(902, 451);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gbFrente);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(895, 424);
            this.xtraTabPage1.Text = "Layout Frente";
            // 
            // gbFrente
            // 
            this.gbFrente.Controls.Add(this.webBrowser1);
            this.gbFrente.Controls.Add(this.editMemoFrente);
            this.gbFrente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFrente.Location = new System.Drawing.Point(0, 0);
            this.gbFrente.Name = "gbFrente";
            this.gbFrente.Size = new System.Drawing.Size(895, 424);
            this.gbFrente.TabIndex = 0;
            this.gbFrente.TabStop = false;
            this.gbFrente.Text = "Html Layout Frente";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser1.Location = new System.Drawing.Point(3, 264);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(889, 157);
            this.webBrowser1.TabIndex = 2;
            // 
            // editMemoFrente
            // 
            this.editMemoFrente.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoFrente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editMemoFrente.Location = new System.Drawing.Point(3, 16);
            this.editMemoFrente.Name = "editMemoFrente";
            this.editMemoFrente.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            this.editMemoFrente.Options.MailMerge.KeepLastParagraph = false;
            this.editMemoFrente.Size = new System.Drawing.Size(889, 405);
            this.editMemoFrente.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gbVerso);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(895, 424);
            this.xtraTabPage2.Text = "Layout Verso";
            // 
            // gbVerso
            // 
            this.gbVerso.Controls.Add(this.webBrowser2);
            this.gbVerso.Controls.Add(this.editMemoVerso);
            this.gbVerso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVerso.Location = new System.Drawing.Point(0, 0);
            this.gbVerso.Name = "gbVerso";
            this.gbVerso.Size = new System.Drawing.Size(895, 424);
            this.gbVerso.TabIndex = 1;
            this.gbVerso.TabStop = false;
            this.gbVerso.Text = "Html Layout Verso";
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser2.Location = new System.Drawing.Point(3, 255);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(889, 166);
            this.webBrowser2.TabIndex = 4;
            // 
            // editMemoVerso
            // 
            this.editMemoVerso.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoVerso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editMemoVerso.Location = new System.Drawing.Point(3, 16);
            this.editMemoVerso.Name = "editMemoVerso";
            this.editMemoVerso.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            this.editMemoVerso.Options.MailMerge.KeepLastParagraph = false;
            this.editMemoVerso.Size = new System.Drawing.Size(889, 405);
            this.editMemoVerso.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(92, 506);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancelar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(12, 506);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkUseQuery);
            this.groupBox3.Controls.Add(this.edtNomeLayout);
            this.groupBox3.Controls.Add(this.staticText1);
            this.groupBox3.Controls.Add(this.cmdEditarQuery);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(908, 43);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // chkUseQuery
            // 
            this.chkUseQuery.AutoSize = true;
            this.chkUseQuery.Location = new System.Drawing.Point(319, 16);
            this.chkUseQuery.Name = "chkUseQuery";
            this.chkUseQuery.Size = new System.Drawing.Size(226, 17);
            this.chkUseQuery.TabIndex = 2;
            this.chkUseQuery.Text = "Usar Query para Customização do Layout";
            this.chkUseQuery.UseVisualStyleBackColor = true;
            // 
            // edtNomeLayout
            // 
            this.edtNomeLayout.DataSourceInformation = null;
            this.edtNomeLayout.Location = new System.Drawing.Point(57, 17);
            this.edtNomeLayout.Name = "edtNomeLayout";
            this.edtNomeLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edtNomeLayout.Properties.Appearance.Options.UseFont = true;
            this.edtNomeLayout.Properties.Appearance.Options.UseTextOptions = true;
            this.edtNomeLayout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edtNomeLayout.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AutoHeight = false;
            this.edtNomeLayout.Properties.DisplayFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.EditFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.ReadOnly = true;
            this.edtNomeLayout.Size = new System.Drawing.Size(256, 17);
            this.edtNomeLayout.TabIndex = 1;
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(9, 16);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(40, 13);
            this.staticText1.TabIndex = 0;
            this.staticText1.Text = "Layout";
            // 
            // cmdEditarQuery
            // 
            this.cmdEditarQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditarQuery.Location = new System.Drawing.Point(551, 11);
            this.cmdEditarQuery.Name = "cmdEditarQuery";
            this.cmdEditarQuery.Size = new System.Drawing.Size(75, 23);
            this.cmdEditarQuery.TabIndex = 7;
            this.cmdEditarQuery.Text = "Editar Query";
            this.cmdEditarQuery.ToolTip = "Editar Query";
            // 
            // cmdVisualizar
            // 
            this.cmdVisualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdVisualizar.Location = new System.Drawing.Point(724, 506);
            this.cmdVisualizar.Name = "cmdVisualizar";
            this.cmdVisualizar.Size = new System.Drawing.Size(75, 23);
            this.cmdVisualizar.TabIndex = 7;
            this.cmdVisualizar.Text = "Editar";
            this.cmdVisualizar.ToolTip = "Editar HTML";
            // 
            // cmdResetar
            // 
            this.cmdResetar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdResetar.Location = new System.Drawing.Point(805, 506);
            this.cmdResetar.Name = "cmdResetar";
            this.cmdResetar.Size = new System.Drawing.Size(75, 23);
            this.cmdResetar.TabIndex = 7;
            this.cmdResetar.Text = "Resetar";
            this.cmdResetar.ToolTip = "Resetar Layout para o Padrão";
            // 
            // FormContratoBancarioLayout
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 541);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdResetar);
            this.Controls.Add(this.cmdVisualizar);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormContratoBancarioLayout";
            this.Text = "Edição de layout Personalizado";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.gbFrente.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.gbVerso.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Obberel.UI.GroupBox gbFrente;
        private Obberel.UI.GroupBox gbVerso;
        private DevExpress.XtraRichEdit.RichEditControl editMemoVerso;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.GroupBox groupBox3;
        private Obberel.UI.EditText edtNomeLayout;
        private Obberel.UI.StaticText staticText1;
        private DevExpress.XtraRichEdit.RichEditControl editMemoFrente;
        private Obberel.UI.Button cmdVisualizar;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private Obberel.UI.Button cmdResetar;
        private System.Windows.Forms.CheckBox chkUseQuery;
        private Obberel.UI.Button cmdEditarQuery;
    }
}
