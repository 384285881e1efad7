using System.Collections.Generic;
using MeldeVel.UI.CobrancaEletronica;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>Lists, one a line, the fields a customized e-mail template can use: the shared field-list dialog.</summary>
    public class ListaCamposDisponivelEmailCustomizadoForm : FormListaCamposDisponivelEmailNota
    {
        public ListaCamposDisponivelEmailCustomizadoForm(List<string> campos, string titulo) : base(campos, titulo)
        {
        }
    }
}
