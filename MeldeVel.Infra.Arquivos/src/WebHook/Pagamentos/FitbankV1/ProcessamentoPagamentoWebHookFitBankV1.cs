/*
 * Polls the FitBank payment webhook and turns paid and cancelled payments into DocumentoWebHook
 * entries. ProcessarNoWebService accepts only the webhook query and points the communicator at the
 * registry URI; ConsultarWebHook then reads the webhook id parameter, fetches unread messages,
 * parses each body as a payment and finally marks the handled ones read. Results go into
 * DocumentosWebHook, the list IntegracaoWebHook passed in, and any non-200 reply ends in an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.WebHook.Pagamentos.FitbankV1
{
    public class ProcessamentoPagamentoWebHookFitBankV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// Compared against parameter names after upper-casing them, so the stored name may use any
        /// letter case.
        /// </summary>
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        public ProcessamentoPagamentoWebHookFitBankV1()
        {
            // The API descriptor set here supplies the code 450_PG_V1.0 under which the assembly
            // scans register this handler.
            ComunicadorWebService = new IntegracaoPagamentoWebHookFitBankComunicadorV1();
            IntegracaoWebHookApi = new IntegracaoPagamentoWebHookFitBankApiV1();
        }

        protected override object TestarComunicacaoComunicacao()
        {
            throw new Exception($"Erro: Teste de comunicação não implementado para esse banco!");
        }

        protected override internal object ProcessarNoWebService()
        {
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");

            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;
            // Must run before ConsultarWebHook, which sends its request relative to WsBaseUri.
            PreencherDadosParaComunicacao();           
            ConsultarWebHook();
            return DocumentosWebHook;
        }        

        private void ConsultarWebHook()
        {
            // The first parameter whose upper-cased name matches wins; a missing parameter or a
            // null value both become empty and fail the check below.
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor??"";
            if (string.IsNullOrEmpty(idWebHook))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api {IntegracaoWebHookApi.CodigoApi}-{IntegracaoWebHookApi.DescricaoApi}");
      
            // For a webhook id 42 this requests receive/42/messages/nao_lidas under the registry
            // URI.
            var url = $"receive/{idWebHook}/messages/nao_lidas";           
            var resultado = (IRestResponse) ComunicadorWebService.ExecutarRequisicao(Method.GET, null, url);

            switch ((int) resultado.StatusCode)
            {
                case 200:
                    // The 200 body is read as a list of message envelopes; each envelope's body is
                    // itself a JSON string, parsed again below.
                    var sucesso = new JsonDeserializer().Deserialize<List<RetornoWebHook>>(resultado);
                    // Messages are marked as read only after every message has parsed, so a
                    // message that throws leaves the whole poll unread and no read payment is lost.
                    var mensagensLidas = new List<string>();
                    foreach (var retornoWebHook in sucesso)
                    {
                        var retornoNaoLidasPagamentos = JsonConvert.DeserializeObject<RetornoFitBankPagamentoWebHook>(retornoWebHook.body,
                            new JsonSerializerSettings
                            {
                                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                                DateTimeZoneHandling = DateTimeZoneHandling.Local
                            });

                        var documento = new DocumentoWebHook();
                        documento.JsonRetorno = retornoWebHook.body;
                        var statusPagamento = ObterStatusRetornoPagamento(retornoNaoLidasPagamentos);
                        // Dots are dropped, the T becomes a space and only the part before the
                        // first space is kept, so yyyy/MM/ddTHH:mm:ss.fff ends as yyyy/MM/dd. Both
                        // dates are cut for every message before its status is checked, so a
                        // message lacking either one throws.
                        var dataPagamento = retornoNaoLidasPagamentos.PaymentDate.Replace(".", "").Replace("T", " ")
                            .Split(' ')[0];
                        var dataVencimentoPagmento = retornoNaoLidasPagamentos.DueDate.Replace(".", "").Replace("T", " ")
                            .Split(' ')[0];
                        

                        // Only cancelled and paid statuses produce a document and are marked read;
                        // any other status is skipped and stays unread.
                        if (statusPagamento == SituacaoDaOcorrenciaEnum.Cancelado)
                        {
                            documento.Id = retornoNaoLidasPagamentos.DocumentNumber;
                            documento.StatusPagamento = statusPagamento;
                            documento.ErrosRegistro.Add($@"Pagamento com Status: [{statusPagamento}]");
                            // The message id is the second slash-separated part of the envelope
                            // id, so an id of svc/987 marks 987 read.
                            mensagensLidas.Add(retornoWebHook.id.Split('/')[1]);                           
                            DocumentosWebHook.Add(documento);
                        }
                        else if (statusPagamento == SituacaoDaOcorrenciaEnum.Liquidado)
                        {
                            documento.Id = retornoNaoLidasPagamentos.DocumentNumber;                                                                                                               
                            // The status note is added for paid documents too, so ErrosRegistro is
                            // not empty on success.
                            documento.ErrosRegistro.Add($"Pagamento com Status: [{statusPagamento}]");
                            documento.StatusPagamento = statusPagamento; 
                            documento.CodigoDeBarras = retornoNaoLidasPagamentos.Barcode;
                            documento.DataPagmento = dataPagamento.ConverteStringParaData("yyyy/MM/dd");
                            documento.DataVencimentoPagmento = dataVencimentoPagmento.ConverteStringParaData("yyyy/MM/dd");                            
                            
                            mensagensLidas.Add(retornoWebHook.id.Split('/')[1]);                           
                            DocumentosWebHook.Add(documento);
                        }
                    }
                    // One PUT per collected id, in the order the messages arrived.
                    mensagensLidas.ForEach(MarcarComoLida);
                            
                    break;

                default:
                    // An empty body means there is no server reply to read, as with a transport
                    // failure, so RestSharp's error message is reported instead.
                    if (string.IsNullOrEmpty(resultado.Content))
                    {
                        throw new Exception($"Erro [{resultado.ErrorMessage}] ao consultar WebHook");
                    }

                    var retornoErro = new JsonDeserializer().Deserialize<List<RetornoErroWebHook>>(resultado);
                    var primeiroErro = retornoErro?.FirstOrDefault();
                    if (primeiroErro != null)
                        primeiroErro.status = resultado.StatusCode.ToString();
                    // The exception carries the numeric status and the raw body, e.g. Erro [400]
                    // ao consultar WebHook followed by the content.
                    throw new Exception($"Erro [{(int)resultado.StatusCode}] ao consultar WebHook: {resultado.Content}");
            }
        }


        private void MarcarComoLida(string messageId)
        {
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor??"";
            if (string.IsNullOrEmpty(idWebHook))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api");
            var url = $"receive/{idWebHook}/messages/nao_lidas/{messageId}";           
            ComunicadorWebService.MarcarComoLida(url);
        }

        private SituacaoDaOcorrenciaEnum ObterStatusRetornoPagamento(RetornoFitBankPagamentoWebHook sucesso)
        {
            // Matches the exact strings Paid and Cancel, case-sensitive; every other status maps
            // to Nenhuma, which ConsultarWebHook ignores.
            switch (sucesso.Status)
            {
                case StatusPagamentoFitBankWebHook.Pago:
                    return SituacaoDaOcorrenciaEnum.Liquidado;
                case StatusPagamentoFitBankWebHook.Cancelado:
                    return SituacaoDaOcorrenciaEnum.Cancelado;
                default:
                    return SituacaoDaOcorrenciaEnum.Nenhuma; 
            }
        }

        private void PreencherDadosParaComunicacao()
        {          
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;                 
        }
        
        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoWebHook;
        }
      
    }
}
