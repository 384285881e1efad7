using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.UI;

namespace MeldeVel.UI.Parceiros
{
    partial class FormSelecaoDeParceiro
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
            cmdOk = new Button();
            grdParceiro = new DataGrid();
            viewParceiro = new GridView();
            staticText7 = new StaticText();
            procurarEdit = new EditText();
            ((System.ComponentModel.ISupportInitialize)grdParceiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)procurarEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(12, 323);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(80, 23);
            cmdOk.TabIndex = 12;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // grdParceiro
            // 
            grdParceiro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdParceiro.DontSavePosition = false;
            grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdParceiro.Location = new System.Drawing.Point(12, 32);
            grdParceiro.MainView = viewParceiro;
            grdParceiro.Name = "grdParceiro";
            grdParceiro.Size = new System.Drawing.Size(775, 285);
            grdParceiro.TabIndex = 91;
            grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewParceiro });
            // 
            // viewParceiro
            // 
            viewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.GridControl = grdParceiro;
            viewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewParceiro.Name = "viewParceiro";
            viewParceiro.OptionsView.ColumnAutoWidth = false;
            viewParceiro.OptionsView.ShowDetailButtons = false;
            viewParceiro.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ChildColumn;
            viewParceiro.OptionsView.ShowGroupPanel = false;
            // 
            // staticText7
            // 
            staticText7.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText7.LinkedTo = procurarEdit;
            staticText7.Location = new System.Drawing.Point(9, 9);
            staticText7.Name = "staticText7";
            staticText7.Size = new System.Drawing.Size(84, 17);
            staticText7.TabIndex = 93;
            staticText7.Text = "Procurar";
            // 
            // procurarEdit
            // 
            procurarEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            procurarEdit.DataSourceInformation = null;
            procurarEdit.Location = new System.Drawing.Point(93, 9);
            procurarEdit.Name = "procurarEdit";

            procurarEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            procurarEdit.Properties.Appearance.Options.UseFont = true;
            procurarEdit.Properties.Appearance.Options.UseTextOptions = true;
            procurarEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            procurarEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            procurarEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            procurarEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            procurarEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            procurarEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            procurarEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            procurarEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            procurarEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            procurarEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            procurarEdit.Properties.AutoHeight = false;
            procurarEdit.Properties.DisplayFormat.FormatString = "n0";
            procurarEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            procurarEdit.Properties.EditFormat.FormatString = "n0";
            procurarEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            procurarEdit.Size = new System.Drawing.Size(348, 17);
            procurarEdit.TabIndex = 92;
            // 
            // FormSelecaoDeParceiro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            Appearance.Options.UseFont = true;
            ClientSize = new System.Drawing.Size(801, 358);

            Controls.Add(staticText7);
            Controls.Add(procurarEdit);
            Controls.Add(grdParceiro);
            Controls.Add(cmdOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            IconOptions.ShowIcon = false;
            Name = "FormSelecaoDeParceiro";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Parceiros de Negócios";
            ((System.ComponentModel.ISupportInitialize)grdParceiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)procurarEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Button cmdOk;
        private GridView viewParceiro;
        private DataGrid grdParceiro;
        private EditText procurarEdit;
        private StaticText staticText7;
    }
}
