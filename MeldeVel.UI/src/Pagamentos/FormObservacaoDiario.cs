/*
 * Builds a dialog with three tabs, each pairing a memo editor with a list of field names. The
 * constructor seeds both the properties and the editors from the passed templates. Only
 * cmdOK_Click copies editor text back, so a cancelled dialog leaves the three properties at the
 * values the caller supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Edits a payment contract's three journal-remark templates (payments, transfers between accounts, transfers
    /// to customers), each beside the fields it can use; the caller reads the three templates after an OK result.
    /// </summary>
    public class FormObservacaoDiario : Obberel.UI.Form
    {
        /// <summary>
        /// The editors are fields so that cmdOK_Click can read them after Aba has placed each one
        /// in its tab.
        /// </summary>
        private readonly MemoEdit templateEdit = new MemoEdit { Dock = DockStyle.Fill };
        private readonly MemoEdit templateTransfEntreContasEdit = new MemoEdit { Dock = DockStyle.Fill };
        private readonly MemoEdit templateTransfParaClienteEdit = new MemoEdit { Dock = DockStyle.Fill };

        /// <summary>
        /// Set in the constructor from the arguments, so after Cancel these still return the
        /// original templates.
        /// </summary>
        public string Template { get; private set; }
        public string TemplateTransfEntreContas { get; private set; }
        public string TemplateTransfParaCliente { get; private set; }

        public FormObservacaoDiario(Dictionary<string, object> camposParcela, Dictionary<string, object> camposTransfEntreContas,
            Dictionary<string, object> camposTransfParaCliente, string template, string templateTransfEntreContas,
            string templateTransfParaCliente, string tituloDaTela = "Observação Diário")
        {
            Template = template;
            TemplateTransfEntreContas = templateTransfEntreContas;
            TemplateTransfParaCliente = templateTransfParaCliente;
            Text = tituloDaTela;
            Size = new System.Drawing.Size(600, 350);
            var abas = new TabControl { Dock = DockStyle.Fill };
            abas.TabPages.Add(Aba("Pagamentos", templateEdit, template, camposParcela));
            abas.TabPages.Add(Aba("Transferência entre Contas", templateTransfEntreContasEdit, templateTransfEntreContas, camposTransfEntreContas));
            abas.TabPages.Add(Aba("Transferência para Cliente", templateTransfParaClienteEdit, templateTransfParaCliente, camposTransfParaCliente));
            Controls.Add(abas);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
        }

        /// <summary>A tab with the template editor and, beside it, the fields; a double click puts "{field}" in.</summary>
        private static TabPage Aba(string titulo, MemoEdit editor, string template, Dictionary<string, object> campos)
        {
            editor.Text = template;
            var listaDeCampos = new ListBox { Dock = DockStyle.Right, Width = 180 };
            // A null field dictionary gives an empty list instead of throwing. Only the keys are
            // listed; the values are never read here.
            listaDeCampos.Items.AddRange((campos ?? new Dictionary<string, object>()).Keys.Cast<object>().ToArray());
            listaDeCampos.DoubleClick += (s, e) =>
            {
                // The field is appended at the end of the text, not at the caret. In the
                // interpolation "{{" and "}}" yield literal braces, so a key "Valor" adds
                // "{Valor}".
                if (listaDeCampos.SelectedItem != null) editor.Text += $"{{{listaDeCampos.SelectedItem}}}";
            };
            var aba = new TabPage(titulo);
            aba.Controls.Add(editor);
            aba.Controls.Add(listaDeCampos);
            return aba;
        }

        /// <summary>
        /// Copies all three editors back, including tabs the user never opened, which keep the text
        /// the constructor put there.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            Template = templateEdit.Text;
            TemplateTransfEntreContas = templateTransfEntreContasEdit.Text;
            TemplateTransfParaCliente = templateTransfParaClienteEdit.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
