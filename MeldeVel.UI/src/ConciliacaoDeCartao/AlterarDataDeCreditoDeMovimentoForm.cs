using System;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    /// <summary>
    /// Asks for the new credit date of the selected acquirer-statement movements; the caller reads DataCredito
    /// after an OK result.
    /// </summary>
    public class AlterarDataDeCreditoDeMovimentoForm : FormDeData
    {
        public DateTime DataCredito => Data;

        public AlterarDataDeCreditoDeMovimentoForm() : base("Alterar Data de Crédito", "Data de Crédito") { }
    }
}
