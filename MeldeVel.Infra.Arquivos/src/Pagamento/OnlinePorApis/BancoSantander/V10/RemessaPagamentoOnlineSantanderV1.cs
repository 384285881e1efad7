/*
 * Sends payment documents to a bank's online payments API and queries their status, writing each
 * outcome back onto the DocumentoPagamento objects that PagamentoOnline holds.
 * ProcessarNoWebService drives both paths in a fixed order: get a bearer token, copy connection
 * data to the communicator, create the account workspace on first use, validate payment types,
 * then run per-type senders or query loops. Each sender posts a JSON body, turns the HTTP response
 * into a typed success object or a RetornoSantanderErroV10 through ConverteRetornoEmResposta,
 * records protocol, status and errors, and for accepted creations sends a PATCH that authorises
 * the payment. Token, token expiry and the communicator's base URI are state shared by every call,
 * so a token refresh must be followed by PreencherDadosParaComunicacao before the next payment
 * request. A 401 response triggers that refresh and a recursive retry of the same request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10
{
    /*
    Documentação do banco:https://developer.santander.com.br/api/sandbox/payments	
     */
    public class RemessaPagamentoOnlineSantanderV1 : BasePagamentoOnline
    {
        /// <summary>
        /// Both names are matched against PagamentoOnline.ParametrosApi with ==, an exact,
        /// case-sensitive ordinal comparison, when ObterJsonCorpoWorkspace builds the workspace
        /// body. A parameter that is missing or has an empty value adds nothing to the body.
        /// </summary>
        private const string NomeParametroAtivaWebHook = "Ativar_Webhook";
        private const string NomeParametroAtivaDda = "Ativar_DDA";

        /// <summary>
        /// Each instance gets its own communicator and API descriptor, so the base URI, token and
        /// keys that later steps set on ComunicadorWebService belong to this remittance object
        /// only.
        /// </summary>
        public RemessaPagamentoOnlineSantanderV1()
        {
            ComunicadorWebService = new PagamentoOnlineSantanderComunicadorV1();
            PagamentoOnlineApi = new PagamentoOnlineSantanderApiV1();
        }

        /// <summary>
        /// The registration and query branches share the same setup order: token, connection data,
        /// optional workspace creation, type validation. The returned value is the same list object
        /// held by PagamentoOnline.DocumentosPagamento, changed in place, so callers read results
        /// from the documents themselves. Any process kind other than the four handled here throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            string erroToken;
            switch (ProcessoWebService)
            {
                // Pix and non-Pix registration take one path; the TipoPagamento of each document
                // in the batch, not the process kind, decides which sender acts on it.
                case EnumTipoProcessoWebService.RegistroPagamento:
                case EnumTipoProcessoWebService.RegistroPixPagamento:
                    erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        // A token failure is recorded on every document and nothing is sent, so
                        // the whole batch returns with the same error.
                        PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
                        // This return comes before PreencherDadosParaComunicacao, so the
                        // communicator may still point at the token endpoint left by the failed
                        // attempt; nothing else is sent in this run.
                        return PagamentoOnline.DocumentosPagamento;
                    }

                    // This must run before CriarWorkspace so that the token and the "/workspaces/"
                    // base URI are in place for the creation POST.
                    PreencherDadosParaComunicacao();

                    // An empty ChaveAutenticacao3 means there is no workspace yet. It is created
                    // once here, and its id is then kept in ChaveAutenticacao3 for later runs.
                    if (string.IsNullOrEmpty(PagamentoOnline.ChaveAutenticacao3))
                    {
                        CriarWorkspace(PagamentoOnline.DocumentosPagamento);
                        // A workspace failure adds an error to every document, so any error here
                        // stops all sending.
                        if (PagamentoOnline.DocumentosPagamento.Exists(c => c.ErrosPagamento.Any()))
                            return PagamentoOnline.DocumentosPagamento;

                        // This runs again so that the new workspace id from CriarWorkspace enters
                        // the base URI.
                        PreencherDadosParaComunicacao();
                    }

                    // This is the same list reference, not a copy, so every sender below writes
                    // into the documents PagamentoOnline holds.
                    var documentosPagamento = PagamentoOnline.DocumentosPagamento;
                    // This throws before any request if a document has an unsupported type, so no
                    // document in the batch is sent.
                    ValidaFormaDePagamento(documentosPagamento);
                    // Each sender filters by its own type and form, so a document is sent by
                    // exactly one of these. The three GARE forms, DARF and GPS are split among the
                    // three tax senders.
                    EnviarLoteBoletos(documentosPagamento);
                    EnviarLoteGuiasComCodigoDeBarras(documentosPagamento);
                    EnviarLoteTransferenciaPix(documentosPagamento);
                    EnviarLotePagamentoQrCodePix(documentosPagamento);
                    EnviarLotePagamentoTributosGere(documentosPagamento);
                    EnviarLotePagamentoTributosDarfNormal(documentosPagamento);
                    EnviarLotePagamentoTributosGps(documentosPagamento);
                    // An error response from one sender does not stop the next ones; each document
                    // carries its own ErrosPagamento, JsonEnviadoNaApi and JsonRetornoApi, and the
                    // caller inspects those per document.
                    return documentosPagamento;
                case EnumTipoProcessoWebService.ConsultarPagamento:
                case EnumTipoProcessoWebService.ConsultarPixPagamento:
                    // Same token guard as the registration branch: when the token cannot be
                    // obtained every document receives the error text and no query request is
                    // made.
                    erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
                        return PagamentoOnline.DocumentosPagamento;
                    }
                    PreencherDadosParaComunicacao();
                    if (string.IsNullOrEmpty(PagamentoOnline.ChaveAutenticacao3))
                    {
                        // The query path needs the same workspace as sending. A missing id is
                        // created here too.
                        CriarWorkspace(PagamentoOnline.DocumentosPagamento);
                        if (PagamentoOnline.DocumentosPagamento.Exists(c => c.ErrosPagamento.Any()))
                            return PagamentoOnline.DocumentosPagamento;

                        PreencherDadosParaComunicacao();
                    }
                    var documentos = PagamentoOnline.DocumentosPagamento;
                    ValidaFormaDePagamento(documentos);
                    // Queries run only after ValidaFormaDePagamento, so ObterUrlComplementoPor
                    // never sees an unsupported type here.
                    ConsultaTransferenciasPix(documentos);
                    ConsultaPagamentoQrCodePix(documentos);
                    ConsultaPagamentoBoletos(documentos);
                    ConsultaPagamentoGuiasComCodigoDeBarras(documentos);
                    ConsultaPagamentoDarfNormal(documentos);
                    ConsultaPagamentoGps(documentos);
                    ConsultaPagamentoTributosGare(documentos);
                    // Query errors are written to ErrosPagamento but do not change
                    // SituacaoPagamento; only a success response updates the status.
                    return documentos;
                default:
                    // Unknown process kinds end in an exception rather than a returned list, so no
                    // document is marked and the message names the process description and the
                    // bank code.
                    throw new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para o banco [{PagamentoOnlineApi.BancoCodigo}]!");
            }
        }

        /// <summary>
        /// Queries each GARE tax document by its stored protocol with a GET on
        /// taxes_by_fields_payments/{protocol}, then writes the bank's id, mapped status,
        /// authentication code and any reject reason back onto the document through
        /// PrenecherDadosRespostaConsulta.
        /// </summary>
        private void ConsultaPagamentoTributosGare(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoGare = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var tiposDeTributosPermitido = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
            };
            // Only the three GARE forms are queried here. DARF and GPS share the same payment type
            // but have their own query methods.
            var documentosPagamentoTributoGare = docsConsulta.Where(c => tipoPagamentoGare.Contains(c.TipoPagamento) &&
                                                                                   tiposDeTributosPermitido.Contains(c.FormaDePagamentoBanco))
                .ToList();

            if (!documentosPagamentoTributoGare.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoTributoGare)
            {
                // Called per document because a token refresh while querying the previous document
                // left WsBaseUri on the token endpoint.
                PreencherDadosParaComunicacao();

                // ObterUrlComplementoPor returns the resource name without slashes, so both are
                // added here; for a protocol "abc" this becomes "/taxes_by_fields_payments/abc",
                // which is passed to the communicator as the URL complement.
                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                // The type argument only decides which success class a 200 or 201 body is
                // deserialised into; error statuses always come back as RetornoSantanderErroV10.
                // The raw body is saved on the document inside ConsultaPagamento.
                var resposta = ConsultaPagamento<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(urlComplemento, documentoPagamento);
                // The same T is passed so that a token retry inside PrenecherDadosRespostaConsulta
                // repeats the query with the same response type.
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(resposta, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Pix QR-code payments are queried on pix_payments, the same resource Pix transfers use,
        /// and the answer is read as the QR-code success class.
        /// </summary>
        private void ConsultaPagamentoQrCodePix(List<DocumentoPagamento> docsConsulta)
        {
            var tiposDocumentoPixQrCode = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoPixQrCode };
            // Pix documents already settled, or with no protocol from the bank, are not queried.
            // The other query methods do not apply these two filters.
            var documentosPagamentosPixQrCode = docsConsulta.Where(c => tiposDocumentoPixQrCode.Contains(c.TipoPagamento) &&
                                                                        c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado &&
                                                                        !string.IsNullOrEmpty(c.ProtocoloPagamentoOnline)).ToList();
            if (!documentosPagamentosPixQrCode.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentosPixQrCode)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var resposta = ConsultaPagamento<RetornoSucessoPagSantanderQrCodePixV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderQrCodePixV10>(resposta, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Builds one taxes_by_fields_payments body per GPS document and posts it. When the
        /// creation is accepted without a reject code, EnviarPagamentos goes on to the tax
        /// authorisation PATCH for that same document before the loop continues.
        /// </summary>
        private void EnviarLotePagamentoTributosGps(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTributosSemCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var tiposDeTributosPermitido = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
            };
            var documentosPagamentoTributosSemCodigo = docsPagamento.Where(c => tipoPagamentoTributosSemCodigoDeBarras.Contains(c.TipoPagamento) &&
                                                                                   tiposDeTributosPermitido.Contains(c.FormaDePagamentoBanco))
                .ToList();

            if (!documentosPagamentoTributosSemCodigo.Any())
                return;

            // The three tax senders post to this same path; what tells them apart in the body is
            // the taxType value from ObterTipoTributo and which fieldNN keys are filled.
            var urlComplemento = "/taxes_by_fields_payments";
            // In each GPS body the reference date goes as year and month only (yyyy-MM), the
            // payment date as yyyy-MM-dd, and field03 is null when CodigoDaReceita is null because
            // of the ?. operator.
            foreach (var documentoPagamento in documentosPagamentoTributosSemCodigo)
            {
                // Each body gets a new GUID as its id. A token retry reuses this same object, so
                // the retried request carries the same id.
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["field01"] = documentoPagamento.Sacado.Nome,
                    ["field03"] = documentoPagamento.CodigoDaReceita?.MaxLength(4),
                    ["field04"] = documentoPagamento.DataReferencia.ToString("yyyy-MM"),
                    ["field05"] = ObterInscricaoContribuite(documentoPagamento).RemovaSimbolos().MaxLength(15),
                    ["field06"] = ObterValor(documentoPagamento.ValorPrincipal),
                    ["field09"] = ObterValor(documentoPagamento.ValorOutraEntidade),
                    ["field10"] = ObterValor(documentoPagamento.ValorDeJuros),
                    ["paymentDate"] = documentoPagamento.DataPagamento.ToString("yyyy-MM-dd"),
                    ["taxType"] = ObterTipoTributo(documentoPagamento),
                };

                // The GPS, DARF and GARE senders all use the tax-without-barcode success class, so
                // their responses share one fill-in and authorisation path.
                EnviarPagamentos<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Posts one taxes_by_fields_payments body per DARF document. Compared with GPS, the
        /// reference date keeps its day, the due date and a fine value are included, field03
        /// carries the payer's state inscription and field05 the document number.
        /// </summary>
        private void EnviarLotePagamentoTributosDarfNormal(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTributosSemCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var tiposDeTributosPermitido = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal
            };
            var documentosPagamentoTributosSemCodigo = docsPagamento.Where(c => tipoPagamentoTributosSemCodigoDeBarras.Contains(c.TipoPagamento) &&
                                                                                   tiposDeTributosPermitido.Contains(c.FormaDePagamentoBanco))
                .ToList();

            if (!documentosPagamentoTributosSemCodigo.Any())
                return;

            var urlComplemento = "/taxes_by_fields_payments";
            // If the payer's InscricaoEstadual is null, the ?. chain leaves field03 null instead
            // of throwing; the other text fields, such as NumeroDocumento, are read without that
            // guard.
            foreach (var documentoPagamento in documentosPagamentoTributosSemCodigo)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["field01"] = documentoPagamento.Sacado.Nome,
                    ["field02"] = documentoPagamento.DataReferencia.ToString("yyyy-MM-dd"),
                    ["field03"] = documentoPagamento.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
                    ["field04"] = documentoPagamento.CodigoDaReceita?.MaxLength(4),
                    ["field05"] = documentoPagamento.NumeroDocumento.NoSimbols(),
                    ["field06"] = documentoPagamento.DataVencimento.ToString("yyyy-MM-dd"),
                    ["field07"] = ObterValor(documentoPagamento.ValorPrincipal),
                    ["field08"] = ObterValor(documentoPagamento.ValorDeMulta),
                    ["field09"] = ObterValor(documentoPagamento.ValorDeJuros),
                    ["paymentDate"] = documentoPagamento.DataPagamento.ToString("yyyy-MM-dd"),
                    ["taxType"] = ObterTipoTributo(documentoPagamento),
                };

                EnviarPagamentos<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Posts one body per document whose form is any of the three GARE forms. field09 carries
        /// ValorPrincipal minus ValorOutraEntidade: for 150.00 and 20.00 the value sent is
        /// ObterValor(130.00), while interest and fine go in their own fields.
        /// </summary>
        private void EnviarLotePagamentoTributosGere(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTributosSemCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var tiposDeTributosPermitido = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
            };
            var documentosPagamentoTributosSemCodigo = docsPagamento.Where(c => tipoPagamentoTributosSemCodigoDeBarras.Contains(c.TipoPagamento) &&
                                                                                   tiposDeTributosPermitido.Contains(c.FormaDePagamentoBanco))
                .ToList();

            if (!documentosPagamentoTributosSemCodigo.Any())
                return;

            var urlComplemento = "/taxes_by_fields_payments";
            // field05 here uses ObterInscricaoContribuite as returned, while the GPS sender also
            // applies RemovaSimbolos and MaxLength(15) to the same value.
            foreach (var documentoPagamento in documentosPagamentoTributosSemCodigo)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["field02"] = documentoPagamento.DataVencimento.ToString("yyyy-MM-dd"),
                    ["field03"] = documentoPagamento.CodigoDaReceita?.MaxLength(4),
                    ["field04"] = documentoPagamento.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
                    ["field05"] = ObterInscricaoContribuite(documentoPagamento),
                    ["field06"] = documentoPagamento.DividaAtivaEtiqueta,
                    ["field07"] = documentoPagamento.DataReferencia.ToString("yyyy-MM"),
                    ["field08"] = documentoPagamento.NumeroParcelaNotificacao.MaxLength(9),
                    ["field09"] = ObterValor(documentoPagamento.ValorPrincipal - documentoPagamento.ValorOutraEntidade),
                    ["field010"] = ObterValor(documentoPagamento.ValorDeJuros),
                    ["field011"] = ObterValor(documentoPagamento.ValorDeMulta),
                    ["paymentDate"] = documentoPagamento.DataPagamento.ToString("yyyy-MM-dd"),
                    ["taxType"] = ObterTipoTributo(documentoPagamento),
                };

                EnviarPagamentos<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Maps the tax form to the taxType text in the body; all three GARE forms share one value,
        /// so the specific GARE form does not appear in taxType.
        /// </summary>
        private object ObterTipoTributo(DocumentoPagamento documentoPagamento)
        {
            switch (documentoPagamento.FormaDePagamentoBanco)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal: return "DARF";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps: return "GPS";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
                    return "GARE";
            }

            // Only reached for forms outside the tax senders' filters. Every form those senders
            // pass through is mapped above.
            throw new Exception($"Não é permitido o pagamento para {documentoPagamento.FormaDePagamentoBanco.GetDescription()}");
        }

        /// <summary>
        /// Posts only the value and the QR code text to pix_payments; unlike Pix transfers, no
        /// beneficiary block or DICT key is built, and the authorisation that follows uses the
        /// default value-and-status body.
        /// </summary>
        private void EnviarLotePagamentoQrCodePix(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTransferencia = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoPixQrCode };
            var documentosPagamentoPixQrCode = docsPagamento.Where(c => tipoPagamentoTransferencia.Contains(c.TipoPagamento))
                .ToList();

            if (!documentosPagamentoPixQrCode.Any())
                return;

            var urlComplemento = "/pix_payments";
            foreach (var documentoPagamento in documentosPagamentoPixQrCode)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["paymentValue"] = ObterValor(documentoPagamento.ValorPagamento),
                    ["qrCode"] = documentoPagamento.QrCodePix
                };

                EnviarPagamentos<RetornoSucessoPagSantanderQrCodePixV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Creates the workspace with one POST to the base URI that ends in "/workspaces/". On
        /// success its id is stored; on failure errors go on the documents and ChaveAutenticacao3
        /// stays empty, so the next call to ProcessarNoWebService tries creation again.
        /// </summary>
        private void CriarWorkspace(List<DocumentoPagamento> documentosPagamento)
        {
            // The body is built from PagamentoOnline.DocumentosPagamento, while the result is
            // written to the list passed in. The caller passes the same list.
            var objCorpoCredenciar = ObterJsonCorpoWorkspace(PagamentoOnline.DocumentosPagamento);
            PreencherDadosDaRespostaCredenciar(documentosPagamento, objCorpoCredenciar);
        }

        /// <summary>
        /// The body is passed as object so the recursive retry can resend the very same instance;
        /// its ToString result is saved to JsonEnviadoNaApi whenever errors are recorded.
        /// </summary>
        private void PreencherDadosDaRespostaCredenciar(List<DocumentoPagamento> documentosPagamento, object objCorpoCredenciar)
        {
            // No URL complement is given, so the POST goes to whatever base URI
            // PreencherDadosParaComunicacao last set on the communicator.
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpoCredenciar);
            var resposta = ConverteRetornoEmResposta<RetornoSucessoPagSantanderWorkspaceV10>(retorno);

            if (resposta is RetornoSucessoPagSantanderWorkspaceV10 sucesso)
            {
                // The workspace id is copied to every document's assignor and to
                // ChaveAutenticacao3. The latter is what PreencherDadosParaComunicacao puts into
                // the URL.
                documentosPagamento.ForEach(d => d.Cendente.IdCredenciamento = sucesso.id);
                PagamentoOnline.ChaveAutenticacao3 = sucesso.id;
            }
            else if (resposta is RetornoSantanderErroV10 erro)
            {
                // On 401 the token is refreshed and the same creation body is posted again by
                // recursion. If refreshing fails, every document gets the token error and the call
                // stops.
                if (erro.ErroToken)
                {
                    // Setting the expiry to DateTime.MinValue makes
                    // ObterEPreencherTokenSeNecessario fetch a new token even if the cached one
                    // has not yet expired by the local clock.
                    PagamentoOnline.ValidadeToken = DateTime.MinValue;
                    var retornoToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(retornoToken))
                    {
                        documentosPagamento.ForEach(d =>
                        {
                            d.ErrosPagamento.Add("Erro: [" + retornoToken + "] ao registrar o workspace da empresa [" + d.Cendente.Nome + "]");
                            d.JsonEnviadoNaApi = objCorpoCredenciar.ToString(); //useful for debug
                        });
                        return;
                    }
                    // Each 401 leads to one more token refresh and POST; the recursion ends when
                    // the bank answers with anything other than 401 or when the refresh returns an
                    // error text.
                    PreencherDadosDaRespostaCredenciar(documentosPagamento, objCorpoCredenciar);
                    return;
                }

                // With itemised errors, each is listed as "[code - message]". Otherwise a single
                // entry is built from the top-level code and message.
                var mensagemErro = erro._errors?.Any() ?? false ? erro._errors?.Select(m => $"[{m._code} - {m._message}]".Trim()) : new List<string> { $"[{erro._errorCode} - {erro._message}]".Trim() };
                // Every document gets the same message with its own assignor name; with code 400
                // and message "invalid" the entry reads "Erro: [[400 - invalid]] ao registrar o
                // workspace da empresa [Name]", with the inner brackets coming from mensagemErro.
                documentosPagamento.ForEach(d =>
                {
                    d.ErrosPagamento.Add("Erro: [" + string.Join(", ", mensagemErro) + "] ao registrar o workspace da empresa [" + d.Cendente.Nome + "]");
                    d.JsonEnviadoNaApi = objCorpoCredenciar.ToString(); //useful for debug
                    d.JsonRetornoApi = erro.JsonRetorno;
                });
            }
        }

        /// <summary>
        /// Builds the workspace creation body: type PAYMENTS, a description, every payment-kind
        /// flag set to true, the optional DDA and webhook flags, and a mainDebitAccount taken from
        /// the first document's payer account.
        /// </summary>
        private SimpleJson.JsonObject ObterJsonCorpoWorkspace(List<DocumentoPagamento> documentosPagamento)
        {
            // The first document's payer account and data define the workspace. An empty list
            // leaves menor null and fails on the next line.
            var menor = documentosPagamento.FirstOrDefault();
            // The variable named cedente holds the document's Sacado, and its account is
            // ContaSacado, so the workspace is defined by payer data rather than by the Cendente
            // fields used elsewhere.
            var contaBancariaCedente = menor.ContaSacado;
            var cedente = menor.Sacado;
            // The description is "W_Pagamento " followed by the payer's CNPJ/CPF digits.
            var descricao = $"W_Pagamento {cedente.CnpjCpf.RemovaSimbolos()}";

            var objCorpoCredenciar = new JsonObject
            {
                { "type", "PAYMENTS" },
                { "description", descricao },
                { "pixPaymentsActive", true },
                { "barCodePaymentsActive", true },
                { "bankSlipPaymentsActive", true },
                { "taxesByFieldPaymentsActive", true },
                { "vehicleTaxesPaymentsActive", true }
            };

            // DDA and webhook flags are optional parameters. They are added to the body only when
            // the parameter exists with a non-empty value.
            var paramDda = PagamentoOnline.ParametrosApi.FirstOrDefault(p => p.Nome == NomeParametroAtivaDda)?.Valor;
            if (!string.IsNullOrEmpty(paramDda))
            {
                var ativaDda = paramDda.ObterValorSimNaoParaBoolean();
                objCorpoCredenciar.Add("bankSlipAvailableActive", ativaDda);
            }

            var paramWebHook = PagamentoOnline.ParametrosApi.FirstOrDefault(p => p.Nome == NomeParametroAtivaWebHook)?.Valor;
            if (!string.IsNullOrEmpty(paramWebHook))
            {
                var ativaWebHook = paramWebHook.ObterValorSimNaoParaBoolean();
                objCorpoCredenciar.Add("bankSlipAvailableWebhookActive", ativaWebHook);
            }

            // The branch keeps only the part before the first '-', e.g. "1234-5" becomes "1234",
            // then goes through MaxLength(4). The account number keeps its part before '-' plus
            // DigitoVerificadorDaConta: "1300123-4" with digit "4" gives "13001234". If
            // NumeroDaConta is null, the + still yields the digit alone, because concatenating
            // null with a string gives that string.
            var contaDebitoInformado = new JsonObject
            {
                {"branch", contaBancariaCedente.NumeroDaAgencia?.Split('-')[0].MaxLength(4)},
                {
                    "number", $"{contaBancariaCedente.NumeroDaConta?.Split('-')[0] + (contaBancariaCedente.DigitoVerificadorDaConta ?? string.Empty)}"
                        .Trim().MaxLength(12)
                }
            };

            objCorpoCredenciar.Add("mainDebitAccount", contaDebitoInformado);
            return objCorpoCredenciar;
        }

        /// <summary>
        /// Five TipoPagamento values are accepted. Anything else throws before any payment or query
        /// request is made, so the whole ProcessarNoWebService call fails with an exception rather
        /// than with per-document errors.
        /// </summary>
        private void ValidaFormaDePagamento(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentosImplementados = new List<EnumTipoPagamentoOnline> {
                EnumTipoPagamentoOnline.TransferenciaPix,
                EnumTipoPagamentoOnline.PagamentoPixQrCode,
                EnumTipoPagamentoOnline.PagamentoBoleto,
                EnumTipoPagamentoOnline.PagamentoArrecadacao,
                EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            // Unsupported types are grouped by description, so each appears once in the exception
            // text however many documents share it.
            var tiposDeNaoImplementados = docsPagamento.Where(c =>
                                                !tipoPagamentosImplementados.Contains(c.TipoPagamento))
                                            .GroupBy(x => x.TipoPagamento.GetDescription())
                                            .Select(x => x.Key).ToList();
            if (tiposDeNaoImplementados.Any())
            {
                // The exception lists the distinct type descriptions separated by commas, so three
                // documents of one unsupported type and one of another give two names inside the
                // brackets.
                throw new Exception($"Tipo de pagamento [{string.Join(",", tiposDeNaoImplementados)}] não implementado para o processo [{ProcessoWebService.GetDescription()}] nesse banco");
            }
        }

        /// <summary>
        /// Queries GPS documents on taxes_by_fields_payments/{protocol}, refreshing connection data
        /// before each GET, and reads the answer as the tax-without-barcode success class.
        /// </summary>
        private void ConsultaPagamentoGps(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoGps = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var documentosPagamentoGps = docsConsulta.Where(c => tipoPagamentoGps.Contains(c.TipoPagamento) &&
                                                             c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps)
                                                     .ToList();

            if (!documentosPagamentoGps.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoGps)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var resposta = ConsultaPagamento<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(resposta, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Same query loop as for GPS, restricted to the DARF form; the answer is filled in through
        /// the same tax-without-barcode handler.
        /// </summary>
        private void ConsultaPagamentoDarfNormal(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoGuiasCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var documentosPagamentoDarfNormal = docsConsulta.Where(c => tipoPagamentoGuiasCodigoDeBarras.Contains(c.TipoPagamento) &&
                                                             c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal)
                                                     .ToList();

            if (!documentosPagamentoDarfNormal.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoDarfNormal)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var resposta = ConsultaPagamento<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(resposta, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Supplies field05 for the GPS and GARE senders: the document's own InscricaoContribuinte
        /// when present, otherwise the assignor's inscription.
        /// </summary>
        private string ObterInscricaoContribuite(DocumentoPagamento documentoPagamento)
        {
            // A document-level inscription wins. Otherwise the assignor's CNPJ or CPF is cleaned
            // according to its inscription type.
            if (!string.IsNullOrEmpty(documentoPagamento.InscricaoContribuinte))
                return documentoPagamento.InscricaoContribuinte.RemovaSimbolos().RemovaEspacos();

            return ObterInscricao(documentoPagamento.Cendente);
        }

        /// <summary>
        /// Queries barcode guide documents (PagamentoArrecadacao) on barcode_payments/{protocol}
        /// and reads the answer as the tax-with-barcode success class.
        /// </summary>
        private void ConsultaPagamentoGuiasComCodigoDeBarras(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoGuiasCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoArrecadacao };
            var documentosPagamentoGuiasCodigoBarras = docsConsulta.Where(c => tipoPagamentoGuiasCodigoDeBarras.Contains(c.TipoPagamento))
                .ToList();
            if (!documentosPagamentoGuiasCodigoBarras.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoGuiasCodigoBarras)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var respostaBoleto = ConsultaPagamento<RetornoSucessoPagSantanderTributoCodigoDeBarrasV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderTributoCodigoDeBarrasV10>(respostaBoleto, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Posts the barcode and payment date of each barcode guide to barcode_payments. When
        /// accepted, the authorisation that follows adds a finalPayer block built from the payer
        /// (Sacado).
        /// </summary>
        private void EnviarLoteGuiasComCodigoDeBarras(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoArrecadacao = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoArrecadacao };
            var documentosPagamentoArrecadacao = docsPagamento.Where(c => tipoPagamentoArrecadacao.Contains(c.TipoPagamento))
                .ToList();

            if (!documentosPagamentoArrecadacao.Any())
                return;

            var urlComplemento = "/barcode_payments";
            foreach (var documentoPagamento in documentosPagamentoArrecadacao)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["code"] = documentoPagamento.CodigoDeBarras,
                    ["paymentDate"] = documentoPagamento.DataPagamento.ToString("yyyy-MM-dd")
                };

                EnviarPagamentos<RetornoSucessoPagSantanderTributoCodigoDeBarrasV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Queries boleto documents on bank_slip_payments/{protocol}; like the barcode and tax
        /// queries, it does not skip settled documents or documents without a protocol.
        /// </summary>
        private void ConsultaPagamentoBoletos(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoBoleto };
            var documentosPagamentoBoleto = docsConsulta.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento))
                .ToList();
            if (!documentosPagamentoBoleto.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoBoleto)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var respostaBoleto = ConsultaPagamento<RetornoSucessoPagSantanderBoletoV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderBoletoV10>(respostaBoleto, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Boleto creation sends the same two fields as barcode guides but to bank_slip_payments;
        /// the resource and the success class decide which authorisation body follows.
        /// </summary>
        private void EnviarLoteBoletos(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoBoleto };
            var documentosPagamentoBoleto = docsPagamento.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento))
                .ToList();
            if (!documentosPagamentoBoleto.Any())
                return;

            var urlComplemento = "/bank_slip_payments";
            foreach (var documentoPagamento in documentosPagamentoBoleto)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["code"] = documentoPagamento.CodigoDeBarras,
                    ["paymentDate"] = documentoPagamento.DataPagamento.ToString("yyyy-MM-dd")
                };


                EnviarPagamentos<RetornoSucessoPagSantanderBoletoV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Returns a new random GUID in the default hyphenated 36-character form; every creation
        /// body gets its own, used as the client-side id of that payment.
        /// </summary>
        private string ObterNovoId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Leading zeros are trimmed, so a day below 10 loses its zero in the "ddMMyyyy" result.
        /// </summary>
        private object ObterDataFormatada(DateTime data, string formato = "ddMMyyyy")
        {
            // The format defaults to day, month and four-digit year with no separators, so only a
            // leading zero of the day can be removed by the TrimStart below.
            var dataFormatada = data.ConverteDataParaString(formato);
            // ReSharper disable once PossibleNullReferenceException
            return dataFormatada.TrimStart('0');
        }

        /// <summary>
        /// Queries Pix transfers on pix_payments/{protocol} and reads the answer as the transfer
        /// success class, one GET per document.
        /// </summary>
        private void ConsultaTransferenciasPix(List<DocumentoPagamento> docsConsulta)
        {
            var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.TransferenciaPix };
            var documentosPagamentoPix = docsConsulta.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento) && 
                                                                 c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado &&
                                                                 !string.IsNullOrEmpty(c.ProtocoloPagamentoOnline)).ToList();
            if (!documentosPagamentoPix.Any())
                return;

            foreach (var documentoPagamento in documentosPagamentoPix)
            {
                PreencherDadosParaComunicacao();

                var urlComplemento = $"/{ObterUrlComplementoPor(documentoPagamento)}/{documentoPagamento.ProtocoloPagamentoOnline}";
                var resposta = ConsultaPagamento<RetornoSucessoPagSantanderTranferenciaPixV10>(urlComplemento, documentoPagamento);
                PrenecherDadosRespostaConsulta<RetornoSucessoPagSantanderTranferenciaPixV10>(resposta, urlComplemento, documentoPagamento);
            }
        }

        /// <summary>
        /// Chooses the handler from the runtime type of the converted response, not from T; T
        /// matters only for the recursive retry. Success cases reuse the creation fill-in methods
        /// but never send an authorisation.
        /// </summary>
        private void PrenecherDadosRespostaConsulta<T>(object resposta, string urlComplemento, DocumentoPagamento documentoPagamento)
        {
            switch (resposta)
            {
                case RetornoSucessoPagSantanderTranferenciaPixV10 sucessoTransferenciaPix:
                    PreencherDadosSucessoTransferenciaPix(sucessoTransferenciaPix, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderBoletoV10 sucessoBoleto:
                    PreencherDadosSucessoBoleto(sucessoBoleto, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderQrCodePixV10 sucessoQrCodePix:
                    PreencherDadosSucessoQrCodePix(sucessoQrCodePix, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 sucessoTributoCodigoDeBarras:
                    PreencherDadosSucessoGuiasCodigoDeBarras(sucessoTributoCodigoDeBarras, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 sucessoTributoSemCodigoDeBarras:
                    PreencherDadosSucessoTributoSemCodigoDeBarras(sucessoTributoSemCodigoDeBarras, documentoPagamento);
                    break;
                case RetornoSantanderErroV10 erro:
                    {
                        if (erro.ErroToken)
                        {
                            // Same forced expiry as in the creation and authorisation paths, so
                            // the refresh below always requests a new token.
                            PagamentoOnline.ValidadeToken = DateTime.MinValue;
                            var erroToken = ObterEPreencherTokenSeNecessario();
                            if (string.IsNullOrEmpty(erroToken))
                            {
                                PreencherDadosParaComunicacao();
                                // After a successful token refresh, the query repeats by recursion
                                // with the same type T, and its result is processed again.
                                resposta = ConsultaPagamento<T>(urlComplemento, documentoPagamento);
                                PrenecherDadosRespostaConsulta<T>(resposta, urlComplemento, documentoPagamento);
                                break;
                            }

                            // Token refresh failed. The bank's itemised errors, or its top-level
                            // message, are recorded instead of the token error text.
                            if (erro._errors?.Any() ?? false)
                            {
                                // Each item becomes its own entry; with status 400 and an item of
                                // code "X1", message "bad" and field "f" the entry reads "400 -
                                // [X1- bad: campo:f]".
                                erro._errors.ForEach(erroItem =>
                                {
                                    string erroMsg;
                                    // An item without a code is written as "[errorCode - ]" with
                                    // only the top-level code.
                                    if (!string.IsNullOrEmpty(erroItem._code))
                                        erroMsg = erro._errorCode + " - " + $"[{erroItem._code}- {erroItem._message}: campo:{erroItem._field}]";
                                    else
                                        erroMsg = $"[{erro._errorCode} - {erroItem._code}]";//qdo é erro de formato

                                    documentoPagamento.ErrosPagamento.Add(erroMsg);
                                    documentoPagamento.JsonRetornoApi = erro.JsonRetorno;
                                });

                                break;
                            }

                            // Without items only the top-level code and message are kept; status
                            // 401 with message "expired" gives "401 - expired".
                            var erroGeralToken = erro._errorCode + " - " + $"{erro._message}";
                            documentoPagamento.ErrosPagamento.Add(erroGeralToken);
                            documentoPagamento.JsonRetornoApi = erro.JsonRetorno;
                            break;
                        }

                        // Non-401 errors use a different layout from the token branch: the item
                        // code first, then message and field, with no top-level code, e.g. "X1 -
                        // bad [campo:f]".
                        if (erro._errors?.Any() ?? false)
                        {
                            erro._errors.ForEach(erroItem =>
                            {
                                string erroMsg = erroItem._code + " - " + erroItem._message + $" [campo:{erroItem._field}]";
                                documentoPagamento.ErrosPagamento.Add(erroMsg);
                                documentoPagamento.JsonRetornoApi = erro.JsonRetorno;
                            });

                            break;
                        }

                        // With no items the entry is "errorCode - message", where errorCode is
                        // always the HTTP status that ConverteRetornoEmResposta wrote.
                        var erroGeral = erro._errorCode + " - " + $"{erro._message}";
                        documentoPagamento.ErrosPagamento.Add(erroGeral);
                        documentoPagamento.JsonRetornoApi = erro.JsonRetorno;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sends a GET with no body to the complement URL and returns either the typed success
        /// object or a RetornoSantanderErroV10, as decided by the HTTP status.
        /// </summary>
        private object ConsultaPagamento<T>(string urlComplemento, DocumentoPagamento documentoPagamento)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, urlComplemento);
            // The raw body is saved on the document before conversion, so it is kept even when
            // deserialisation fails.
            documentoPagamento.JsonRetornoApi = ((IRestResponse)retorno).Content ?? string.Empty;
            return ConverteRetornoEmResposta<T>(retorno);
        }

        /// <summary>
        /// Both Pix kinds share pix_payments, so a Pix document is queried on the same resource
        /// whether it was a transfer or a QR-code payment.
        /// </summary>
        private string ObterUrlComplementoPor(DocumentoPagamento documentoPagamento)
        {
            switch (documentoPagamento.TipoPagamento)
            {
                case EnumTipoPagamentoOnline.TransferenciaPix:
                case EnumTipoPagamentoOnline.PagamentoPixQrCode:
                    return "pix_payments";
                case EnumTipoPagamentoOnline.PagamentoBoleto: return "bank_slip_payments";
                case EnumTipoPagamentoOnline.PagamentoArrecadacao:
                    return "barcode_payments";
                case EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras:
                    return "taxes_by_fields_payments";
            }

            // Only reached for types that ValidaFormaDePagamento would already reject.
            throw new Exception($"Tipo {documentoPagamento.TipoPagamento.GetDescription()} de pagamento não compatível para o layout");
        }

        /// <summary>
        /// Builds a Pix transfer body with the value and either a DICT key or full beneficiary bank
        /// data, posts it to pix_payments and, when accepted, authorises it with the default
        /// value-and-status body.
        /// </summary>
        private void EnviarLoteTransferenciaPix(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTransferencia = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.TransferenciaPix };
            var documentosPagamentoPix = docsPagamento.Where(c => tipoPagamentoTransferencia.Contains(c.TipoPagamento))
                .ToList();


            if (!documentosPagamentoPix.Any())
                return;

            var urlComplemento = "/pix_payments";
            foreach (var documentoPagamento in documentosPagamentoPix)
            {
                SimpleJson.JsonObject objCorpo = new JsonObject
                {
                    ["id"] = ObterNovoId(),
                    ["paymentValue"] = ObterValor(documentoPagamento.ValorPagamento)
                };

                // The receiving account is the document's ContaCedente; whether its ChavePix is
                // filled decides which of the two body shapes is built.
                var contaCorrenteCedente = documentoPagamento.ContaCedente;
                // With a Pix key, the beneficiary's bank data is not sent; the key and its type
                // identify the receiver.
                if (!string.IsNullOrEmpty(contaCorrenteCedente.ChavePix))
                {
                    objCorpo.Add("dictCodeType", ObterTipoDeChavePix(contaCorrenteCedente));
                    objCorpo.Add("dictCode", ObterChavePix(contaCorrenteCedente));
                }
                else
                {
                    var beneficiario = new JsonObject();
                    var bancoIspb = ObterBancoIspb(contaCorrenteCedente);
                    // An ISPB found from the bank code is preferred. Only when there is none is
                    // the bank code itself (part before '-') sent.
                    if (string.IsNullOrEmpty(bancoIspb))
                        beneficiario.Add("bankCode", contaCorrenteCedente.CodigoDoBanco?.Split('-')[0]);
                    else
                        beneficiario.Add("ispb", bancoIspb);

                    // Any inscription type other than Cpf is sent as CNPJ.
                    var tipoInscricao = documentoPagamento.Cendente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "CPF" : "CNPJ";
                    beneficiario.Add("documentType", tipoInscricao);
                    // The beneficiary identity (document type, number, name) comes from the
                    // Cendente record, while branch, account and account type come from
                    // ContaCedente.
                    beneficiario.Add("documentNumber", documentoPagamento.Cendente.CnpjCpf.RemovaSimbolos().MaxLength(14));
                    beneficiario.Add("name", documentoPagamento.Cendente.Nome);
                    // Unlike the workspace debit account, the branch is not split at '-' and the
                    // account number gets no separate check digit; only RemovaSimbolos and
                    // MaxLength(20) are applied to it.
                    beneficiario.Add("branch", contaCorrenteCedente.NumeroDaAgencia.MaxLength(4));
                    beneficiario.Add("number", contaCorrenteCedente.NumeroDaConta.RemovaSimbolos().MaxLength(20));
                    beneficiario.Add("type", ObterTipoDeConta(contaCorrenteCedente.TipoConta));
                    objCorpo.Add("beneficiary", beneficiario);
                }

                EnviarPagamentos<RetornoSucessoPagSantanderTranferenciaPixV10>(objCorpo, documentoPagamento, urlComplemento);
            }
        }

        /// <summary>
        /// Only phone keys are rewritten; e-mail, CPF/CNPJ and random keys are sent exactly as
        /// stored in ChavePix.
        /// </summary>
        private string ObterChavePix(IIdentificacaoDaContaCorrente contaCorrenteCedente)
        {
            switch (contaCorrenteCedente.TipoChavePix)
            {
                case TipoChavePixEnum.ChaveTelefone:
                    var numeroLimpo = contaCorrenteCedente.ChavePix?.TrimStart('+').RemovaSimbolos();
                    // Phone keys are normalised to "+country…". Fewer than 12 digits means no
                    // country code, so 55 is prefixed. For example, "(11) 91234-5678" gives
                    // "11912345678" and then "+5511912345678", while "5511912345678" only gets
                    // "+".
                    return numeroLimpo?.Length < 12 ? "+55" + numeroLimpo?.Trim() : "+" + numeroLimpo;
                default:
                    return contaCorrenteCedente.ChavePix;
            }
        }

        /// <summary>
        /// Maps the three supported account kinds to the uppercase names sent in the beneficiary's
        /// "type" field.
        /// </summary>
        private string ObterTipoDeConta(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente: return "CONTA_CORRENTE";
                case TipoContaBancariaEnum.ContaPoupanca: return "CONTA_POUPANCA";
                case TipoContaBancariaEnum.ContaPagamento: return "CONTA_PAGAMENTO";
                // Unknown account types give null, and the beneficiary "type" field is then sent
                // as null.
                default: return null;
            }
        }

        /// <summary>
        /// Returns the DICT key type code. For CPF/CNPJ keys the digit count decides: "12345678901"
        /// has 11 digits and gives "CPF", "12345678000190" has 14 and gives "CNPJ". Key types not
        /// listed give null.
        /// </summary>
        private string ObterTipoDeChavePix(IIdentificacaoDaContaCorrente contaCedente)
        {
            switch (contaCedente.TipoChavePix)
            {
                case TipoChavePixEnum.ChaveTelefone:
                    return "CELULAR";
                case TipoChavePixEnum.ChaveCpfCnpj:
                    // Up to 11 digits is a CPF, and more is a CNPJ. A null key makes the
                    // comparison false and yields "CNPJ".
                    var tipo = contaCedente.ChavePix?.RemovaSimbolos()?.Trim().Length <= 11 ? "CPF" : "CNPJ";
                    return tipo;
                case TipoChavePixEnum.ChaveEmail:
                    return "EMAIL";
                case TipoChavePixEnum.ChaveAleatoria:
                    return "EVP";
                default: return null;
            }
        }

        /// <summary>
        /// Sends the PATCH that authorises a created payment to the payment's own resource; a body
        /// supplied by the caller is used unchanged, otherwise the default value-and-status body is
        /// built.
        /// </summary>
        private void LiberarPagamentoCasoNecessario<T>(DocumentoPagamento documento, string urlComplemento, SimpleJson.JsonObject jsonCorpo = null)
        {
            // Only documents whose instruction is a payment inclusion are authorised. For other
            // instructions the payment is left as the bank created it.
            if (documento.InstrucaoMovimentoRemessa != EnumCodigosDoMovimentoGenerico.InclusaoDePagamento)
                return;

            const string acaoLiberarPagamento = "AUTHORIZED";

            // Pix transfers and QR-code payments pass no body, so only value and status are sent.
            // Slips, barcode guides and taxes pass bodies with payer or debit-account data.
            var objCorpoAutorizacao = jsonCorpo ?? new JsonObject
            {
                ["paymentValue"] = ObterValor(documento.ValorPagamento),
                ["status"] = acaoLiberarPagamento,
            };

            EnviarLiberacaoPagamento<T>(objCorpoAutorizacao, documento, urlComplemento);
        }

        /// <summary>
        /// PATCHes the payment resource and, on success, overwrites the document's protocol, status
        /// and authentication code with the data of the authorisation response.
        /// </summary>
        private void EnviarLiberacaoPagamento<T>(SimpleJson.JsonObject objCorpo, DocumentoPagamento documentoPagamento, string urlComplemento)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PATCH, objCorpo, urlComplemento);
            var resposta = ConverteRetornoEmResposta<T>(retorno);

            switch (resposta)
            {
                case RetornoSucessoPagSantanderBoletoV10 sucessoBoleto:
                    PreencherDadosSucessoBoleto(sucessoBoleto, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras:
                    PreencherDadosSucessoGuiasCodigoDeBarras(sucessoGuiasCodigoDeBarras, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderTranferenciaPixV10 sucessoTransferenciaPix:
                    PreencherDadosSucessoTransferenciaPix(sucessoTransferenciaPix, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderQrCodePixV10 sucessoQrCodePix:
                    PreencherDadosSucessoQrCodePix(sucessoQrCodePix, documentoPagamento);
                    break;
                case RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 sucessoTributoSemCodigoDeBarras:
                    PreencherDadosSucessoTributoSemCodigoDeBarras(sucessoTributoSemCodigoDeBarras, documentoPagamento);
                    break;
                case RetornoSantanderErroV10 erro:
                    {
                        if (erro.ErroToken)
                        {
                            PagamentoOnline.ValidadeToken = DateTime.MinValue;
                            var erroToken = ObterEPreencherTokenSeNecessario();
                            if (string.IsNullOrEmpty(erroToken))
                            {
                                PreencherDadosParaComunicacao();
                                // After a successful token refresh the same authorisation is sent
                                // again by recursion.
                                EnviarLiberacaoPagamento<T>(objCorpo, documentoPagamento, urlComplemento);
                            }
                            else documentoPagamento.ErrosPagamento.Add(erroToken);
                            break;
                        }

                        // Item messages use the same layout as in EnviarPagamentos; status 400
                        // with item "X1", "bad", "f" adds "400 - [X1- bad: campo:f]".
                        if (erro._errors != null && erro._errors.Any())
                        {
                            erro._errors.ForEach(erroItem =>
                            {
                                string erroMsg;
                                if (!string.IsNullOrEmpty(erroItem._code))
                                    erroMsg = erro._errorCode + " - " + $"[{erroItem._code}- {erroItem._message}: campo:{erroItem._field}]";
                                else
                                    erroMsg = $"[{erro._errorCode} - {erroItem._code}]";//qdo é erro de validaçoes

                                documentoPagamento.ErrosPagamento.Add(erroMsg);
                            });
                        }
                        else
                        {
                            // Without items the entry also carries _details, e.g. "[400 - invalid]
                            // - detail text", so the authorisation error keeps more context than
                            // the query path does.
                            var erroMsg = "[" + erro._errorCode + " - " + erro._message + "] - " + erro._details;
                            documentoPagamento.ErrosPagamento.Add(erroMsg);
                        }

                        // This replaces the creation body that EnviarPagamentos had saved, so the
                        // document shows the authorisation body that failed. A failed token
                        // refresh breaks out earlier, adding only the token error and leaving the
                        // status as it was.
                        documentoPagamento.JsonEnviadoNaApi = objCorpo.ToString(); //useful for debug
                        // A failed authorisation marks the document rejected, whatever status the
                        // creation response had set.
                        documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;

                        break;
                    }
            }
        }

        /// <summary>
        /// Writes the bank's id as the protocol, the mapped status and the transaction code; a
        /// missing transaction object gives an empty authentication string rather than null.
        /// </summary>
        private void PreencherDadosSucessoTributoSemCodigoDeBarras(RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 sucessoTributosSemCodigoDeBarras, DocumentoPagamento documentoPagamento)
        {
            documentoPagamento.ProtocoloPagamentoOnline = sucessoTributosSemCodigoDeBarras.id;
            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamento(sucessoTributosSemCodigoDeBarras.status);
            documentoPagamento.AutenticacaoPagamento = sucessoTributosSemCodigoDeBarras.transaction?.code ?? string.Empty;
            // A reject code overrides the status mapped from "status" and adds "code-reason" to
            // the errors.
            if (!string.IsNullOrEmpty(sucessoTributosSemCodigoDeBarras.rejectCode))
            {
                // Tax and boleto reject entries join code and reason with "-" and no spaces, while
                // Pix and barcode-guide entries use " - ".
                var rejectCode = sucessoTributosSemCodigoDeBarras.rejectCode + "-" + sucessoTributosSemCodigoDeBarras.rejectReason;
                documentoPagamento.ErrosPagamento.Add(rejectCode);
                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Same fill-in as for taxes: protocol, mapped status and authentication code first, then a
        /// reject code, when present, forces Rejeitado and adds "code-reason".
        /// </summary>
        private void PreencherDadosSucessoBoleto(RetornoSucessoPagSantanderBoletoV10 sucessoBoleto, DocumentoPagamento documentoPagamento)
        {
            documentoPagamento.ProtocoloPagamentoOnline = sucessoBoleto.id;
            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamento(sucessoBoleto.status);
            documentoPagamento.AutenticacaoPagamento = sucessoBoleto.transaction?.code ?? string.Empty;
            if (!string.IsNullOrEmpty(sucessoBoleto.rejectCode))
            {
                var rejectCode = sucessoBoleto.rejectCode + "-" + sucessoBoleto.rejectReason;
                documentoPagamento.ErrosPagamento.Add(rejectCode);
                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Posts a creation body, saves the body sent and the raw answer on the document, then
        /// either runs the type-specific success handler, which may go on to authorise, or records
        /// the errors.
        /// </summary>
        private void EnviarPagamentos<T>(SimpleJson.JsonObject objCorpo, DocumentoPagamento documentoPagamento, string complementoUrl)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, complementoUrl);
            // The raw body is read before conversion and stored after it, so it is kept even if
            // deserialisation fails.
            var content = ((IRestResponse)retorno)?.Content ?? string.Empty;
            var resposta = ConverteRetornoEmResposta<T>(retorno);
            // Saved before the switch, so a later authorisation error can overwrite it with the
            // PATCH body.
            documentoPagamento.JsonEnviadoNaApi = objCorpo.ToString(); //useful for debug
            documentoPagamento.JsonRetornoApi = content; //useful for debug

            switch (resposta)
            {
                case RetornoSucessoPagSantanderBoletoV10 sucessoBoleto:
                    PreencherDadosDaRespostaBoleto(documentoPagamento, sucessoBoleto);
                    break;
                case RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras:
                    PreencherDadosDaRespostaGuiasCodigoDeBrras(documentoPagamento, sucessoGuiasCodigoDeBarras);
                    break;
                case RetornoSucessoPagSantanderTranferenciaPixV10 sucessoTransferenciaPix:
                    PreencherDadosDaRespostaTrensferenciaPix(documentoPagamento, sucessoTransferenciaPix);
                    break;
                case RetornoSucessoPagSantanderQrCodePixV10 sucessoQrCodePix:
                    PreencherDadosDaRespostaQrCodePix(documentoPagamento, sucessoQrCodePix);
                    break;
                case RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 sucessoTributoSemCodigoDeBarras:
                    PreencherDadosDaRespostaTributoSemCodigoDeBarras(documentoPagamento, sucessoTributoSemCodigoDeBarras);
                    break;

                case RetornoSantanderErroV10 erro:
                    {
                        if (erro.ErroToken)
                        {
                            PagamentoOnline.ValidadeToken = DateTime.MinValue;
                            var erroToken = ObterEPreencherTokenSeNecessario();
                            if (string.IsNullOrEmpty(erroToken))
                            {
                                PreencherDadosParaComunicacao();
                                // After a successful token refresh the same body, with the same
                                // id, is posted again by recursion. Its response is handled by
                                // that inner call.
                                EnviarPagamentos<T>(objCorpo, documentoPagamento, complementoUrl);
                            }
                            else documentoPagamento.ErrosPagamento.Add(erroToken);
                            break;
                        }

                        // A creation error leaves SituacaoPagamento as it was; only the
                        // authorisation step marks it rejected.
                        if (erro._errors != null && erro._errors.Any())
                        {
                            erro._errors.ForEach(erroItem =>
                            {
                                string erroMsg;
                                if (!string.IsNullOrEmpty(erroItem._code))
                                    erroMsg = erro._errorCode + " - " + $"[{erroItem._code}- {erroItem._message}: campo:{erroItem._field}]";
                                else
                                    erroMsg = $"[{erro._errorCode} - {erroItem._code}]";//qdo é erro de formato

                                documentoPagamento.ErrosPagamento.Add(erroMsg);
                            });
                        }
                        else
                        {
                            var erroMsg = "[" + erro._errorCode + " - " + erro._message + "] - " + erro._details;
                            documentoPagamento.ErrosPagamento.Add(erroMsg);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the document from the creation response and, when there is no reject code,
        /// authorises with a body that adds a debitAccount from ContaCedente: branch and number
        /// have symbols removed and pass through MaxLength(4) and MaxLength(12).
        /// </summary>
        private void PreencherDadosDaRespostaTributoSemCodigoDeBarras(DocumentoPagamento documentoTributoSemCodigoDeBarras, RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 sucessoTributoSemCodigoDeBarras)
        {
            PreencherDadosSucessoTributoSemCodigoDeBarras(sucessoTributoSemCodigoDeBarras, documentoTributoSemCodigoDeBarras);
            // A payment rejected on creation is not authorised.
            if (!string.IsNullOrEmpty(sucessoTributoSemCodigoDeBarras.rejectCode))
                return;

            const string acaoLiberarPagamento = "AUTHORIZED";

            SimpleJson.JsonObject objCorpoAutorizacao = new JsonObject
            {
                ["paymentValue"] = ObterValor(documentoTributoSemCodigoDeBarras.ValorPagamento),
                ["status"] = acaoLiberarPagamento,
                ["debitAccount"] = new
                {
                    branch = documentoTributoSemCodigoDeBarras.ContaCedente.NumeroDaAgencia?.RemovaSimbolos().MaxLength(4),
                    number = documentoTributoSemCodigoDeBarras.ContaCedente.NumeroDaConta?.RemovaSimbolos().MaxLength(12)
                }
            };

            // The authorisation goes to the payment's own resource, identified by the id the bank
            // just returned.
            var urlComplemento = $"/taxes_by_fields_payments/{documentoTributoSemCodigoDeBarras.ProtocoloPagamentoOnline}";
            LiberarPagamentoCasoNecessario<RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10>(documentoTributoSemCodigoDeBarras, urlComplemento, objCorpoAutorizacao);
        }

        /// <summary>
        /// Fills the document from the creation response and authorises with the default
        /// value-and-status body, since LiberarPagamentoCasoNecessario gets no body here.
        /// </summary>
        private void PreencherDadosDaRespostaQrCodePix(DocumentoPagamento documentoQrCodePix, RetornoSucessoPagSantanderQrCodePixV10 sucessoQrCodePix)
        {
            PreencherDadosSucessoQrCodePix(sucessoQrCodePix, documentoQrCodePix);
            if (!string.IsNullOrEmpty(sucessoQrCodePix.rejectCode))
                return;

            var urlComplemento = $"/pix_payments/{documentoQrCodePix.ProtocoloPagamentoOnline}";
            LiberarPagamentoCasoNecessario<RetornoSucessoPagSantanderQrCodePixV10>(documentoQrCodePix, urlComplemento);
        }

        /// <summary>
        /// Pix QR-code reject entries join code and reason with " - ", and the reject code
        /// overrides the status mapped from "status".
        /// </summary>
        private void PreencherDadosSucessoQrCodePix(RetornoSucessoPagSantanderQrCodePixV10 sucessoQrCodePix, DocumentoPagamento documentoPagamento)
        {
            documentoPagamento.ProtocoloPagamentoOnline = sucessoQrCodePix.id;
            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamento(sucessoQrCodePix.status);
            documentoPagamento.AutenticacaoPagamento = sucessoQrCodePix.transaction?.code ?? string.Empty;
            if (!string.IsNullOrEmpty(sucessoQrCodePix.rejectCode))
            {
                var rejectCode = sucessoQrCodePix.rejectCode + " - " + sucessoQrCodePix.rejectReason;
                documentoPagamento.ErrosPagamento.Add(rejectCode);
                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Barcode guides are authorised with a finalPayer block from the payer; unlike the boleto
        /// body, the document number is not passed through MaxLength.
        /// </summary>
        private void PreencherDadosDaRespostaGuiasCodigoDeBrras(DocumentoPagamento documentoPagamento, RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras)
        {
            PreencherDadosSucessoGuiasCodigoDeBarras(sucessoGuiasCodigoDeBarras, documentoPagamento);
            if (!string.IsNullOrEmpty(sucessoGuiasCodigoDeBarras.rejectCode))
                return;

            var urlComplemento = $"/barcode_payments/{documentoPagamento.ProtocoloPagamentoOnline}";
            const string acaoLiberarPagamento = "AUTHORIZED";
            SimpleJson.JsonObject objCorpoAutorizacao = new JsonObject
            {
                ["paymentValue"] = ObterValor(documentoPagamento.ValorPagamento),
                ["status"] = acaoLiberarPagamento,
                ["finalPayer"] = new
                {
                    name = documentoPagamento.Sacado.Nome,
                    documentType = ObterTipoDeIncricao(documentoPagamento.Sacado.TipoDeInscricao),
                    documentNumber = documentoPagamento.Sacado.CnpjCpf.RemovaSimbolos(),
                }
            };

            LiberarPagamentoCasoNecessario<RetornoSucessoPagSantanderTributoCodigoDeBarrasV10>(documentoPagamento, urlComplemento, objCorpoAutorizacao);
        }

        /// <summary>
        /// Fills the document from a barcode-guide response, used after creation, authorisation and
        /// query alike; a reject code sets Rejeitado and adds "code - reason".
        /// </summary>
        private void PreencherDadosSucessoGuiasCodigoDeBarras(RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras, DocumentoPagamento documentoPagamento)
        {
            documentoPagamento.ProtocoloPagamentoOnline = sucessoGuiasCodigoDeBarras.id;
            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamento(sucessoGuiasCodigoDeBarras.status);
            documentoPagamento.AutenticacaoPagamento = sucessoGuiasCodigoDeBarras.transaction?.code ?? string.Empty;
            if (!string.IsNullOrEmpty(sucessoGuiasCodigoDeBarras.rejectCode))
            {
                var rejectCode = sucessoGuiasCodigoDeBarras.rejectCode + " - " + sucessoGuiasCodigoDeBarras.rejectReason;
                documentoPagamento.ErrosPagamento.Add(rejectCode);
                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Boleto authorisation body: value, AUTHORIZED status and a finalPayer with the payer's
        /// name, document type and a document number passed through MaxLength(14).
        /// </summary>
        private void PreencherDadosDaRespostaBoleto(DocumentoPagamento documentosBoleto, RetornoSucessoPagSantanderBoletoV10 sucessoBoleto)
        {
            PreencherDadosSucessoBoleto(sucessoBoleto, documentosBoleto);
            if (!string.IsNullOrEmpty(sucessoBoleto.rejectCode))
                return;

            var urlComplemento = $"/bank_slip_payments/{documentosBoleto.ProtocoloPagamentoOnline}";
            const string acaoLiberarPagamento = "AUTHORIZED";
            SimpleJson.JsonObject objCorpoAutorizacao = new JsonObject
            {
                ["paymentValue"] = ObterValor(documentosBoleto.ValorPagamento),
                ["status"] = acaoLiberarPagamento,
                ["finalPayer"] = new
                {
                    name = documentosBoleto.Sacado.Nome,
                    documentType = ObterTipoDeIncricao(documentosBoleto.Sacado.TipoDeInscricao),
                    documentNumber = documentosBoleto.Sacado.CnpjCpf.RemovaSimbolos().MaxLength(14),
                }
            };

            LiberarPagamentoCasoNecessario<RetornoSucessoPagSantanderBoletoV10>(documentosBoleto, urlComplemento, objCorpoAutorizacao);
        }

        /// <summary>
        /// Translates the payer's inscription type for finalPayer.documentType in the boleto and
        /// barcode-guide authorisation bodies.
        /// </summary>
        private string ObterTipoDeIncricao(EnumTipoDeInscricaoGenerico tipoDeInscricaoGenerico)
        {
            switch (tipoDeInscricaoGenerico)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "CNPJ";
                case EnumTipoDeInscricaoGenerico.Cpf: return "CPF";
            }
            // Other inscription types give null, so documentType is sent as null.
            return null;
        }

        /// <summary>
        /// Looks the bank's status text up in a new TabelaStatusPgamentoSantanderApi and casts the
        /// entry's integer Value to SituacaoDaOcorrenciaEnum.
        /// </summary>
        private SituacaoDaOcorrenciaEnum ObterSituacaoPagamento(string status)
        {
            var situacao = new TabelaStatusPgamentoSantanderApi().ObterStatusPor(status);
            // A status not found in the table maps to Nenhuma.
            return (SituacaoDaOcorrenciaEnum)(situacao?.Value ?? (int)SituacaoDaOcorrenciaEnum.Nenhuma);
        }

        /// <summary>
        /// Fills the document from the transfer creation response and, when there is no reject
        /// code, authorises with the default body on pix_payments/{protocol}.
        /// </summary>
        private void PreencherDadosDaRespostaTrensferenciaPix(DocumentoPagamento documentoTransferencias, RetornoSucessoPagSantanderTranferenciaPixV10 sucessoTransferenciaPix)
        {
            PreencherDadosSucessoTransferenciaPix(sucessoTransferenciaPix, documentoTransferencias);
            if (!string.IsNullOrEmpty(sucessoTransferenciaPix.rejectCode))
                return;

            var urlComplemento = $"/pix_payments/{documentoTransferencias.ProtocoloPagamentoOnline}";
            LiberarPagamentoCasoNecessario<RetornoSucessoPagSantanderTranferenciaPixV10>(documentoTransferencias, urlComplemento);
        }

        /// <summary>
        /// Fills a document from a Pix transfer response; the reject code, when present, forces
        /// Rejeitado whatever the mapped status was.
        /// </summary>
        private void PreencherDadosSucessoTransferenciaPix(RetornoSucessoPagSantanderTranferenciaPixV10 sucessoTransferenciaPix, DocumentoPagamento documentoPagamento)
        {
            documentoPagamento.ProtocoloPagamentoOnline = sucessoTransferenciaPix.id;
            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamento(sucessoTransferenciaPix.status);
            documentoPagamento.AutenticacaoPagamento = sucessoTransferenciaPix.transaction?.code ?? string.Empty;
            if (!string.IsNullOrEmpty(sucessoTransferenciaPix.rejectCode))
            {
                var rejectCode = sucessoTransferenciaPix.rejectCode + " - " + sucessoTransferenciaPix.rejectReason;
                documentoPagamento.ErrosPagamento.Add(rejectCode);
                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Every amount in every body passes through FormatarValor, so all money fields share one
        /// textual format.
        /// </summary>
        private string ObterValor(decimal valor)
        {
            return valor.FormatarValor();
        }
        /// <summary>
        /// Turns the raw response into T for 200 and 201 and into RetornoSantanderErroV10 for any
        /// other status; HTTP errors never throw here, but a 200 or 201 body that is not valid JSON
        /// makes DeserializeObject throw out of the sender or query.
        /// </summary>
        private object ConverteRetornoEmResposta<T>(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            // Only 401 is flagged as a token error. Callers then refresh the token and repeat the
            // same request. 400, 403 and other codes are recorded on the document as they are.
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                    {
                        //https://developer.santander.com.br/api/sandbox/payments
                        //remove as banalhas
                        var strlimpa = restResponse.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace(@"\", "");
                        var respostaSucesso = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(strlimpa);
                        return respostaSucesso;
                    }

                case 400:
                case 403:
                    {
                        var resposta = new RetornoSantanderErroV10();
                        // Without a '{' the body cannot be JSON, so no deserialisation is tried
                        // and the client error message is used instead.
                        if (!string.IsNullOrEmpty(restResponse.Content) && restResponse.Content.Contains("{"))
                        {
                            //remove as banalhas
                            var strlimpa = restResponse.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace(@"\", "");
                            // Deserialising replaces the instance created above, so JsonRetorno
                            // and the status code below are set on the parsed object.
                            resposta = Newtonsoft.Json.JsonConvert.DeserializeObject<RetornoSantanderErroV10>(strlimpa);
                            resposta.JsonRetorno = strlimpa;
                        }
                        else
                        {
                            // _errorCode is set again after the if/else, so this value is always
                            // replaced by the same status code.
                            resposta._errorCode = ((int)restResponse.StatusCode).ToString();
                            resposta._message = restResponse.ErrorMessage;
                        }

                        // The HTTP status code always replaces any errorCode read from the body,
                        // so messages start with the numeric status.
                        resposta._errorCode = ((int)restResponse.StatusCode).ToString();
                        return resposta;
                    }
                // The 401 branch parses the body the same way as 400 and 403; what differs is the
                // ErroToken flag set below.
                case 401:
                    {
                        var resposta = new RetornoSantanderErroV10();
                        if (!string.IsNullOrEmpty(restResponse.Content) && restResponse.Content.Contains("{"))
                        {
                            //remove as banalhas
                            var strlimpa = restResponse.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace(@"\", "");
                            resposta = Newtonsoft.Json.JsonConvert.DeserializeObject<RetornoSantanderErroV10>(strlimpa);
                            resposta.JsonRetorno = strlimpa;
                        }
                        else
                        {
                            resposta._errorCode = ((int)restResponse.StatusCode).ToString();
                            resposta._message = restResponse.ErrorMessage;
                        }
                        // ErroToken is what makes EnviarPagamentos, EnviarLiberacaoPagamento,
                        // PrenecherDadosRespostaConsulta and the workspace step refresh the token
                        // and retry.
                        resposta.ErroToken = true;
                        resposta._errorCode = ((int)restResponse.StatusCode).ToString();

                        return resposta;
                    }
                // Every other status, including other 2xx codes and server errors, ends here as an
                // error object.
                default:
                    {
                        var resposta = new RetornoSantanderErroV10();
                        if (!string.IsNullOrEmpty(restResponse.Content) && restResponse.Content.Contains("{"))
                        {
                            //remove as banalhas
                            var strlimpa = restResponse.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace(@"\", "");
                            resposta = Newtonsoft.Json.JsonConvert.DeserializeObject<RetornoSantanderErroV10>(strlimpa);
                            resposta.JsonRetorno = strlimpa;
                        }
                        else
                        {
                            var msg = restResponse.Content?.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace(@"\", "");
                            // With no JSON body, the raw content (cleaned the same way) is used
                            // first, then the client error message, then the status description.
                            resposta._message = msg ?? restResponse.ErrorMessage ?? restResponse.StatusDescription;
                        }

                        // An empty body gives msg "" rather than null, so the ?? chain above keeps
                        // the empty text; the check below then replaces it with ErrorMessage or
                        // StatusDescription.
                        resposta._errorCode = ((int)restResponse.StatusCode).ToString();

                        // Deserialised error bodies may lack a message. This keeps some text for
                        // the document's error list.
                        if (string.IsNullOrEmpty(resposta._message))
                            resposta._message = restResponse.ErrorMessage ?? restResponse.StatusDescription;

                        return resposta;
                    }
            }
        }

        /// <summary>
        /// Copies the current token, keys, certificate, environment and parameters from
        /// PagamentoOnline onto the communicator. It only copies values, so it must run again
        /// whenever PagamentoOnline changes, such as after a token refresh or workspace creation.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = PagamentoOnline.Token;
            // The workspace id in ChaveAutenticacao3 is part of the base URI. Before a workspace
            // exists, the URI ends in "/workspaces/", and the workspace-creation POST goes there.
            // After creation, this method must run again so that later calls target
            // "/workspaces/{id}".
            ComunicadorWebService.WsBaseUri = $"{PagamentoOnline.WsUriRegistro}/workspaces/{PagamentoOnline.ChaveAutenticacao3 ?? string.Empty}";
            ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = PagamentoOnline.Certificado;
            ComunicadorWebService.TipoDeAmbiente = PagamentoOnline.TipoDeAmbiente;
            ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi;
        }

        /// <summary>
        /// Any type other than Cnpj, including unknown ones, goes through the CPF cleaning before
        /// NoSimbols.
        /// </summary>
        private string ObterInscricao(IEntidadeBancaria entidadeBancaria)
        {
            return entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? entidadeBancaria.CnpjCpf.LimparCnpj().NoSimbols() : entidadeBancaria.CnpjCpf.LimparCpf().NoSimbols();
        }

        /// <summary>
        /// Uses the bank code before any '-', e.g. "123-4" becomes "123"; when ObterPor finds
        /// nothing, the ?. gives null and the transfer body falls back to bankCode.
        /// </summary>
        private string ObterBancoIspb(IIdentificacaoDaContaCorrente contaBancaria)
        {
            return BancoIspb.ObterPor(contaBancaria.CodigoDoBanco?.Split('-')[0])?.CodigoIspb;
        }

        protected override object TestarComunicacaoComunicacao()
        {
            //limpa token para forçar testar a comunicação e atualizar
            PagamentoOnline.Token = string.Empty;
            // Clearing the token and its validity forces ObterEPreencherTokenSeNecessario to
            // request a new one, so the test actually reaches the token endpoint.
            PagamentoOnline.ValidadeToken = DateTime.MinValue;
            var erro = ObterEPreencherTokenSeNecessario();
            // The success text includes the stored token with its "Bearer " prefix.
            return string.IsNullOrEmpty(erro) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + PagamentoOnline.Token + "]" : erro;
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // An existing token is reused until ValidadeToken passes. The method returns null on
            // success and an error text on failure, so callers test for an empty result rather
            // than for an exception.
            if (!string.IsNullOrEmpty(PagamentoOnline.Token) && PagamentoOnline.ValidadeToken > DateTime.Now)
            {
                return null; //já tenho um token válido
            }

            // Getting a token points WsBaseUri at the token endpoint. Any refresh must therefore
            // be followed by PreencherDadosParaComunicacao before the next payment call. The retry
            // branches and the per-document query loops do this.
            ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = PagamentoOnline.Certificado;
            ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi;
            // Only the endpoint, keys, certificate and parameters are copied before this call;
            // TipoDeAmbiente and Token keep whatever values the communicator already had.
            var restResponse = ComunicadorWebService.ObterToken();

            // The exact runtime type is compared, so even a subclass of TokenSantanderApi would be
            // treated as an error here.
            var tipoResposta = restResponse.GetType();
            // Any result other than TokenSantanderApi is treated as an error, and its ToString()
            // is returned as the message.
            if (tipoResposta != typeof(TokenSantanderApi))
            {
                //Se deu erro no token
                return restResponse.ToString();
            }

            var tokenObtido = (TokenSantanderApi)restResponse;
            // The "Bearer " prefix is stored with the token, so the communicator receives the full
            // header value. Expiry is local time plus expires_in; for example, 900 seconds gives a
            // token valid for 15 minutes from now.
            PagamentoOnline.Token = "Bearer " + tokenObtido.access_token;
            PagamentoOnline.ValidadeToken = DateTime.Now.AddSeconds(tokenObtido.expires_in);
            return null;
        }

        /// <summary>
        /// ProcessarNoWebService already wrote every result onto the documents, so there is nothing
        /// left to convert.
        /// </summary>
        protected override IPagamentoOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            //all already done on ProcessarNoWebService()
            return PagamentoOnline;
        }
    }
}
