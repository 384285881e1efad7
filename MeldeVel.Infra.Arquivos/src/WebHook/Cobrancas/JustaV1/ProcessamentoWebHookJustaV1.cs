/*
 * Polls a fixed webhook queue for card payment-link results and turns each approved or refused
 * transaction into a DocumentoWebHook. ProcessarNoWebService accepts only ConsultarWebHook, sets
 * TxId as the identifier type, copies the registration URI into the communicator and runs
 * ConsultarWebHook. Each message body is parsed into RetornoJustaWebHook and classified by
 * ObterStatusRetorno. Refusals become rejected documents with an error text, approvals become card
 * settlements with amounts converted from cents, and other statuses are left unread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.JustaV1
{
    public class ProcessamentoWebHookJustaV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// This queue identifier goes into every request path; unlike the Itau processor's queue
        /// id, it is a constant and is not read from ParametrosApi.
        /// </summary>
        private const string IdJusta = "empresa-justa-cobranca-1";

        /// <summary>
        /// The payload carries no card expiry, so this fixed value fills ValidadeCartao on every
        /// card occurrence.
        /// </summary>
        private const string ValidadeFicticiaCartao = "01/99";

        public ProcessamentoWebHookJustaV1() {	
            ComunicadorWebService = new IntegracaoWebHookJustaComunicadorV1();	
            IntegracaoWebHookApi = new IntegracaoWebHookJustaApiV1();	
        }

        protected override object TestarComunicacaoComunicacao()
        {	
            throw new Exception("Erro: Teste de comunicação não implementado para esse banco!");	
        }

        protected internal override object ProcessarNoWebService()
        {
            // Any other process type throws before a request is sent.
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception(	
                $"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum =
                TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;

            // This runs first because the communicator builds its URLs from the WsBaseUri set
            // here.
            PreencherDadosParaComunicacao();
            ConsultarWebHook();
            return DocumentosWebHook;
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        // ReSharper disable once MemberCanBeMadeStatic.Local
        // ReSharper disable once ParameterOnlyUsedForPreconditionCheck.Local
        private void ConsultarWebHook()
        {
            // Both the read path and the mark-read path are built on this same queue segment.
            var complementoUrl = $"receive/{IdJusta}/messages/nao_lidas";

            var response =
                (IRestResponse) ComunicadorWebService.ExecutarRequisicao(Method.GET, null, complementoUrl);
            // Only 200 yields documents; any other status throws, with the error body when there
            // is one.
            switch ((int) response.StatusCode)
            {
                case 200:
                    // Expects a JSON array of messages whose body field holds the transaction as a
                    // JSON string.
                    var docListWebHook = new JsonDeserializer()
                        .Deserialize<List<RetornoWebHook>>(response);

                    // Messages are marked as read only after every message has parsed, so a
                    // message that throws leaves the whole poll unread and no read payment is lost.
                    var mensagensLidas = new List<string>();
                    foreach (var item in docListWebHook)
                    {
                        // These settings affect only DateTime members; dateTransaction is a string
                        // and is parsed by hand below.
                        RetornoJustaWebHook sucesso = JsonConvert.DeserializeObject<RetornoJustaWebHook>(item.body, new JsonSerializerSettings
                        {
                            DateFormatHandling = DateFormatHandling.IsoDateFormat,
                            DateTimeZoneHandling = DateTimeZoneHandling.Local
                        });
                        var documento = new DocumentoWebHook {JsonRetorno = item.body};
                        // The status selects one of three paths below: a rejected document, a card
                        // settlement, or skipping the message.
                        var statusRegistro = ObterStatusRetorno(sucesso);
                        // ReSharper disable once InvertIf
                        if (statusRegistro == StatusDeBoletoEnum.Rejeitado)
                        {
                            // A refused transaction yields a document with only Id, status and an
                            // error text; it carries no OcorrenciaCobranca.
                            documento.Id= sucesso.id;
                            documento.StatusRegistro = statusRegistro;
                            documento.ErrosRegistro.Add($"Link de Pagamento com Status: [{sucesso.status}] - [{sucesso.acquirerMessage}]");

                            // Refusals are marked read, so the next poll does not return them.
                            mensagensLidas.Add(item.id.Split('/')[1]);
                            DocumentosWebHook.Add(documento);
                            continue;
                        }  
                        // A status other than APPROVED or REFUSED gets no document and its message
                        // is not marked read, so it stays in the queue and is read again on the
                        // next poll.
                        if (statusRegistro != StatusDeBoletoEnum.BaixaNoCartao)
                        {
                            continue;
                        }  
                        // Read from the integration parameters, comparing names after
                        // upper-casing; a missing parameter leaves null for the To<int> conversion
                        // below.
                        var idMetodoPagamentoCartao = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "ID DO METODO DE PAGAMENTO CARTAO")?.Valor;
                        // Dots are removed, T becomes a space, and the text before the first space
                        // is kept. That date part is parsed as yyyy-MM-dd, and the same value
                        // feeds the due, credit and occurrence dates.
                        var dataVencimento =  sucesso.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                        var dataCredito =  sucesso.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                        var dataOcorrencia =  sucesso.dateTransaction.Replace(".", "").Replace("T", " ").Split(' ')[0];
                        // Cent amounts become currency, so 9700 cents gives 97.00.
                        var valorPago = sucesso.totalLiquidValueCents / 100m;
                        var valorTitulo = sucesso.totalValueCents / 100m;
                        // The difference between gross and net value is booked as interest. Gross
                        // 100.00 with net 97.00 gives interest 3.00 and discount 0.
                        var valorJuros = valorTitulo > valorPago ? valorTitulo - valorPago : 0;
                        // A net value above the gross value is booked as discount: gross 100.00
                        // with net 102.00 gives discount 2.00 and interest 0.
                        var valorDesc = valorTitulo < valorPago ? valorPago - valorTitulo : 0;
                        // Card details come straight from the payload, and installments arrives as
                        // a string that is converted to int.
                        var ocorrencia = new OcorrenciaCobrancaCartao
                        {
                            NumeroDoCartao = sucesso.cardNumber,
                            Comprovante = sucesso.nsu,
                            ValidadeCartao = ValidadeFicticiaCartao,
                            ValorTotalTransacao = valorTitulo,
                            Parcelas = sucesso.installments.To<int>(),
                            IdMetodoPagamentoCartao = idMetodoPagamentoCartao.To<int>()
                        };
                        // Each approved transaction becomes a card payment with occurrence code
                        // 00, the net value as credit and the transaction id stored in TxIdPix.
                        var registro = new OcorrenciaCobranca
                        {
                            OcorrenciaCodigo = "00",
                            HistoricoDiario = $"Pagamento do Link Aprovado - Codigo de autorização [{sucesso.authorizationCode}]",
                            ValorCredito =  valorPago,
                            DataCredito =  dataCredito.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                            DataOcorrencia = dataOcorrencia.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                            Banco = IntegracaoWebHook.BancoCodigo,
                            Pagamento = sucesso.status == "APPROVED",
                            ValorDesconto = valorDesc,
                            ValorJurosPago = valorJuros,
                            TxIdPix = sucesso.id,
                            OcorrenciaCobrancaCartao = ocorrencia,
                            EhCartao = true,
                            DataVencimentoTitulo = dataVencimento.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy")
                        };
                        // The transaction id becomes the document Id, which matches the TxId
                        // identifier type set in ProcessarNoWebService.
                        documento.Id= sucesso.id;
                        documento.StatusRegistro = statusRegistro;
                        // Observacoes joins the description and the acquirer message with a dash.
                        documento.Observacoes = sucesso.description + " - " + sucesso.acquirerMessage;
                        documento.OcorrenciaCobranca = registro;
                        // On approvals the error list is replaced by a single entry holding the
                        // acquirer message.
                        documento.ErrosRegistro = new List<string>{sucesso.acquirerMessage};

                        mensagensLidas.Add(item.id.Split('/')[1]);
                        DocumentosWebHook.Add(documento);
                    }
                    // Sends one PUT per collected id, and only after every message in the list was
                    // handled without an exception.
                    mensagensLidas.ForEach(MarcarComoLida);
                    break;
                default:
                    // A non-200 status with an empty body is reported with RestSharp's error
                    // message instead of the content.
                    if (string.IsNullOrEmpty(response.Content))
                    {
                        throw new Exception($"Erro [{response.ErrorMessage}] ao consultar WebHook");
                    }

                    // Unlike the Itau processor, this reads the error body as a single object
                    // rather than a list. The exception still carries the numeric status and the
                    // raw content.
                    var erroWebHookRetorno = new JsonDeserializer().Deserialize<RetornoErroWebHook>(response);
                    erroWebHookRetorno.status = response.StatusCode.ToString();
                    throw new Exception($"Erro [{(int)response.StatusCode}] ao consultar WebHook: {response.Content}");
            }
        }
        
        // ReSharper disable once MemberCanBeMadeStatic.Local
        // ReSharper disable once ParameterOnlyUsedForPreconditionCheck.Local
        private void MarcarComoLida(string messageId)
        {
            // Appends the message id to the fixed queue path, so id 7 ends the path with
            // nao_lidas/7.
            var complementoUrl =
                $"receive/{IdJusta}/messages/nao_lidas/{messageId}";
            ComunicadorWebService.MarcarComoLida(complementoUrl);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "approved" in lower case or a null status falls
        /// to NaoAlterar.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetorno(RetornoJustaWebHook sucesso) =>
            sucesso.status switch
            {
                "APPROVED" => StatusDeBoletoEnum.BaixaNoCartao,
                "REFUSED" => StatusDeBoletoEnum.Rejeitado,
                _ => StatusDeBoletoEnum.NaoAlterar
            };

        /// <summary>
        /// Copies the integration's registration URI into the communicator, which both
        /// ConsultarWebHook and MarcarComoLida depend on.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }
        
        /// <summary>
        /// Returns the integration unchanged; no registration response is converted here.
        /// </summary>
        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService) =>
            IntegracaoWebHook;
    }
}
