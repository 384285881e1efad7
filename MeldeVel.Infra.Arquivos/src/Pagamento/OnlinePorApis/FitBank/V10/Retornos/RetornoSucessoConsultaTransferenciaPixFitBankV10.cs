/*
 * Wraps a FitBank Pix-out query reply, which holds a list of transfers instead of a single JSON
 * string. Validation starts empty.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoConsultaTransferenciaPixFitBankV10
    {
        public RetornoSucessoConsultaTransferenciaPixFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public List<TransferenciaPix> PixOutList { get; set; }
        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
