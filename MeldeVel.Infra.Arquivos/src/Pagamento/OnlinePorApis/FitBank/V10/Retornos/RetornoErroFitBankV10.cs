/*
 * Holds a FitBank error reply: a code, a message, key/value validation items and the Success flag.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    internal class RetornoErroFitBankV10
    {
        public string Codigo { get; set; }
        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public bool Success { get; set; }
    }
}
