/*
 * Holds the JSON shapes exchanged with the bank API: the token grant and its error form, the error
 * envelope for statement requests, and the paged statement result with its entries. Property names
 * match the JSON keys directly, which is why they keep the API's casing.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10
{
    public class TokenBancoDoBrasilExtratoV1
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Lifetime in seconds, added to the current time to set ValidadeToken.
        /// </summary>
        public int expires_in { get; set; }
    }

    namespace Retorno
    {

        /// <summary>
        /// Returned by the communicator instead of a token when the grant fails; error and
        /// error_description form the message shown to the caller.
        /// </summary>
        public class ErroTokenBancoDoBrasilExtratoApiV1
        {
            public string error { get; set; }
            public string error_description { get; set; }
        }


        public class RetornoErroBancoDoBrasilExtratoV1
        {
            /// <summary>
            /// Only the first element is read when an exception message is built.
            /// </summary>
            public System.Collections.Generic.List<Erro> erros { get; set; }

        }

        public class Erro
        {
            /// <summary>
            /// For client errors and unlisted statuses, this is overwritten with the numeric HTTP
            /// status before being shown.
            /// </summary>
            public string codigo { get; set; }
            public string versao { get; set; }
            public string mensagem { get; set; }
            public string ocorrencia { get; set; }

        }

    

        public class RetornoSucessoBancoDoBrasilExtratoV1
        {
            public int numeroPaginaAtual { get; set; }
            public int quantidadeRegistroPaginaAtual { get; set; }
            public int numeroPaginaAnterior { get; set; }
            public int numeroPaginaProximo { get; set; }
            public int quantidadeTotalPagina { get; set; }
            public int quantidadeTotalRegistro { get; set; }
            /// <summary>
            /// Each entry becomes one ExtratoTransacao.
            /// </summary>
            public System.Collections.Generic.List<ListaLancamento> listaLancamento { get; set; }
        }

        public class ListaLancamento
        {
            public string indicadorTipoLancamento { get; set; }
            /// <summary>
            /// Expected as ddMMyyyy digits, possibly missing the leading zero of the day.
            /// </summary>
            public string dataLancamento { get; set; }
            public string dataMovimento { get; set; }
            public int codigoAgenciaOrigem { get; set; }
            public int numeroLote { get; set; }
            public string numeroDocumento { get; set; }
            public string codigoHistorico { get; set; }
            public string textoDescricaoHistorico { get; set; }
            /// <summary>
            /// Copied unchanged as the transaction value; the debit or credit type comes from
            /// indicadorSinalLancamento.
            /// </summary>
            public decimal valorLancamento { get; set; }
            /// <summary>
            /// "D" marks a debit; any other non-empty value is read as credit.
            /// </summary>
            public string indicadorSinalLancamento { get; set; }
            public string textoInformacaoComplementar { get; set; }
            public string numeroCpfCnpjContrapartida { get; set; }
            public string indicadorTipoPessoaContrapartida { get; set; }
            public int codigoBancoContrapartida { get; set; }
            public int codigoAgenciaContrapartida { get; set; }
            public string numeroContaContrapartida { get; set; }
            public string textoDvContaContrapartida { get; set; }
        }
    }
}
