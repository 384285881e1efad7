/*
 * Reads unread Pix payment messages from a webhook endpoint and turns each payment into a settled
 * boleto document. ProcessarNoWebService sets the base URI, then ConsultarWebHook GETs the unread
 * messages for the configured ID DO WEBHOOK. It builds one DocumentoWebHook per Pix payment keyed
 * by txid, marks the message read, and collects the documents in DocumentosWebHook for return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Comunicacao;
using MeldeVel.Comunicacao.Util;
using MeldeVel.DE;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Relatorios;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serialization.Json;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Pix
{
    public class ProcessamentoWebHookPixBbV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// Matched against each parameter name converted to upper case, so the lookup ignores the
        /// name's case.
        /// </summary>
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        public ProcessamentoWebHookPixBbV1()
        {
            ComunicadorWebService = new IntegracaoWebHookPixBbComunicadorV1();
            
            IntegracaoWebHookApi = new IntegracaoWebHookPixBbApiV1();
        }
        
        #region TESTAR COMUNICACAO
        protected override object TestarComunicacaoComunicacao()
        {
            var erro = "Erro: " + "Teste de comunicação não implementado para esse banco!";

            throw new Exception(erro);
        }
        #endregion

        #region PROCESSAR NO WEB SERVICE
        protected internal override object ProcessarNoWebService()
        {
            // Only the webhook query is handled; any other process type fails with its description
            // in the message.
            if(ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception("Erro: " + "[" + ProcessoWebService.GetDescription() + "]" + " não implementada para esse banco!");

            // Documents are identified by the Pix txid, which ConsultarWebHook stores as each
            // document Id.
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;

            //Preenche informacoes
            PreencherDadosParaComunicacao();
            
            // Must run after the base URI is set, since every request here passes only a relative
            // path.
            ConsultarWebHook();

            return DocumentosWebHook;
        }

        private void ConsultarWebHook()
        {
            //Deve ter apenas um parametro Api o idWebHook
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (string.IsNullOrEmpty(idWebHook)) 
                throw new Exception("O parametro [ID DO WEBHOOK] é obrigatório no paramentro Api " + IntegracaoWebHookApi.CodigoApi + "-" + IntegracaoWebHookApi.DescricaoApi);

            // For an id of abc this gives receive/abc/messages/nao_lidas, relative to the base
            // URI.
            var complementoUrlMensagensNaoLidas = @"receive/" + idWebHook + "/messages/nao_lidas";
            
            var responseMensagensNaoLidas = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.GET, null, complementoUrlMensagensNaoLidas);

            // Only status 200 counts as success; every other code, other 2xx included, goes to
            // default.
            switch ((int)responseMensagensNaoLidas.StatusCode)
            {
                case 200:
                    var jsonResponseMensagensNaoLidas = new JsonDeserializer();
                    // Each message carries its payload as a JSON string in body, parsed again
                    // below.
                    var listaWebHooks = jsonResponseMensagensNaoLidas.Deserialize<List<RetornoWebHook>>(responseMensagensNaoLidas);
                    
                    //Dentro do body tem o Valor da baixa e a data
                    foreach (RetornoWebHook webHook in listaWebHooks)
                    {
                        RetornoBbWebHookPix sucesso = JsonConvert.DeserializeObject<RetornoBbWebHookPix>(webHook.body);
                        
                        foreach (var pix in sucesso.pix)
                        {
                            var documentoWebHook = new DocumentoWebHook();

                            // The payment time serves as both credit and occurrence date,
                            // formatted as dd/MM/yyyy.
                            var dataCredito = pix.horario;
                            var dataOcorrencia = pix.horario;

                            var valorOriginal = pix.valor;
                            // Sum of every component's original value; with valor 100 and
                            // components 60 and 35 the sum is 95.
                            var valorPagoLiquido = pix.componentesValor.Sum(c => c.original.valor);

                            // In that example 95 against 100 gives discount 0 and interest 5; a
                            // sum of 105 would give discount 5 and interest 0.
                            decimal valorDesconto = valorPagoLiquido > valorOriginal ? valorPagoLiquido - valorOriginal : 0;
                            decimal valorJurosPago = valorPagoLiquido < valorOriginal ? valorOriginal - valorPagoLiquido : 0;

                            // Credit value is the Pix valor itself, not the component sum.
                            var ocorrencia = new OcorrenciaCobranca
                            {
                                OcorrenciaCodigo = "00",
                                HistoricoDiario = $"CR Boleto API PIX [{pix.txid}] Aprovado",
                                ValorCredito = valorOriginal,
                                DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                                DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                                Banco = IntegracaoWebHook.BancoCodigo,
                                Pagamento = true,
                                ValorDesconto = valorDesconto,
                                ValorJurosPago = valorJurosPago
                            };

                            documentoWebHook.Id = pix.txid;
                            // Every Pix payment is recorded as settled with occurrence code 00 and
                            // Pagamento set.
                            documentoWebHook.StatusRegistro = StatusDeBoletoEnum.Baixado;
                            documentoWebHook.Observacoes = ocorrencia.HistoricoDiario;
                            documentoWebHook.OcorrenciaCobranca = ocorrencia;
                            
                            //Marca como lida
                            MarcarComoLida(webHook.id.Split('/')[1]);
                            // The message is marked read once per Pix entry before its document is
                            // added, so a failure there leaves the document out. The message id is
                            // the second segment of webHook.id; for example, a/b/c gives b.
                            DocumentosWebHook.Add(documentoWebHook);
                        }
                    }
                    break;
                
                default:
                    // An error with no body throws using the transport error message.
                    if (string.IsNullOrEmpty(responseMensagensNaoLidas.Content))
                    {
                        throw new Exception($"Erro [{responseMensagensNaoLidas.ErrorMessage}] ao consultar WebHook");
                    }
                    var jsonResponse = new JsonDeserializer();
                    // With a body, the first parsed error gets the status name and the method
                    // returns without adding documents.
                    var listaErros = jsonResponse.Deserialize<List<RetornoErroWebHook>>(responseMensagensNaoLidas);
                    listaErros.FirstOrDefault().status = responseMensagensNaoLidas.StatusCode.ToString();

                    break;
            }
        }
        
        /// <summary>
        /// Repeats the ID DO WEBHOOK lookup and sends the read mark for one message, e.g.
        /// receive/abc/messages/nao_lidas/b.
        /// </summary>
        private void MarcarComoLida(string messageId)
        {
            //Deve ter apenas um parametro Api o idWebHook
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (string.IsNullOrEmpty(idWebHook)) throw new Exception("O parametro [ID DO WEBHOOK] é obrigatório no paramentro Api");

            var complementoUrlMarcarMensagensLida = @"receive/" + idWebHook + "/messages/nao_lidas/" + messageId;
            
            ComunicadorWebService.MarcarComoLida(complementoUrlMarcarMensagensLida);
        }
        #endregion

        #region FUNCOES AUXILIARES
        #region PREENCHER DADOS PARA A COMUNICACAO

        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }
        #endregion
        #endregion

        #region API AUXILIAR
        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoWebHook;
        }

        #endregion
    }
}
