/*
 * Lets the user edit a text template whose placeholders are filled from a dictionary of field
 * values, and shows a sample of the result. The constructor stores the fields and the starting
 * template, builds the controls, then puts the template in the editor and renders it into the
 * read-only sample. Testar and Ok render through ITodasAsTemplateDeString, resolved on each call.
 * Ok also copies the editor text into Template and closes with OK, and the caller reads Template
 * after that. Lista de Campos shows each field with its value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MeldeVel.Dominio.Templates;
using Obberel.UI;
using Obberel.DI;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    public class FormObservacaoDiario : Form
    {
        /// <summary>
        /// Maps each field name to its value; every render and the field list read it, and nothing
        /// in this form changes it.
        /// </summary>
        private Dictionary<string, object> _camposDiario;
        public string Template { get; private set; }
        private StaticText helpStatic;
        private Button fieldListButton;
        private Button cancelButton;
        private Button okButton;
        private EditText sampleEdit;
        private StaticText sampleLabel;
        private EditText templateEdit;
        private StaticText templateLabel;
        private Button testButton;
        private IContainer components = null;

        /// <summary>
        /// Controls exist only after InitializeComponent, so it must run before
        /// InicializarFormulario fills them. The title is set last so it replaces the designer's
        /// default text.
        /// </summary>
        public FormObservacaoDiario(Dictionary<string, object> camposDiario, string campoTemplate,string tituloDaTela = "Observação Diário")
        {
            _camposDiario = camposDiario;
            Template = campoTemplate;
            InitializeComponent();
            InicializarFormulario();
            // Template starts as the caller's value and is overwritten from the editor only by Ok
            // or Testar.
            Text = tituloDaTela;
        }

        private void InicializarFormulario()
        {
            PreencherControles();
        }

        private void PreencherControles()
        {
            templateEdit.Text = Template;
            PreencherExemplo();
        }

        private void PreencherExemplo()
        {

            // The template service is resolved on every call, not stored in a field.
            var todasAsTemplates = this.Resolve<ITodasAsTemplateDeString>();
            // This renders the stored Template, not the editor text, so the editor must be copied
            // into Template first, as PreencherClasse does in Testar.
            var nomeDoCampoFormatado = todasAsTemplates.ObterTemplateDaString(_camposDiario, Template);

            sampleEdit.Text = nomeDoCampoFormatado;
        }

        private void fieldListButton_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder str = new StringBuilder();
                foreach (KeyValuePair<string, object> kvp in _camposDiario)
                    str.AppendLine($"{{{kvp.Key}}}: [{kvp.Value}]");

                MessageBox(str.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If rendering throws, the error is shown, the dialog stays open and Template is
                // left unchanged.
                var todasAsTemplates = this.Resolve<ITodasAsTemplateDeString>();
                var mensagem = todasAsTemplates.ObterTemplateDaString(_camposDiario, templateEdit.Text);
                sampleEdit.Text = mensagem;

                PreencherClasse();

                DialogResult = DialogResult.OK;
                Close();
            }

            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherClasse()
        {
            // Template is the only value the caller reads back, and both Ok and Testar write it
            // here.
            Template = templateEdit.Text;
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Copying the editor text first makes the preview render the edited template. This
                // also changes Template, and Template keeps that value even if the dialog is then
                // cancelled.
                PreencherClasse();
                PreencherExemplo();
            }

            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Just close the form
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the controls are disposed by the base
            // form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Both editors get BeginInit and EndInit around their property setup; sampleEdit is
        /// disabled so the sample can be viewed but not typed into.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormObservacaoDiario));

            helpStatic = new StaticText();
            fieldListButton = new Button();
            cancelButton = new Button();
            okButton = new Button();
            sampleEdit = new EditText();
            sampleLabel = new StaticText();
            templateEdit = new EditText();
            templateLabel = new StaticText();
            testButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(sampleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(templateEdit.Properties)).BeginInit();
            SuspendLayout();

            helpStatic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            helpStatic.ForeColor = Color.FromArgb(40, 40, 40);
            helpStatic.LinkedTo = null;
            helpStatic.Location = new Point(12, 9);
            helpStatic.Name = "helpStatic";
            helpStatic.Size = new Size(517, 47);
            helpStatic.TabIndex = 11;
            helpStatic.Text = resources.GetString("helpStatic.Text");

            fieldListButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            fieldListButton.Location = new Point(426, 160);
            fieldListButton.Name = "fieldListButton";
            fieldListButton.Size = new Size(97, 23);
            fieldListButton.TabIndex = 1;
            fieldListButton.Text = @"Lista de Campos";
            fieldListButton.Click += fieldListButton_Click;

            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.Location = new Point(86, 160);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = @"Cancelar";
            cancelButton.Click += cancelButton_Click;

            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            okButton.Location = new Point(5, 160);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 3;
            okButton.Text = @"Ok";
            okButton.Click += okButton_Click;

            sampleEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            sampleEdit.DataSourceInformation = null;
            sampleEdit.Enabled = false;
            sampleEdit.Location = new Point(147, 87);
            sampleEdit.Name = "sampleEdit";
            sampleEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            sampleEdit.Properties.Appearance.Options.UseFont = true;
            sampleEdit.Properties.Appearance.Options.UseTextOptions = true;
            sampleEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            sampleEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            sampleEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            sampleEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sampleEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            sampleEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            sampleEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            sampleEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            sampleEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            sampleEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            sampleEdit.Properties.AutoHeight = false;
            sampleEdit.Properties.DisplayFormat.FormatString = "f0";
            sampleEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sampleEdit.Properties.EditFormat.FormatString = "f0";
            sampleEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sampleEdit.Size = new Size(382, 17);
            sampleEdit.TabIndex = 6;

            sampleLabel.ForeColor = Color.FromArgb(40, 40, 40);
            sampleLabel.LinkedTo = sampleEdit;
            sampleLabel.Location = new Point(9, 87);
            sampleLabel.Name = "sampleLabel";
            sampleLabel.Size = new Size(138, 17);
            sampleLabel.TabIndex = 4;
            sampleLabel.Text = @"Exemplo";

            templateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            templateEdit.DataSourceInformation = null;
            templateEdit.Location = new Point(147, 64);
            templateEdit.Name = "templateEdit";
            templateEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            templateEdit.Properties.Appearance.Options.UseFont = true;
            templateEdit.Properties.Appearance.Options.UseTextOptions = true;
            templateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            templateEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            templateEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            templateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            templateEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            templateEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            templateEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            templateEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            templateEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            templateEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            templateEdit.Properties.AutoHeight = false;
            templateEdit.Properties.DisplayFormat.FormatString = "f0";
            templateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            templateEdit.Properties.EditFormat.FormatString = "f0";
            templateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            templateEdit.Size = new Size(382, 17);
            templateEdit.TabIndex = 0;

            templateLabel.ForeColor = Color.FromArgb(40, 40, 40);
            templateLabel.LinkedTo = templateEdit;
            templateLabel.Location = new Point(9, 64);
            templateLabel.Name = "templateLabel";
            templateLabel.Size = new Size(138, 17);
            templateLabel.TabIndex = 5;
            templateLabel.Text = @"Template do Histórico";

            testButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            testButton.Location = new Point(345, 160);
            testButton.Name = "testButton";
            testButton.Size = new Size(75, 23);
            testButton.TabIndex = 2;
            testButton.Text = @"Testar";
            testButton.Click += testButton_Click;

            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(535, 195);
            Controls.Add(testButton);
            Controls.Add(helpStatic);
            Controls.Add(fieldListButton);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(sampleEdit);
            Controls.Add(sampleLabel);
            Controls.Add(templateEdit);
            Controls.Add(templateLabel);
            Name = "FormObservacaoDiario";
            Text = @"Observação Diário";
            ((System.ComponentModel.ISupportInitialize)(sampleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(templateEdit.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
