/*
 * Error body of a non-OK movimentos response; code and message form the text of the exception that
 * stops the fetch.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20.Retorno
{
    [DelimitedRecord(",")]
    public class RetornoErroPagSeguroV20
    {
        public string code { get; set; }
        public string codeValue { get; set; }
        public string message { get; set; }
        public string path { get; set; }
        public string timestamp { get; set; }
    }
}
