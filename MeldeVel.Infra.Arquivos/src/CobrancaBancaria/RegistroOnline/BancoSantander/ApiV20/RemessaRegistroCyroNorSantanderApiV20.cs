/*
 * Registers billing slips with a bank's REST API, looks up their status, and changes their due
 * date or writes them off, writing each outcome back onto the DocumentoCobranca items held in
 * RegistroOnlineCobranca. ProcessarNoWebService picks a flow from ProcessoWebService. Each flow
 * first makes sure a bearer token is available, then handles one document at a time: it copies the
 * connection settings onto ComunicadorWebService, builds a JsonObject body, sends it to a route,
 * and passes the IRestResponse to a converter that maps the HTTP status to a success object or a
 * RetornoSantanderErroV10. RegistroOnlineCobranca is the shared state: it holds the token, its
 * expiry and ChaveAutenticacao3, the workspace id that registration creates when it is missing and
 * then reuses in its routes. Call order matters because fetching a token repoints WsBaseUri at the
 * token URI, so PreencherDadosParaComunicacao must run again before every API request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Extensions;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV20
{
    public class RemessaRegistroCyroNorSantanderApiV20 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Name of a property looked up by reflection on deserialized success objects, so the
        /// cleaned response text can be stored on them. Types that lack the property are left
        /// unchanged.
        /// </summary>
        private const string PropriedadeJsonRetornoConsulta = "JsonRetorno";

        /// <summary>
        /// ComunicadorWebService carries every HTTP request this class makes, including the token
        /// call, so all settings copied onto it are shared across the flows.
        /// </summary>
        public RemessaRegistroCyroNorSantanderApiV20()
        {
            ComunicadorWebService = new RegistroCyroNorSantanderComunicadorApiV20();
            RegistroOnlineCobrancaApi = new RegistroCyroNorSantanderApiV20();
        }

        /// <summary>
        /// Maps the document's two-character TipoDocumento to the API's documentKind value. A code
        /// that is absent, such as "04", falls back to "OUTROS" in ObterEspeciaDeDocumento.
        /// </summary>
        Dictionary<string, string> _especieDocumento = new Dictionary<string, string>
        {
            {"01", "DUPLICATA_MERCANTIL"},
            {"02", "NOTA_PROMISSORIA"},
            {"03", "APOLICE_SEGURO"},
            {"05", "RECIBO"},
            {"06", "DUPLICATA_SERVICO"},
            {"07", "NOTA_PROMISSORIA_RURAL"},
            {"08", "BOLETO_PROPOSTA"},
            {"19", "BOLETO_CARTAO_CREDITO"},
            {"20", "BOLETO_DEPOSITO_APORTE"},
            {"21", "CHEQUE"},
            {"22", "NOTA_PROMISSORIA_DIRETA"},
            {"99", "OUTROS"},
        };

        /// <summary>
        /// Succeeds without any network call when a non-empty token is cached and has not expired.
        /// Otherwise it requests a new token and returns that call's error text, or the success
        /// message when the call worked.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            var erroDeToken = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(erroDeToken) ? "Teste de comunicação realizado com sucesso!" : erroDeToken;
        }

        /// <summary>
        /// Each case returns the same document list it processed, with results and errors written
        /// onto the items. An unsupported process type throws instead of returning.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    // When the token cannot be obtained, the same error text is added to every
                    // document and no API request is sent for any of them.
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var documentosDeCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var doc in documentosDeCobranca)
                    {
                        // The workspace is created only while ChaveAutenticacao3 is empty. On
                        // success its id is stored there, so the remaining documents in this loop
                        // skip this block and reuse the same workspace in their routes.
                        if (string.IsNullOrEmpty(RegistroOnlineCobranca.ChaveAutenticacao3))
                        {
                            var jsonCorpoWorkspace = ObterJsonCorpoWorkspace(doc);
                            // Required because the token step may have left WsBaseUri pointing at
                            // the token URI rather than the registration URI.
                            PreencherDadosParaComunicacao();
                            CriarWorkspace(jsonCorpoWorkspace, doc);

                            // A failed workspace creation ends the whole batch. Documents after
                            // this one are returned without any request having been made for them.
                            if (doc.ErrosRegistro.Any())
                                return documentosDeCobranca;
                        }

                        var jsonCorpoApi = ObterJsonCorpoApi(doc);
                        // The body is stored on the document before sending, so it is recorded
                        // whatever the response turns out to be.
                        doc.JsonEnviadoNaApi = jsonCorpoApi?.ToString();

                        // Called again after CriarWorkspace so the communicator picks up the
                        // ChaveAutenticacao3 that the workspace response may have just set.
                        PreencherDadosParaComunicacao();
                        RegistrarBoleto(jsonCorpoApi, doc);
                    }

                    return documentosDeCobranca;
                // Status lookup sends no body. Its result is interpreted by
                // PreencherDadosDaRespostaConsulta.
                case EnumTipoProcessoWebService.ConsultarBoleto:
                    var erroTokenConsulta = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroTokenConsulta))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenConsulta));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var docs = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var doc in docs)
                    {
                        PreencherDadosParaComunicacao();
                        ConsultarBoleto(doc);
                    }

                    return docs;
                // Both processes share one flow. ObterJsonCorpoApiAlteracao and the response
                // handler branch on ProcessoWebService to tell them apart.
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    var erroTokenAlteracao = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroTokenAlteracao))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenAlteracao));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var docsAlteracao = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var doc in docsAlteracao)
                    {
                        var jsonCorpoApi = ObterJsonCorpoApiAlteracao(doc);
                        doc.JsonEnviadoNaApi = jsonCorpoApi?.ToString();

                        PreencherDadosParaComunicacao();
                        AlterarBoleto(jsonCorpoApi, doc);
                    }

                    return docsAlteracao;
                default:
                    throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// Copies the current token, registration URI, keys, certificate and environment onto the
        /// communicator. Every request method here expects this to have run just before it.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
        }

        /// <summary>
        /// Sends the registration body with POST to the workspace's bank_slips route, which embeds
        /// ChaveAutenticacao3. The body cleanup strips surrounding quotes, literal backslash-n
        /// sequences, real newlines and every backslash; for example, a quoted escaped body
        /// "{\"a\":1}" becomes {"a":1}.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var rota = "/workspaces/" + RegistroOnlineCobranca.ChaveAutenticacao3 + "/bank_slips";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, rota);
            var json = ((IRestResponse)retorno).Content.TrimStart('"')
                .TrimEnd('"')
                .Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\\", "");

            // The cleaned text is stored whatever the HTTP status. The status decides only how the
            // document is updated afterwards.
            documentoCobranca.JsonRetornoApi = json;
            PreencherDadosDaResposta(documentoCobranca, retorno);
        }

        /// <summary>
        /// Queries by covenant code and bank number. In any environment other than Producao, the
        /// fixed literal values below are sent in place of the document's own values.
        /// </summary>
        private void ConsultarBoleto(DocumentoCobranca documentoCobranca)
        {
            var codConvenio = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao
                ? documentoCobranca.CodigoConvenio
                : "356720";

            var nossoNumero = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao
                ? documentoCobranca.NossoNumero
                : "10054325";

            var rota = "/bills?beneficiaryCode=" + codConvenio + "&bankNumber=" + nossoNumero;

            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, new object(), rota);
            var json = ((IRestResponse)retorno).Content.TrimStart('"')
                .TrimEnd('"')
                .Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\\", "");

            documentoCobranca.JsonRetornoApi = json;
            PreencherDadosDaRespostaConsulta(documentoCobranca, retorno);
        }

        /// <summary>
        /// POSTs the workspace body. The response handler either stores the new workspace id in
        /// ChaveAutenticacao3 or records an error on the document.
        /// </summary>
        private void CriarWorkspace(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            const string rota = "/workspaces";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, rota);
            PreencherDadosDaRespostaCredenciar(retorno, documentoCobranca);
        }

        /// <summary>
        /// Uses PATCH on the same workspace route as registration, so it also depends on
        /// ChaveAutenticacao3 being set.
        /// </summary>
        private void AlterarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var rota = "/workspaces/" + RegistroOnlineCobranca.ChaveAutenticacao3 + "/bank_slips";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PATCH, objCorpo, rota);
            var json = ((IRestResponse)retorno).Content.TrimStart('"')
                .TrimEnd('"')
                .Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\\", "");

            documentoCobranca.JsonRetornoApi = json;
            PreencherDadosDaRespostaCredenciarAlteracao(retorno, documentoCobranca, objCorpo);
        }

        /// <summary>
        /// On success, the status set depends on the process: a write-off becomes Cancelado and a
        /// due-date change becomes Confirmado. A timestamped note is also added to ErrosRegistro,
        /// so that list carries informational messages as well as errors.
        /// </summary>
        private void PreencherDadosDaRespostaCredenciarAlteracao(object retorno, DocumentoCobranca documentoCobranca, object objCorpo)
        {
            var resposta = ConverteRetornoEmResposta(retorno);
            switch (resposta)
            {
                case RetornoSucessoRegistroSantander retornoSucesso:
                {
                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                            documentoCobranca.ErrosRegistro.Add("Cobrança baixada/cancelada no Banco em [" +
                                                                $"{DateTime.Now:HH:mm:ss}" +
                                                                "] pelo processo " + ProcessoWebService.GetDescription()
                                                                + " Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            break;
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                            documentoCobranca.ErrosRegistro.Add("Cobrança alterada no Banco em [" +
                                                                $"{DateTime.Now:HH:mm:ss}" +
                                                                "] pelo processo " + ProcessoWebService.GetDescription()
                                                                + " Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            break;
                        default:
                            // Reached only if this handler runs under a process type other than
                            // the two handled above.
                            throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para alteraçao de cobrança nesse banco/Layout");
                    }

                    break;
                }
                case RetornoSantanderErroV10 erroSantanderV20:
                {
                    // A 401 response is handled by renewing the token and resending the same body.
                    // Token is cleared first because ObterEPreencherTokenSeNecessario returns
                    // early while a non-empty, unexpired token is cached.
                    if (erroSantanderV20.ErroToken)
                    {
                        RegistroOnlineCobranca.Token = null;
                        var erroToken = ObterEPreencherTokenSeNecessario();

                        if (string.IsNullOrEmpty(erroToken))
                        {
                            // The token request repointed WsBaseUri, so the registration settings
                            // are restored before the retry.
                            PreencherDadosParaComunicacao();
                            AlterarBoleto(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        }

                        return;
                    }

                    // Prefers the first entry of _errors and falls back to the top-level _message.
                    // For example, code "422" with one error whose message is "X" is recorded as
                    // "422 - X".
                    var msgErro = erroSantanderV20._errors != null && erroSantanderV20._errors.Any() ? erroSantanderV20._errors.FirstOrDefault()?._message : erroSantanderV20._message;

                    documentoCobranca.ErrosRegistro.Add(erroSantanderV20._errorCode + " - " + msgErro);
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
                }
                default:
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
            }
        }

        /// <summary>
        /// Handles the workspace response. Success stores the id for every later request in the
        /// batch. Any error, including a 401, is recorded with the company name and the document is
        /// set to NaoAlterar, with no token renewal.
        /// </summary>
        private void PreencherDadosDaRespostaCredenciar(object retorno, DocumentoCobranca documentoCobranca)
        {
            var resposta = ConverteRetornoWorkspaceEmResposta(retorno);
            switch (resposta)
            {
                case RetornoSucessoPagSantanderWorkspaceV10 retornoSucesso:
                    RegistroOnlineCobranca.ChaveAutenticacao3 = retornoSucesso.id;
                    break;
                case RetornoSantanderErroV10 erroSantanderV20:
                    var msgErro = erroSantanderV20._errors != null && erroSantanderV20._errors.Any() ? erroSantanderV20._errors.FirstOrDefault()?._message : erroSantanderV20._message;
                    documentoCobranca.ErrosRegistro.Add("Erro: [" + erroSantanderV20._errorCode + " - " + msgErro + "] ao registrar o workspace da empresa [" + documentoCobranca.Cedente.Nome + "]");
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    break;
            }
        }

        /// <summary>
        /// Maps the HTTP status to a result object. 200 and 201 are deserialized as a workspace
        /// success; 400, 403, 404 and 422 become plain errors; 401 becomes an error flagged
        /// ErroToken; any other status becomes an error carrying the raw body text. In every error
        /// branch _errorCode is overwritten with the numeric status, for example "404".
        /// </summary>
        private object ConverteRetornoWorkspaceEmResposta(object retorno)
        {
            var resposta = (IRestResponse)retorno;
            switch ((int)resposta.StatusCode)
            {
                case 200:
                case 201:
                    // This cleanup removes only quotes, escaped newline sequences and backslashes.
                    // Unlike the request methods, it keeps real newline characters.
                    var json = resposta.Content.TrimStart('"')
                        .TrimEnd('"')
                        .Replace("\\n", "")
                        .Replace("\\", "");

                    var retornoSucesso = JsonConvert.DeserializeObject<RetornoSucessoPagSantanderWorkspaceV10>(json);
                    // Stores the cleaned text on the result only if its type has a JsonRetorno
                    // property. GetProperty returns null otherwise and the null-conditional call
                    // skips it.
                    var prop = retornoSucesso.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    prop?.SetValue(retornoSucesso, json);

                    return retornoSucesso;
                case 400:
                case 403:
                case 404:
                case 422:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    // The body is parsed as JSON only when it contains a brace. Otherwise the
                    // transport's ErrorMessage becomes the message.
                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        // Deserialization replaces the instance created above, so only fields
                        // present in the body survive, apart from JsonRetorno and _errorCode,
                        // which are set afterwards.
                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        erroSantander._message = resposta.ErrorMessage;
                    }

                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
                case 401:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        erroSantander._message = resposta.ErrorMessage;
                    }

                    // Flags this error so that callers can tell an authorization failure from
                    // other errors.
                    erroSantander.ErroToken = true;

                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
                default:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        // A non-JSON body is still cleaned and kept as both the message and
                        // JsonRetorno. ErrorMessage is used only when that cleaned text is null.
                        var msgErro = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander._message = msgErro ?? resposta.ErrorMessage;
                        erroSantander.JsonRetorno = msgErro;
                    }


                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
            }
        }

        /// <summary>
        /// On success, the barcode, digitable line, Pix QR code and Pix URL are each copied only
        /// when the response value is non-empty and differs from the current one, so empty response
        /// fields never erase values already on the document. An error marks the document
        /// NaoAlterar and records the error, with no token retry in this path.
        /// </summary>
        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmResposta(retorno);
            switch (resposta)
            {
                case RetornoSucessoRegistroSantander retornoSucesso:
                    if (!string.IsNullOrEmpty(retornoSucesso.barCode) && retornoSucesso.barCode != documentoCobranca.CodigoDeBarras)
                        documentoCobranca.CodigoDeBarras = retornoSucesso.barCode;

                    if (!string.IsNullOrEmpty(retornoSucesso.digitableLine) && retornoSucesso.digitableLine != documentoCobranca.LinhaDigitavel)
                        documentoCobranca.LinhaDigitavel = retornoSucesso.digitableLine;

                    if (!string.IsNullOrEmpty(retornoSucesso.qrCodePix) && retornoSucesso.qrCodePix != documentoCobranca.QrCodePix)
                        documentoCobranca.QrCodePix = retornoSucesso.qrCodePix;

                    if (!string.IsNullOrEmpty(retornoSucesso.qrCodeUrl) && retornoSucesso.qrCodeUrl != documentoCobranca.LinkUrlPix)
                        documentoCobranca.LinkUrlPix = retornoSucesso.qrCodeUrl;

                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    break;
                case RetornoSantanderErroV10 erroSantanderV20:
                    var msgErro = erroSantanderV20._errors != null && erroSantanderV20._errors.Any() ? erroSantanderV20._errors.FirstOrDefault()?._message : erroSantanderV20._message;
                    documentoCobranca.ErrosRegistro.Add(erroSantanderV20._errorCode + " - " + msgErro);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    break;
            }
        }

        /// <summary>
        /// Same status mapping as the workspace converter, except that 404 and 422 fall into the
        /// default branch here. ehConsulta picks the success type used for 200 and 201: the lookup
        /// result or the registration result.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno, bool ehConsulta = false)
        {
            var resposta = (IRestResponse)retorno;
            switch ((int)resposta.StatusCode)
            {
                case 200:
                case 201:
                    var json = resposta.Content.TrimStart('"')
                        .TrimEnd('"')
                        .Replace("\\n", "")
                        .Replace("\\", "");

                    var retornoSucesso = ehConsulta
                        ? (object)JsonConvert.DeserializeObject<RetornoSucessoConsultaSantanderV20>(json)
                        : (object)JsonConvert.DeserializeObject<RetornoSucessoRegistroSantander>(json);
                    var prop = retornoSucesso.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    prop?.SetValue(retornoSucesso, json);

                    return retornoSucesso;
                case 400:
                case 403:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        erroSantander._message = resposta.ErrorMessage;
                    }

                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
                case 401:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        erroSantander._message = resposta.ErrorMessage;
                    }

                    erroSantander.ErroToken = true;

                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
                default:
                {
                    var erroSantander = new RetornoSantanderErroV10();

                    if (!string.IsNullOrEmpty(resposta.Content) && resposta.Content.Contains("{"))
                    {
                        var json1 = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander = JsonConvert.DeserializeObject<RetornoSantanderErroV10>(json1);
                        erroSantander.JsonRetorno = json1;
                    }
                    else
                    {
                        var msgErro = resposta.Content.TrimStart('"')
                            .TrimEnd('"')
                            .Replace("\\n", "")
                            .Replace("\\", "");

                        erroSantander._message = msgErro ?? resposta.ErrorMessage;
                        erroSantander.JsonRetorno = msgErro;
                    }


                    erroSantander._errorCode = ((int)resposta.StatusCode).ToString();

                    return erroSantander;
                }
            }
        }

        /// <summary>
        /// Only the first entry of _content is used. An empty list returns at once and leaves the
        /// document unchanged.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmResposta(retorno, ehConsulta: true);
            switch (resposta)
            {
                case RetornoSucessoConsultaSantanderV20 retornoSucesso:
                    var retornoSucessoSantanderV20 = retornoSucesso._content.FirstOrDefault();
                    if (retornoSucessoSantanderV20 == null) return;

                    // The returned status text is mapped by ObterStatusRetornoBoleto, then refined
                    // by the checks below.
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(retornoSucessoSantanderV20.status);

                    // Both the mapped Cancelado and the unknown-status NaoAlterar end up as
                    // Cancelado, with the bank's raw status text added as a note, for example
                    // "Boleto: Baixado".
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado || documentoCobranca.StatusRegistro == StatusDeBoletoEnum.NaoAlterar)
                    {
                        documentoCobranca.ErrosRegistro.Add("Boleto: " + retornoSucessoSantanderV20.status);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                    }

                    // A settled slip (mapped to Baixado) has its payment occurrence filled from
                    // the response so it can be handled like a settlement record.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
                    {
                        // A dueDate in yyyy-MM-dd form is rewritten as dd/MM/yyyy. When it is
                        // absent, today's date is used for both the credit date and the occurrence
                        // date.
                        var dataOcorrencia = !string.IsNullOrEmpty(retornoSucessoSantanderV20.dueDate)
                            ? retornoSucessoSantanderV20.dueDate.ConverteStringParaData("yyyy-MM-dd").ToString("dd/MM/yyyy")
                            : DateTime.Today.ToString("dd/MM/yyyy");

                        documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        documentoCobranca.OcorrenciaCobranca.DataCredito = dataOcorrencia;
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = dataOcorrencia;
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
                        // Commas are replaced with dots before conversion, so a value sent as
                        // "12,50" is converted from "12.50".
                        documentoCobranca.OcorrenciaCobranca.ValorPago = retornoSucessoSantanderV20.paidValue.Replace(",", ".").ToDecimal(2);
                        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = retornoSucessoSantanderV20.interestValue.Replace(",", ".").ToDecimal(2);
                        documentoCobranca.OcorrenciaCobranca.ValorDesconto = retornoSucessoSantanderV20.discountValue.Replace(",", ".").ToDecimal(2);
                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                        documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                        documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
                        // The credit value is the same paidValue as ValorPago.
                        documentoCobranca.OcorrenciaCobranca.ValorCredito = retornoSucessoSantanderV20.paidValue.Replace(",", ".").ToDecimal(2);
                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "Liquidação Cobrança " + documentoCobranca.NossoNumero;
                    }

                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Confirmado)
                    {
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    }

                    break;
                case RetornoSantanderErroV10 erroSantanderV20:
                    var msgErro = erroSantanderV20._errors != null && erroSantanderV20._errors.Any() ? erroSantanderV20._errors.FirstOrDefault()?._message : erroSantanderV20._message;
                    documentoCobranca.ErrosRegistro.Add(erroSantanderV20._errorCode + " - " + msgErro);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    break;
            }
        }

        /// <summary>
        /// Compares exact strings. Any other text, including a different letter case, maps to
        /// NaoAlterar; for example, "Liquidado parcialmente" maps to Baixado while "ativo" maps to
        /// NaoAlterar.
        /// </summary>
        public StatusDeBoletoEnum ObterStatusRetornoBoleto(string status)
        {
            return status switch
            {
                "Ativo" => StatusDeBoletoEnum.Confirmado,
                "Baixado" => StatusDeBoletoEnum.Cancelado,
                "Liquidado" or "Liquidado parcialmente" => StatusDeBoletoEnum.Baixado,
                _ => StatusDeBoletoEnum.NaoAlterar,
            };
        }

        /// <summary>
        /// Every alteration body carries covenantCode and bankNumber. A due-date change adds the
        /// new dueDate, and a write-off adds operation "BAIXAR".
        /// </summary>
        public object ObterJsonCorpoApiAlteracao(DocumentoCobranca documentoCobranca)
        {
            var cabecalho = new JsonObject
            {
                {"covenantCode", PreencherConvenio(documentoCobranca)},
                {"bankNumber", documentoCobranca.NossoNumero}
            };

            if (ProcessoWebService == EnumTipoProcessoWebService.AlteracaoCobrancaVencimento)
                cabecalho.Add("dueDate", documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd"));

            if (ProcessoWebService == EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca)
                cabecalho.Add("operation", "BAIXAR");

            return cabecalho;
        }

        /// <summary>
        /// Builds a BILLING workspace body with one covenant, described by the beneficiary's
        /// CNPJ/CPF stripped of symbols. A null Cedente or document number leaves only the prefix
        /// text.
        /// </summary>
        public object ObterJsonCorpoWorkspace(DocumentoCobranca documentoCobranca)
        {
            var desricao = "W_Cobrança " + documentoCobranca.Cedente?.CnpjCpf?.RemovaSimbolos();

            var cabecalho = new JsonObject
            {
                {"type", "BILLING"},
                {"description", desricao},
                {
                    "covenants", new List<JsonObject>
                    {
                        new()
                        {
                            {"code", PreencherConvenio(documentoCobranca)},
                        }
                    }
                }
            };
            return cabecalho;
        }

        /// <summary>
        /// Left-pads the code to 20 characters with zeros and takes the seven characters starting
        /// at index 13. For example, "12345" becomes twenty characters ending in 12345, and the
        /// result is "0012345". A code longer than 20 characters is not padded, so the same
        /// Substring then takes characters 13 to 19 rather than the last seven.
        /// </summary>
        private string PreencherConvenio(DocumentoCobranca documentoCobranca)
        {
            return documentoCobranca.CodigoConvenio.PadLeft(20, '0').Substring(13, 7);
        }

        /// <summary>
        /// Only the Teste environment prefixes nsuCode with "TST" and sends "TESTE". Any other
        /// environment value sends the plain number and "PRODUCAO", while bankNumber below always
        /// carries the plain number.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            string nossoNumeroEnvio = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "TST" + documentoCobranca.NossoNumero : documentoCobranca.NossoNumero;
            string environment = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "TESTE" : "PRODUCAO";

            var objCorpo = new JsonObject
            {
                { "nsuCode", nossoNumeroEnvio },
                { "nsuDate", documentoCobranca.DataGeracaoBoleto.ConverteDataParaString("yyyy-MM-dd") },
                { "environment", environment },
                { "covenantCode", PreencherConvenio(documentoCobranca) }
            };

            // The payer and beneficiary objects are added before the slip's own fields, and the
            // optional sections (discounts, fine, interest, deduction, Pix, messages) are added
            // only when the document has data for them.
            PreencherPagador(documentoCobranca, objCorpo);
            PreencherBeneficiario(documentoCobranca, objCorpo);

            objCorpo.Add("bankNumber", documentoCobranca.NossoNumero);
            objCorpo.Add("dueDate", documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd"));
            objCorpo.Add("issueDate", documentoCobranca.DataDocumento.ConverteDataParaString("yyyy-MM-dd"));
            objCorpo.Add("nominalValue", FormatarValor(documentoCobranca.ValorDocumento));
            objCorpo.Add("documentKind", ObterEspeciaDeDocumento(documentoCobranca));

            PreencherDescontos(documentoCobranca, objCorpo);
            PreencherMulta(documentoCobranca, objCorpo);
            PreencherJuros(documentoCobranca, objCorpo);
            PreencherAbatimento(documentoCobranca, objCorpo);
            PreencherProtesto(documentoCobranca, objCorpo);
            objCorpo.Add("paymentType", "REGISTRO");

            PreencherDadosPix(documentoCobranca, objCorpo);

            if (!string.IsNullOrEmpty(documentoCobranca.Demonstrativo))
                objCorpo.Add("messages", new List<string> { documentoCobranca.Demonstrativo.MaxLength(100) });

            return objCorpo;
        }

        /// <summary>
        /// The postal code loses its dashes and is left-padded to 8 digits, then split 5+3 and
        /// rejoined with a dash. For example, "1234567" becomes "01234567" and is sent as
        /// "01234-567".
        /// </summary>
        private void PreencherPagador(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var cepSacado = documentoCobranca.Sacado?.Cep.Replace("-", "").PadLeft(8, '0').Substring(0, 5);
            var complemCepSacado = documentoCobranca.Sacado?.Cep.Replace("-", "").PadLeft(8, '0').Substring(5, 3);

            // Text fields lose symbols and accents and are limited to 40 characters for name and
            // address, 30 for neighborhood and 20 for city. The state is sent as stored.
            var payer = new JsonObject
            {
                {"documentType", ObterTipoInscricao(documentoCobranca.Sacado.TipoDeInscricao)},
                {"documentNumber", documentoCobranca.Sacado?.CnpjCpf?.RemovaSimbolos().RemovaEspacos()},
                {"name", documentoCobranca.Sacado?.Nome?.RemovaSimbolos()?.RemovaAcentos().MaxLength(40)},
                {"address", documentoCobranca.Sacado?.Endereco?.RemovaSimbolos()?.RemovaAcentos().MaxLength(40)},
                {"neighborhood", documentoCobranca.Sacado?.BairroDoFavorecido?.RemovaSimbolos()?.RemovaAcentos().MaxLength(30)},
                {"city",documentoCobranca.Sacado?.Cidade?.RemovaSimbolos()?.RemovaAcentos().MaxLength(20)},
                {"state", documentoCobranca.Sacado?.Uf},
                {"zipCode", cepSacado+"-"+complemCepSacado}
            };

            objCorpo.Add("payer", payer);
        }

        private void PreencherBeneficiario(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var beneficiario = new JsonObject
            {
                {"documentType", ObterTipoInscricao(documentoCobranca.Cedente.TipoDeInscricao)},
                {"documentNumber", documentoCobranca.Cedente?.CnpjCpf?.RemovaSimbolos().RemovaEspacos()},
                {"name", documentoCobranca.Cedente?.Nome?.RemovaSimbolos()?.RemovaAcentos().MaxLength(40)}
            };

            objCorpo.Add("beneficiary", beneficiario);
        }

        /// <summary>
        /// Only Desconto messages aimed at BoletoERemessa or Remessa count. They are ordered by
        /// Codigo and the first three become discountOne, discountTwo and discountThree, all of
        /// fixed-date value type. Any beyond three are ignored, and with none the discount key is
        /// not added.
        /// </summary>
        private void PreencherDescontos(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var destino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            var desconto = new JsonObject();

            var mensagensDesconto = documentoCobranca.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destino.Contains(x.DestinoEnum))
                .OrderBy(x => x.Codigo)
                .ToList();

            if (!mensagensDesconto.Any()) return;

            var primeiroDesc = mensagensDesconto.FirstOrDefault();
            if (primeiroDesc == null) return;

            desconto.Add("type", "VALOR_DATA_FIXA");

            var discountOne = new JsonObject
            {
                {"value", FormatarValor(primeiroDesc.Valor)},
                {"limitDate", primeiroDesc.Data.ConverteDataParaString("yyyy-MM-dd")}
            };

            desconto.Add("discountOne", discountOne);

            var segundoDesc = mensagensDesconto.Skip(1).FirstOrDefault();
            // With exactly one discount, the object is added here with discountOne only.
            if (segundoDesc == null)
            {
                objCorpo.Add("discount", desconto);
                return;
            }

            var discountSecond = new JsonObject
            {
                {"value", FormatarValor(segundoDesc.Valor)},
                {"limitDate", segundoDesc.Data.ConverteDataParaString("yyyy-MM-dd")}
            };

            desconto.Add("discountTwo", discountSecond);

            var terceiroDesc = mensagensDesconto.Skip(2).FirstOrDefault();
            if (terceiroDesc == null)
            {
                objCorpo.Add("discount", desconto);
                return;
            }

            var discountThree = new JsonObject
            {
                {"value", FormatarValor(terceiroDesc.Valor)},
                { "limitDate", terceiroDesc.Data.ConverteDataParaString("yyyy-MM-dd")}
            };

            desconto.Add("discountThree", discountThree);

            objCorpo.Add("discount", desconto);
        }

        /// <summary>
        /// Uses only the first matching Multa message, sending its percentage and the number of
        /// days after which it applies.
        /// </summary>
        private void PreencherMulta(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var destino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            var multa = documentoCobranca.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destino.Contains(f.DestinoEnum));
            if (multa == null) return;

            objCorpo.Add("finePercentage", FormatarValor(multa.Percentual));
            objCorpo.Add("fineQuantityDays", multa.DiasAplicar);
        }

        /// <summary>
        /// Uses only the first matching Juros message and sends only its percentage.
        /// </summary>
        private void PreencherJuros(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var destino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            var juros = documentoCobranca.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destino.Contains(f.DestinoEnum));
            if (juros == null) return;

            objCorpo.Add("interestPercentage", FormatarValor(juros.Percentual));
        }

        private void PreencherAbatimento(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            // A zero deduction is omitted entirely. A negative one is still sent, which
            // FormatarValor renders as "0".
            if (documentoCobranca.ValorAbatimento == 0) return;

            objCorpo.Add("deductionValue", FormatarValor(documentoCobranca.ValorAbatimento));
        }

        private void PreencherProtesto(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            // Sends SEM_PROTESTO only for NaoProtestar. Every other option sends a business-day or
            // calendar-day type together with DiasProtesto.
            if (documentoCobranca.ProtestoNegativacao == TipoProtestoNegativacaoEnum.NaoProtestar)
            {
                objCorpo.Add("protestType", "SEM_PROTESTO");
            }
            else
            {
                var tipoProtesto = documentoCobranca.ProtestoDiasUteis ? "DIAS_UTEIS" : "DIAS_CORRIDOS";
                objCorpo.Add("protestType", tipoProtesto);
                objCorpo.Add("protestQuantityDays", documentoCobranca.DiasProtesto);
            }
        }

        private void PreencherDadosPix(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            // The Pix key is sent only when both a key type and a key value are set. The txId is
            // optional and is sent limited through MaxLength(35).
            if (documentoCobranca.TipoChavePix == 0 || string.IsNullOrEmpty(documentoCobranca.ChavePix)) return;

            // E-mail and phone keys keep their punctuation. Other key types are stripped of
            // symbols and spaces, for example "123.456.789-01" becomes "12345678901".
            var chaveDict = documentoCobranca.TipoChavePix == (int)TipoChavePixEnum.ChaveEmail || documentoCobranca.TipoChavePix == (int)TipoChavePixEnum.ChaveTelefone
                ? documentoCobranca.ChavePix
                : documentoCobranca.ChavePix?.RemovaSimbolos()?.RemovaEspacos();

            var keyPix = new JsonObject
            {
                { "type", ObterTipoDeChave(documentoCobranca) },
                { "dictKey", chaveDict.MaxLength(77) },
            };

            objCorpo.Add("key", keyPix);

            if (!string.IsNullOrEmpty(documentoCobranca.TxIdPix))
                objCorpo.Add("txId", documentoCobranca.TxIdPix?.MaxLength(35));
        }

        /// <summary>
        /// A CPF/CNPJ key is classified by its digit count after stripping: 11 digits gives CPF and
        /// 14 gives CNPJ. Any type not listed falls back to EVP.
        /// </summary>
        private string ObterTipoDeChave(DocumentoCobranca documentoCobranca)
        {
            return (TipoChavePixEnum)documentoCobranca.TipoChavePix switch
            {
                TipoChavePixEnum.ChaveCpfCnpj => documentoCobranca.ChavePix.RemovaSimbolos().RemovaEspacos().Length > 11 ? "CNPJ" : "CPF",
                TipoChavePixEnum.ChaveTelefone => "CELULAR",
                TipoChavePixEnum.ChaveEmail => "EMAIL",
                _ => "EVP"
            };
        }

        /// <summary>
        /// Every value other than Cnpj, including unknown ones, is sent as CPF.
        /// </summary>
        private string ObterTipoInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "CNPJ";
                default:
                    return "CPF";
            }
        }
        private string ObterEspeciaDeDocumento(DocumentoCobranca doc)
        {
            // A missing key yields a default KeyValuePair whose Value is null, so the fallback
            // "OUTROS" applies.
            return _especieDocumento.FirstOrDefault(x => x.Key == doc.TipoDocumento).Value ?? "OUTROS";

        }

        /// <summary>
        /// Zero and negative values become "0". Otherwise the F format gives fixed decimals with no
        /// group separators, and a culture comma becomes a dot; for example, 1234.5 gives
        /// "1234.50".
        /// </summary>
        private static string FormatarValor(decimal valor, int casasDecimais = 2)
        {
            return valor <= 0 ? 0.ToString(System.Globalization.CultureInfo.InvariantCulture) : valor.ToString($"F{casasDecimais}").Replace(",", ".");
        }

        /// <summary>
        /// Returns null when a usable token exists, and otherwise the error text. A cached token is
        /// reused while it is non-empty and its expiry is later than now. Otherwise the
        /// communicator is pointed at the token URI, which leaves WsBaseUri there for the caller to
        /// reset.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

            var token = ComunicadorWebService.ObterToken(null);

            var tipoRetorno = token.GetType();
            // Any result that is not a TokenSantanderApi is treated as an error, and its ToString
            // text is returned to the caller.
            if (tipoRetorno != typeof(TokenSantanderApi))
                return token.ToString();

            var tokenConvertido = (TokenSantanderApi)token;
            RegistroOnlineCobranca.Token = tokenConvertido.access_token;
            // Expiry is computed from the local clock. For example, expires_in 900 makes the token
            // valid for fifteen minutes from now.
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenConvertido.expires_in);

            return null;
        }

        /// <summary>
        /// Returns the shared RegistroOnlineCobranca unchanged, because every result has already
        /// been written onto its documents during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object respostaDoWebService)
        {
            return RegistroOnlineCobranca;
        }
    }
}
