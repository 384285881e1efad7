/*
 * Asks the user for an export directory and hands it back through DiretorioExportacao. The caller
 * shows the dialog, checks for DialogResult.OK, then reads the property. Ok copies the trimmed
 * text box into it; Cancel closes without touching it, so it keeps its previous value, null by
 * default. The folder picker only fills the text box, and the box gets focus once the form is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obberel.UI;
using Obberel.UI.Helpers;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public class FormDiretorioExportacao : Obberel.UI.Form
    {
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.Button okButton;
        private Obberel.UI.StaticText discountPercentStaticText;
        private Obberel.UI.EditText diretorioExportacaoEdit;
        private Obberel.UI.StaticText discountPercentStatiText;
        private Obberel.UI.ChooseButton cmdDirectoryRemittence;
        private IContainer components = null;

        public FormDiretorioExportacao()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only okButton_Click writes this, from the trimmed edit text.
        /// </summary>
        public string DiretorioExportacao { get; set; }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, "  C:\Export  " becomes "C:\Export", and an empty box gives an
                // empty string.
                DiretorioExportacao = diretorioExportacaoEdit.Text?.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdDirectoryRemittence_Click(object sender, EventArgs e)
        {
            try
            {
                // The picked path replaces the box text only on OK; cancelling the picker keeps
                // whatever was typed.
                var folderBrowserDialog1 = new FolderBrowserDialog();
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    diretorioExportacaoEdit.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void FormDiretorioExportacao_Shown(object sender, EventArgs e)
        {
            try
            {
                // Runs in Shown, after the form is visible, so that the edit box can actually take
                // focus.
                diretorioExportacaoEdit.Focus();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new Obberel.UI.Button();
            this.cancelButton = new Obberel.UI.Button();
            this.discountPercentStaticText = new Obberel.UI.StaticText();
            this.diretorioExportacaoEdit = new Obberel.UI.EditText();
            this.discountPercentStatiText = new Obberel.UI.StaticText();
            this.cmdDirectoryRemittence = new Obberel.UI.ChooseButton();
            ((ISupportInitialize)(this.diretorioExportacaoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new Point(9, 117);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Ok";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                                        | AnchorStyles.Left)));
            this.cancelButton.Location = new Point(90, 117);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // discountPercentStaticText
            // 
            this.discountPercentStaticText.ForeColor = Color.FromArgb(40, 40, 40);
            this.discountPercentStaticText.LinkedTo = null;
            this.discountPercentStaticText.Location = new Point(12, 17);
            this.discountPercentStaticText.Name = "discountPercentStaticText";
            this.discountPercentStaticText.Size = new Size(180, 17);
            this.discountPercentStaticText.TabIndex = 2;
            this.discountPercentStaticText.Text = "Percentual de Desconto ";
            // 
            // diretorioExportacaoEdit
            // 
            this.diretorioExportacaoEdit.DataSourceInformation = null;
            this.diretorioExportacaoEdit.DataType = BoDataType.dt_SHORT_TEXT;
            this.diretorioExportacaoEdit.DecimalPlaces = 0;
            this.diretorioExportacaoEdit.Location = new Point(129, 27);
            this.diretorioExportacaoEdit.Name = "diretorioExportacaoEdit";
            this.diretorioExportacaoEdit.Properties.AllowMouseWheel = false;
            this.diretorioExportacaoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.diretorioExportacaoEdit.Properties.Appearance.Options.UseFont = true;
            this.diretorioExportacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.diretorioExportacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.diretorioExportacaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.diretorioExportacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.diretorioExportacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.diretorioExportacaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.diretorioExportacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.diretorioExportacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.diretorioExportacaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.diretorioExportacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.diretorioExportacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.diretorioExportacaoEdit.Properties.AutoHeight = false;
            this.diretorioExportacaoEdit.Size = new Size(441, 17);
            this.diretorioExportacaoEdit.TabIndex = 7;
            // 
            // discountPercentStatiText
            // 
            this.discountPercentStatiText.ForeColor = Color.FromArgb(40, 40, 40);
            this.discountPercentStatiText.LinkedTo = this.diretorioExportacaoEdit;
            this.discountPercentStatiText.Location = new Point(6, 27);
            this.discountPercentStatiText.Name = "discountPercentStatiText";
            this.discountPercentStatiText.Size = new Size(123, 17);
            this.discountPercentStatiText.TabIndex = 6;
            this.discountPercentStatiText.Text = "Diretório Exportação";
            // 
            // cmdDirectoryRemittence
            // 
            this.cmdDirectoryRemittence.Location = new Point(576, 27);
            this.cmdDirectoryRemittence.Name = "cmdDirectoryRemittence";
            this.cmdDirectoryRemittence.Size = new Size(17, 16);
            this.cmdDirectoryRemittence.TabIndex = 169;
            this.cmdDirectoryRemittence.Text = "chooseButton2";
            this.cmdDirectoryRemittence.Visible = false;
            this.cmdDirectoryRemittence.Click += new EventHandler(this.cmdDirectoryRemittence_Click);
            // 
            // FormDiretorioExportacao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(615, 154);
            this.Controls.Add(this.cmdDirectoryRemittence);
            this.Controls.Add(this.diretorioExportacaoEdit);
            this.Controls.Add(this.discountPercentStatiText);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDiretorioExportacao";
            this.Text = "Diretório para Exportação";
            this.TopMost = true;
            this.Shown += new EventHandler(this.FormDiretorioExportacao_Shown);
            ((ISupportInitialize)(this.diretorioExportacaoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
