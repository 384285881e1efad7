using System.Collections.Generic;
using MeldeVel.Dominio.Parceiros;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Lists the partners whose receipts were not e-mailed because they have no e-mail address.
    /// </summary>
    public class ListaParceirosLogsEnvioEmailForm : ListaSomenteLeituraForm
    {
        public ListaParceirosLogsEnvioEmailForm(List<Parceiro> listaParceirosSemEmail)
            : base("Parceiros sem e-mail", listaParceirosSemEmail) { }
    }
}
