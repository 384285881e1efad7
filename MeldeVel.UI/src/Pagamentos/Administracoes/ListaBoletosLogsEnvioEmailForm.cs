using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Emails;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Lists the receipts whose e-mail failed, with the process log of each.
    /// </summary>
    public class ListaBoletosLogsEnvioEmailForm : ListaSomenteLeituraForm
    {
        public ListaBoletosLogsEnvioEmailForm(List<ComprovanteExcecao> comprovanteExcecao)
            : base("Log de envio de comprovantes por e-mail", comprovanteExcecao) { }
    }
}
