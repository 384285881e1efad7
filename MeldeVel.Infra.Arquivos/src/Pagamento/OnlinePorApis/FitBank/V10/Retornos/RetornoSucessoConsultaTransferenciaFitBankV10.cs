/*
 * Wraps a FitBank transfer query reply, with the transfer as a JSON string in Transferencia.
 * Validation starts as an empty list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoConsultaTransferenciaFitBankV10
    {
        public RetornoSucessoConsultaTransferenciaFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public string Transferencia { get; set; }
        /// <summary>
        /// The this qualifier selects the string property, not the type of the same name; a null
        /// string makes JsonConvert throw ArgumentNullException.
        /// </summary>
        public Transferencia Transf
        {
            get
            {
                return JsonConvert.DeserializeObject<Transferencia>(this.Transferencia);
            }
        }

        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
