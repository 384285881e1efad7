/*
 * Wraps a FitBank GPS query reply, with the record as a JSON string in GPS. Validation starts as
 * an empty list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoConsultaGpsFitBankV10
    {
        public RetornoSucessoConsultaGpsFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public string GPS { get; set; }
        /// <summary>
        /// Parses GPS again on each read into a new object; a null GPS makes JsonConvert throw
        /// ArgumentNullException.
        /// </summary>
        public Gps Gps
        {
            get
            {
                return JsonConvert.DeserializeObject<Gps>(GPS);
            }
        }
        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
