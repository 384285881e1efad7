/*
 * Registers, queries, changes and cancels Pix charges with a due date for a bank, one document at
 * a time, through a web-service communicator that is reconfigured before each call.
 * ProcessarNoWebService picks the flow from ProcessoWebService. Each flow first makes sure a valid
 * access token exists, then for every document builds a SimpleJson body where needed, points the
 * communicator at the registration URI and sends a PUT, GET or PATCH to the cobv resource named by
 * the document's TxIdPix. Each raw RestSharp response is cleaned and stored on the document, then
 * turned into a success or error object whose contents set the document's status, QR code, payment
 * occurrence and messages. A token error resets the token expiry, fetches a new token and repeats
 * the same request. All token and connection state lives on the shared RegistroOnlineCobranca
 * object, which is also what ConverterRespostaRegistro returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.PixV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.PixV10
{
    /// <summary>
    /// Overrides the base hooks for processing, converting the response and testing communication;
    /// the documents of RegistroOnlineCobranca are changed in place rather than copied.
    /// </summary>
    public class RemessaRegistroPixBancoSantanderV10 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Name of the property on the success object that receives, by reflection, the cleaned
        /// JSON text of a 200 or 201 response.
        /// </summary>
        private const string PropriedadeJsonRetornoConsulta = "JsonRetorno";

        /// <summary>
        /// Sets the communicator and API objects that the base class exposes; every request in this
        /// class goes through ComunicadorWebService.
        /// </summary>
        public RemessaRegistroPixBancoSantanderV10()
        {
            ComunicadorWebService = new RegistroOnlinePixBancoSantanderComunicadorV10();
            RegistroOnlineCobrancaApi = new RegistroOnlinePixBancoSantanderApiV10();
        }

        /// <summary>
        /// Each supported flow makes one request per document and returns the same document list;
        /// any other process type throws, naming the process by its description.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroPixCobranca:
                {
                    // A token is fetched only when the stored one is empty or expired; a non-null
                    // result is the error text of a failed token request.
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                       // When the token cannot be obtained, every document gets the same error
                       // text and no charge request is sent.
                       this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                       return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var documentos = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documento in documentos)
                    {
                        // The body is built and recorded on the document before the communicator
                        // is set up, so JsonEnviadoNaApi holds the JSON text that is about to be
                        // sent.
                        var objCorpo = ObterJsonCorpoApi(documento);
                        documento.JsonEnviadoNaApi = objCorpo?.ToString();
                        // Called inside the loop because a token refresh during the previous
                        // document leaves the communicator pointed at the token URI.
                        PreencherDadosParaComunicacao();
                        RegistrarPix(objCorpo, documento);
                    }

                    return documentos;
                }

                case EnumTipoProcessoWebService.ConsultarPixCobranca:
                {
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                       this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                       return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    // Queries send no body, so only the communication data is refreshed before
                    // each GET.
                    var documentos = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documento in documentos)
                    {
                        PreencherDadosParaComunicacao();
                        ConsultarPix(documento);
                    }

                    return documentos;
                }

                // Cancellation and due-date change share one path; ObterJsonCorpoAlteracaoApi and
                // the response handler tell them apart by ProcessoWebService.
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                {
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                       this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                       return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var documentos = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documento in documentos)
                    {
                        var objCorpo = ObterJsonCorpoAlteracaoApi(documento);
                        documento.JsonEnviadoNaApi = objCorpo?.ToString();
                        PreencherDadosParaComunicacao();
                        AlterarPix(objCorpo, documento);
                    }

                    return documentos;
                }

                default:
                    throw new Exception("Erro: [" + ProcessoWebService.GetDescription() +
                                        "] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// Reads the charge whose txid is the document's TxIdPix; the status and payment data come
        /// from PreencherDadosDaRespostaConsulta.
        /// </summary>
        private void ConsultarPix(DocumentoCobranca documentoCobranca)
        {
            var nomeServico = $"/v1/cobv/{documentoCobranca.TxIdPix}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, nomeServico);
            // Strips surrounding quotes, escaped and real newlines and every backslash, so a body
            // sent as an escaped string such as "{\"status\":\"ATIVA\"}" is stored as
            // {"status":"ATIVA"}.
            var jsonRetorno = ((IRestResponse) retorno).Content
                                                        .TrimStart('"')
                                                        .TrimEnd('"')
                                                        .Replace("\\n", "")
                                                        .Replace("\n", "")
                                                        .Replace("\\", "");
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            PreencherDadosDaRespostaConsulta(documentoCobranca, retorno);
        }

        /// <summary>
        /// Sends the body built by ObterJsonCorpoAlteracaoApi as a PATCH to the v2 cobv path; the
        /// same call serves both cancellation and due-date change.
        /// </summary>
        private void AlterarPix(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var nomeServico = $"/v2/cobv/{documentoCobranca.TxIdPix}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PATCH, objCorpo, nomeServico);

            var jsonRetorno = ((IRestResponse)retorno).Content.TrimStart('"')
                                                                .TrimEnd('"')
                                                                .Replace("\\n", "")
                                                                .Replace("\n", "")
                                                                .Replace("\\", "");
            documentoCobranca.JsonRetornoApi = jsonRetorno;

            PreencherDadosDaRespostaCredenciarAlteracao(retorno, documentoCobranca, objCorpo);
        }

        /// <summary>
        /// Applies a PATCH response: success sets the status by process type, a token error retries
        /// the PATCH after a new token, and any other error only records a message and the sent
        /// body.
        /// </summary>
        private void PreencherDadosDaRespostaCredenciarAlteracao(object retorno,
                                                                 DocumentoCobranca documentoCobranca,
                                                                 object objCorpo)
        {
            var objRetorno = ConverteRetornoEmResposta(retorno);
            switch (objRetorno)
            {
                case RetornoSucessoBancoSantanderPixV10 sucesso:
                {
                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            // After a successful cancellation request the document becomes
                            // Cancelado; ErrosRegistro also carries this informational note with
                            // the time of day.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                            documentoCobranca.ErrosRegistro.Add($@"Cobrança baixada/cancelada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            break;
                        
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                            documentoCobranca.ErrosRegistro.Add($@"Cobrança alterada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            
                            // The QR code is replaced only when the bank returns a non-empty
                            // copy-and-paste payload that differs from the stored one.
                            if (!string.IsNullOrEmpty(sucesso.pixCopiaECola) && sucesso.pixCopiaECola != documentoCobranca.QrCodePix) 
                                documentoCobranca.QrCodePix = sucesso.pixCopiaECola;
                            break;
                        
                        default:
                            // Reached only when the document list was processed under a process
                            // type other than the two that lead here.
                            throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para alteraçao de cobrança nesse banco/Layout");
                    }
                    break;
                }

                case RetornoErroBancoSantanderPixV10 erro:
                {
                    // Setting ValidadeToken to DateTime.MinValue makes
                    // ObterEPreencherTokenSeNecessario treat the token as expired and request a
                    // new one before the PATCH is repeated with the same body.
                    if (erro.ErroToken)
                    {
                        this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            AlterarPix(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        }
                    }
                    else
                    {
                        // The text from details is preferred over detail; a 400 response with
                        // title "Erro" and detail "x" becomes "400 - Erro[x]".
                        var detalhe = string.IsNullOrEmpty(erro.details) ? erro.detail : erro.details;
                        var erroDetalhe = erro.status + " - " + erro.title + "["+ detalhe  +"]";
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        documentoCobranca.ErrosRegistro.Add(erroDetalhe);
                    }
                    break;
                }

                default:
                    // Reached only when the converted response is neither the success nor the
                    // error type, for example a null deserialization result, which would make this
                    // ToString call throw.
                    documentoCobranca.ErrosRegistro.Add(objRetorno.ToString());
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
            }
        }

        /// <summary>
        /// Maps a GET response to the document: success derives the status from the charge's state,
        /// errors mark the document NaoAlterar with a message, and a token error repeats the query
        /// with a new token.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var objRetorno = ConverteRetornoEmResposta(retorno);
            switch (objRetorno)
            {
                case RetornoSucessoBancoSantanderPixV10 sucesso:
                {
                    // The bank's state text is mapped first; the blocks below then act on the
                    // mapped status, so at most one of the Baixado or Confirmado blocks runs.
                    documentoCobranca.StatusRegistro = ObterStatusRetornoPix(sucesso);
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado ||
                        documentoCobranca.StatusRegistro == StatusDeBoletoEnum.NaoAlterar)
                    {
                        // Keeps the raw state for cancelled or unrecognized charges, e.g. "PIX:
                        // DEVOLVIDO".
                        documentoCobranca.ErrosRegistro.Add("PIX: " + sucesso.status);
                    }

                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
                    {
                        // Only the first payment entry is used; with no entries, pix is null, the
                        // amount is 0 and both dates are null.
                        var pix = sucesso.pix.FirstOrDefault();
                        // The converted value is divided by 100, so a value of 1050 is recorded as
                        // 10.50.
                        var valorPago = Convert.ToDecimal((pix?.valor?.To<decimal>() ?? 0) / 100);

                        // The occurrence is filled as a payment record using the document's own
                        // identifiers and the bank code of the shared registration object.
                        documentoCobranca.OcorrenciaCobranca.Banco = this.RegistroOnlineCobranca.BancoCodigo;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;

                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        documentoCobranca.OcorrenciaCobranca.DataCredito =  pix?.horario.ToString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = pix?.horario.ToString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
                        documentoCobranca.OcorrenciaCobranca.ValorPago = valorPago;
                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int) documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                        documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                        documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
                        documentoCobranca.OcorrenciaCobranca.ValorCredito = valorPago;
                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        // The daily history text combines a fixed label with the txid, e.g.
                        // "Liquidação PIX abc123" for txid abc123.
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "Liquidação PIX " + documentoCobranca.TxIdPix;
                        
                        if (!string.IsNullOrEmpty(sucesso.pixCopiaECola) && sucesso.pixCopiaECola != documentoCobranca.QrCodePix) 
                            documentoCobranca.QrCodePix = sucesso.pixCopiaECola;
                    }
                    
                    // An active or processing charge only refreshes the QR code when the bank
                    // returns a different non-empty payload.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Confirmado)
                    {
                        if (!string.IsNullOrEmpty(sucesso.pixCopiaECola) && sucesso.pixCopiaECola != documentoCobranca.QrCodePix) 
                            documentoCobranca.QrCodePix = sucesso.pixCopiaECola;

                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    }
                    break;
                }

                case RetornoErroBancoSantanderPixV10 erro:
                {
                    if (erro.ErroToken)
                    {
                        // Forces a new token and repeats the GET; when the token cannot be
                        // obtained the document is marked NaoAlterar with the token error.
                        this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarPix(documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                    }
                    else
                    {
                        // Non-token errors record "status - title[detail]" and mark the document
                        // NaoAlterar.
                        var detalhe = string.IsNullOrEmpty(erro.details) ? erro.detail : erro.details;
                        var erroDetalhe = erro.status + " - " + erro.title + "["+ detalhe  +"]";
                        documentoCobranca.ErrosRegistro.Add(erroDetalhe);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Maps the charge state text: ATIVA and EM_PROCESSAMENTO give Confirmado, CONCLUIDA gives
        /// Baixado, the two removal states, NAO_REALIZADO and DEVOLVIDO give Cancelado, and any
        /// other text, including null, gives NaoAlterar.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoPix(RetornoSucessoBancoSantanderPixV10 sucesso)
        {
            switch (sucesso.status)
            {
                case "ATIVA":
                case "EM_PROCESSAMENTO":
                    return StatusDeBoletoEnum.Confirmado;

                case "CONCLUIDA":
                    return StatusDeBoletoEnum.Baixado;

                case "REMOVIDA_PELO_PSP":
                case "REMOVIDA_PELO_USUARIO_RECEBEDOR":
                case "NAO_REALIZADO":
                case "DEVOLVIDO":
                    return StatusDeBoletoEnum.Cancelado;

                default:
                    return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        /// <summary>
        /// Converts a RestSharp response: 200 and 201 become a success object, and every other code
        /// becomes an error object whose status is overwritten with the numeric HTTP code.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno)
        {
            var response = (IRestResponse) retorno;
            switch ((int) response.StatusCode)
            {
                case 200:
                case 201:
                    // This cleaning removes surrounding quotes, escaped newlines and backslashes,
                    // but unlike the stored JsonRetornoApi it leaves real newline characters,
                    // which JSON parsing accepts as whitespace.
                    var content = response.Content
                                          .TrimStart('"')
                                          .TrimEnd('"')
                                          .Replace("\\n", "")
                                          .Replace("\\", "");
                    var objDeserializado = JsonConvert.DeserializeObject<RetornoSucessoBancoSantanderPixV10>(content);
                    // The raw cleaned JSON is also copied into the success object when it has a
                    // property with the name in PropriedadeJsonRetornoConsulta; without that
                    // property nothing is set.
                    var prop = objDeserializado.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    prop?.SetValue(objDeserializado, content);
                    return objDeserializado;
                // The 400, 401 and 403 branches do the same as the default branch: parse the error
                // body and replace its status with the numeric code, e.g. "401".
                case 400:
                    var retornoErroBadRequest = ObterRetornoErro(response);
                    retornoErroBadRequest.status = ((int) response.StatusCode).ToString();
                    return retornoErroBadRequest;
                case 401:
                    var retornoErroUnauthorized = ObterRetornoErro(response);
                    retornoErroUnauthorized.status = ((int) response.StatusCode).ToString();
                    return retornoErroUnauthorized;
                case 403:
                    var retornoErroFORBIDDEN = ObterRetornoErro(response);
                    retornoErroFORBIDDEN.status = ((int) response.StatusCode).ToString();
                    return retornoErroFORBIDDEN;
                default:
                    var retornoErro = ObterRetornoErro(response);
                    retornoErro.status = ((int) response.StatusCode).ToString();
                    return retornoErro;
            }
        }

        /// <summary>
        /// Creates the charge with a PUT to the v1 cobv path, so the txid comes from the document,
        /// not from the bank.
        /// </summary>
        private void RegistrarPix(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var nomeServico = $"/v1/cobv/{documentoCobranca.TxIdPix}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PUT, objCorpo, nomeServico);

            var jsonRetorno = ((IRestResponse) retorno).Content
                                                        .TrimStart('"')
                                                        .TrimEnd('"')
                                                        .Replace("\\n", "")
                                                        .Replace("\n", "")
                                                        .Replace("\\", "");
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Success marks the document Confirmado and stores any returned QR payload; errors mark it
        /// Rejeitado with a message, and a token error repeats the PUT after a new token.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var objRetorno = ConverteRetornoEmResposta(retorno);
            switch (objRetorno)
            {
                case RetornoSucessoBancoSantanderPixV10 sucesso:
                {
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    
                    // Unlike the query and change paths, the QR code is overwritten whenever the
                    // payload is non-empty, with no comparison to the stored value.
                    if (!string.IsNullOrEmpty(sucesso.pixCopiaECola)) 
                        documentoCobranca.QrCodePix = sucesso.pixCopiaECola;
                    break;
                }

                case RetornoErroBancoSantanderPixV10 erro:
                {
                    if (erro.ErroToken)
                    {
                        // Expiring the token forces ObterEPreencherTokenSeNecessario to request a
                        // new one; only when that succeeds is the registration repeated with the
                        // same body.
                        this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            RegistrarPix(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        }
                    }
                    else
                    {
                        var detalhe = string.IsNullOrEmpty(erro.details) ? erro.detail : erro.details;
                        var erroDetalhe = erro.status + " - " + erro.title + "[" + detalhe + "]";
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                        documentoCobranca.ErrosRegistro.Add(erroDetalhe);
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Points the communicator at the registration URI with the current token, all three
        /// authentication keys, the environment and the certificate; it must run after any token
        /// request, which leaves the communicator on the token URI.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = this.RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = this.RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = this.RegistroOnlineCobranca.TipoDeAmbiente;
            // The certificate stored on the registration object is cast to X509Certificate2, so it
            // must be of that type or this cast throws.
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2) this.RegistroOnlineCobranca.Certificado;
        }

        /// <summary>
        /// Returns null when a usable token exists or a new one was obtained, otherwise the text of
        /// the failed token response.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            // A token counts as valid only when it is non-empty and its expiry is still in the
            // future.
            if (!string.IsNullOrEmpty(this.RegistroOnlineCobranca.Token) &&
                this.RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            // Token requests use the token URI and only the first two authentication keys; these
            // settings stay on the communicator until PreencherDadosParaComunicacao replaces them.
            ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.TipoDeAmbiente = this.RegistroOnlineCobranca.TipoDeAmbiente;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2) this.RegistroOnlineCobranca.Certificado;

            var retorno = ComunicadorWebService.ObterToken(null);
            var tipo = retorno.GetType();
            // Any result that is not the token type is treated as an error, and its ToString text
            // becomes the error message.
            if (tipo != typeof(TokenBancoSantanderPixV10))
            {
                return retorno.ToString();
            }

            var objToken = (TokenBancoSantanderPixV10) retorno;
            this.RegistroOnlineCobranca.Token = objToken.access_token;
            // The expiry is the local time plus expires_in seconds; a token received at 10:00:00
            // with expires_in 900 expires at 10:15:00.
            this.RegistroOnlineCobranca.ValidadeToken =
                DateTime.Now.AddSeconds(objToken.expires_in);

            return null;
        }

        /// <summary>
        /// For a due-date change the body holds the new calendar and the original amount; for any
        /// other process, such as cancellation, it only sets the status that removes the charge,
        /// which a later query maps to Cancelado.
        /// </summary>
        private object ObterJsonCorpoAlteracaoApi(DocumentoCobranca documentoCobranca)
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                {
                    var calendario = new JsonObject {
                            {"dataDeVencimento", documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd")},
                            {"validadeAposVencimento", documentoCobranca.DiaLimitePagamento}
                        };

                    var objCorpo = new JsonObject();
                    objCorpo.Add("calendario", calendario);

                    // Amounts are sent with two decimals and a dot separator. With a comma-decimal
                    // culture, 10.5 becomes "10.50".
                    var valor = new JsonObject { { "original", documentoCobranca.ValorDocumento.FormatarValor() } };
                    objCorpo.Add("valor", valor);
                    return objCorpo;
                }
                default:
                {
                    var objCorpo = new JsonObject { { "status", "REMOVIDA_PELO_USUARIO_RECEBEDOR" } };
                    return objCorpo;
                }
            }
        }

        /// <summary>
        /// Builds the registration body from the calendar, debtor, amount with its optional fine,
        /// interest, rebate and discount, the Pix key and an optional message to the payer.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var calendario = new JsonObject {
                { "dataDeVencimento", documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd") },
                { "validadeAposVencimento", documentoCobranca.DiaLimitePagamento },
            };

            var objCorpo = new JsonObject();
            objCorpo.Add("calendario", calendario);

            PreencherDevedor(objCorpo, documentoCobranca);
            PreencherValor(objCorpo, documentoCobranca);
            
            // Keys other than CPF or CNPJ lose symbols and spaces before sending; CPF and CNPJ
            // keys are sent as stored, and either kind is cut to 77 characters.
            var chave = documentoCobranca.TipoChavePix != EnumTipoChavePix.CPF &&
                        documentoCobranca.TipoChavePix != EnumTipoChavePix.CNPJ
                             ? documentoCobranca.ChavePix?.NoSimbols().NoSpaces()
                             : documentoCobranca.ChavePix;
            objCorpo.Add("chave", chave.MaxLength(77));
            
            if (!string.IsNullOrEmpty(documentoCobranca.Demonstrativo))
            {
                // The statement text loses HTML tags, has newlines turned into spaces and carriage
                // returns removed, and is cut to 140 characters.
                objCorpo.Add("solicitacaoPagador", documentoCobranca.Demonstrativo.RemoverTagHtml()
                                                                    .Replace("\n", " ")
                                                                    .Replace("\r", "")
                                                                    .RemovaQuebraDeLinha()
                                                                    .MaxLength(140));
            }

            return objCorpo;
        }

        private void PreencherDevedor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // A document with 11 digits after removing symbols and spaces is sent as "cpf", e.g.
            // 123.456.789-01; any other length, or a missing debtor or document, is sent as
            // "cnpj".
            var tipoDocumento = documentoCobranca.Sacado?.CnpjCpf?.NoSimbols().NoSpaces().Length == 11 ? "cpf" : "cnpj";

            var devedor = new JsonObject {
                {"email", documentoCobranca.Sacado?.EnderecoDeEmail },
                {"logradouro", documentoCobranca.Sacado?.Endereco },
                {"cidade", documentoCobranca.Sacado?.Cidade },
                {"uf", documentoCobranca.Sacado?.Uf },
                {"cep", documentoCobranca.Sacado?.Cep.NoSimbols().NoSpaces()},
                { tipoDocumento, documentoCobranca.Sacado?.CnpjCpf?.NoSimbols().NoSpaces() },
                { "nome", documentoCobranca.Sacado?.Nome?.NoSimbols().MaxLength(88) }
            };

            objCorpo.Add("devedor", devedor);
        }

        /// <summary>
        /// Each optional component is added only when its builder returns an object, so a document
        /// with no fine, interest, rebate or discount sends only the original amount.
        /// </summary>
        private void PreencherValor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var multa = ObterMulta(documentoCobranca);
            var juros = ObterJuros(documentoCobranca);
            var abatimento = ObterAbatimento(documentoCobranca);
            var desconto = ObterDesconto(documentoCobranca);

            var valor = new JsonObject { { "original", documentoCobranca.ValorDocumento.FormatarValor() } };
            if (multa != null) valor.Add("multa", multa);
            if (juros != null) valor.Add("juros", juros);
            if (abatimento != null) valor.Add("abatimento", abatimento);
            if (desconto != null) valor.Add("desconto", desconto);

            objCorpo.Add("valor", valor);
        }

        /// <summary>
        /// Uses the first message of type Multa meant for the remittance, either alone or with the
        /// slip; without one, no fine is sent.
        /// </summary>
        private JsonObject ObterMulta(DocumentoCobranca documentoCobranca)
        {
            var listaDestino = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagenFiltradas = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa 
                                                                                 && listaDestino.Contains(x.DestinoEnum));
            if (mensagenFiltradas == null) return null;

            var objMulta = new JsonObject {
                {"modalidade", 2 }, // 1 - Valor Fixo; 2 - Percentual
                {"valorPerc", mensagenFiltradas.Percentual.ToString("n2").Replace(",", ".")}
            };
            return objMulta;
        }

        /// <summary>
        /// Uses the first interest message meant for the remittance; its CodigoInstrucao picks the
        /// interest mode and Percentual gives the rate.
        /// </summary>
        private JsonObject ObterJuros(DocumentoCobranca documentoCobranca)
        {
            var listaDestino = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagenFiltradas = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros 
                                                                                 && listaDestino.Contains(x.DestinoEnum));
            if (mensagenFiltradas == null) return null;

            var objJuros = new JsonObject {
                { "modalidade", ObterTipoDeJurosSantander(mensagenFiltradas.CodigoInstrucao.To<int>()) },
                { "valorPerc", mensagenFiltradas.Percentual.ToString("n2").Replace(",", ".") }
            };

            return objJuros;
        }

        private string ObterTipoDeJurosSantander(int tipoJurosPorAtraso)
        {
            switch ((TipoJurosPorAtrasoEnum) tipoJurosPorAtraso)
            {
                case TipoJurosPorAtrasoEnum.ValorPorDia: return "2"; // 2 é correspondente a Taxa Diaria do Santander
                case TipoJurosPorAtrasoEnum.TaxaMensal: return "3"; // 3 é correspondente a Taxa Mensal do Santander
            }

            // Any interest type other than the two mapped ones falls back to the daily mode "2".
            return "2";
        }

        /// <summary>
        /// A rebate of zero returns null, so no rebate field is sent.
        /// </summary>
        private JsonObject ObterAbatimento(DocumentoCobranca documentoCobranca)
        {
            if (documentoCobranca.ValorAbatimento == 0) return null;

            var objAbatimento = new JsonObject {
                { "modalidade", "1" }, // 1. Valor Fixo; 2. Percentual
                { "valorPerc", documentoCobranca.ValorAbatimento.FormatarValor() }
            };
            return objAbatimento;
        }

        /// <summary>
        /// Uses the first discount message meant for the remittance and sends a single fixed-date
        /// entry with that message's date and amount.
        /// </summary>
        private JsonObject ObterDesconto(DocumentoCobranca documentoCobranca)
        {
            var listaDestino = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagenFiltradas = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Desconto 
                                                                                 && listaDestino.Contains(x.DestinoEnum));
            if (mensagenFiltradas == null) return null;

            var descontoDataFixa = new List<JsonObject>();
            descontoDataFixa.Add(new JsonObject {
                { "data", mensagenFiltradas.Data.ConverteDataParaString("yyyy-MM-dd") },
                { "valorPerc", mensagenFiltradas.Valor.FormatarValor() },
            });
            var objDesconto = new JsonObject {
                { "modalidade", 1 }, // 1. Valor Fixo até a data informada
                { "descontoDataFixa", descontoDataFixa }
            };

            return objDesconto;
        }

        /// <summary>
        /// The response object is ignored; the results are already written into the documents of
        /// the shared registration object, which is returned as is.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return this.RegistroOnlineCobranca;
        }

        /// <summary>
        /// Clearing the token and its expiry forces a real token request, so the test checks the
        /// token endpoint and credentials without calling the charge endpoints.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            this.RegistroOnlineCobranca.Token = string.Empty;
            this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

            var erroToken = ObterEPreencherTokenSeNecessario();
            // Success returns a message that includes the new token; failure returns the token
            // error text.
            return string.IsNullOrEmpty(erroToken)
                       ? "Teste de comunicação realizado com sucesso! Token Gerado:[" +
                         this.RegistroOnlineCobranca.Token + "]"
                       : erroToken;
        }

        /// <summary>
        /// Builds an error object from the response body: HTML pages are kept as raw details, other
        /// non-empty bodies are parsed as JSON, and an empty body falls back to RestSharp's
        /// ErrorMessage.
        /// </summary>
        internal static RetornoErroBancoSantanderPixV10 ObterRetornoErro(IRestResponse restResponse)
        {
            var retornoErro = new RetornoErroBancoSantanderPixV10();

            var conteudo = restResponse.Content.TrimStart('"')
                                            .TrimEnd('"')
                                            .Replace("\\n", "")
                                            .Replace("\\", "");

            if (!string.IsNullOrEmpty(conteudo))
            {
                // The check is case-insensitive; here status holds the status code name, such as
                // "Forbidden", and title holds the status description.
                if (conteudo.ToLower().Contains("<html>"))
                {
                    retornoErro.status = restResponse.StatusCode.ToString();
                    retornoErro.title = restResponse.StatusDescription;
                    retornoErro.details = conteudo;
                    return retornoErro;
                }
                // The parsed object replaces the empty one created above, so any field absent from
                // the JSON stays null.
                retornoErro = JsonConvert.DeserializeObject<RetornoErroBancoSantanderPixV10>(conteudo);
            }
            else
            {
                // With an empty body the status is the numeric code, e.g. "500", and the details
                // come from ErrorMessage, which RestSharp fills for transport failures.
                retornoErro.status = restResponse.StatusCode.To<int>().ToString();
                retornoErro.details = restResponse.ErrorMessage;
            }

            return retornoErro;
        }
    }
}
