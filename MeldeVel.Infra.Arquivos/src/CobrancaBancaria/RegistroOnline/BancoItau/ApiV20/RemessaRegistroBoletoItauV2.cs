/*
 * Registers boletos with the bank's collection API, and asks the bank to write a boleto off
 * (baixa) or change its due date. ProcessarNoWebService first makes sure RegistroOnlineCobranca
 * holds an unexpired bearer token. For each DocumentoCobranca it then builds a JSON body, copies
 * connection settings onto ComunicadorWebService, sends the request and writes status, errors and
 * returned data back onto the document. Every reply is turned into a success or an error object by
 * ConverteRetornoEmResposta. A 401 or 421 reply leads to one token renewal and one retry, guarded
 * by _tokenRenovado. Fetching a token points ComunicadorWebService at the token URI, so
 * PreencherDadosParaComunicacao must run again before the next business request.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20.Retornos;
using static MeldeVel.Infra.Tipos.Extensoes.EnumExtention;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20
{
    /// <summary>
    /// ProcessoWebService, RegistroOnlineCobranca, ComunicadorWebService and
    /// RegistroOnlineCobrancaApi are not declared here; they are inherited members that this class
    /// reads and sets.
    /// </summary>
    public class RemessaRegistroBoletoItauV2 : BaseRegistroOnlineCobranca
    {
        #region VARIAVEIS DA CLASSE

        /// <summary>
        /// Maps the document-type code (DocumentoCobranca.TipoDocumento) to a padded description.
        /// ObterEspecieTitulo reads only the keys, and the chosen key is sent as codigo_especie.
        /// </summary>
        private readonly Dictionary<string, string> _listaEspecieTitulo = new Dictionary<string, string>
        {
            {"01", "DM Duplicata Mercantil                                                           "},
            {"02", "NP Nota Promissoria                                                              "},
            {"03", "NS Nota de Seguro                                                                "},
            {"04", "ME Mensalidade Escolar                                                           "},
            {"05", "RC Recibo                                                                        "},
            {"06", "CT Contrato                                                                      "},
            {"07", "Cosseguros                                                                       "},
            {"08", "DS Duplicata de Serviço                                                          "},
            {"09", "LC Letra de Câmbio                                                               "},
            {"13", "Nota de débitos                                                                  "},
            {"15", "DD Documento de Dívida                                                           "},
            {"16", "EC Encargos condominiais                                                         "},
            {"17", "Prestação de Serviços                                                            "},
            {"18", "BDP Boleto proposta                                                              "},
            {"88", "CBI Cedula de credito Bancario por Indicacao                                     "},
            {"89", "CC Contrato de Cambio                                                            "},
            {"90", "CCB Cedula de Credito Bancario                                                   "},
            {"91", "CD Confissao de Divida apenas para falencia uma declaracao do devedor            "},
            {"92", "CH Cheque 93 - CM Contrato de Mutuo                                              "},
            {"94", "CPS Conta de Prestacao de Servicos de prof. liberal ou declaracao do profissional"},
            {"95", "DMI Duplicata de venda Mercantil por Indicacao                                   "},
            {"96", "DSI Duplicata de prestacao de Servicos por Indicacao de comprovante              "},
            {"97", "RA Recibo de Aluguel para pessoa juridica (contrato aluguel e recibo)            "},
            {"98", "TA Termo de Acordo - Ex. acao trabalhista 	                                   "},
            {"99", "Diversos	                                                                       "},
        };

        #endregion

        /// <summary>
        /// Set to true only while a request is being retried after a token renewal, and reset in a
        /// finally block. A second token error during that retry is then recorded on the document
        /// instead of starting another renewal, so each document gets at most one retry.
        /// </summary>
        private bool _tokenRenovado;

        /// <summary>
        /// Chooses the communicator and API objects that every request in this class goes through.
        /// </summary>
        public RemessaRegistroBoletoItauV2() : base()
        {
            ComunicadorWebService = new RegistroCyroNorItauComunicadorV20();
            RegistroOnlineCobrancaApi = new RegistroCyroNorItauApiV20();
        }

        #region OVERRIDES PROCESSADOR WEB SERVICE

        /// <summary>
        /// Entry point called by the base class. Registration and the two change operations follow
        /// the same pattern: one token check for the whole batch, then one request per document.
        /// The same list instance that was passed in is returned with its documents updated in
        /// place.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    // The token is checked once, before the loop. A null or empty result means a
                    // valid token is cached.
                    string erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        // When no token can be obtained, no request is sent; every document in the
                        // batch gets the same token error and keeps its current status.
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    List<DocumentoCobranca> listaRegistrar = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (DocumentoCobranca documento in listaRegistrar)
                    {
                        // The body is built before the connection settings are copied. Both must
                        // be ready before RegistrarBoleto sends the request.
                        dynamic objCorpo = ObterJsonCorpoApi(documento);
                        // Runs for each document because Identificador comes from that document's
                        // Cedente CNPJ/CPF, which can differ between documents in the batch.
                        PreencherDadosParaComunicacao(documento);
                        RegistrarBoleto(objCorpo, documento);
                    }

                    return listaRegistrar;

                // Writing off a boleto and changing its due date share one flow;
                // ObterJsonCorpoApiAlteracao and AlteracaoBoleto branch on ProcessoWebService to
                // tell them apart.
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    string erroTokenAlteracao = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroTokenAlteracao))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenAlteracao));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    List<DocumentoCobranca> listaAlterar = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (DocumentoCobranca documento in listaAlterar)
                    {
                        dynamic objCorpo = ObterJsonCorpoApiAlteracao(documento);
                        PreencherDadosParaComunicacao(documento);
                        AlteracaoBoleto(objCorpo, documento);
                    }

                    return listaAlterar;
            }

            // Reached for any other process type, including ones the switch does not list.
            throw new Exception(
                $"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
        }

        /// <summary>
        /// Sends one change request for a document. For a write-off the resource is "/{id}/baixa";
        /// for a due-date change it is "/{id}/data_vencimento"; both use PATCH against
        /// WsUriRegistro.
        /// </summary>
        private void AlteracaoBoleto(dynamic objCorpo, DocumentoCobranca documentoCobranca)
        {
            string complementoRecurso = "";
            Method metodoRequisicao = Method.POST;

            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    complementoRecurso = "/baixa";
                    metodoRequisicao = Method.PATCH;
                    break;
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    complementoRecurso = "/data_vencimento";
                    metodoRequisicao = Method.PATCH;
                    break;
            }

            // With the identifier traced in ObterNumeroTituloCliente, a write-off resource becomes
            // "/01230012345610900000123/baixa".
            string recurso = $"/{ObterNumeroTituloCliente(documentoCobranca)}{complementoRecurso}";

            dynamic retorno = ComunicadorWebService.ExecutarRequisicao(metodoRequisicao, objCorpo, recurso);
            // A null reply is stored as an empty string, so JsonRetornoApi is never null after a
            // call.
            string jsonRetorno = retorno?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            // May call AlteracaoBoleto again after a token renewal. The retry writes
            // JsonRetornoApi and the outcome once more, so the last attempt's values are the ones
            // kept.
            PreencherDadosDaRespostaAlteracao(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Applies the result of a change request to the document. Unlike registration, an error
        /// here does not change StatusRegistro, and notes about success are also added to
        /// ErrosRegistro.
        /// </summary>
        private void PreencherDadosDaRespostaAlteracao(dynamic objCorpo, DocumentoCobranca documentoCobranca,
            dynamic retorno)
        {
            dynamic resposta = ConverteRetornoEmResposta(retorno);

            switch (resposta)
            {
                case RetornoSucessoItauApiV20 dadosSucesso:
                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            // A successful write-off marks the document Cancelado and adds a
                            // time-stamped note (HH:mm:ss only).
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                            documentoCobranca.ErrosRegistro.Add($"Cobrança baixada/cancelada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            break;
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                            // A successful due-date change puts the document back to Confirmado.
                            // Only this branch records the body that was sent; a successful
                            // write-off leaves JsonEnviadoNaApi as it was.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                            documentoCobranca.ErrosRegistro.Add($"Cobrança alterada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            break;
                        default:
                            // Not reached from ProcessarNoWebService, which only routes the two
                            // cases above to this method.
                            throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
                    }
                break;

                case RetornoErroItauApiV20 dadosErro:
                    // ErroToken is set only for HTTP 401 and 421 in ConverteRetornoEmResposta.
                    if (dadosErro.ErroToken)
                    {
                        string erroToken = dadosErro.codigo + "-" + dadosErro.mensagem;
                        // Setting the validity to DateTime.MinValue makes
                        // ObterEPreencherTokenSeNecessario treat the cached token as expired and
                        // request a new one. This is skipped during a retry, so erroToken keeps
                        // the bank's "codigo-mensagem" text and is recorded below.
                        if (!_tokenRenovado)
                        {
                            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                            erroToken = ObterEPreencherTokenSeNecessario();
                        }
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            // The token fetch pointed the communicator at WsUriToken, so the
                            // business URI and the new token must be copied back before the
                            // request is repeated.
                            PreencherDadosParaComunicacao(documentoCobranca);
                            _tokenRenovado = true;
                            try
                            {
                                AlteracaoBoleto(objCorpo, documentoCobranca);
                            }
                            finally
                            {
                                // The flag is cleared even if the retry throws, so the next
                                // document can still renew once.
                                _tokenRenovado = false;
                            }
                        }
                        else
                        {
                            // Reached when the renewal failed or when the retry itself hit a token
                            // error. The message is either the token service's error or the bank's
                            // code and message.
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        }
                    }
                    else
                    {
                        // Records the bank's error code and message, then one "campo-mensagem"
                        // entry per field error when the list is present.
                        documentoCobranca.ErrosRegistro.Add(dadosErro.codigo + "-" + dadosErro.mensagem);
                        dadosErro.campos?.ForEach(c =>
                        {
                            documentoCobranca.ErrosRegistro.Add(c.campo + "-" + c.mensagem);
                        });
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    }
                    break;
                default:
                    // Only reached if ConverteRetornoEmResposta returns some other type. The
                    // object's ToString text is recorded as the error.
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                   documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
            }
        }

        /// <summary>
        /// Builds the key used in change URLs: 4-digit agency, 7-digit account plus check digit,
        /// 3-digit carteira and 8-digit nosso número. For agency "0123-4", account "12345" with
        /// check digit "6", carteira "109" and NossoNumero "123", the result is "0123" + "00123456"
        /// + "109" + "00000123".
        /// </summary>
        private string ObterNumeroTituloCliente(DocumentoCobranca documentoCobranca)
        {
            // PadLeft never shortens a string, so Substring(0, 3) keeps the first three characters
            // of a longer carteira. "5" becomes "005".
            string carteira = documentoCobranca.Carteira.PadLeft(3, '0').Substring(0, 3);
            // When NossoNumero is null the whole chain yields null, and concatenating it below
            // adds nothing to the key.
            string nossoNumero = documentoCobranca.NossoNumero?.NoSimbols().PadLeft(8, '0').Substring(0, 8);
            // Text after a '-' in the branch or account number is dropped. The account check digit
            // comes from ObterDigitoVerificadorContaBeneficiario instead.
            string agenciaBeneficiario = documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
            // The account is cut to 7 characters before the check digit is appended. This makes 8
            // characters when the check digit has one character, or 7 when none is found.
            string contaBeneficiario = documentoCobranca.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].PadLeft(7, '0').Substring(0, 7);
            contaBeneficiario += ObterDigitoVerificadorContaBeneficiario(documentoCobranca);
            string retorno = agenciaBeneficiario + contaBeneficiario + carteira + nossoNumero;
            return retorno;
        }

        /// <summary>
        /// Only the due-date change carries a field. A write-off sends an empty JSON object.
        /// </summary>
        private dynamic ObterJsonCorpoApiAlteracao(DocumentoCobranca documentoCobranca)
        {
            //Baixa e alteração vencimento API
            JsonObject objCorpo = new JsonObject();

            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    // Sends the new due date already set on the document, as yyyy-MM-dd.
                    objCorpo.Add("data_vencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd"));
                    break;
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    break;
                default:
                    throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
            }

            return objCorpo;
        }

        /// <summary>
        /// Builds the exception without throwing it; callers use "throw" with the result.
        /// </summary>
        private Exception ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao()
        {
            return new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para alteraçao de cobrança nesse banco/Layout");
        }

        /// <summary>
        /// Only checks that a token can be obtained. If a valid token is already cached, no request
        /// is sent and success is reported.
        /// </summary>
        protected override dynamic TestarComunicacaoComunicacao()
        {
            string erroToken = ObterEPreencherTokenSeNecessario();
            return String.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso!" : erroToken;
        }

        #endregion

        #region IMPLEMENTAÇÕES PRIVADAS
        
        /// <summary>
        /// Posts the registration body to the base URI with no resource suffix. The resource
        /// argument is passed as null.
        /// </summary>
        private void RegistrarBoleto(dynamic objCorpo, DocumentoCobranca documentoCobranca)
        {
            dynamic retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);
            string jsonRetorno = retorno?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            // Can call RegistrarBoleto again, once, after a token renewal.
            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }
        
        /// <summary>
        /// Maps the HTTP status to a typed result. 200 and 204 are deserialized as success. 401 and
        /// 421 become errors flagged ErroToken. Every other status, listed or not, becomes a plain
        /// error.
        /// </summary>
        private dynamic ConverteRetornoEmResposta(dynamic retorno)
        {
            IRestResponse restResponse = retorno;
            // Casting the dynamic reply to IRestResponse throws if the communicator returned some
            // other type.
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 204:
                    // A 204 reply normally has no body, so the success object may come back with
                    // no data.
                    return new JsonDeserializer().Deserialize<RetornoSucessoItauApiV20>(restResponse);
               
                case 401:
                case 421:
                    var retornoErroMeldeVel = ObterRetornoErroItauApi(restResponse);
                    retornoErroMeldeVel.ErroToken = true;
                    return retornoErroMeldeVel;
                
                case 400:
                case 403:
                case 422:
                case 423:
                case 500:
                    retornoErroMeldeVel = ObterRetornoErroItauApi(restResponse);
                    return retornoErroMeldeVel;
                default:
                    retornoErroMeldeVel = ObterRetornoErroItauApi(restResponse);
                    return retornoErroMeldeVel;
            }
        }

        /// <summary>
        /// Applies a registration result to the document. It follows the same token-retry pattern
        /// as PreencherDadosDaRespostaAlteracao. On other errors the status is set to Rejeitado.
        /// </summary>
        private void PreencherDadosDaResposta(dynamic objCorpo, DocumentoCobranca documentoCobranca, dynamic retorno)
        {
            dynamic resposta = ConverteRetornoEmResposta(retorno);
            switch (resposta)
            {
                case RetornoSucessoItauApiV20 dadosSucesso:
                {
                    // Set before the fields are read, so the sent body is kept even if a later
                    // step throws.
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    // The success reply nests the boleto data under a "data" property of the same
                    // type. Every lookup below goes through this inner object and tolerates it
                    // being null.
                    RetornoSucessoItauApiV20 dados = dadosSucesso.data;
                    string nossoNumeroRegistro = string.Empty;
                    // The bank's nosso número is used only when the bank emits the boleto or
                    // generates the number. Otherwise the number sent in the request stays in
                    // place.
                    if (documentoCobranca.BancoEmiteBoleto || documentoCobranca.BancoGeraNossoNumero)
                    {
                        nossoNumeroRegistro = ObterNossoNumeroRegistro(dados);
                    }

                    // Null when the reply has no QR-code block; the QR fields are then left
                    // untouched.
                    RetornoSucessoDadosQrCodeItauApiV20 dadosQrCode = dados?.dados_qrcode;
                    
                    
                    // The line returned by the bank replaces the stored one whenever it is
                    // non-empty. Either branch of the conditional ends with the bank's value.
                    var linhaDigitavelRegistro = ObterLinhaDigitavelRegistro(dados);
                    if (!string.IsNullOrEmpty(linhaDigitavelRegistro))
                    {
                        documentoCobranca.LinhaDigitavel = documentoCobranca.LinhaDigitavel != linhaDigitavelRegistro
                            ? linhaDigitavelRegistro
                            : documentoCobranca.LinhaDigitavel;
                    }

                    // Confirmado is set on any 200/204 reply, even when no data could be read from
                    // the body.
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    // An empty result from ObterNossoNumeroRegistro keeps the current number. See
                    // ObterNossoNumeroRegistro for how it can be empty.
                    if (!string.IsNullOrEmpty(nossoNumeroRegistro) &&
                        nossoNumeroRegistro != documentoCobranca.NossoNumero)
                    {
                        documentoCobranca.NossoNumero = nossoNumeroRegistro;
                    }

                    // Copies the three QR-code values (txid, emv, location) as returned.
                    if (dadosQrCode != null)
                    {
                        documentoCobranca.TxIdPix = dadosQrCode.txid;
                        documentoCobranca.QrCodePix = dadosQrCode.emv;
                        documentoCobranca.LinkUrlPix = dadosQrCode.location;
                    }
                }
                    break;
                case RetornoErroItauApiV20 dadosErro:
                    // Same renewal rules as in PreencherDadosDaRespostaAlteracao: renew once,
                    // restore the registration URI and token, retry, then clear the flag.
                    if (dadosErro.ErroToken)
                    {
                        string erroToken = dadosErro.codigo + "-" + dadosErro.mensagem;
                        if (!_tokenRenovado)
                        {
                            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                            erroToken = ObterEPreencherTokenSeNecessario();
                        }
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao(documentoCobranca);
                            _tokenRenovado = true;
                            try
                            {
                                RegistrarBoleto(objCorpo, documentoCobranca);
                            }
                            finally
                            {
                                _tokenRenovado = false;
                            }
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        }
                    }
                    else
                    {
                        // Only non-token errors reject the document. A token failure leaves the
                        // status unchanged so the document can be sent again later.
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                        documentoCobranca.ErrosRegistro.Add(dadosErro.codigo + "-" + dadosErro.mensagem);
                        dadosErro.campos?.ForEach(c =>
                        {
                            documentoCobranca.ErrosRegistro.Add(c.campo + "-" + c.mensagem);
                        });
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    }
                    break;
                default:
                    // Fallback for reply types the switch does not recognise; the status is not
                    // changed.
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
            }
        }

        /// <summary>
        /// Obtem a Linha Digitavel Caso o Processamento esteja Ok
        /// </summary>
        /// <param name="dadosSucesso">retorno de requisição do banco</param>
        private string ObterLinhaDigitavelRegistro(RetornoSucessoItauApiV20 dadosSucesso)
        {
            // Reads numero_linha_digitavel from the first individual boleto entry. Returns null if
            // any level of the reply is missing.
            RetornoSucessoDadoIndividualBoletoItauApiV20 dadosBoleto = ObterDadoIndividualBoleto(dadosSucesso);
            return dadosBoleto?.numero_linha_digitavel;
        }

        /// <summary>
        /// Only the first entry is read, because PreencherDadoIndividualBoleto always sends a
        /// single entry per request.
        /// </summary>
        private RetornoSucessoDadoIndividualBoletoItauApiV20
            ObterDadoIndividualBoleto(RetornoSucessoItauApiV20 dadosSucesso) =>
            dadosSucesso?.dado_boleto?.dados_individuais_boleto?.FirstOrDefault();

        /// <summary>
        /// Joins numero_nosso_numero and its check digit dac_titulo, e.g. "12345678" + "9" gives
        /// "123456789".
        /// </summary>
        private string ObterNossoNumeroRegistro(RetornoSucessoItauApiV20 dadosSucesso)
        {
            RetornoSucessoDadoIndividualBoletoItauApiV20 dadosBoleto = ObterDadoIndividualBoleto(dadosSucesso);
            string nossoNumero = dadosBoleto?.numero_nosso_numero;
            string digitoNossoNumero = dadosBoleto?.dac_titulo;
            // C# string concatenation treats null as empty. When both values are missing the
            // result is "", and the caller then keeps the current number.
            nossoNumero += digitoNossoNumero;
            return nossoNumero;
        }
        
        /// <summary>
        /// Copies the token, registration URI, keys, certificate and environment onto the shared
        /// communicator. It must run after any token fetch, since that fetch replaces WsBaseUri
        /// with WsUriToken.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            // The value already includes the token type, e.g. "Bearer <token>", as built in
            // ObterEPreencherTokenSeNecessario.
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            // The Cedente's CNPJ/CPF, passed through NoSimbols and left-padded with zeros to 14
            // characters.
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0');
            // A cast rather than "as", so a certificate object of a different type throws instead
            // of being sent as null.
            ComunicadorWebService.Certificado = (X509Certificate2) RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
        }

        /// <summary>
        /// Returns null when a usable token is cached or a new one was stored, and returns an error
        /// text otherwise. Callers use IsNullOrEmpty on the result to decide between going on and
        /// recording the error.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            // A token counts as usable only when it is non-empty and its validity lies in the
            // future. Setting ValidadeToken to DateTime.MinValue forces a new request.
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) &&
                RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;
            // Points the communicator at the token endpoint. The business URI and Token are not
            // restored here; PreencherDadosParaComunicacao does that.
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = (X509Certificate2) RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

            // Any result that is not a TokenItauApi is taken as a failure, and its ToString text
            // is returned to the caller as the error.
            var retorno = ComunicadorWebService.ObterToken(null);
            Type tipoRetorno = retorno.GetType();
            if (tipoRetorno != typeof(TokenItauApi)) return retorno.ToString();
            var retornoTokenItauApi = (TokenItauApi) retorno;
            // Stored as "token_type access_token" with one space between, e.g. "Bearer abc123".
            // This is the text later copied into ComunicadorWebService.Token.
            RegistroOnlineCobranca.Token = retornoTokenItauApi.token_type + " "  + retornoTokenItauApi.access_token;
            // expires_in is in seconds, so a value of 300 makes the token usable for five minutes
            // from the local clock.
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(retornoTokenItauApi.expires_in);
            return null;
        }

      
        /// <summary>
        /// Builds the registration body: {"data": {etapa_processo_boleto, codigo_canal_operacao,
        /// beneficiario, dado_boleto}}.
        /// </summary>
        private dynamic ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            const string canal = "API";

            JsonObject objDadoBoleto = new JsonObject();

            // The Teste environment sends "validacao" and any other environment sends
            // "efetivacao". The environment value therefore decides which of the two stages the
            // request asks for.
            string etapaProcesso = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                ? "validacao"
                : "efetivacao";
                
            objDadoBoleto.Add("etapa_processo_boleto", etapaProcesso);
            objDadoBoleto.Add("codigo_canal_operacao", canal);

            PreencherBeneficiario(documentoCobranca, objDadoBoleto);
            PreencherDadosBoleto(documentoCobranca, objDadoBoleto);
            // The whole payload is wrapped under a top-level "data" key.
            var objetoApi = new JsonObject {{"data", objDadoBoleto}};
            return objetoApi;
        }


        /// <summary>
        /// Fills dado_boleto. Several helpers add a key only when a matching message or setting
        /// exists (juros, protesto, negativacao, desconto), so those keys may be absent from the
        /// body. Multa is always present.
        /// </summary>
        private void PreencherDadosBoleto(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            JsonObject objDadoBoleto = new JsonObject();

            const string instrumentoCobranca = "boleto";
            const string tipoBoleto = "a vista";
            const string tipoVencimento = "3";

            objDadoBoleto.Add("descricao_instrumento_cobranca", instrumentoCobranca);
            objDadoBoleto.Add("tipo_boleto", tipoBoleto);
            // Unlike in ObterNumeroTituloCliente, the carteira is padded here but not cut, so a
            // value longer than three characters is sent whole.
            objDadoBoleto.Add("codigo_carteira", documentoCobranca.Carteira.PadLeft(3, '0'));
            // Money values go out as digit strings 17 characters wide; see FormatarValor.
            objDadoBoleto.Add("valor_total_titulo", FormatarValor(documentoCobranca.ValorDocumento, 17));
            // Unknown document types are sent as "99".
            objDadoBoleto.Add("codigo_especie", ObterEspecieTitulo(documentoCobranca));

            PreencherAbatimento(documentoCobranca, objDadoBoleto);

            objDadoBoleto.Add("data_emissao", documentoCobranca.DataDocumento.ToString("yyyy-MM-dd"));
            // Partial payment is always disabled for boletos registered here.
            objDadoBoleto.Add("indicador_pagamento_parcial", false);

            PreencherDadosPagador(documentoCobranca, objDadoBoleto);
            PreencherDadoIndividualBoleto(documentoCobranca, objDadoBoleto);
            
            // Multa is always present in the body; juros is added only when a Juros message
            // exists.
            PreencherInstrucaoMulta(objDadoBoleto, documentoCobranca);
            PreencherInstrucaoJuros(objDadoBoleto, documentoCobranca);
            
            PreencherRecebimentoDivergente(objDadoBoleto);
            PreencherProtesto(documentoCobranca, objDadoBoleto);
            PreencherNegativacao(documentoCobranca, objDadoBoleto);

            // The same fixed due-date type code is sent for every boleto.
            objDadoBoleto.Add("codigo_tipo_vencimento", tipoVencimento);

            PreencherDescontos(objDadoBoleto, documentoCobranca);
            
            objDadoBoleto.Add("desconto_expresso", false);
            // NumeroControle is sent twice: here at boleto level and again inside the individual
            // boleto entry.
            objDadoBoleto.Add("texto_uso_beneficiario", documentoCobranca.NumeroControle);

            objCorpo.Add("dado_boleto", objDadoBoleto);
        }

        /// <summary>
        /// Método para Formatar Valores com no padrão exigido pelo Banco
        /// </summary>
        private string FormatarValor(decimal valor, int tamanhoCampo, int casasDecimais = 2)
        {
            // The "N" format rounds to casasDecimais places and adds the current culture's
            // separators. The text then goes through NoSimbols and is left-padded with '0' to
            // tamanhoCampo. PadLeft never truncates, so a longer result keeps its full length.
            string formato = $@"N{casasDecimais}";
            return valor.ToString(formato).NoSimbols().PadLeft(tamanhoCampo, '0');
        }

        private void PreencherAcoesPermitidas(JsonObject objDadoBoleto)
        {
            var acoesPermitidas = new JsonObject
            {
                {"emitir_segunda_via", false},
                {"comandar_instrucao_alterar_dados_cobranca", false}
            };

            objDadoBoleto.Add("acoes_permitidas", acoesPermitidas);
        }

        private void PreencherInstrucoesCobranca(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            JsonArray objListaInstrucaoCobranca = new JsonArray();

            objDadoBoleto.Add("instrucao_cobranca", objListaInstrucaoCobranca);
        }

        /// <summary>
        /// Adds lista_mensagem_cobranca only for messages meant for both the boleto and the file
        /// (BoletoERemessa). With no such message the key is left out.
        /// </summary>
        private void PreencherMensagens(JsonObject objDadoIndividualBoleto, DocumentoCobranca documentoCobranca)
        {
            var listaMensagem =
                documentoCobranca.Mensagens.Where(m => m.DestinoEnum == DestinoMensagenEnum.BoletoERemessa).ToList();
            if (!listaMensagem.Any()) return;
            JsonArray objListaMensagem = new JsonArray();
            listaMensagem.ForEach(m =>
            {
                // HTML tags and accents are removed from every message text before it is sent.
                var mensagemSemAcento = m.Descricao.RemoverTagHtml().RemoverAcentos();
                var objMsg = new JsonObject {{"mensagem", mensagemSemAcento}};
                objListaMensagem.Add(objMsg);
            });

            objDadoIndividualBoleto.Add("lista_mensagem_cobranca", objListaMensagem);
        }

        /// <summary>
        /// Builds the single-element dados_individuais_boleto array with nosso número, due date,
        /// value, control numbers, optional payment deadline and messages.
        /// </summary>
        private void PreencherDadoIndividualBoleto(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            JsonArray listaDadoIndividualBoleto = new JsonArray();

            var objDadoIndividualBoleto = new JsonObject();

            //PARA Gerar nosso numero
            string nossoNumeroRegistro = "";
            // The client sends its own nosso número only when the bank neither emits the boleto
            // nor generates the number. Otherwise an empty string is sent and the bank's number is
            // read back from the reply.
            if (!documentoCobranca.BancoEmiteBoleto && !documentoCobranca.BancoGeraNossoNumero)
            {
                // The last character of the NoSimbols result is dropped, since it is taken to be
                // the check digit. A NossoNumero "123456789" is sent as "12345678". An empty
                // NossoNumero makes Substring get a length of -1 and throw.
                nossoNumeroRegistro = documentoCobranca.NossoNumero?.NoSimbols()
                    .Substring(0, documentoCobranca.NossoNumero.NoSimbols().Length - 1);
            }

            objDadoIndividualBoleto.Add("numero_nosso_numero", nossoNumeroRegistro);


            objDadoIndividualBoleto.Add("data_vencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd"));
            objDadoIndividualBoleto.Add("valor_titulo", FormatarValor(documentoCobranca.ValorDocumento, 17));
            objDadoIndividualBoleto.Add("texto_uso_beneficiario", documentoCobranca.NumeroControle);
            // The document number goes through NoSimbols and then MaxLength(11).
            objDadoIndividualBoleto.Add("texto_seu_numero", documentoCobranca.NumeroDocumento.NoSimbols().MaxLength(11));

            // The payment deadline is the due date plus DiaLimitePagamento days, e.g. 5 gives a
            // deadline five days after the due date. With 0 or less the field is left out.
            if (documentoCobranca.DiaLimitePagamento > 0)
            {
                objDadoIndividualBoleto.Add("data_limite_pagamento",
                    documentoCobranca.DataVencimento.AddDays(documentoCobranca.DiaLimitePagamento)
                        .ToString("yyyy-MM-dd"));
            }

            PreencherMensagens(objDadoIndividualBoleto, documentoCobranca);

            // Exactly one entry per request, which ObterDadoIndividualBoleto relies on when it
            // reads the reply.
            listaDadoIndividualBoleto.Add(objDadoIndividualBoleto);
            objDadoBoleto.Add("dados_individuais_boleto", listaDadoIndividualBoleto);
        }

        private void PreencherAbatimento(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            // Always sent, even when the rebate is zero. Zero is formatted through FormatarValor,
            // which pads it with zeros to 17 characters.
            objDadoBoleto.Add("valor_abatimento", FormatarValor(documentoCobranca.ValorAbatimento, 17));
        }

        /// <summary>
        /// Adds recebimento_divergente with the same fixed authorisation code for every boleto.
        /// </summary>
        private static void PreencherRecebimentoDivergente(JsonObject objCorpo)
        {
            const string tipoAutorizacao = "03";
            var recebimentoDivergente = new JsonObject
            {
                {"codigo_tipo_autorizacao", tipoAutorizacao}
            };

            objCorpo.Add("recebimento_divergente", recebimentoDivergente);
        }

        /// <summary>
        /// Groups every Desconto message meant for the file (Remessa or BoletoERemessa) into one
        /// desconto object. The type code comes from the first message only; each message adds one
        /// date/value pair, in list order.
        /// </summary>
        private void PreencherDescontos(JsonObject objDadoBoleto, DocumentoCobranca documentoCobranca)
        {
            var listaDestinoMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagensComDescontos = documentoCobranca.Mensagens.Where(x =>
                listaDestinoMensagens.Contains(x.DestinoEnum) &&
                x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

            JsonArray objListaDescontos = new JsonArray();

            // With no discount messages, the desconto key is left out entirely.
            if (!mensagensComDescontos.Any()) return;

            // Only the first message's CodigoInstrucao is used, left-padded to two characters ("1"
            // becomes "01"). Later messages with different codes do not change it.
            var primeiroDesconto = mensagensComDescontos.FirstOrDefault();
            var tipoDesconto = new JsonObject
            {
                {"codigo_tipo_desconto", primeiroDesconto?.CodigoInstrucao.PadLeft(2, '0')}
            };

            foreach (var mensagem in mensagensComDescontos)
            {
                var desconto = new JsonObject
                {
                    { "data_desconto", mensagem.Data.ToString("yyyy-MM-dd") },
                    { "valor_desconto", FormatarValor(mensagem.Valor, 17) }
                };

                objListaDescontos.Add(desconto);
            }

            tipoDesconto.Add("descontos", objListaDescontos);
            objDadoBoleto.Add("desconto", tipoDesconto);
        }
        
        /// <summary>
        /// Always adds a multa object. Only the first Multa message counts, whatever its
        /// destination; this differs from descontos, which filter by destination.
        /// </summary>
        private void PreencherInstrucaoMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var instrucaoMulta = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);

            JsonObject objMulta = new JsonObject();

            if (instrucaoMulta != null)
            {
                // A value of zero or less means one day after the due date.
                var diasAplicarMulta = documentoCobranca.AplicarMultaAposDiaDoVencimento  > 0
                    ? documentoCobranca.AplicarMultaAposDiaDoVencimento
                    : 1;

                var codigoInstrucao = instrucaoMulta.CodigoInstrucao.To<int>();
                // A code equal to TipoMultaEnum.ValorFixo sends a money amount (17 wide, 2
                // decimals). Any other code sends a percentage (12 wide, 5 decimals) taken from
                // Percentual.
                var temMultaComValorFixo = codigoInstrucao == TipoMultaEnum.ValorFixo.To<int>();
                var valorMulta = temMultaComValorFixo
                    ? FormatarValor(instrucaoMulta.Valor, 17)
                    : FormatarValor(instrucaoMulta.Percentual, 12, 5);

                var campoAplicar = temMultaComValorFixo ? "valor_multa" : "percentual_multa";

                // The numeric code is written with at least two digits, so 2 becomes "02".
                objMulta.Add("codigo_tipo_multa", codigoInstrucao.ToString("00"));
                objMulta.Add("quantidade_dias_multa", diasAplicarMulta);
                objMulta.Add(campoAplicar, valorMulta);
            }
            else
            {
                // Without a Multa message, only this fixed type code is sent, with no days or
                // value.
                objMulta.Add("codigo_tipo_multa", "03");
            }

            objCorpo.Add("multa", objMulta);
        }

        /// <summary>
        /// Adds juros only when a Juros message exists. Only the first one counts, whatever its
        /// destination.
        /// </summary>
        private void PreencherInstrucaoJuros(JsonObject objDadoBoleto, DocumentoCobranca documentoCobranca)
        {
            var instrucaoJuros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);

            var objJuros = new JsonObject();

            if (instrucaoJuros == null) return;

            var codigoInstrucao = instrucaoJuros.CodigoInstrucao.To<int>();
            // A ValorPorDia instruction maps to type "93" with valor_juros (17 wide, 2 decimals).
            // Every other code maps to "90" with percentual_juros (12 wide, 5 decimals).
            var codigoJuros = codigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? "93" : "90";
            var valor = codigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>()
                ? FormatarValor(instrucaoJuros.Valor, 17)
                : FormatarValor(instrucaoJuros.Percentual, 12, 5);
            var campoValor = codigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>()
                ? "valor_juros"
                : "percentual_juros";

            objJuros.Add("codigo_tipo_juros", codigoJuros);
            objJuros.Add(campoValor, valor);
            // The interest start date is taken from the message's Data field, not derived from the
            // due date.
            objJuros.Add("data_juros", instrucaoJuros.Data.ToString("yyyy-MM-dd"));

            objDadoBoleto.Add("juros", objJuros);
        }

        /// <summary>
        /// Adds protesto only when a Protesto message exists, using that message's DiasAplicar as
        /// the day count.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var instrucaoProtesto =
                documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto);

            var objProtesto = new JsonObject();

            if (instrucaoProtesto == null) return;

            // The protest type is sent as the boolean true, not as a code string.
            objProtesto.Add("codigo_tipo_protesto", true);
            objProtesto.Add("quantidade_dias_protesto", instrucaoProtesto.DiasAplicar);

            objDadoBoleto.Add("protesto", objProtesto);
        }

        /// <summary>
        /// Adds negativacao only when ProtestoNegativacao is Negativar. Any other choice sends
        /// nothing.
        /// </summary>
        private static void PreencherNegativacao(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var objNegativacao = new JsonObject();
            if (documentoCobranca.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar) return;

            const int codigoNegativarProtestar = 2;
            objNegativacao.Add("negativacao", codigoNegativarProtestar);
            // The day count comes from DiasProtesto on the document, not from a message.
            objNegativacao.Add("quantidade_dias_negativacao", documentoCobranca.DiasProtesto);

            objDadoBoleto.Add("negativacao", objNegativacao);
        }

        /// <summary>
        /// beneficiario holds only id_beneficiario, built by ObterIdBeneficiario from agency,
        /// account and check digit.
        /// </summary>
        private static void PreencherBeneficiario(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var beneficiario = new JsonObject
            {
                {"id_beneficiario", ObterIdBeneficiario(documentoCobranca)}
            };

            objCorpo.Add("beneficiario", beneficiario);
        }

        private string ObterId() => Guid.NewGuid().ToString().NoSimbols().ToUpper();

        /// <summary>
        /// Builds pagador: name, person type with CPF or CNPJ, and address. The branches depend on
        /// Sacado.TipoDeInscricao.
        /// </summary>
        private void PreencherDadosPagador(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var objPagador = new JsonObject();
            var objPessoa = new JsonObject
            {
                {"nome_pessoa", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(50)},
            };
            // Only CPF maps to "F". Every other inscription type, CNPJ or not, is sent as "J".
            var objTipoPessoa = new JsonObject
            {
                {
                    "codigo_tipo_pessoa",
                    documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "F" : "J"
                }
            };

            // A CPF is padded to 11 digits and anything else to 14, matching the field name chosen
            // just below.
            string documento = documentoCobranca.Sacado.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cpf
                ? documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0')
                : documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0');

            var campoDocumento = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                ? "numero_cadastro_pessoa_fisica"
                : "numero_cadastro_nacional_pessoa_juridica";

            objTipoPessoa.Add(campoDocumento, documento);

            objPessoa.Add("tipo_pessoa", objTipoPessoa);

            // nome_fantasia is added only for an exact Cnpj type and repeats the person's name.
            // Other non-CPF types get "J" without it.
            if (documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj)
            {
                objPessoa.Add("nome_fantasia", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(50));
            }

            objPagador.Add("pessoa", objPessoa);

            // Address parts are sent in upper case, through NoSimbols, and capped with MaxLength
            // at widths 45, 15, 20, 2 and 8.
            var objEndereco = new JsonObject
            {
                {"nome_logradouro", ObterEnderecoPagador(documentoCobranca).MaxLength(45)},
                {"nome_bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().MaxLength(15)},
                {"nome_cidade", documentoCobranca.Sacado?.Cidade?.ToUpper().NoSimbols().MaxLength(20)},
                {"sigla_UF", documentoCobranca.Sacado?.Uf?.ToUpper().NoSimbols().MaxLength(2)},
                {"numero_CEP", documentoCobranca.Sacado?.Cep?.NoSimbols().MaxLength(8).PadLeft(8, '0')}
            };

            objPagador.Add("endereco", objEndereco);

            objDadoBoleto.Add("pagador", objPagador);
        }

        /// <summary>
        /// Joins street type, street, number and complement into one upper-case line. With "Rua",
        /// "Flores", "10" and "Casa" this gives "RUA FLORES, 10 - CASA". string.Concat turns null
        /// parts into empty strings.
        /// </summary>
        private static string ObterEnderecoPagador(DocumentoCobranca documento)
        {
            var enderecoApi = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ", //Espaço 
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents()
            };

            // Trim only removes whitespace at the two ends, so the ", " and " - " separators stay
            // in place even when the parts next to them are empty.
            var enderecoPagador = string.Concat(enderecoApi).Trim();
            enderecoPagador = enderecoPagador.TrimStart().ToUpper();
            return enderecoPagador;
        }

        private static string ObterEnderecoBeneficiario(DocumentoCobranca documento)
        {
            var enderecoApi = new[]
            {
                documento.Cedente.TipoDeEndereco?.NoAccents(),
                " ", //Espaço 
                documento.Cedente?.Endereco?.NoAccents(),
                ", ",
                documento.Cedente?.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Cedente?.ComplementoDoEndereco?.NoAccents()
            };

            var enderecoBeneficiario = string.Concat(enderecoApi).Trim();
            enderecoBeneficiario = enderecoBeneficiario.TrimStart().ToUpper();
            return enderecoBeneficiario;
        }

        private static void PreencherDadosSacadorAvalista(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var objSacadorAvalista = new JsonObject();

            if (string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.Nome)) return;

            var objPessoa = new JsonObject
            {
                {
                    "nome_pessoa",
                    documentoCobranca.SacadorAvalista?.Nome?.ToUpper()?.NoSimbols().MaxLength(50)
                }
            };

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.CnpjCpf))
            {
                var objTipoPessoa = new JsonObject
                {
                    {
                        "codigo_tipo_pessoa",
                        documentoCobranca.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                            ? "F"
                            : "J"
                    }
                };

                var documento = documentoCobranca.SacadorAvalista.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cpf
                    ? documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0')
                    : documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0');

                var campoDocumento =
                    documentoCobranca.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                        ? "numero_cadastro_pessoa_fisica"
                        : "numero_cadastro_nacional_pessoa_juridica";

                objTipoPessoa.Add(campoDocumento, documento);

                objPessoa.Add("tipo_pessoa", objTipoPessoa);
            }

            objSacadorAvalista.Add("pessoa", objPessoa);

            var objEndereco = new JsonObject();

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Endereco))
            {
                objEndereco.Add("nome_logradouro",
                    documentoCobranca.SacadorAvalista?.Endereco?.ToUpper()?.NoSimbols().MaxLength(40));
                objEndereco.Add("nome_bairro",
                    documentoCobranca.SacadorAvalista?.BairroDoFavorecido?.ToUpper()?.NoSimbols().MaxLength(15));
                objEndereco.Add("nome_cidade", documentoCobranca.SacadorAvalista?.Cidade?.ToUpper()?.NoSimbols().MaxLength(20));
                objEndereco.Add("sigla_UF", documentoCobranca.SacadorAvalista?.Uf?.ToUpper()?.NoSimbols().MaxLength(2));
            }

            objSacadorAvalista.Add("endereco", objEndereco);

            objDadoBoleto.Add("sacador_avalista", objSacadorAvalista);
        }

        /// <summary>
        /// Para mais detalhes sobre a composição do id,
        /// ver Manual API Itaú e Dúvidas Frequentes
        /// </summary>
        private static string ObterDigitoVerificadorContaBeneficiario(DocumentoCobranca documentoCobranca)
        {
            // An explicit check digit wins. It is returned as stored (untrimmed) when it has any
            // non-blank character.
            string digitoVerificador = documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta ?? "";
            if (!string.IsNullOrEmpty(digitoVerificador.Trim())) return digitoVerificador;

            // Otherwise the text after the first '-' in the account number is used, so "12345-6"
            // gives "6". With no '-' the result is "", or the original whitespace-only value.
            var segmentosContas = documentoCobranca.ContaCorrenteCedente?.NumeroDaConta?.Split('-');

            if (segmentosContas?.Length > 1) digitoVerificador = segmentosContas[1];

            return digitoVerificador;
        }

        /// <summary>
        /// Para mais detalhes sobre a composição do id,
        /// ver Manual API Itaú e Dúvidas Frequentes
        /// </summary>
        private static string ObterIdBeneficiario(DocumentoCobranca documentoCobranca)
        {
            // Builds the beneficiary id as agency (4) + account (7) + check digit. For agency
            // "0123", account "12345-6" and no stored check digit, the result is "0123" +
            // "0012345" + "6".
            var agencia = documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia?.Split('-')[0].PadLeft(4, '0');

            // A null account falls back to "0000000". The agency has no fallback, so a null agency
            // simply adds nothing to the id.
            var conta = documentoCobranca.ContaCorrenteCedente.NumeroDaConta?.Split('-')[0].PadLeft(7, '0') ??
                        "0".PadLeft(7, '0');

            var digitoVerificadorConta = ObterDigitoVerificadorContaBeneficiario(documentoCobranca);

            var idBeneficiario = agencia + conta + digitoVerificadorConta;

            return idBeneficiario;
        }

        /// <summary>
        /// Looks up the document type among the dictionary keys. FirstOrDefault on a dictionary
        /// returns a default pair whose Key is null when nothing matches, which makes the method
        /// return "99".
        /// </summary>
        private string ObterEspecieTitulo(DocumentoCobranca documentoCobranca)
        {
            var especieCodigo = _listaEspecieTitulo
                .FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Key
                ?.Trim();
            return especieCodigo ?? "99";
        }

        private string ObterEspecieTituloDescricao(DocumentoCobranca documentoCobranca)
        {
            var especieCodigo = _listaEspecieTitulo
                .FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Value
                ?.Trim();
            return especieCodigo ?? "Diversos";
        }

        /// <summary>
        /// Returns the current RegistroOnlineCobranca as it is. The resposta argument is ignored,
        /// since results are written straight onto each DocumentoCobranca.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(dynamic resposta)
        {
            return RegistroOnlineCobranca;
        }

        /// <summary>
        /// Builds an error object from a non-success reply; also used by other types in the
        /// assembly. The bank's JSON is used when it contains a message; otherwise the HTTP status
        /// code and the client's error text are used.
        /// </summary>
        internal static RetornoErroItauApiV20 ObterRetornoErroItauApi(IRestResponse restResponse)
        {
            var retornoErro = new RetornoErroItauApiV20();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                // The deserialized object replaces the empty one, so codigo and campos come from
                // the bank's JSON whenever a message is present.
                retornoErro = new JsonDeserializer().Deserialize<RetornoErroItauApiV20>(restResponse);
                if (!string.IsNullOrEmpty(retornoErro.mensagem)) return retornoErro;
                // A body without a mensagem, such as non-JSON text, falls back to the numeric HTTP
                // status, e.g. "500", and to RestSharp's ErrorMessage.
                retornoErro.codigo = restResponse.StatusCode.To<int>().ToString();
                retornoErro.mensagem = restResponse.ErrorMessage;
            }
            else
            {
                // With an empty body the message is ErrorMessage, or else the status description
                // such as "Unauthorized".
                retornoErro.codigo = restResponse.StatusCode.To<int>().ToString();
                retornoErro.mensagem = restResponse.ErrorMessage ?? restResponse.StatusDescription;
            }

            return retornoErro;
        }
    }
}

#endregion
