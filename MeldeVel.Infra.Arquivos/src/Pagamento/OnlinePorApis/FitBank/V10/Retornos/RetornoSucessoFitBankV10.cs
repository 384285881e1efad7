/*
 * Holds the FitBank reply to a submission: the document number, an url, and whether the item
 * already existed. Validation starts empty.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoFitBankV10
    {
        public RetornoSucessoFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public string DocumentNumber { get; set; }
        public string Url { get; set; }
        public bool AlreadyExists { get; set; }
        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
    }
}
