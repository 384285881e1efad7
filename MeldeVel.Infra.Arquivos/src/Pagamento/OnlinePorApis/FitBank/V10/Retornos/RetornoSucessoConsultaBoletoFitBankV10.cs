/*
 * Wraps a FitBank boleto query reply, where the boleto itself arrives as a JSON string in Titulo.
 * Validation starts as an empty list, so it is never null after construction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoSucessoConsultaBoletoFitBankV10
    {
        public RetornoSucessoConsultaBoletoFitBankV10()
        {
            Validation = new List<RetornoValidacaoFitBankV10>();
        }
        public bool Success { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// Parses Titulo again on each read and returns a new Boleto each time; a null Titulo makes
        /// JsonConvert throw ArgumentNullException.
        /// </summary>
        public Boleto Boleto
        {
            get
            {
                return JsonConvert.DeserializeObject<Boleto>(Titulo);
            }
        }

        public string Message { get; set; }
        public List<RetornoValidacaoFitBankV10> Validation { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
