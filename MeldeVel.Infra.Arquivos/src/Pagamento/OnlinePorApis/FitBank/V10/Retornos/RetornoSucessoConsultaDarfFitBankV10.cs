/*
 * Wraps a FitBank DARF query reply, with the record as a JSON string in DARF. Validation starts as
 * an empty list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoConsultaDarfFitBankV10
    {
        public RetornoSucessoConsultaDarfFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public string DARF { get; set; }
        /// <summary>
        /// Parses DARF again on each read; a null DARF makes JsonConvert throw
        /// ArgumentNullException.
        /// </summary>
        public DarfNormal DarfNormal
        {
            get
            {
                return JsonConvert.DeserializeObject<DarfNormal>(DARF);
            }
        }
        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
