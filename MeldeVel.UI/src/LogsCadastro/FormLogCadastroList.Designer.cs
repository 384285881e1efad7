namespace MeldeVel.UI.LogsCadastro
{
    partial class FormLogCadastroList  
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
            cmdOK = new Obberel.UI.Button();
            spliContainer1 = new Obberel.UI.SpliContainer();
            lblOrigemLog = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            gbConsolidadores = new Obberel.UI.GroupBox();
            grdLogs = new Obberel.UI.DataGrid();
            viewLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
            groupBox1 = new Obberel.UI.GroupBox();
            grdModificacao = new Obberel.UI.DataGrid();
            viewModificacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)spliContainer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).BeginInit();
            spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).BeginInit();
            spliContainer1.Panel2.SuspendLayout();
            spliContainer1.SuspendLayout();
            gbConsolidadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdLogs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewLogs).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdModificacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewModificacao).BeginInit();
            SuspendLayout();
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(10, 483);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 34;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // spliContainer1
            // 
            spliContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            spliContainer1.Horizontal = false;
            spliContainer1.Location = new System.Drawing.Point(12, 2);
            spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            spliContainer1.Panel1.Controls.Add(lblOrigemLog);
            spliContainer1.Panel1.Controls.Add(label1);
            spliContainer1.Panel1.Controls.Add(gbConsolidadores);
            spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            spliContainer1.Panel2.Controls.Add(groupBox1);
            spliContainer1.Panel2.Text = "Panel2";
            spliContainer1.Size = new System.Drawing.Size(885, 456);
            spliContainer1.SplitterPosition = 232;
            spliContainer1.TabIndex = 35;
            spliContainer1.Text = "spliContainer1";
            // 
            // lblOrigemLog
            // 
            lblOrigemLog.AutoSize = true;
            lblOrigemLog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOrigemLog.ForeColor = System.Drawing.Color.Blue;
            lblOrigemLog.Location = new System.Drawing.Point(66, 20);
            lblOrigemLog.Name = "lblOrigemLog";
            lblOrigemLog.Size = new System.Drawing.Size(45, 16);
            lblOrigemLog.TabIndex = 3;
            lblOrigemLog.Text = "label2";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(3, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 16);
            label1.TabIndex = 2;
            label1.Text = "Origem:";
            // 
            // gbConsolidadores
            // 
            gbConsolidadores.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbConsolidadores.Controls.Add(grdLogs);
            gbConsolidadores.Location = new System.Drawing.Point(3, 52);
            gbConsolidadores.Name = "gbConsolidadores";
            gbConsolidadores.Size = new System.Drawing.Size(882, 176);
            gbConsolidadores.TabIndex = 1;
            gbConsolidadores.TabStop = false;
            gbConsolidadores.Text = "Logs";
            // 
            // grdLogs
            // 
            grdLogs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdLogs.DontSavePosition = false;
            grdLogs.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdLogs.Location = new System.Drawing.Point(3, 17);
            grdLogs.MainView = viewLogs;
            grdLogs.Name = "grdLogs";
            grdLogs.Size = new System.Drawing.Size(876, 156);
            grdLogs.TabIndex = 39;
            grdLogs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewLogs });
            // 
            // viewLogs
            // 
            viewLogs.GridControl = grdLogs;
            viewLogs.Name = "viewLogs";
            viewLogs.OptionsDetail.EnableMasterViewMode = false;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(grdModificacao);
            groupBox1.Location = new System.Drawing.Point(3, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(882, 218);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Modificações";
            // 
            // grdModificacao
            // 
            grdModificacao.Dock = System.Windows.Forms.DockStyle.Fill;
            grdModificacao.DontSavePosition = false;
            grdModificacao.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdModificacao.Location = new System.Drawing.Point(3, 17);
            grdModificacao.MainView = viewModificacao;
            grdModificacao.Name = "grdModificacao";
            grdModificacao.Size = new System.Drawing.Size(876, 198);
            grdModificacao.TabIndex = 40;
            grdModificacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewModificacao });
            // 
            // viewModificacao
            // 
            viewModificacao.GridControl = grdModificacao;
            viewModificacao.Name = "viewModificacao";
            viewModificacao.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            viewModificacao.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            viewModificacao.OptionsBehavior.AutoExpandAllGroups = true;
            viewModificacao.OptionsDetail.EnableMasterViewMode = false;
            viewModificacao.OptionsView.ColumnAutoWidth = false;
            // 
            // FormLogCadastroList
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(909, 518);
            Controls.Add(spliContainer1);
            Controls.Add(cmdOK);
            IconOptions.ShowIcon = false;
            Name = "FormLogCadastroList";
            Text = "Logs de Cadastro";
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).EndInit();
            spliContainer1.Panel1.ResumeLayout(false);
            spliContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).EndInit();
            spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spliContainer1).EndInit();
            spliContainer1.ResumeLayout(false);
            gbConsolidadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdLogs).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewLogs).EndInit();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdModificacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewModificacao).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.Button cmdOK;
        private System.Windows.Forms.Label lblOrigemLog;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.Views.Grid.GridView viewModificacao;
        private Obberel.UI.DataGrid grdModificacao;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLogs;
        private Obberel.UI.DataGrid grdLogs;
        private Obberel.UI.GroupBox groupBox1;
        private Obberel.UI.GroupBox gbConsolidadores;
        private Obberel.UI.SpliContainer spliContainer1;
    }
}
