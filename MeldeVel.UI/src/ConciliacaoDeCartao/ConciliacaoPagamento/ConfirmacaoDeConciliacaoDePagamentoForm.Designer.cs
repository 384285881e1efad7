namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    partial class ConfirmacaoDeConciliacaoDePagamentoForm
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
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.gridMovimentos = new DevExpress.XtraGrid.GridControl();
            this.ViewMovimentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.lblExtratoAdquirenteSelecionado = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMovimentos)).BeginInit();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gridMovimentos);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 430);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comprovantes Identificados na conciliação";
            this.groupBox1.UseCompatibleTextRendering = true;
            // gridMovimentos
            this.gridMovimentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMovimentos.Location = new System.Drawing.Point(3, 18);
            this.gridMovimentos.MainView = this.ViewMovimentos;
            this.gridMovimentos.Name = "gridMovimentos";
            this.gridMovimentos.Size = new System.Drawing.Size(775, 409);
            this.gridMovimentos.TabIndex = 56;
            this.gridMovimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMovimentos});
            // ViewMovimentos
            this.ViewMovimentos.GridControl = this.gridMovimentos;
            this.ViewMovimentos.Name = "ViewMovimentos";
            this.ViewMovimentos.OptionsBehavior.AutoPopulateColumns = false;
            this.ViewMovimentos.OptionsSelection.MultiSelect = true;
            this.ViewMovimentos.OptionsView.ColumnAutoWidth = false;
            this.ViewMovimentos.OptionsView.ShowGroupPanel = false;
            // buttonCancel
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(91, 447);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 117;
            this.buttonCancel.Text = "Cancelar";
            // cmdOk
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(6, 447);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 116;
            this.cmdOk.Text = "OK";
            // lblExtratoAdquirenteSelecionado
            this.lblExtratoAdquirenteSelecionado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExtratoAdquirenteSelecionado.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtratoAdquirenteSelecionado.ForeColor = System.Drawing.Color.Black;
            this.lblExtratoAdquirenteSelecionado.Location = new System.Drawing.Point(359, 447);
            this.lblExtratoAdquirenteSelecionado.Name = "lblExtratoAdquirenteSelecionado";
            this.lblExtratoAdquirenteSelecionado.Size = new System.Drawing.Size(425, 17);
            this.lblExtratoAdquirenteSelecionado.TabIndex = 118;
            this.lblExtratoAdquirenteSelecionado.Text = "Registros Selecionados : 0 Total R$ :";
            this.lblExtratoAdquirenteSelecionado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExtratoAdquirenteSelecionado.Visible = false;
            // ConfirmacaoDeConciliacaoDePagamentoForm
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 482);
            this.Controls.Add(this.lblExtratoAdquirenteSelecionado);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfirmacaoDeConciliacaoDePagamentoForm";
            this.Text = "Confirmação da Conciliação de Pagamentos";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMovimentos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Obberel.UI.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridMovimentos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMovimentos;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button cmdOk;
        private System.Windows.Forms.Label lblExtratoAdquirenteSelecionado;
    }
}
