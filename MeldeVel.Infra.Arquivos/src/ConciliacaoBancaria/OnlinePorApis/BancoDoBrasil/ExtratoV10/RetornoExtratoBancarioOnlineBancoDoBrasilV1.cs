/*
 * Queries bank statement entries for a list of accounts over a date range through an HTTP API and
 * turns them into ExtratoTransacao records. ProcessarNoWebService drives the flow: it first makes
 * sure a usable token exists, then points the communicator at the statement endpoint, then sends
 * one GET per account and converts each response. Responses are mapped by HTTP status to either a
 * success object or an error object. Entries from a success object are appended to the shared
 * ExtratoTransacoes list, and an error object aborts the run with an exception. The token step and
 * the query step reuse the same communicator, so its base URI and credentials are rewritten
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10
{
    public class RetornoExtratoBancarioOnlineBancoDoBrasilV1 : BaseExtratoBancarioOnline
    {
        /// <summary>
        /// Key sent as the gw-dev-app-key query parameter; the value depends only on whether the
        /// configured environment is Teste.
        /// </summary>
        private string AplicacaoId => ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                                          ? "<GW_DEV_APP_KEY_TESTE>"
                                          : "<GW_DEV_APP_KEY_PRODUCAO>";

        /// <summary>
        /// Installs the communicator that performs the HTTP calls and the API descriptor whose
        /// BancoCodigo, CodigoApi and TemplateNomeArquivo are read later.
        /// </summary>
        public RetornoExtratoBancarioOnlineBancoDoBrasilV1()
        {
            ComunicadorWebService = new ExtratoBancarioOnlineBancoDoBrasilComunicadorV1();
            ExtratoBancarioOnlineApi = new ExtratoBancarioOnlineBancoDoBrasilApiV1();
        }

        protected internal override object ProcessarNoWebService()
        {
            // Only ConsultarExtratoBancario is handled; every other process falls through to the
            // exception below, which names the process description and the bank code.
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.ConsultarExtratoBancario:
                {
                    // A non-empty result is a token error message, and in that case an exception
                    // carrying that message is thrown without querying.
                    var uri = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(uri))
                        throw new Exception(uri);

                    // Must run after the token step, because that step redirects WsBaseUri to the
                    // token endpoint; this call points it back to WsUriRegistro and copies the
                    // freshly stored Token.
                    PreencherDadosParaComunicacao();
                    ConsultarExtrato();
                    // The list holds the transactions of every account queried, in account order.
                    return ExtratoTransacoes;
                }
            }

            throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para o banco [" + ExtratoBancarioOnlineApi.BancoCodigo + "]!");
        }

        private void ConsultarExtrato()
        {
            // Both dates drop their time part and are formatted as ddMMyyyy, the form the query
            // string uses for the start and end of the range.
            var dataInicial = ExtratoBancarioOnline.DataInicial.Date.ConverteDataParaString("ddMMyyyy");
            var dataFim = ExtratoBancarioOnline.DataFinal.Date.ConverteDataParaString("ddMMyyyy");
            
            // Each account costs one request; an error response for any account throws, leaving
            // the transactions of earlier accounts already added to ExtratoTransacoes.
            foreach (var contaApi in ExtratoBancarioOnline.ContasApi)
            {
                var agencia = ObterAgencia(contaApi);
                var conta = ObterConta(contaApi);
                // Relative path plus query string, appended to the communicator's base URI; agency
                // and account go in the path without check digit or leading zeros.
                var uri = "/conta-corrente/agencia/" + agencia + "/conta/" + conta + "?gw-dev-app-key=" + AplicacaoId + "&dataInicioSolicitacao=" + dataInicial + "&dataFimSolicitacao=" + dataFim;

                var retorno = ((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.GET, null, uri);
                PreencherDadosDaRespostaConsulta(retorno, contaApi);
            }
        }

        /// <summary>
        /// Outside Teste, the check digit after the first hyphen is dropped and leading zeros are
        /// trimmed: "00012345-6" gives "00012345" and then "12345". In Teste a fixed account is
        /// used regardless of contaApi.
        /// </summary>
        private string ObterConta(ContasApi contaApi) => ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                                                             ? "1348"
                                                             : contaApi.Conta.Split('-')[0].TrimStart('0');

        /// <summary>
        /// Same rule as ObterConta, applied to the agency: "0123-4" becomes "123"; in Teste the
        /// agency is fixed.
        /// </summary>
        private string ObterAgencia(ContasApi contaApi) => ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                                                               ? "1505"
                                                               : contaApi.Agencia.Split('-')[0].TrimStart('0');


        /// <summary>
        /// A null conversion result matches neither case, so that account adds nothing and no error
        /// is raised.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object retorno, ContasApi contaApi)
        {
            var respostaConvertida = ConverteRetornoEmResposta(retorno);

            switch (respostaConvertida)
            {
                case RetornoSucessoBancoDoBrasilExtratoV1 retornoSucesso:
                {
                    // Agency, account and inscription come from the configured account, not from
                    // the response, so every entry carries the local identifiers.
                    retornoSucesso.listaLancamento.ForEach(extrato =>
                    {
                        // A seven-digit dataLancamento, where the day has a single digit, is
                        // left-padded with a zero so it parses as ddMMyyyy; numeroDocumento is cut
                        // to 50 characters, and the history text fills both Historico and
                        // Ocorrencia.
                        var transacao = new ExtratoTransacao
                                        {
                                            Banco = ExtratoBancarioOnline.BancoCodigo,
                                            Agencia = contaApi.Agencia,
                                            Conta = contaApi.Conta,
                                            DataLancamento = extrato.dataLancamento.PadLeft(8, '0').ConverteStringParaData("ddMMyyyy"),
                                            Documento = extrato.numeroDocumento.MaxLength(50),
                                            ValorLancamento = extrato.valorLancamento,
                                            Historico = extrato.textoDescricaoHistorico,
                                            Ocorrencia = extrato.textoDescricaoHistorico,
                                            TipoLancamento = ObterTipoLancamento(extrato.indicadorSinalLancamento),
                                            TipoOcorrencia = extrato.codigoHistorico,
                                            Inscricao = contaApi.CpfCnpjDaFilial.NoSimbols().NoSpaces(),
                                        };
                        // No separate accounting date is taken from the response, so the posting
                        // date is reused.
                        transacao.DataContabil = transacao.DataLancamento;

                        ExtratoTransacoes.Add(transacao);
                    });

                    // Runs once per successful account response and writes the same name and date
                    // each time, because they depend only on DataInicial and the API descriptor.
                    PreencherNomeEDataDoArquivo();
                    break;
                }
                case RetornoErroBancoDoBrasilExtratoV1 retornoErro:
                {
                    // Only the first error's code and message are used, for example "401 -
                    // message"; with a null list the message is just " - ".
                    var mensagemErro = retornoErro.erros?.FirstOrDefault()?.codigo + " - " + retornoErro.erros?.FirstOrDefault()?.mensagem;
                    throw new Exception(mensagemErro);
                }
            }
        }

        private int ObterTipoLancamento(string extratoIndicadorTipoLancamento)
        {
            // Exactly "D" (case-sensitive) means debit, null or empty means not informed, and any
            // other value, such as "C" or "d", is treated as credit.
            return string.IsNullOrEmpty(extratoIndicadorTipoLancamento)
                       ? ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()
                       : extratoIndicadorTipoLancamento.Equals("D")
                           ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>()
                           : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private void PreencherNomeEDataDoArquivo()
        {
            // Fills the {BancoCodigo}, {Layout} and {DataOperacao} placeholders of the template,
            // with DataOperacao being DataInicial formatted as yyyyMMdd.
            string nomeDoArquivoRetorno = ExtratoBancarioOnlineApi.TemplateNomeArquivo.Replace("{BancoCodigo}", ExtratoBancarioOnlineApi.BancoCodigo);
            nomeDoArquivoRetorno = nomeDoArquivoRetorno.Replace("{Layout}", ExtratoBancarioOnlineApi.CodigoApi);
            nomeDoArquivoRetorno = nomeDoArquivoRetorno.Replace("{DataOperacao}", ExtratoBancarioOnline.DataInicial.ToString("yyyyMMdd"));

            ExtratoBancarioOnline.PreencherNomeDoArquivo(nomeDoArquivoRetorno);
            ExtratoBancarioOnline.PreecherDataDoArquivo(ExtratoBancarioOnline.DataInicial);
        }

        private object ConverteRetornoEmResposta(object retorno)
        {
            // The communicator's result is cast to a RestSharp IRestResponse, and the switch uses
            // its numeric HTTP status.
            var response = (IRestResponse)retorno;
            RetornoErroBancoDoBrasilExtratoV1 retornoErro;

            switch ((int)response.StatusCode)
            {
                case 200:
                case 201:
                {
                    // The body is stripped of surrounding double quotes and of every backslash
                    // before parsing, so a JSON document delivered as an escaped string literal
                    // parses as an object; backslashes inside field values are removed as well.
                    var content = response.Content.TrimStart('\"').TrimEnd('\"').Replace(@"\", "");
                    var objetoRetorno = JsonConvert.DeserializeObject<RetornoSucessoBancoDoBrasilExtratoV1>(content);
                    return objetoRetorno;
                }
                // Client errors parse the error body and replace the first error's codigo with the
                // HTTP status, so the thrown message starts with a code such as "403".
                case 400:
                case 401:
                case 403:
                {
                    retornoErro = DeserializarRetornoErro(response);
                    
                    if (retornoErro.erros != null && retornoErro.erros.Any())
                        retornoErro.erros.FirstOrDefault().codigo = ((int)response.StatusCode).ToString();
                    
                    return retornoErro;
                }
                // A 500 body is not parsed; a single error is built with the status as its code
                // and the transport error message, or the raw body when there is none.
                case 500:
                {
                    retornoErro = new RetornoErroBancoDoBrasilExtratoV1
                                  {
                                      erros = new List<Retorno.Erro>()
                                      {
                                          new Retorno.Erro()
                                          {
                                              codigo = response.StatusCode.To<int>().ToString(),
                                              mensagem = response.ErrorMessage ?? response.Content
                                          }
                                      }
                                  };
                    return retornoErro;
                }
                // Any other status is handled exactly like 400, 401 and 403.
                default:
                {
                    retornoErro = DeserializarRetornoErro(response);
                    
                    if (retornoErro.erros != null && retornoErro.erros.Any())
                        retornoErro.erros.FirstOrDefault().codigo = ((int)response.StatusCode).ToString();
                    
                    return retornoErro;
                }
            }
        }

        private void PreencherDadosParaComunicacao()
        {
            // Points the shared communicator at the statement endpoint and hands it the
            // credentials, environment, token, extra parameters and certificate; the certificate
            // cast requires an X509Certificate2 or null.
            ComunicadorWebService.WsBaseUri = ExtratoBancarioOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = ExtratoBancarioOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = ExtratoBancarioOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = ExtratoBancarioOnline.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = ExtratoBancarioOnline.TipoDeAmbiente;
            ComunicadorWebService.Token = ExtratoBancarioOnline.Token;
            ComunicadorWebService.ParametrosApi = ExtratoBancarioOnline.ParametrosApi;
            ComunicadorWebService.Certificado = (X509Certificate2)ExtratoBancarioOnline.Certificado;
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Clearing the token and its validity forces ObterEPreencherTokenSeNecessario to
            // request a new one, so the test always reaches the token endpoint.
            ExtratoBancarioOnline.Token = string.Empty;
            ExtratoBancarioOnline.ValidadeToken = DateTime.MinValue;
            var resposta = ObterEPreencherTokenSeNecessario();
            // Returns a success text that includes the new token, or the token error message
            // unchanged.
            return string.IsNullOrEmpty(resposta) ? "Teste de comunicação realizado com sucesso! Token Gerado:["+ ExtratoBancarioOnline.Token +"]" : resposta;
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // A stored token is reused while it is non-empty and its validity is still in the
            // future; returning null means no error.
            if(!string.IsNullOrEmpty(ExtratoBancarioOnline.Token) && ExtratoBancarioOnline.ValidadeToken > DateTime.Now)
                return null;

            ComunicadorWebService.WsBaseUri = ExtratoBancarioOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = ExtratoBancarioOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = ExtratoBancarioOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = ExtratoBancarioOnline.ChaveAutenticacao3;

            // The result is either a TokenBancoDoBrasilExtratoV1 or, in any other case, is cast to
            // ErroTokenBancoDoBrasilExtratoApiV1, whose fields are returned as "error -
            // description".
            var retorno = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken(null);
            var tipoDado = retorno.GetType();

            if (tipoDado != typeof(TokenBancoDoBrasilExtratoV1))
            {
                var erro = (ErroTokenBancoDoBrasilExtratoApiV1)retorno;
                var mensagem = erro.error + " - " + erro.error_description;

                return mensagem;
            }

            var tokenPelnoLor = (TokenBancoDoBrasilExtratoV1)retorno;
            // The stored Token is the token type and the access token joined by a space, for
            // example "Bearer abc"; with expires_in 3600 it stays valid until one hour from now.
            ExtratoBancarioOnline.Token =  tokenPelnoLor.token_type + " " + tokenPelnoLor.access_token;
            ExtratoBancarioOnline.ValidadeToken = DateTime.Now.AddSeconds(Convert.ToInt32(tokenPelnoLor.expires_in));

            return null;
        }

        protected override IExtratoBancarioOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            // Transactions were already written to shared state during processing, so the response
            // object is ignored and the current state is returned.
            return ExtratoBancarioOnline;
        }

        /// <summary>
        /// Error bodies are parsed as a JSON array and only its first element is returned; an empty
        /// body yields a single synthesized error whose code is the numeric status.
        /// </summary>
        internal static RetornoErroBancoDoBrasilExtratoV1 DeserializarRetornoErro(IRestResponse restResponse)
        {
            var objetoRetorno = new List<RetornoErroBancoDoBrasilExtratoV1>();

            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                objetoRetorno = new JsonDeserializer().Deserialize<List<RetornoErroBancoDoBrasilExtratoV1>>(restResponse);
            }
            else
            {
                objetoRetorno.Add(new RetornoErroBancoDoBrasilExtratoV1()
                                  {
                                      erros = new List<Retorno.Erro>()
                                      {
                                          new Retorno.Erro()
                                          {
                                              codigo = restResponse.StatusCode.To<int>().ToString(),
                                              mensagem = restResponse.ErrorMessage ?? restResponse.Content
                                          }
                                      }
                                  });
            }

            // An empty parsed array yields null here.
            return objetoRetorno.FirstOrDefault();
        }
    }
}
