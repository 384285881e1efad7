using System;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Asks for the payment date to set on the selected DDA slips; the caller reads DataPagmento after an OK
    /// result.
    /// </summary>
    public class AtualizarDataPagamentoForm : FormDeData
    {
        public DateTime DataPagmento => Data;

        public AtualizarDataPagamentoForm() : base("Atualizar Data de Pagamento", "Data de Pagamento") { }
    }
}
