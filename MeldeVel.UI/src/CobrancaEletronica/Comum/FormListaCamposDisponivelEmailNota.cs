using System.Collections.Generic;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;

namespace MeldeVel.UI.CobrancaEletronica
{
    /// <summary>
    /// Lists the template fields available to a text (e-mail, invoice e-mail, renegotiation
    /// report): the field list of FormContratoBancarioCamposObservacaoDiario under the caller's
    /// title.
    /// </summary>
    public class FormListaCamposDisponivelEmailNota : FormContratoBancarioCamposObservacaoDiario
    {
        public FormListaCamposDisponivelEmailNota(List<string> campos, string titulo) : base(campos)
        {
            Text = titulo;
        }
    }
}
