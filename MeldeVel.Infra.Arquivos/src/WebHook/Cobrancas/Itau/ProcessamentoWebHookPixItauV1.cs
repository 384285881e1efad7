/*
 * Polls the Itau PIX webhook queue for unread messages and turns each paid PIX charge into a
 * settled DocumentoWebHook. ProcessarNoWebService accepts only the ConsultarWebHook process, sets
 * TxId as the identifier type, copies the registration URI into the communicator and then calls
 * ConsultarWebHook. That method builds the queue path from the "ID DO WEBHOOK" parameter, reads
 * the message list and parses each body. Once all messages have parsed, it marks their ids read
 * through the communicator's PUT. The collected documents are returned through DocumentosWebHook.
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

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.Itau
{
    public class ProcessamentoWebHookPixItauV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// Parameter names are upper-cased before they are compared with this constant, so a
        /// parameter written in any case matches.
        /// </summary>
        private const string ParametroIdWebHook = "ID DO WEBHOOK";
        /// <summary>
        /// Wires up the Itau PIX communicator and API descriptor that this processor calls through.
        /// </summary>
        public ProcessamentoWebHookPixItauV1() {	
            ComunicadorWebService = new IntegracaoWebHookPixItauComunicadorV1();	
            IntegracaoWebHookApi = new IntegracaoWebHookPixItauApiV1();	
        }

        /// <summary>
        /// Any request to test communication fails with an exception.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {	
            throw new Exception("Erro: Teste de comunicação não implementado para esse banco!");	
        }

        protected internal override object ProcessarNoWebService()
        {
            // Any other process type throws before a network call is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception(	
                $"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum =
                TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;

            // This must run before ConsultarWebHook, because the communicator builds every URL
            // from the WsBaseUri set here.
            PreencherDadosParaComunicacao();
            ConsultarWebHook();
            return DocumentosWebHook;
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        // ReSharper disable once MemberCanBeMadeStatic.Local
        // ReSharper disable once ParameterOnlyUsedForPreconditionCheck.Local
        private void ConsultarWebHook()
        {
            // FirstOrDefault takes the first match if the parameter appears more than once. A
            // missing parameter or a null value falls back to an empty string, which is rejected
            // below.
            var complementoUrl = IntegracaoWebHook.ParametrosApi.FirstOrDefault(
                p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";
            if (string.IsNullOrEmpty(complementoUrl))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api " +
                                    $"{IntegracaoWebHookApi.CodigoApi}-{IntegracaoWebHookApi.DescricaoApi}");

            // With a parameter value of 123, the request path becomes
            // receive/123/messages/nao_lidas under the registration URI.
            complementoUrl = $"receive/{complementoUrl}/messages/nao_lidas";

            var response =
                (IRestResponse) ComunicadorWebService.ExecutarRequisicao(Method.GET, null, complementoUrl);
            // Any status other than 200 ends in an exception, so a failed poll returns no
            // documents.
            switch ((int) response.StatusCode)
            {
                case 200:
                    // The body must be a JSON array of messages, each carrying an id and a body
                    // that holds the PIX payload as a JSON string.
                    var docListWebHook = new JsonDeserializer()
                        .Deserialize<List<RetornoWebHook>>(response);

                    // Messages are marked as read only after every message has parsed, so a
                    // message that throws leaves the whole poll unread and no read payment is lost.
                    var mensagensLidas = new List<string>();
                    foreach (var item in docListWebHook)
                    {
                        // ISO dates in the payload are converted to local time, so horario and the
                        // dates derived from it below are in the server's time zone.
                        RetornoItauWebHookPix sucesso = JsonConvert.DeserializeObject<RetornoItauWebHookPix>(item.body, new JsonSerializerSettings
                        {
                            DateFormatHandling = DateFormatHandling.IsoDateFormat,
                            DateTimeZoneHandling = DateTimeZoneHandling.Local
                        });
                        foreach (var pix in sucesso.pix)
                        {
                            // An entry without componentesValor creates no document, but its
                            // message is still queued to be marked read, so it is not returned
                            // again.
                            if (pix.componentesValor==null)
                            {
                                // The message id is the segment after the first slash of item.id,
                                // so q/7 gives 7. It is added once per PIX entry, so a message
                                // with several entries is marked read several times.
                                mensagensLidas.Add(item.id.Split('/')[1]);
                                continue;
                            }
                            var documento = new DocumentoWebHook {JsonRetorno = item.body};
                            // Both the credit date and the occurrence date come from the payment
                            // time horario.
                            var dataVencimento =  pix.horario;
                            var dataMovimento =  pix.horario;
                            var valorPago = pix.valor;
                            var valorTitulo = pix.componentesValor.original.valor;
                            // A payment below the original amount books the shortfall as discount:
                            // original 100.00 paid as 95.00 gives discount 5.00. Paying the full
                            // amount or more gives 0.
                            var valorDesc = valorTitulo > valorPago ? valorTitulo - valorPago : 0;
                            // Absent interest or fine components count as 0.
                            var valorJuros = pix.componentesValor.juros?.valor ?? 0;
                            var valorMulta = pix.componentesValor.multa?.valor ?? 0;
                            // Each entry becomes a payment with occurrence code 00, the paid
                            // amount as credit and the integration's bank code.
                            var registro = new OcorrenciaCobranca
                            {
                                OcorrenciaCodigo = "00",
                                HistoricoDiario =
                                    $"CR Boleto API PIX [{pix.txid}] Aprovado",
                                ValorCredito =  valorPago,
                                DataCredito = dataVencimento.ConverteDataParaString("dd/MM/yyyy"),
                                DataOcorrencia = dataMovimento.ConverteDataParaString("dd/MM/yyyy"),
                                Banco = IntegracaoWebHook.BancoCodigo,
                                Pagamento = true,
                                ValorDesconto = valorDesc,
                                ValorJurosPago = valorJuros,
                                ValorMultaPaga = valorMulta
                            };
                            // Id carries the PIX txid, which matches the TxId identifier type set
                            // in ProcessarNoWebService.
                            documento.Id= pix.txid;
                            documento.StatusRegistro = StatusDeBoletoEnum.Baixado;
                            documento.Observacoes= registro.HistoricoDiario;
                            documento.OcorrenciaCobranca = registro;

                            mensagensLidas.Add(item.id.Split('/')[1]);
                            DocumentosWebHook.Add(documento);
                        }
                    }
                    // This runs only after the loop finishes without an exception and sends one
                    // PUT per collected id.
                    mensagensLidas.ForEach(MarcarComoLida);
                    break;
                default:
                    // An error status with no body is reported with RestSharp's error message,
                    // which covers transport failures.
                    if (string.IsNullOrEmpty(response.Content))
                    {
                        throw new Exception($"Erro [{response.ErrorMessage}] ao consultar WebHook");
                    }

                    // The error body is read as a list and its first entry receives the HTTP
                    // status text. The exception thrown next carries the numeric status and the
                    // raw content.
                    var erroWebHookRetorno = new JsonDeserializer()
                        .Deserialize<List<RetornoErroWebHook>>(response);
                    var erro = erroWebHookRetorno?.FirstOrDefault();
                    if (erro != null)
                        erro.status = response.StatusCode.ToString();
                    throw new Exception($"Erro [{(int)response.StatusCode}] ao consultar WebHook: {response.Content}");
            }
        }
        
        // ReSharper disable once MemberCanBeMadeStatic.Local
        // ReSharper disable once ParameterOnlyUsedForPreconditionCheck.Local
        private void MarcarComoLida(string messageId)
        {
            // Repeats the parameter lookup from ConsultarWebHook for each message and appends the
            // id to the same queue path, so id 7 gives receive/123/messages/nao_lidas/7.
            var complementoUrl = IntegracaoWebHook.ParametrosApi.FirstOrDefault(
                p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";
            if (string.IsNullOrEmpty(complementoUrl))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api");
            complementoUrl =
                $"receive/{complementoUrl}/messages/nao_lidas/{messageId}";
            ComunicadorWebService.MarcarComoLida(complementoUrl);
        }
        /// <summary>
        /// Points the communicator at the integration's WsUriRegistro rather than the descriptor's
        /// constant UriRegistro.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }
        
        /// <summary>
        /// No response conversion is done; the integration object is returned unchanged.
        /// </summary>
        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService) =>
            IntegracaoWebHook;
    }
}
