using System;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaEntreContas
{
    partial class MultiplasContasDeOrigemForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridMultiplasContas = new Obberel.UI.DataGrid();
            this.viewMultiplasContas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMultiplasContas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMultiplasContas)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridMultiplasContas
            // 
            this.dataGridMultiplasContas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridMultiplasContas.DontSavePosition = false;
            this.dataGridMultiplasContas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.dataGridMultiplasContas.Location = new System.Drawing.Point(4, 2);
            this.dataGridMultiplasContas.MainView = this.viewMultiplasContas;
            this.dataGridMultiplasContas.Name = "dataGridMultiplasContas";
            this.dataGridMultiplasContas.Size = new System.Drawing.Size(621, 325);
            this.dataGridMultiplasContas.TabIndex = 97;
            this.dataGridMultiplasContas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMultiplasContas});
            // 
            // viewMultiplasContas
            // 
            this.viewMultiplasContas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewMultiplasContas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewMultiplasContas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewMultiplasContas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewMultiplasContas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewMultiplasContas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewMultiplasContas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewMultiplasContas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewMultiplasContas.DetailHeight = 323;
            this.viewMultiplasContas.GridControl = this.dataGridMultiplasContas;
            this.viewMultiplasContas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewMultiplasContas.Name = "viewMultiplasContas";
            this.viewMultiplasContas.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewMultiplasContas.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewMultiplasContas.OptionsView.ColumnAutoWidth = false;
            this.viewMultiplasContas.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewMultiplasContas.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(85, 333);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 21);
            this.cmdCancel.TabIndex = 96;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(4, 333);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 21);
            this.cmdOk.TabIndex = 95;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // MultiplasContasDeOrigemForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 365);
            this.Controls.Add(this.dataGridMultiplasContas);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "MultiplasContasDeOrigemForm";
            this.Text = "Seleção de Múltiplas Contas";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMultiplasContas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMultiplasContas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGrid dataGridMultiplasContas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMultiplasContas;
        private Button cmdCancel;
        private Button cmdOk;
    }
}
