/*
 * Downloads statements for each configured account from a token-protected REST API and turns each
 * returned entry into an ExtratoTransacao. ProcessarNoWebService first makes sure a valid token is
 * held, then copies the connection settings into the communicator, then sends one GET per account
 * and parses each response by its HTTP status. The token step points the communicator at the token
 * URI, so the settings copy must come after it to restore the statement URI. Transactions build up
 * in ExtratoTransacoes, and the file name and date are set on the statement object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10
{
    public class RetornoExtratoBancarioOnlineBancoSantanderV1 : BaseExtratoBancarioOnline
    {
        public RetornoExtratoBancarioOnlineBancoSantanderV1()
        {
            ComunicadorWebService = new ExtratoBancarioOnlineBancoSantanderComunicadorV1();
            ExtratoBancarioOnlineApi = new ExtratoBancarioOnlineBancoSantanderApiV1();
        }

        /// <summary>
        /// Only ConsultarExtratoBancario is handled; any other process throws with the process
        /// description and the bank code.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (this.ProcessoWebService)
            {
                case EnumTipoProcessoWebService.ConsultarExtratoBancario:
                    // A non-empty message means the token request failed. An exception carrying
                    // that message is thrown, and no statement request is made.
                    var mensagem = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(mensagem))
                        throw new Exception(mensagem);

                    // Must run after the token step, which left WsBaseUri on the token URI and did
                    // not copy ChaveAutenticacao3, the environment, the token or the parameters.
                    PreencherDadosParaComunicacao();
                    ConsultarExtrato();
                    return ExtratoTransacoes;
                default:
                    throw new Exception("Processo [" + this.ProcessoWebService.GetDescription() + "] não implementado para o banco [" + this.ExtratoBancarioOnlineApi.BancoCodigo + "]!");
            }
        }

        /// <summary>
        /// Results from all accounts are appended to the same ExtratoTransacoes list. A response
        /// that maps to RetornoErroBancoSantanderExtratoV1 throws and ends the loop, keeping the
        /// transactions of earlier accounts.
        /// </summary>
        private void ConsultarExtrato()
        {
            var dataInicial = this.ExtratoBancarioOnline.DataInicial.Date.ConverteDataParaString("yyyy-MM-dd").TrimStart('0');
            var dataFinal = this.ExtratoBancarioOnline.DataFinal.Date.ConverteDataParaString("yyyy-MM-dd").TrimStart('0');

            foreach (var contaApi in this.ExtratoBancarioOnline.ContasApi)
            {
                var agencia = ObterAgencia(contaApi);
                var conta = ObterConta(contaApi);
                // The path joins agency and account as agencia.conta after a fixed identifier, and
                // the query fixes _offset=1 and _limit=50.
                string complementoUrl = $"/banks/90400888000142/statements/{agencia}.{conta}?_offset=1&_limit=50&initialDate={dataInicial}&finalDate={dataFinal}";

                // corpo is null because the GET carries everything in complementoUrl; the result
                // must be an IRestResponse for TransformarRetornoEmResposta.
                object result = ((IExtratoBancarioOnlineComunicador)this.ComunicadorWebService).ExecutarRequisicao(Method.GET, null, complementoUrl);
                PreencherDadosDaRespostaConsulta(result, contaApi);
            }
        }

        /// <summary>
        /// In the test environment a fixed account is used instead of the configured one.
        /// Otherwise, after RemovaSimbolos, leading zeros are dropped and the value is left-padded
        /// to 12 digits, so 00123456 becomes 000000123456. A value longer than 12 is kept whole,
        /// since PadLeft never truncates.
        /// </summary>
        private string ObterConta(ContasApi contaApi)
        {
            if (this.ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste)
                return "000010331607";

            return contaApi.Conta.RemovaSimbolos().TrimStart('0').PadLeft(12, '0');
        }

        private string ObterAgencia(ContasApi contaApi)
        {
            if (this.ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste)
                return "0001";

            // Only the text before the first hyphen is kept and then normalized to four digits, so
            // 123-4 gives 0123 and 00012 gives 0012.
            return contaApi.Agencia.Split('-')[0].TrimStart('0').PadLeft(4, '0');
        }

        /// <summary>
        /// Each entry stores the account's Agencia and Conta as configured, not the normalized
        /// values sent in the URL.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object retorno, ContasApi contaApi)
        {
            var resposta = TransformarRetornoEmResposta(retorno);

            switch (resposta)
            {
                case RetornoSucessoBancoSantanderExtratoV1 retorno_:
                    if (retorno_._content != null)
                    {
                        retorno_._content.ForEach(extrato =>
                        {
                            var data = extrato.transactionDate;
                            // A missing date falls back to today; a non-empty date is parsed as
                            // dd/MM/yyyy, and both the posting and the accounting date get the
                            // same value.
                            DateTime transactionDate = string.IsNullOrEmpty(data) ? DateTime.Today : data.ConverteStringParaData("dd/MM/yyyy");
                            var ExtratoTransacao = new ExtratoTransacao()
                            {
                                Banco = this.ExtratoBancarioOnline.BancoCodigo,
                                Agencia = contaApi.Agencia,
                                Conta = contaApi.Conta,
                                DataLancamento = transactionDate,
                                DataContabil = transactionDate,
                                ValorLancamento = extrato.amount,
                                Historico = extrato.transactionName,
                                ComplementoDocumento = extrato.historicComplement,
                                Ocorrencia = extrato.historicComplement,
                                TipoLancamento = ObterTipoLancamento(extrato.creditDebitType),
                                TipoOcorrencia = ObterTipoLancamento(extrato.creditDebitType).ToString(),
                                Inscricao = contaApi.CpfCnpjDaFilial.NoSimbols().NoSpaces(),
                            };
                            this.ExtratoTransacoes.Add(ExtratoTransacao);
                        });

                        // Runs for each account that returned content, but the name depends only
                        // on the API and DataInicial, so repeated calls set the same name and
                        // date.
                        this.PreencherNomeEDataDoArquivo();
                    }
                    break;
                case RetornoErroBancoSantanderExtratoV1 retorno_:
                    // Joins the first listed error's code and message; when there is no list, both
                    // parts are empty and the text is just " - ".
                    throw new Exception($"{retorno_._errors?.FirstOrDefault()?._code} - {retorno_._errors?.FirstOrDefault()?._message}");
            }
        }

        /// <summary>
        /// Null or empty gives NaoInformado. Only the exact, case-sensitive text DEBITO gives
        /// Debito, and any other text, such as CREDITO or debito, counts as a credit.
        /// </summary>
        private int ObterTipoLancamento(string extratoIndicadorTipoLancamento)
        {
            if (string.IsNullOrEmpty(extratoIndicadorTipoLancamento))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return extratoIndicadorTipoLancamento.Equals("DEBITO") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Replaces {BancoCodigo}, {Layout} and {DataOperacao} in the API's template with the bank
        /// code, CodigoApi and DataInicial formatted as yyyyMMdd; the file date is DataInicial.
        /// </summary>
        private void PreencherNomeEDataDoArquivo()
        {
            var conteudo = ExtratoBancarioOnlineApi.TemplateNomeArquivo.Replace("{BancoCodigo}", ExtratoBancarioOnlineApi.BancoCodigo);
            conteudo = conteudo.Replace("{Layout}", ExtratoBancarioOnlineApi.CodigoApi);
            conteudo = conteudo.Replace("{DataOperacao}", this.ExtratoBancarioOnline.DataInicial.ToString("yyyyMMdd"));

            this.ExtratoBancarioOnline.PreencherNomeDoArquivo(conteudo);
            this.ExtratoBancarioOnline.PreecherDataDoArquivo(this.ExtratoBancarioOnline.DataInicial);
        }

        /// <summary>
        /// Picks the result type by HTTP status. Codes 200 and 201 give the success model, while
        /// 400, 401, 403 and any status not listed parse the error list and fall back to an error
        /// that carries only the status code.
        /// </summary>
        private static object TransformarRetornoEmResposta(object retorno)
        {
            var restResponse = (IRestResponse)retorno;
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                    var contentData = restResponse.Content.TrimStart('\"');
                    var retornoExtratoSucesso = JsonConvert.DeserializeObject<RetornoSucessoBancoSantanderExtratoV1>(contentData);
                    return retornoExtratoSucesso;
                case 400:
                case 401:
                case 403:
                    var retornoExtratoErro = TransformarRetornoEmErroReponseRetorno(restResponse);
                    if (retornoExtratoErro == null) retornoExtratoErro = new ErroResponseBancoSantanderExtratoApiV1 { errorCode = (int)restResponse.StatusCode };
                    return retornoExtratoErro;
                // For 500 the body is not parsed; httpStatus holds the transport error message, or
                // the raw body when there is none.
                case 500:
                    retornoExtratoErro = new ErroResponseBancoSantanderExtratoApiV1
                    {
                        errorCode = restResponse.StatusCode.To<int>(),
                        httpStatus = restResponse.ErrorMessage ?? restResponse.Content,
                    };
                    return retornoExtratoErro;
                default:
                    retornoExtratoErro = TransformarRetornoEmErroReponseRetorno(restResponse);
                    if (retornoExtratoErro == null) retornoExtratoErro = new ErroResponseBancoSantanderExtratoApiV1 { errorCode = (int)restResponse.StatusCode };
                    return retornoExtratoErro;
            }
        }

        /// <summary>
        /// Overwrites every connection setting in the communicator, which also restores WsBaseUri
        /// to the statement URI after the token step.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            this.ComunicadorWebService.WsBaseUri = this.ExtratoBancarioOnline.WsUriRegistro;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.ExtratoBancarioOnline.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.ExtratoBancarioOnline.ChaveAutenticacao2;
            this.ComunicadorWebService.ChaveAutenticacao3 = this.ExtratoBancarioOnline.ChaveAutenticacao3;
            this.ComunicadorWebService.TipoDeAmbiente = this.ExtratoBancarioOnline.TipoDeAmbiente;
            this.ComunicadorWebService.Token = this.ExtratoBancarioOnline.Token;
            this.ComunicadorWebService.ParametrosApi = this.ExtratoBancarioOnline.ParametrosApi;

            this.ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)this.ExtratoBancarioOnline.Certificado;
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Clearing the token and setting its validity to DateTime.MinValue forces a new token
            // request, so the test always reaches the token endpoint.
            this.ExtratoBancarioOnline.Token = string.Empty;
            this.ExtratoBancarioOnline.ValidadeToken = DateTime.MinValue;
            var mensagem = ObterEPreencherTokenSeNecessario();

            return string.IsNullOrEmpty(mensagem) ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{this.ExtratoBancarioOnline.Token}]" : mensagem;
        }

        /// <summary>
        /// Returns null when a usable token is held or a new one was stored, and otherwise an error
        /// text of the form errorCode - httpStatus. A token is reused only while it is non-empty
        /// and its validity is later than now.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(this.ExtratoBancarioOnline.Token) && this.ExtratoBancarioOnline.ValidadeToken > DateTime.Now)
                return null;

            ComunicadorWebService.WsBaseUri = this.ExtratoBancarioOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = this.ExtratoBancarioOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = this.ExtratoBancarioOnline.ChaveAutenticacao2;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)this.ExtratoBancarioOnline.Certificado;

            var retorno = ((IExtratoBancarioOnlineComunicador)this.ComunicadorWebService).ObterToken();

            Type type = retorno.GetType();

            if (type != typeof(TokenBancoSantanderExtratoV1))
            {
                var RetornoVal = (ErroResponseBancoSantanderExtratoApiV1)retorno;
                var msgErro = $"{RetornoVal.errorCode} - {RetornoVal.httpStatus}";
                return msgErro;
            }

            var token = (TokenBancoSantanderExtratoV1)retorno;
            this.ExtratoBancarioOnline.Token = token.access_token;
            // expires_in is in seconds, so a value of 3600 makes the token valid for one hour from
            // now.
            this.ExtratoBancarioOnline.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);

            return null;
        }

        /// <summary>
        /// The transactions are already in ExtratoTransacoes, and the name and date were set while
        /// parsing, so the statement object is returned as it is.
        /// </summary>
        protected override IExtratoBancarioOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return this.ExtratoBancarioOnline;
        }

        /// <summary>
        /// A non-empty body is deserialized as a JSON array of errors, and its first element is
        /// returned, or null when the array is empty. An empty body produces a single error built
        /// from the status code and ErrorMessage.
        /// </summary>
        internal static ErroResponseBancoSantanderExtratoApiV1 TransformarRetornoEmErroReponseRetorno(IRestResponse restResponse)
        {
            var erros = new List<ErroResponseBancoSantanderExtratoApiV1>();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                erros = new RestSharp.Deserializers.JsonDeserializer().Deserialize<List<ErroResponseBancoSantanderExtratoApiV1>>(restResponse);
            }
            else
            {
                erros.Add(new ErroResponseBancoSantanderExtratoApiV1
                {
                    errorCode = restResponse.StatusCode.To<int>(),
                    httpStatus = restResponse.ErrorMessage ?? restResponse.Content,
                });
            }

            return erros.FirstOrDefault();
        }
    }

    public class TokenBancoSantanderExtratoV1
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
