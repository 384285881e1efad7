/*
 * Registers and queries bank slips (boletos) through a bank's REST API, one document at a time,
 * and writes each result back onto the shared document list. ProcessarNoWebService first gets or
 * reuses an OAuth-style token, then, for each document, builds the JSON body in ObterJsonCorpoApi,
 * copies connection settings into the communicator and sends a POST (register) or GET (query).
 * Each response is mapped by HTTP status to a success or error object, and that object decides the
 * document's status, its error messages and, for paid slips, its occurrence data. A 401 triggers
 * one token refresh and one retry per request, guarded by a shared flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV10;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV10
{
    public partial class RemessaRegistroBoletoBancoDoBrasilV1 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Set only while a token refresh and retry is running. The nested retry then treats a
        /// second 401 as an ordinary error instead of recursing again. It is reset to false once
        /// the retry returns.
        /// </summary>
        private bool tokenRenovadoAposRecusa;
        /// <summary>
        /// ConsultarBoleto and RegistrarBoleto cast ComunicadorWebService to this concrete
        /// communicator type to read KeyApi and AplicacaoId. Assigning a different communicator
        /// type would make those casts throw.
        /// </summary>
        public RemessaRegistroBoletoBancoDoBrasilV1()
        {
            ComunicadorWebService = new RegistroCyroNorBancoDoBrasilComunicadorV1();
            RegistroOnlineCobrancaApi = new RegistroCyroNorBancoDoBrasilApiV1();
        }

        /// <summary>
        /// Both supported processes return the same DocumentosDeCobranca list they mutate in place.
        /// Any other process type throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:

                    // The token is fetched once before the loop and shared by every document. If
                    // that fetch fails, no request is sent and every document receives the same
                    // error message.
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    // Documents are sent sequentially. A token refresh triggered by one document
                    // updates RegistroOnlineCobranca.Token, so the documents after it use the new
                    // token.
                    foreach (var documento in RegistroOnlineCobranca.DocumentosDeCobranca)
                    {
                        var objCorpo = ObterJsonCorpoApi(documento);
                        documento.JsonEnviadoNaApi = objCorpo?.ToString();

                        // This must run after ObterEPreencherTokenSeNecessario, because fetching a
                        // token points WsBaseUri at the token endpoint and overwrites
                        // ChaveAutenticacao3 with the scope. This call restores the registration
                        // URI and keys.
                        PreencherDadosParaComunicacao(documento);

                        RegistrarBoleto(objCorpo, documento);
                    }

                    return RegistroOnlineCobranca.DocumentosDeCobranca;
                case EnumTipoProcessoWebService.ConsultarBoleto:

                    // Same token precondition as registration. The query path does not store the
                    // request JSON on the document.
                    var erroTokenConsultar = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroTokenConsultar))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenConsultar));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    foreach (var documento in RegistroOnlineCobranca.DocumentosDeCobranca)
                    {
                        var objCorpo = ObterJsonCorpoApi(documento);
                        PreencherDadosParaComunicacao(documento);

                        ConsultarBoleto(objCorpo, documento);
                    }

                    return RegistroOnlineCobranca.DocumentosDeCobranca;
                default:
                    throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }
        }


        /// <summary>
        /// Sends a GET to a path ending in the 20-digit client title number, with the covenant
        /// number and the application key as query parameters. The raw body is stored before
        /// interpretation, so a failed parse still leaves the response visible on the document.
        /// </summary>
        private void ConsultarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var comunicadorBb = (RegistroCyroNorBancoDoBrasilComunicadorV1)ComunicadorWebService;

            var parametros = $"/{ObterNumeroTituloCliente(documentoCobranca)}?numeroConvenio={documentoCobranca.CodigoConvenio}&{comunicadorBb.KeyApi}={comunicadorBb.AplicacaoId}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, parametros);
            // A non-IRestResponse result or a null body is stored as an empty string rather than
            // null.
            var content = (retorno as IRestResponse)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = content;
            PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Example: NossoNumero "12345" becomes "00000000000000012345". Values longer than 20
        /// characters are left as they are, because PadLeft never truncates.
        /// </summary>
        private string ObterNumeroTituloCliente(DocumentoCobranca documentoCobranca)
        {
            //Sempre 20 dígitos com zeros.
            return documentoCobranca.NossoNumero.NoSimbols().PadLeft(20, '0');
        }

        /// <summary>
        /// Query errors always leave the status as NaoAlterar, never Rejeitado, so a failed lookup
        /// does not overwrite what is already known about the slip.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsulta(retorno);

            switch (resposta)
            {
                case RetornoConsultaSucessoBancoDoBrasilApiV10 sucesso:
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);

                    // A cancelled slip keeps the Cancelado status, and the bank's status text is
                    // also added as an error so it is surfaced to the user.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
                    {
                        documentoCobranca.ErrosRegistro.Add($"Boleto: {sucesso.status}");
                    }


                    // Only the Baixado status fills OcorrenciaCobranca, recording the slip as a
                    // payment with bank code, dates, paid amounts and the document's own
                    // identifiers.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
                    {
                        documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        // The API returns dates with dots as separators. The dots are removed
                        // before parsing, and the result is reformatted as day/month/year with
                        // slashes.
                        documentoCobranca.OcorrenciaCobranca.DataCredito = sucesso.dataCreditoLiquidacao.Replace(".", "").ConverteStringParaData().ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = sucesso.dataRecebimentoTitulo.Replace(".", "").ConverteStringParaData().ConverteDataParaString("dd/MM/yyyy");

                        // A fixed occurrence code "00" is used for every paid slip found through
                        // this query.
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";

                        documentoCobranca.OcorrenciaCobranca.ValorPago = sucesso.valorPagoSacado;
                        documentoCobranca.OcorrenciaCobranca.ValorCredito = sucesso.valorCreditoCedente;
                        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = sucesso.valorJuroMoraRecebido;
                        documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = sucesso.valorMultaRecebido;
                        documentoCobranca.OcorrenciaCobranca.ValorDesconto = sucesso.valorDescontoUtilizado;
                        documentoCobranca.OcorrenciaCobranca.ValorIof = sucesso.valorImpostoSobreOprFinanceirasRecebidoTitulo;
                        documentoCobranca.OcorrenciaCobranca.ValorAbatimento = sucesso.valorAbatimentoTotal;

                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;

                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                        documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                        documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;

                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = $"CR Boleto API {documentoCobranca.NossoNumero}";
                    }

                    break;

                case RetornoErroBancoDoBrasilApiV10 retornoErro:


                    // Only the first 401 in a request chain gets here. The cached token is cleared
                    // so ObterEPreencherTokenSeNecessario is forced to fetch a new one, connection
                    // data is refilled, and the query is resent once.
                    if (retornoErro.ErroToken && !tokenRenovadoAposRecusa)
                    {
                        RegistroOnlineCobranca.Token = string.Empty;
                        tokenRenovadoAposRecusa = true;
                        var errorToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(errorToken))
                        {
                            PreencherDadosParaComunicacao(documentoCobranca);
                            ConsultarBoleto(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            documentoCobranca.ErrosRegistro.Add(errorToken);
                        }

                        // Runs after the nested retry has finished, so the flag covers exactly one
                        // retry depth. Later documents can refresh again.
                        tokenRenovadoAposRecusa = false;
                        break;
                    }

                    // When the body carries an itemised error list, each item adds its own "code -
                    // message" line, and the top-level fields are ignored.
                    if (retornoErro.Errors.Any())
                    {
                        retornoErro.Errors.ForEach(erro =>
                        {
                            var errorMessage = $"{erro.Codigo} - {erro.Mensagem}";

                            documentoCobranca.ErrosRegistro.Add(errorMessage);
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        });

                        break;
                    }

                    // Used when the body had no item list, for example an empty body where codigo
                    // and mensagem came from the HTTP status and the transport error text.
                    var mensagemErro = $"{retornoErro.codigo} - {retornoErro.mensagem}[{retornoErro.parametro}]";

                    documentoCobranca.ErrosRegistro.Add(mensagemErro);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;

                    break;
            }
        }

        /// <summary>
        /// Expects an IRestResponse; any other object makes the cast throw. 200 and 201 are parsed
        /// as a query success, 401 is flagged as a token error, and every other status becomes a
        /// generic error object.
        /// </summary>
        private object ConverteRetornoEmRespostaConsulta(object retorno)
        {
            IRestResponse restResponse = (IRestResponse) retorno;
            switch ((int) (restResponse.StatusCode))
            {
                case 200:
                case 201:
                    return new JsonDeserializer().Deserialize<RetornoConsultaSucessoBancoDoBrasilApiV10>(restResponse);
                case 400:
                case 403:
                    var erro400 = CreateErroPorStatus(restResponse);
                    // The codigo is overwritten with the numeric HTTP status even when the body
                    // supplied one. A 400 response therefore always has codigo "400", and the
                    // per-item detail stays in Errors.
                    erro400.codigo = ((int) restResponse.StatusCode).ToString();
                    return erro400;
                case 401:
                    var erro401 = CreateErroPorStatus(restResponse);
                    erro401.ErroToken = true;
                    erro401.codigo = ((int)restResponse.StatusCode).ToString();
                    return erro401;
                default:
                    var erro500 = CreateErroPorStatus(restResponse);
                    erro500.codigo = ((int) restResponse.StatusCode).ToString();
                    return erro500;
            }

            // A non-empty body is deserialised as the error model. An empty body gets codigo from
            // the status and mensagem from RestSharp's ErrorMessage, which describes transport
            // failures.
            RetornoErroBancoDoBrasilApiV10 CreateErroPorStatus(IRestResponse response)
            {
                var erro = new RetornoErroBancoDoBrasilApiV10();
                if (!string.IsNullOrEmpty(response.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilApiV10>(response);
                }
                else
                {
                    erro.codigo = response.StatusCode.To<int>().ToString();
                    erro.mensagem = response.ErrorMessage;
                }

                return erro;
            }
        }


        /// <summary>
        /// Clearing the token and setting the validity to DateTime.MinValue forces a real token
        /// request, so the test checks the credentials and endpoint rather than a cached value. It
        /// returns either a success text that includes the new token or the token error message.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            RegistroOnlineCobranca.Token = string.Empty;
            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;


            var retorno = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(retorno) ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{RegistroOnlineCobranca.Token}]" : retorno;
        }

        /// <summary>
        /// Posts the JSON body with the application key as the only query parameter. The response
        /// flows through ConverteRetornoEmResposta into PreencherDadosDaResposta, which can call
        /// back here once to retry after a token refresh.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var comunicadorBb = (RegistroCyroNorBancoDoBrasilComunicadorV1)ComunicadorWebService;

            var parametros = $"?{comunicadorBb.KeyApi}={comunicadorBb.AplicacaoId}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, parametros);

            var content = (retorno as IRestResponse)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = content;

            var resposta = ConverteRetornoEmResposta(retorno);
            PreencherDadosDaResposta(objCorpo, documentoCobranca, resposta);
        }

        /// <summary>
        /// Same status mapping as the query variant, but a 200 or 201 is parsed as the registration
        /// success model instead of the query success model.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno)
        {
            IRestResponse restResponse = (IRestResponse)retorno;
            switch ((int)(restResponse.StatusCode))
            {
                case 200:
                case 201:
                    return new JsonDeserializer().Deserialize<RetornoSucessoBancoDoBrasilApiV10>(restResponse);
                case 400:
                case 403:
                    var erro400 = CreateErroPorStatus(restResponse);
                    erro400.codigo = ((int)restResponse.StatusCode).ToString();
                    return erro400;
                case 401:
                    var erro401 = CreateErroPorStatus(restResponse);
                    erro401.ErroToken = true;
                    erro401.codigo = ((int)restResponse.StatusCode).ToString();
                    return erro401;
                default:
                    var erro500 = CreateErroPorStatus(restResponse);
                    erro500.codigo = ((int)restResponse.StatusCode).ToString();
                    return erro500;
            }

            RetornoErroBancoDoBrasilApiV10 CreateErroPorStatus(IRestResponse response)
            {
                var erro = new RetornoErroBancoDoBrasilApiV10();
                if (!string.IsNullOrEmpty(response.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilApiV10>(response);
                }
                else
                {
                    erro.codigo = response.StatusCode.To<int>().ToString();
                    erro.mensagem = response.ErrorMessage;
                }

                return erro;
            }
        }

        /// <summary>
        /// Registration errors usually set the status to Rejeitado. Codes in the exempt list set
        /// NaoAlterar instead and keep the bank's original message text.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta)
        {
            var codigosParaNãoAtualizarStatusBoleto = new List<string> {
                "4432632.1"
            };

            switch (resposta)
            {
                // Example: numero "00000000000000012345" is stored as NossoNumero "12345", because
                // leading zeros are stripped.
                case RetornoSucessoBancoDoBrasilApiV10 sucesso:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    documentoCobranca.NossoNumero = sucesso.numero.TrimStart('0');
                    documentoCobranca.LinhaDigitavel = sucesso.linhaDigitavel;
                    break;

                case RetornoErroBancoDoBrasilApiV10 retornoErro:


                    // A token failure during this retry rejects the document, whereas the same
                    // failure during a query only marks it NaoAlterar.
                    if (retornoErro.ErroToken && !tokenRenovadoAposRecusa)
                    {
                        RegistroOnlineCobranca.Token = string.Empty;
                        tokenRenovadoAposRecusa = true;
                        var errorToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(errorToken))
                        {
                            PreencherDadosParaComunicacao(documentoCobranca);
                            RegistrarBoleto(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                            documentoCobranca.ErrosRegistro.Add(errorToken);
                        }

                        tokenRenovadoAposRecusa = false;
                        break;
                    }

                    if (retornoErro.Errors.Any())
                    {
                        retornoErro.Errors.ForEach(erro =>
                        {
                            var errorMessage = $"{erro.Codigo} - {erro.Mensagem}";
                            // When the code is found in the error table, the table's code and
                            // description replace the API's own text.
                            var codigoDeErro = TabelasRegistroCyroNorBancoDoBrasilV1.ObterErroPorCodigo(erro.Codigo);
                            if (codigoDeErro.Key != null)
                            {
                                errorMessage = $"{codigoDeErro.Key} - {codigoDeErro.Value}";
                            }

                            // The status is set once per item, so the last item decides it. For
                            // example, items [exempt code, other code] end as Rejeitado.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                            if (codigosParaNãoAtualizarStatusBoleto.Contains(erro.Codigo))
                            {
                                errorMessage = $"{erro.Codigo} - {erro.Mensagem}";
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            }

                            documentoCobranca.ErrosRegistro.Add(errorMessage);
                        });

                        break;
                    }

                    // Here codigo is the HTTP status text set in ConverteRetornoEmResposta, so the
                    // table is looked up by a value such as "400".
                    var codigoErro = TabelasRegistroCyroNorBancoDoBrasilV1.ObterErroPorCodigo(retornoErro.codigo);
                    var mensagemErro = $"{retornoErro.codigo} - {retornoErro.mensagem}[{retornoErro.parametro}]";
                    if (codigoErro.Key != null)
                    {
                        mensagemErro = $"{codigoErro.Key} - {codigoErro.Value}";
                    }

                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                    if (codigosParaNãoAtualizarStatusBoleto.Contains(retornoErro.codigo))
                    {
                        mensagemErro = $"{retornoErro.codigo} - {retornoErro.mensagem}";
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }

                    documentoCobranca.ErrosRegistro.Add(mensagemErro);
                    break;
            }
        }

        /// <summary>
        /// Copies the token, registration URI, authentication keys and environment into the shared
        /// communicator before every request. The identifier is the beneficiary's CNPJ/CPF
        /// left-padded to 14 digits, so an 11-digit CPF gains three leading zeros.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14,'0');
        }

        /// <summary>
        /// Returns null when a usable token exists or a new one was obtained, and an error message
        /// otherwise. Callers treat any non-empty result as failure.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            var escopoRegistroEConsulta = "cobrancas.boletos-requisicao cobrancas.boletos-info";

            // A cached token is reused only while it is non-empty and its expiry is still in the
            // future. Clearing either the token or the expiry forces a new request.
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now) return null;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            // The token request reuses ChaveAutenticacao3 to carry the space-separated scope, so
            // PreencherDadosParaComunicacao must reset it before any slip request.
            ComunicadorWebService.ChaveAutenticacao3 = escopoRegistroEConsulta;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

            var token = ComunicadorWebService.ObterToken(null);

            // ObterToken returns either the token model or an error model. Any result that is not
            // exactly the token type is cast to the error model, and a third type would make that
            // cast throw.
            if (token.GetType() != typeof(TokenBancoDoBrasilApiV10))
            {
                var retornoErro = (RetornoErroBancoDoBrasilApiV10)token;
                var codigoDeErro = TabelasRegistroCyroNorBancoDoBrasilV1.ObterErroPorCodigo(retornoErro.codigo);
                var mensagemErro = $"{retornoErro.codigo} - {retornoErro.mensagem} [{retornoErro.parametro}]";

                if (codigoDeErro.Key != null)
                {
                    mensagemErro = $"{codigoDeErro.Key} - {codigoDeErro.Value}";
                }

                return mensagemErro;
            }

            var tokenBb = (TokenBancoDoBrasilApiV10)token;
            // The stored value combines the token type and the access token, for example "Bearer
            // abc123", ready to be used as an authorization value.
            RegistroOnlineCobranca.Token = $"{tokenBb.token_type} {tokenBb.access_token}";
            // Example: expires_in 600 makes the token valid for ten minutes from now. After that,
            // the next call fetches a new one.
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenBb.expires_in);

            return null;
        }

        /// <summary>
        /// Builds the registration body field by field. The order of the nested helpers only
        /// affects key order, but each JSON key may be added only once.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new SimpleJson.JsonObject()
            {
                {"numeroConvenio", documentoCobranca.CodigoConvenio.NoSimbols().To<int>()},
                {"numeroCarteira", documentoCobranca.Carteira.To<int>()},
                {"numeroVariacaoCarteira",RegistroOnlineCobranca.ContaCorrenteCobranca.OutrasInformacoes1.To<int>()}
            };

            objCorpo.Add("codigoModalidade", ObterModalidadeDeCobranca());
            // The casts require both dates to have a value. The API expects dates as
            // day.month.year with dots.
            objCorpo.Add("dataEmissao", ((DateTime) documentoCobranca.DataDocumento).ToString("dd.MM.yyyy"));
            objCorpo.Add("dataVencimento", ((DateTime) documentoCobranca.DataVencimento).ToString("dd.MM.yyyy"));
            // Amounts are converted to double and rounded to two places, so 10.456 is sent as
            // 10.46.
            objCorpo.Add("valorOriginal", Math.Round(documentoCobranca.ValorDocumento.To<double>(), 2));
            objCorpo.Add("valorAbatimento",
                Math.Round(documentoCobranca.ValorAbatimento.To<double>(), 2));

            PreencherProtesto(objCorpo, documentoCobranca);

            // Example: 30 days sends "S" with 30 as the limit, while 0 sends "N" with 0.
            var indicadorAceiteTituloVencido = documentoCobranca.DiaLimitePagamento > 0 ? "S" : "N";
            objCorpo.Add("indicadorAceiteTituloVencido", indicadorAceiteTituloVencido);
            objCorpo.Add("numeroDiasLimiteRecebimento", documentoCobranca.DiaLimitePagamento);
            objCorpo.Add("codigoAceite", documentoCobranca.Aceito);

            PreencherTipoDeDocumento(objCorpo, documentoCobranca);

            objCorpo.Add("indicadorPermissaoRecebimentoParcial", "N");

            // Example: "00123_A" becomes "123 A" and then "000123 A". Longer values are cut to
            // their first 8 characters, and a null NumeroDocumento sends null.
            objCorpo.Add("numeroTituloBeneficiario",
                documentoCobranca.NumeroDocumento?.Replace("_", " ").TrimStart('0').PadLeft(8, '0').Substring(0, 8));
            objCorpo.Add("textoCampoUtilizacaoBeneficiario", string.Empty);
            objCorpo.Add("codigoTipoContaCaucao", 0);

            objCorpo.Add("numeroTituloCliente", documentoCobranca.NossoNumero.NoSimbols().PadLeft(20, '0'));
            objCorpo.Add("textoMensagemBloquetoOcorrencia", documentoCobranca.Observacao ?? "");

            PreencherDescontos(objCorpo, documentoCobranca);
            PreencherJuros(objCorpo, documentoCobranca);
            PreencherMulta(objCorpo, documentoCobranca);
            PreencherPagador(objCorpo, documentoCobranca);
            PreencherAvalista(objCorpo, documentoCobranca);

            // Negativation days reuse DiasProtesto only when the document is set to Negativar. The
            // protest day count itself comes from the messages in PreencherProtesto.
            var quantidadeDiasNegativacao = 0;
            if (documentoCobranca.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                quantidadeDiasNegativacao = documentoCobranca.DiasProtesto;
            }

            objCorpo.Add("quantidadeDiasNegativacao", quantidadeDiasNegativacao);


            return objCorpo;
        }

        /// <summary>
        /// The guarantor block is sent only when a trimmed name exists, and its registration type
        /// and number are added only when a CNPJ/CPF is present.
        /// </summary>
        private void PreencherAvalista(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            if (string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Nome?.Trim())) return;

            var objAvalista = new SimpleJson.JsonObject()
            {
                {"nomeRegistro", documentoCobranca.SacadorAvalista?.Nome?.Trim()}
            };

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.CnpjCpf))
            {
                objAvalista.Add("tipoRegistro", ObterTipoDeInscricao(documentoCobranca.SacadorAvalista.TipoDeInscricao));
                objAvalista.Add("numeroRegistro", documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols());
            }

            objCorpo.Add("avalista", objAvalista);
        }

        /// <summary>
        /// CPF maps to 1 and every other registration type maps to 2.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF ? 1 : 2;
        }

        /// <summary>
        /// Normal modality maps to 1 and any other modality maps to 4.
        /// </summary>
        private int ObterModalidadeDeCobranca()
        {
            return RegistroOnlineCobranca.ContaCorrenteCobranca.ModalidadeDeCobranca == ModalidadeDeBoletoEnum.Normal
                ? 1
                : 4;
        }

        /// <summary>
        /// Only the first protest message aimed at the remittance, or at both slip and remittance,
        /// counts. With no such message, 0 protest days are sent.
        /// </summary>
        private static void PreencherProtesto(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var tipoDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemPesquisa = documentoCobranca.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Protesto && tipoDestino.Contains(x.DestinoEnum));

            var diasParaProtestar = mensagemPesquisa != null ? mensagemPesquisa.DiasAplicar : 0;
            objCorpo.Add("quantidadeDiasProtesto", diasParaProtestar);
        }

        private void PreencherTipoDeDocumento(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var tipoEspecie = ObterEspecieDeDocumento(documentoCobranca);

            objCorpo.Add("codigoTipoTitulo", tipoEspecie.Item1);
            objCorpo.Add("descricaoTipoTitulo", tipoEspecie.Item2);
        }

        /// <summary>
        /// Maps in two steps: the document type goes through the layout table to an API code, and
        /// that code is looked up in the API list. Example: "01" under a CNAB400 layout becomes
        /// "2", which is "DM". An unmapped type has a null value and falls back to "99", which is
        /// "OUT".
        /// </summary>
        private Tuple<string, string> ObterEspecieDeDocumento(DocumentoCobranca documentoCobranca)
        {
            var deParaEspécie = ObterDeParaEspecieDocApi();
            var especie = deParaEspécie.FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento);

            var modeloApi = ObterEspecieDocumentoApi();
            var especieApi = modeloApi.FirstOrDefault(x => x.Key == (especie.Value ?? "99"));
            // This also covers a layout mapping whose target code is missing from the API list.
            if (especieApi.Key == null)
            {
                especieApi = new KeyValuePair<string, string>("99", "OUT");
            }

            return new Tuple<string, string>(especieApi.Key, especieApi.Value);
        }

        private static List<KeyValuePair<string, string>> ObterEspecieDocumentoApi()
        {
            var modeloApi = new Dictionary<string, string>
            {
                {"1", "CH"},
                {"2", "DM"},
                {"3", "DMI"},
                {"4", "DS"},
                {"5", "DSI"},
                {"6", "DR"},
                {"7", "LC"},
                {"8", "NCC"},
                {"9", "NCE"},
                {"10", "NCI"},
                {"11", "NCR"},
                {"12", "NP"},
                {"13", "NPR"},
                {"14", "TM"},
                {"15", "TS"},
                {"16", "NS"},
                {"17", "RC"},
                {"18", "FAT"},
                {"19", "ND"},
                {"20", "AS"},
                {"21", "ME"},
                {"22", "PC"},
                {"23", "DAU"},
                {"24", "DAE"},
                {"25", "DAM"},
                {"31", "CC"},
                {"32", "BP"},
                {"99", "OUT"},
            }.ToList();
            return modeloApi;
        }

        /// <summary>
        /// The match is case-insensitive because of ToUpper. Layout codes containing CNAB400 or CBR
        /// use the 400 table, and everything else uses the 240 table. LayoutCodigo must not be
        /// null.
        /// </summary>
        private List<KeyValuePair<string, string>> ObterDeParaEspecieDocApi()
        {
            return RegistroOnlineCobranca.LayoutCodigo.ToUpper().Contains("CNAB400") ||
                   RegistroOnlineCobranca.LayoutCodigo.ToUpper().Contains("CBR")
                ? ObterDeParaEspecie400DocApi()
                : ObterEspecie240DocApi();
        }

        private static List<KeyValuePair<string, string>> ObterDeParaEspecie400DocApi()
        {
            var deParaEspécie = new Dictionary<string, string>
            {
                {"01", "2"},
                {"02", "12"},
                {"03", "16"},
                {"05", "17"},
                {"08", "7"},
                {"09", "99"},
                {"10", "1"},
                {"12", "4"},
                {"13", "19"},
                {"15", "20"},
                {"25", "23"},
                {"26", "24"},
                {"27", "24"}
            }.ToList();
            return deParaEspécie;
        }

        private List<KeyValuePair<string, string>> ObterEspecie240DocApi()
        {
            var deParaEspécie = new Dictionary<string, string>()
            {
                {"01", "1"},
                {"02", "2"},
                {"04", "4"},
                {"06", "6"},
                {"07", "7"},
                {"12", "12"},
                {"16", "16"},
                {"17", "17"},
                {"19", "19"},
                {"20", "20"},
                {"26", "99"},
                {"27", "23"},
                {"28", "24"},
                {"29", "25"}
            }.ToList();
            return deParaEspécie;
        }

        /// <summary>
        /// Sends up to three discounts in message order. The first uses the message's
        /// CodigoInstrucao as its type, the second and third are sent with the DescontoValor enum
        /// value, and any further messages are ignored.
        /// </summary>
        private void PreencherDescontos(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagensPesqisa = documentoCobranca.Mensagens.Where(x =>
                destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();
            if (!mensagensPesqisa.Any()) return;

            var mensagemPesquisa =
                mensagensPesqisa.FirstOrDefault();
            if (mensagemPesquisa == null) return;

            var objDesconto = new SimpleJson.JsonObject()
            {
                {"tipo", mensagemPesquisa.CodigoInstrucao},
                {"dataExpiracao", mensagemPesquisa.Data.ToString("dd.MM.yyyy")},
                {"porcentagem", Math.Round(mensagemPesquisa.Percentual.To<double>(), 2)},
                {"valor", Math.Round(mensagemPesquisa.Valor.To<double>(), 2)}
            };
            objCorpo.Add("desconto", objDesconto);

            var mensagemPesquisa2 = mensagensPesqisa.Skip(1).FirstOrDefault();
            if (mensagemPesquisa2 == null) return;

            var objDesconto2 = new SimpleJson.JsonObject()
            {
                {"tipo", TipoDescontoGenericoEnum.DescontoValor},
                {"dataExpiracao", mensagemPesquisa2.Data.ToString("dd.MM.yyyy")},
                {"porcentagem", Math.Round(mensagemPesquisa2.Percentual.To<double>(), 2)},
                {"valor", Math.Round(mensagemPesquisa2.Valor.To<double>(), 2)}
            };
            objCorpo.Add("segundoDesconto", objDesconto2);

            var mensagemPesquisa3 = mensagensPesqisa.Skip(2).FirstOrDefault();
            if (mensagemPesquisa3 == null) return;

            var objDesconto3 = new SimpleJson.JsonObject()
            {
                {"tipo", TipoDescontoGenericoEnum.DescontoValor},
                {"dataExpiracao", mensagemPesquisa3.Data.ToString("dd.MM.yyyy")},
                {"porcentagem", Math.Round(mensagemPesquisa3.Percentual.To<double>(), 2)},
                {"valor", Math.Round(mensagemPesquisa3.Valor.To<double>(), 2)}
            };
            objCorpo.Add("terceiroDesconto", objDesconto3);
        }

        /// <summary>
        /// With no multa message, a zeroed block with tipo 0 is still sent. Otherwise code 2 sends
        /// only porcentagem and any other code sends only valor. Example: code "2" with 2.5 gives
        /// tipo 2, the date and porcentagem 2.5.
        /// </summary>
        private void PreencherMulta(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemPesquisa = documentoCobranca.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            var objMulta = new SimpleJson.JsonObject();
            if (mensagemPesquisa == null)
            {
                objMulta.Add("tipo", 0);
                objMulta.Add("data", String.Empty);
                objMulta.Add("porcentagem", Math.Round(0.ToString().To<double>(), 2));
                objMulta.Add("valor", Math.Round(0.ToString().To<double>(), 2));
                objCorpo.Add("multa", objMulta);
                return;
            }

            var isPorcentagem = mensagemPesquisa.CodigoInstrucao.To<int>() == 2;
            var porcentagem = isPorcentagem ? mensagemPesquisa.Percentual : 0.0.To<decimal>();
            var valor = !isPorcentagem ? mensagemPesquisa.Valor : 0.0.To<decimal>();
            objMulta.Add("tipo", mensagemPesquisa.CodigoInstrucao.To<int>());
            objMulta.Add("data", mensagemPesquisa.Data.ToString("dd.MM.yyyy"));

            if (isPorcentagem) objMulta.Add("porcentagem", Math.Round(porcentagem.To<double>(), 2));
            if (!isPorcentagem) objMulta.Add("valor", Math.Round(valor.To<double>(), 2));

            objCorpo.Add("multa", objMulta);
        }

        private void PreencherJuros(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemPesquisa = documentoCobranca.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            var objJuros = new SimpleJson.JsonObject();
            // With no juros message, tipo 3 with zero percentage and zero value is sent, so the
            // jurosMora key is always present.
            if (mensagemPesquisa == null)
            {
                objJuros.Add("tipo", 3);
                objJuros.Add("porcentagem", Math.Round(0.ToString().To<double>(), 2));
                objJuros.Add("valor", Math.Round(0.ToString().To<double>(), 2));
                objCorpo.Add("jurosMora", objJuros);
                return;
            }

            // A CodigoInstrucao of 2 sends only the porcentagem field, and any other code sends
            // only the valor field.
            var isValor = mensagemPesquisa.CodigoInstrucao.To<int>() == 2;
            var porcentagem = isValor ? mensagemPesquisa.Percentual : 0.0.To<decimal>();
            var valor = !isValor ? mensagemPesquisa.Valor : 0.0.To<decimal>();

            objJuros.Add("tipo", mensagemPesquisa.CodigoInstrucao.To<int>());

            if (isValor) objJuros.Add("porcentagem", Math.Round(porcentagem.To<double>(), 2));

            if (!isValor) objJuros.Add("valor", Math.Round(valor.To<double>(), 2));

            objCorpo.Add("jurosMora", objJuros);
        }

        /// <summary>
        /// Text fields are upper-cased, padded, cut to fixed widths (name 30, address 40, city 15,
        /// district 12, state 2) and then trimmed, so short values come back unpadded and long ones
        /// are truncated.
        /// </summary>
        private void PreencherPagador(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var objPagador = new SimpleJson.JsonObject()
            {
                {"tipoRegistro", ObterTipoDeInscricao(documentoCobranca.Sacado.TipoDeInscricao)},
                {"numeroRegistro", documentoCobranca.Sacado.CnpjCpf?.NoSimbols().PadLeft(14, '0')},
                {"nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0,30).Trim()},
                {
                    "endereco",
                    ((documentoCobranca.Sacado.Endereco?.ToUpper().NoSimbols()) + "," + documentoCobranca.Sacado.BairroDoFavorecido).PadRight(40, ' ').Substring(0,40).Trim()
                },
                {"cep", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0')},
                {"cidade", documentoCobranca.Sacado.Cidade?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0,15).Trim()},
                {"bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(12, ' ').Substring(0,12).Trim()},
                {"uf", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0,2)},
                {"telefone", documentoCobranca.Sacado.Telefone?.NoSimbols().PadLeft(11, '0').Substring(0, 11)  ?? "0".PadLeft(11, '0')}
            };

            objCorpo.Add("pagador", objPagador);
        }

        /// <summary>
        /// Ignores the response and returns the shared registration object, because the documents
        /// were already updated in place during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }
    }
}
