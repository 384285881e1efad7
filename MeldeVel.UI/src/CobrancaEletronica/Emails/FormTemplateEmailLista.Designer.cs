namespace MeldeVel.UI.CobrancaEletronica.Emails
{
    partial class FormTemplateEmailLista
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.btRemover = new Obberel.UI.Button();
            this.btEditar = new Obberel.UI.Button();
            this.btNovo = new Obberel.UI.Button();
            this.btLimpar = new Obberel.UI.Button();
            this.btListar = new Obberel.UI.Button();
            this.txtCadastroDe = new Obberel.UI.EditDateTime();
            this.txtCadastroAte = new Obberel.UI.EditDateTime();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lblDocDate = new Obberel.UI.StaticText();
            this.viewTemplateEmail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdtemplateEmail = new Obberel.UI.DataGrid();
            this.btDuplicar = new Obberel.UI.Button();
            this.buttonLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroDe.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroDe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroAte.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroAte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplateEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdtemplateEmail)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 392);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 23);
            this.cmdOk.TabIndex = 93;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // btRemover
            // 
            this.btRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRemover.Location = new System.Drawing.Point(556, 392);
            this.btRemover.Name = "btRemover";
            this.btRemover.Size = new System.Drawing.Size(80, 23);
            this.btRemover.TabIndex = 92;
            this.btRemover.Text = "Remover";
            this.btRemover.Click += new System.EventHandler(this.btRemover_Click);
            // 
            // btEditar
            // 
            this.btEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditar.Location = new System.Drawing.Point(384, 392);
            this.btEditar.Name = "btEditar";
            this.btEditar.Size = new System.Drawing.Size(80, 23);
            this.btEditar.TabIndex = 92;
            this.btEditar.Text = "Editar";
            this.btEditar.Click += new System.EventHandler(this.btEditar_Click);
            // 
            // btNovo
            // 
            this.btNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNovo.Location = new System.Drawing.Point(298, 392);
            this.btNovo.Name = "btNovo";
            this.btNovo.Size = new System.Drawing.Size(80, 23);
            this.btNovo.TabIndex = 92;
            this.btNovo.Text = "Novo";
            this.btNovo.Click += new System.EventHandler(this.btNovo_Click);
            // 
            // btLimpar
            // 
            this.btLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLimpar.Location = new System.Drawing.Point(559, 33);
            this.btLimpar.Name = "btLimpar";
            this.btLimpar.Size = new System.Drawing.Size(80, 23);
            this.btLimpar.TabIndex = 92;
            this.btLimpar.Text = "Limpar";
            this.btLimpar.Click += new System.EventHandler(this.btLimpar_Click);
            // 
            // btListar
            // 
            this.btListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btListar.Location = new System.Drawing.Point(559, 4);
            this.btListar.Name = "btListar";
            this.btListar.Size = new System.Drawing.Size(80, 23);
            this.btListar.TabIndex = 92;
            this.btListar.Text = "Listar";
            this.btListar.Click += new System.EventHandler(this.btListar_Click);
            // 
            // txtCadastroDe
            // 
            this.txtCadastroDe.DataSourceInformation = null;
            this.txtCadastroDe.EditValue = null;
            this.txtCadastroDe.Location = new System.Drawing.Point(121, 7);
            this.txtCadastroDe.Name = "txtCadastroDe";
            this.txtCadastroDe.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCadastroDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCadastroDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCadastroDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCadastroDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroDe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCadastroDe.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCadastroDe.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtCadastroDe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCadastroDe.Properties.Mask.ShowPlaceHolders = false;
            this.txtCadastroDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCadastroDe.Size = new System.Drawing.Size(141, 20);
            this.txtCadastroDe.TabIndex = 97;
            // 
            // txtCadastroAte
            // 
            this.txtCadastroAte.DataSourceInformation = null;
            this.txtCadastroAte.EditValue = null;
            this.txtCadastroAte.Location = new System.Drawing.Point(337, 7);
            this.txtCadastroAte.Name = "txtCadastroAte";
            this.txtCadastroAte.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCadastroAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCadastroAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCadastroAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCadastroAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCadastroAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCadastroAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCadastroAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtCadastroAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCadastroAte.Properties.Mask.ShowPlaceHolders = false;
            this.txtCadastroAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCadastroAte.Size = new System.Drawing.Size(158, 20);
            this.txtCadastroAte.TabIndex = 99;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.txtCadastroAte;
            this.staticText1.Location = new System.Drawing.Point(268, 7);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(69, 20);
            this.staticText1.TabIndex = 98;
            this.staticText1.Text = "Até";
            // 
            // lblDocDate
            // 
            this.lblDocDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDocDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblDocDate.LinkedTo = this.txtCadastroDe;
            this.lblDocDate.Location = new System.Drawing.Point(5, 7);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(116, 20);
            this.lblDocDate.TabIndex = 100;
            this.lblDocDate.Text = "Data de Cadastro";
            // 
            // viewTemplateEmail
            // 
            this.viewTemplateEmail.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTemplateEmail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewTemplateEmail.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewTemplateEmail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewTemplateEmail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTemplateEmail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewTemplateEmail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewTemplateEmail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewTemplateEmail.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTemplateEmail.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewTemplateEmail.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewTemplateEmail.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewTemplateEmail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTemplateEmail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewTemplateEmail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewTemplateEmail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewTemplateEmail.GridControl = this.grdtemplateEmail;
            this.viewTemplateEmail.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewTemplateEmail.Name = "viewTemplateEmail";
            this.viewTemplateEmail.OptionsView.ColumnAutoWidth = false;
            this.viewTemplateEmail.OptionsView.ShowDetailButtons = false;
            this.viewTemplateEmail.OptionsView.ShowGroupPanel = false;
            // 
            // grdtemplateEmail
            // 
            this.grdtemplateEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdtemplateEmail.DontSavePosition = false;
            this.grdtemplateEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grdtemplateEmail.Location = new System.Drawing.Point(5, 62);
            this.grdtemplateEmail.MainView = this.viewTemplateEmail;
            this.grdtemplateEmail.Name = "grdtemplateEmail";
            this.grdtemplateEmail.Size = new System.Drawing.Size(634, 324);
            this.grdtemplateEmail.TabIndex = 94;
            this.grdtemplateEmail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTemplateEmail});
            // 
            // btDuplicar
            // 
            this.btDuplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDuplicar.Location = new System.Drawing.Point(470, 392);
            this.btDuplicar.Name = "btDuplicar";
            this.btDuplicar.Size = new System.Drawing.Size(80, 23);
            this.btDuplicar.TabIndex = 92;
            this.btDuplicar.Text = "Duplicar";
            this.btDuplicar.Click += new System.EventHandler(this.btDuplicar_Click_1);
            // 
            // buttonLog
            // 
            this.buttonLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLog.Location = new System.Drawing.Point(212, 392);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(80, 23);
            this.buttonLog.TabIndex = 101;
            this.buttonLog.Text = "Log";
            this.buttonLog.Click += new System.EventHandler(this.AoClicarBotaoLog);
            // 
            // FormTemplateEmailLista
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 427);
            this.Controls.Add(this.buttonLog);
            this.Controls.Add(this.txtCadastroDe);
            this.Controls.Add(this.txtCadastroAte);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lblDocDate);
            this.Controls.Add(this.grdtemplateEmail);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.btNovo);
            this.Controls.Add(this.btListar);
            this.Controls.Add(this.btDuplicar);
            this.Controls.Add(this.btEditar);
            this.Controls.Add(this.btLimpar);
            this.Controls.Add(this.btRemover);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormTemplateEmailLista";
            this.Text = "Lista de Templates";
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroDe.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroDe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroAte.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadastroAte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplateEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdtemplateEmail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button btRemover;
        private Obberel.UI.Button btEditar;
        private Obberel.UI.Button btNovo;
        private Obberel.UI.Button btLimpar;
        private Obberel.UI.Button btListar;
        private Obberel.UI.EditDateTime txtCadastroDe;
        private Obberel.UI.EditDateTime txtCadastroAte;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblDocDate;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTemplateEmail;
        private Obberel.UI.DataGrid grdtemplateEmail;
        private Obberel.UI.Button btDuplicar;
        private Obberel.UI.Button buttonLog;
    }
}
