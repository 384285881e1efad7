/*
 * Shows a list of strings in a small dialog, one string per line in a memo editor, and closes with
 * an OK result when its button is clicked.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public class FormContratoBancarioCamposObservacaoDiario : Obberel.UI.Form
    {
        private readonly List<string> _campos;
        private Obberel.UI.Button okButton;
        private MemoEdit mmCampos;
        private IContainer components = null;

        public FormContratoBancarioCamposObservacaoDiario(List<string> campos)
        {
            // The list is stored before InitializeComponent so that PreencherControles can copy it
            // into the memo once the control exists.
            _campos = campos;
            InitializeComponent();
            PreencherControles();
        }

        private void PreencherControles()
        {
            // ToArray copies the strings, so text typed into the memo never changes the caller's
            // list.
            mmCampos.Lines = _campos.ToArray();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that a ShowDialog call returns OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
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
            okButton = new Obberel.UI.Button();
            mmCampos = new MemoEdit();
            ((ISupportInitialize)mmCampos.Properties).BeginInit();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            okButton.Location = new Point(8, 173);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "Fechar";
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // mmCampos
            // 
            mmCampos.Location = new Point(12, 12);
            mmCampos.Name = "mmCampos";
            mmCampos.Properties.AcceptsTab = true;
            mmCampos.Size = new Size(475, 141);
            mmCampos.TabIndex = 4;
            // 
            // FormContratoBancarioCamposObservacaoDiario
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(501, 205);
            Controls.Add(mmCampos);
            Controls.Add(okButton);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormContratoBancarioCamposObservacaoDiario";
            Text = "Campos do Histórico do Lançamento";
            ((ISupportInitialize)mmCampos.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
