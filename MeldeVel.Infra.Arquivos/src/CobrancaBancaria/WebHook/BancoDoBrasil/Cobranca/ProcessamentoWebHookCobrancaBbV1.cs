using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Comunicacao;
using MeldeVel.Comunicacao.Util;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Relatorios;
using Newtonsoft.Json;
using RestSharp.Deserializers;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.DE;
using MeldeVel.Infra.Tipos;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using RestSharp;
using RestSharp.Serialization.Json;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Cobranca
{
    /// <summary>
    /// Reads unread bank slip notifications and turns settled or cancelled slips into collection
    /// documents.
    /// </summary>
    public class ProcessamentoWebHookCobrancaBbV1 : BaseIntegracaoWebHook
    {
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        public ProcessamentoWebHookCobrancaBbV1()
        {
            ComunicadorWebService = new IntegracaoWebHookCobrancaBbComunicadorV1();
            
            IntegracaoWebHookApi = new IntegracaoWebHookCobrancaBbApiV1();
        }
        
        #region TESTAR COMUNICACAO
        /// <summary>
        /// Communication tests are not supported for this bank; always throws.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            var erro = "Erro: " + "Teste de comunicação não implementado para esse banco!";

            throw new Exception(erro);
        }
        #endregion

        #region PROCESSAR NO WEB SERVICE
        /// <summary>
        /// Only the webhook query process is accepted; any other process throws. Returns the
        /// accumulated documents.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            if(ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
                throw new Exception("Erro: " + "[" + ProcessoWebService.GetDescription() + "]" + " não implementada para esse banco!");

            // Documents from this source are keyed by the slip's own number, so callers match them
            // on that field.
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.NossoNumero;

            //Preenche informacoes
            PreencherDadosParaComunicacao();
            
            // The base URI must be set before the query, because the communicator builds every URL
            // from it.
            ConsultarWebHook();

            return DocumentosWebHook;
        }

        private void ConsultarWebHook()
        {
            //Deve ter apenas um parametro Api o idWebHook
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (string.IsNullOrEmpty(idWebHook)) 
                throw new Exception("O parametro [ID DO WEBHOOK] é obrigatório no paramentro Api " + IntegracaoWebHookApi.CodigoApi + " - " + IntegracaoWebHookApi.DescricaoApi);

            var complementoUrlMensagensNaoLidas = @"receive/" + idWebHook + "/messages/nao_lidas";
            
            var responseMensagensNaoLidas = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.GET, null, complementoUrlMensagensNaoLidas);

            // Only HTTP 200 produces documents; any other status goes to the error branch.
            switch ((int)responseMensagensNaoLidas.StatusCode)
            {
                case 200:
                    var jsonResponseMensagensNaoLidas = new JsonDeserializer();
                    var listaWebHooks = jsonResponseMensagensNaoLidas.Deserialize<List<RetornoWebHook>>(responseMensagensNaoLidas);
                    
                    //Dentro do body tem o Valor da baixa e a data
                    foreach (RetornoWebHook webHook in listaWebHooks)
                    {
                        // Each message body is itself a JSON array of slips, so one message can
                        // yield several documents.
                        List<RetornoBbWebHookCobranca> sucesso = JsonConvert.DeserializeObject<List<RetornoBbWebHookCobranca>>(webHook.body);

                        foreach (var dadosBanco in sucesso)
                        {
                            var documentoWebHook = new DocumentoWebHook();

                            var statusRetorno = ObterStatusRetornoBoleto(dadosBanco);

                            // A slip's status can only be Cancelado, Baixado or NaoAlterar, so the
                            // Rejeitado test never matches. Slips left as NaoAlterar add no
                            // document and do not mark the message as read.
                            if (statusRetorno == StatusDeBoletoEnum.Cancelado || statusRetorno == StatusDeBoletoEnum.Rejeitado)
                            {
                                documentoWebHook.Id = dadosBanco.id;
                                documentoWebHook.StatusRegistro = statusRetorno;
                                documentoWebHook.ErrosRegistro.Add($"Boleto com Status: [{statusRetorno}]");
                                // The message id is expected as "prefix/id"; the part after the
                                // first slash is the id sent back to the relay. An id without a
                                // slash throws here.
                                MarcarComoLida(webHook.id.Split('/')[1]);
                                DocumentosWebHook.Add(documentoWebHook);
                            }
                            else if (statusRetorno == StatusDeBoletoEnum.Baixado)
                            {
                                // Credit and occurrence dates both come from the scheduling date:
                                // dots are removed, "T" becomes a space, and the date part before
                                // the first space is kept.
                                var dataCredito = dadosBanco.dataAgendamento.Replace(".", "").Replace("T", " ").Split(' ')[0];
                                var dataOcorrencia = dadosBanco.dataAgendamento.Replace(".", "").Replace("T", " ").Split(' ')[0];
                                // The due date goes through the same trimming and is parsed as
                                // "ddMMyyyy", the same format used for the other
                                // two dates.
                                var dataVencimento = dadosBanco.dataVencimento.Replace(".", "").Replace("T", " ").Split(' ')[0];

                                var valorPagoSacado = dadosBanco.valorPagoSacado;
                                var valorOriginal = dadosBanco.valorOriginal;

                                // The difference between the original and paid amounts is recorded
                                // as a discount when the payer paid less, or as interest when the
                                // payer paid more. Example: original 100.00, paid 95.00 gives a
                                // discount of 5.00; paid 102.50 gives interest of 2.50.
                                decimal valorDesconto = valorOriginal > valorPagoSacado ? valorOriginal - valorPagoSacado : 0;
                                decimal valorJurosPago = valorOriginal < valorPagoSacado ? valorPagoSacado - valorOriginal : 0;

                                var ocorrencia = new OcorrenciaCobranca
                                {
                                    OcorrenciaCodigo = "00",
                                    HistoricoDiario = $"CR Boleto API [{dadosBanco.id}] Aprovado",
                                    ValorCredito = valorPagoSacado,
                                    DataCredito = dataCredito.ConverteStringParaData("ddMMyyyy").ConverteDataParaString("dd/MM/yyyy"),
                                    DataOcorrencia = dataOcorrencia.ConverteStringParaData("ddMMyyyy").ConverteDataParaString("dd/MM/yyyy"),
                                    Banco = IntegracaoWebHook.BancoCodigo,
                                    Pagamento = true,
                                    ValorDesconto = valorDesconto,
                                    ValorJurosPago = valorJurosPago,
                                    DataVencimentoTitulo = dataVencimento.ConverteStringParaData("ddMMyyyy").ConverteDataParaString("dd/MM/yyyy")
                                };

                                documentoWebHook.Id = dadosBanco.id;
                                documentoWebHook.StatusRegistro = statusRetorno;
                                documentoWebHook.Observacoes = ocorrencia.HistoricoDiario;
                                documentoWebHook.OcorrenciaCobranca = ocorrencia;
                            
                                //Marca como lida
                                MarcarComoLida(webHook.id.Split('/')[1]);
                                DocumentosWebHook.Add(documentoWebHook);
                            }
                        }
                    }
                    break;
                
                // On a non-200 response with no body, the transport error message is raised. With
                // a body, the errors are parsed and tagged with the status code, and an exception
                // is raised with the status code and the response body.
                default:
                    if (string.IsNullOrEmpty(responseMensagensNaoLidas.Content))
                    {
                        throw new Exception($"Erro [{responseMensagensNaoLidas.ErrorMessage}] ao consultar WebHook");
                    }
                    var jsonResponse = new JsonDeserializer();
                    var listaErros = jsonResponse.Deserialize<List<RetornoErroWebHook>>(responseMensagensNaoLidas);
                    var primeiroErro = listaErros?.FirstOrDefault();
                    if (primeiroErro != null)
                        primeiroErro.status = responseMensagensNaoLidas.StatusCode.ToString();

                    throw new Exception($"Erro [{(int)responseMensagensNaoLidas.StatusCode}] ao consultar WebHook: {responseMensagensNaoLidas.Content}");
            }
        }

        /// <summary>
        /// Builds the URL for one unread message and asks the relay to mark it as read. Needs the
        /// same webhook id parameter as the query.
        /// </summary>
        private void MarcarComoLida(string messageId)
        {
            //Deve ter apenas um parametro Api o idWebHook
            var idWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (string.IsNullOrEmpty(idWebHook)) throw new Exception("O parametro [ID DO WEBHOOK] é obrigatório no paramentro Api");

            var complementoUrlMarcarMensagensLida = @"receive/" + idWebHook + "/messages/nao_lidas/" + messageId;
            
            ComunicadorWebService.MarcarComoLida(complementoUrlMarcarMensagensLida);
        }
        
        /// <summary>
        /// Maps the bank's settlement code to the internal status; codes outside 1, 2 and 10 map to
        /// NaoAlterar.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoBbWebHookCobranca sucesso)
        {
            switch ((StatusBoletoBbWebHookConranca)sucesso.codigoEstadoBaixaOperacional)
            {
                case StatusBoletoBbWebHookConranca.BaixaPorOutroBanco:
                case StatusBoletoBbWebHookConranca.BaixaPeloBB:
                    return StatusDeBoletoEnum.Baixado;

                case StatusBoletoBbWebHookConranca.Cancelamento:
                    return StatusDeBoletoEnum.Cancelado;
            }
            
            return StatusDeBoletoEnum.NaoAlterar;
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
        /// <summary>
        /// Returns the current integration unchanged; the response object is not read.
        /// </summary>
        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoWebHook;
        }

        #endregion
    }
}
