using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Parcelas;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Lists the installments a batch could not turn into payments.
    /// </summary>
    public class ListaParcelasNaoGeradasForm : ListaSomenteLeituraForm
    {
        public ListaParcelasNaoGeradasForm(List<Parcela> listaParcelaNaoGeradas)
            : base("Parcelas não geradas", listaParcelaNaoGeradas) { }
    }
}
