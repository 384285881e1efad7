/*
 * Reads unread payment-link messages from a fixed queue id and turns approved and refused payments
 * into DocumentoWebHook entries. ProcessarNoWebService accepts only ConsultarWebHook, sets the
 * identifier kind to TxId, copies the registration URI into the communicator and runs
 * ConsultarWebHook. ConsultarWebHook decodes each message body as RetornoJustaWebHook and maps its
 * status through ObterStatusRetorno. An approved payment becomes a card occurrence built from the
 * body's amounts and card data plus a payment method id read from a parameter; a refused one
 * becomes a rejected document. Handled messages are marked read with a PUT before their document
 * is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.JustaV1
{
    public class ProcessamentoWebHookJustaV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// Queue id used in both the listing path and the mark-read path; it is a fixed constant,
        /// not read from the parameters.
        /// </summary>
        private const string IdJusta = "justa-cobranca-placeholder";
        /// <summary>
        /// Written as ValidadeCartao on every card occurrence, since RetornoJustaWebHook has no
        /// expiry field.
        /// </summary>
        private const string ValidadeFicticiaCartao = "01/99";

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public ProcessamentoWebHookJustaV1()
        {
            ComunicadorWebService = new IntegracaoWebHookJustaComunicadorV1();
            IntegracaoWebHookApi = new IntegracaoWebHookJustaApiV1();
        }

        protected override object TestarComunicacaoComunicacao()
        {
            throw new Exception("Erro: Teste de comunicação não implementado para esse banco!");
        }

        /// <summary>
        /// Processa o recebimento dos WebHook atuais
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            // Any other process ends here with an exception that names its description, before any
            // request is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;
            // Must run before ConsultarWebHook so that the communicator has a base URI when the
            // path is combined.
            PreencherDadosParaComunicacao();
            ConsultarWebHook();
            return DocumentosWebHook;
        }

        /// <summary>
        /// Consulta os WebHook
        /// </summary>
        private void ConsultarWebHook()
        {
            var complementoUrl = $"receive/{IdJusta}/messages/nao_lidas";
            // The raw RestSharp response is returned; a non-200 status goes to the default branch
            // rather than throwing here.
            var response = (IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.GET, null, complementoUrl);
            switch ((int)(response).StatusCode)
            {
                case (int)HttpStatusCode.OK:

                    var de = new JsonDeserializer();
                    var resultadoDeserializado = de.Deserialize<List<RetornoWebHook>>(response);

                    foreach (var docsRecebidos in resultadoDeserializado)
                    {
                        // Each message carries the payment as a JSON string in body, which
                        // Json.NET decodes into RetornoJustaWebHook.
                        var retornoDoServico = JsonConvert.DeserializeObject<RetornoJustaWebHook>(docsRecebidos.body);

                        var documentoWebHook = new DocumentoWebHook();

                        // APPROVED gives BaixaNoCartao and REFUSED gives Rejeitado. Any other
                        // status gives NaoAlterar, and those messages are skipped without being
                        // marked read.
                        var statusDeRetorno = ObterStatusRetorno(retornoDoServico);

                        if (statusDeRetorno == StatusDeBoletoEnum.Rejeitado)
                        {
                            documentoWebHook.Id = retornoDoServico.id;
                            documentoWebHook.StatusRegistro = statusDeRetorno;
                            // The rejected document keeps the raw status and the acquirer message
                            // in ErrosRegistro.
                            documentoWebHook.ErrosRegistro.Add($"Link de Pagamento com Status: [{retornoDoServico.status}] - [{retornoDoServico.acquirerMessage}]");
                            // Only the segment after the first '/' of the message id is sent; an
                            // id without '/' raises IndexOutOfRangeException and ends the loop.
                            MarcarComoLida(docsRecebidos.id.Split('/')[1]);
                            DocumentosWebHook.Add(documentoWebHook);
                        }
                        else if (statusDeRetorno == StatusDeBoletoEnum.BaixaNoCartao)
                        {
                            // Names are upper-cased before they are compared, so letter case does
                            // not matter; a missing parameter leaves null, which is passed to
                            // To<int>() below.
                            var parametroId = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "ID DO METODO DE PAGAMENTO CARTAO")?.Valor;
                            // All three dates come from dateTransaction, trimmed to its date part:
                            // dots are removed, T becomes a space and the text before the first
                            // space is kept.
                            var dtCredTrans = retornoDoServico.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            var dtOcorrenciaTrans = retornoDoServico.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            var dtVencTrans = retornoDoServico.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            // totalLiquidValueCents becomes the credited amount and
                            // totalValueCents the transaction total; both are used as received.
                            var valorTotalBruto = retornoDoServico.totalLiquidValueCents;
                            var valorTotalPorCentos = retornoDoServico.totalValueCents;
                            // When the total is higher, the discount is total minus liquid, so
                            // total 10000 with liquid 9700 gives a discount of 300. When the
                            // liquid value is higher, the surcharge is liquid minus total. Equal
                            // amounts give 0 for both.
                            var valorDesconto = valorTotalPorCentos > valorTotalBruto ? valorTotalPorCentos - valorTotalBruto : decimal.Zero;
                            var valorAcrescimo = valorTotalPorCentos < valorTotalBruto ? valorTotalBruto - valorTotalPorCentos : decimal.Zero;
                            // The card number and nsu are used as received, the expiry is the
                            // fixed constant, and the installments are parsed from text.
                            var cartaoBaixa = new OcorrenciaCobrancaCartao
                            {
                                NumeroDoCartao = retornoDoServico.cardNumber,
                                Comprovante = retornoDoServico.nsu,
                                ValidadeCartao = ValidadeFicticiaCartao,
                                ValorTotalTransacao = valorTotalPorCentos,
                                Parcelas = retornoDoServico.installments.To<int>(),
                                IdMetodoPagamentoCartao = parametroId.To<int>()
                            };
                            // Pagamento is always true here, because this branch is reached only
                            // when status is APPROVED.
                            var ocorrenciaCobranca = new OcorrenciaCobranca
                            {
                                OcorrenciaCodigo = "00",
                                HistoricoDiario = $"Pagamento do Link Aprovado - Codigo de autorização [{retornoDoServico.authorizationCode}]",
                                ValorCredito = valorTotalBruto,
                                DataCredito = dtCredTrans.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                                DataOcorrencia =  dtOcorrenciaTrans.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                                Banco = IntegracaoWebHook.BancoCodigo,
                                Pagamento = retornoDoServico.status == "APPROVED",
                                ValorDesconto = valorDesconto,
                                ValorJurosPago = valorAcrescimo,
                                TxIdPix = retornoDoServico.id,
                                OcorrenciaCobrancaCartao = cartaoBaixa,
                                EhCartao = true,
                                DataVencimentoTitulo = dtVencTrans.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy")
                            };
                            documentoWebHook.Id = retornoDoServico.id;
                            documentoWebHook.StatusRegistro = statusDeRetorno;
                            // Joins description and acquirerMessage with " - "; a null part
                            // becomes empty in C# string concatenation.
                            documentoWebHook.Observacoes = retornoDoServico.description + " - " + retornoDoServico.acquirerMessage;
                            documentoWebHook.OcorrenciaCobranca = ocorrenciaCobranca;
                            // ErrosRegistro is replaced by a new list that holds only the acquirer
                            // message.
                            documentoWebHook.ErrosRegistro = new List<string> { retornoDoServico.acquirerMessage };
                            MarcarComoLida(docsRecebidos.id.Split('/')[1]);
                            DocumentosWebHook.Add(documentoWebHook);
                        }
                    }
                    return;

                default:
                    if (string.IsNullOrEmpty(response.Content))
                    {
                        // With no body, RestSharp's transport error message is the only detail,
                        // and it is raised as an exception.
                        throw new Exception($"Erro [{response.ErrorMessage}] ao consultar WebHook");
                    }
                    var deserializer = new JsonDeserializer();
                    var erro = deserializer.Deserialize<RetornoErroWebHook>(response);
                    erro.status = response.StatusCode.ToString();
                    // An error body is decoded as a single object and given the status text, then
                    // the method returns normally, so DocumentosWebHook is unchanged and no
                    // exception reaches the caller.
                    return;
            }

        }

        private void MarcarComoLida(string messageId)
        {
            // Path of one message in the same fixed queue; the communicator does not read the PUT
            // response.
            var complementoUrl = $"receive/{IdJusta}/messages/nao_lidas/{messageId}";
            ComunicadorWebService.MarcarComoLida(complementoUrl);
        }
        /// <summary>
        /// Obtém o status do Boleto com base no status de Retorno
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetorno(RetornoJustaWebHook sucesso)
        {
            // The comparison is an exact, case-sensitive string match; a null status falls through
            // to default.
            switch (sucesso.status)
            {
                case "APPROVED":
                    return StatusDeBoletoEnum.BaixaNoCartao;
                case "REFUSED":
                    return StatusDeBoletoEnum.Rejeitado;
                default:
                    return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }

        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            // Returns the integration unchanged without reading the response.
            return IntegracaoWebHook;
        }
    }

    /// <summary>
    /// JSON shape of a payment-link message body. installments arrives as text and is parsed with
    /// To&lt;int&gt;(), while the two amount fields are decimals.
    /// </summary>
    public class RetornoJustaWebHook
    {
        public string legalDocument { get; set; }
        public string id { get; set; }
        public string status { get; set; }
        public string authorizationCode { get; set; }
        public string nsu { get; set; }
        public string saleProduct { get; set; }
        public string acquirerMessage { get; set; }
        public string description { get; set; }
        public string flagName { get; set; }
        public string cardNumber { get; set; }
        public string installments { get; set; }
        public decimal totalValueCents { get; set; }
        public decimal totalLiquidValueCents { get; set; }
        public string dateTransaction { get; set; }
        public string saleType { get; set; }
    }
}
