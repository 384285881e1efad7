using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>Lists, one a line, the fields a customized e-mail template can use.</summary>
    public class ListaCamposDisponivelEmailCustomizadoForm : Obberel.UI.Form
    {
        public ListaCamposDisponivelEmailCustomizadoForm(List<string> campos, string titulo)
        {
            Text = titulo;
            Size = new System.Drawing.Size(450, 350);
            var camposEdit = new MemoEdit { Dock = DockStyle.Fill, Lines = campos.ToArray() };
            camposEdit.Properties.ReadOnly = true;
            Controls.Add(camposEdit);
            Controls.Add(BarraDeBotoes(Botao("OK", (s, e) => { DialogResult = DialogResult.OK; Close(); })));
        }
    }
}
