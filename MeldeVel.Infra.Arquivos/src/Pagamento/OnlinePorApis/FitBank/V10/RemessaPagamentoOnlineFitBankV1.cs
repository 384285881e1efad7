/*
 * Sends payment orders (PIX, TED, boleto, and DARF or GPS tax payments without a barcode) to a
 * REST payment API, queries their status, and writes each outcome back onto the DocumentoPagamento
 * it came from. ProcessarNoWebService picks the operation from ProcessoWebService and copies
 * credentials into the shared ComunicadorWebService. It then passes one document list through
 * sender or query routines, and each routine filters that list by TipoPagamento and, where needed,
 * by FormaDePagamentoBanco. Every request is a JsonObject body posted through
 * ComunicadorWebService. The RestSharp response is turned into a typed success or error object by
 * HTTP status and mapped onto SituacaoPagamento, ProtocoloPagamentoOnline and ErrosPagamento.
 * PreencherDadosParaComunicacao must run before any body is built, because the PartnerId and
 * BusinessUnitId values are read from the communicator's ParametrosApi.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10
{
    /// <summary>
    /// Payment layout whose results are written into the DocumentoPagamento objects of
    /// PagamentoOnline.DocumentosPagamento rather than into a separate result object.
    /// ConverterRespostaRegistro therefore just hands back that same PagamentoOnline after
    /// processing.
    /// </summary>
    public class RemessaPagamentoOnlineFitBankV1 : BasePagamentoOnline
    {
        public RemessaPagamentoOnlineFitBankV1()
        {
            // Both collaborators are created once per instance, so every send and query shares one
            // ComunicadorWebService. Its Token, base URI, keys and ParametrosApi are overwritten
            // by PreencherDadosParaComunicacao before use.
            ComunicadorWebService = new PagamentoOnlineFitBankComunicadorV1();
            PagamentoOnlineApi = new PagamentoOnlineFitBankApiV1();
        }

        /// <summary>
        /// Dispatches on ProcessoWebService and returns the same document list it mutated, so the
        /// caller reads outcomes from the objects it supplied. The three registration and query
        /// branches refresh the communicator first; the PIX query branch leaves that to its
        /// per-document loop.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                // PIX registration sends only documents whose type is transfer or PIX and whose
                // bank form is one of the two PIX forms; every other document in the list is left
                // untouched.
                case ProcessamentoOnline.EnumTipoProcessoWebService.RegistroPixPagamento:
                    PreencherDadosParaComunicacao();
                    var pagamentoPix = PagamentoOnline.DocumentosPagamento;
                    EnviarPagamentoTransferenciaPix(pagamentoPix);
                    return pagamentoPix;
                // The TED, boleto and tax filters select disjoint TipoPagamento values, so each
                // document is sent at most once in this branch. The order only decides which
                // requests go out first.
                case ProcessamentoOnline.EnumTipoProcessoWebService.RegistroPagamento:
                    PreencherDadosParaComunicacao();
                    var pagamento = PagamentoOnline.DocumentosPagamento;

                    EnviarPagamentoTransferenciaTed(pagamento);
                    EnviarPagamentoBoletos(pagamento);
                    EnviarPagamentoTributoSemCodigoDeBarras(pagamento);
                    return pagamento;
                // Status queries mirror the registration branch, and each query routine relies on
                // ProtocoloPagamentoOnline having been stored by an earlier successful send.
                case ProcessamentoOnline.EnumTipoProcessoWebService.ConsultarPagamento:
                    PreencherDadosParaComunicacao();
                    var docConsulta = PagamentoOnline.DocumentosPagamento;

                    ConsultaTransferenciasTed(docConsulta);
                    ConsultaPagamentoBoletoBancario(docConsulta);
                    ConsultaPagamentoTributoSemCodigoDeBarras(docConsulta);
                    return docConsulta;
                // No communicator refresh here: ConsultaTransferenciasPix calls
                // PreencherDadosParaComunicacao for each document before building its body.
                case ProcessamentoOnline.EnumTipoProcessoWebService.ConsultarPixPagamento:
                    var docConsultaPix = PagamentoOnline.DocumentosPagamento;

                    ConsultaTransferenciasPix(docConsultaPix);
                    return docConsultaPix;
                // Any other process value raises an exception whose text names the process
                // description and the bank code of PagamentoOnlineApi.
                default: throw new Exception("Processo [" + EnumExtention.GetDescription(ProcessoWebService) + "] não implementado para o banco [" + PagamentoOnlineApi.BancoCodigo + "]!");
            }
        }

        /// <summary>
        /// Selects tax-without-barcode documents, then lets the DARF and GPS routines each pick
        /// their own FormaDePagamentoBanco. A tax document with any other bank form is selected
        /// here but queried by neither routine.
        /// </summary>
        private void ConsultaPagamentoTributoSemCodigoDeBarras(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoTributosSemCodigoDeBarras = new List<EnumTipoPagamentoOnline>() { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var docsConsultaTributos = docsConsulta.Where(c => tipoPagamentoTributosSemCodigoDeBarras.Contains(c.TipoPagamento)).ToList();

            // An empty selection returns before any request or communicator setup, so lists with
            // no tax items cost nothing.
            if (!docsConsultaTributos.Any()) return;

            ConsultaPagamentoDarfSemCodigoDeBarra(docsConsultaTributos);
            ConsultaPagamentoGpsSemCodigoDeBarra(docsConsultaTributos);
        }

        /// <summary>
        /// Queries each GPS document by its stored protocol, with one POST per document. The
        /// converted response, success or error, is written back onto that same document.
        /// </summary>
        private void ConsultaPagamentoGpsSemCodigoDeBarra(List<DocumentoPagamento> documentosTributos)
        {
            var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
            };

            var documentosDarfsConsulta = documentosTributos.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));

            if (!documentosDarfsConsulta.Any())
                return;

            foreach (var documento in documentosDarfsConsulta)
            {
                // ObterObjConsulta reads PartnerId and BusinessUnitId from
                // ComunicadorWebService.ParametrosApi, so the communicator has to be refreshed
                // before the body is built.
                PreencherDadosParaComunicacao();//configura dados do token e tal
                                                //montar a url para consultar usando o objId
                var urlComplemento = "GetGpsOutById";
                // GetGpsOutById serves both as the Method field inside the body and as the URL
                // complement of the POST.
                var objConsulta = ObterObjConsulta(urlComplemento, documento.ProtocoloPagamentoOnline);

                var respostaConsulta = ConsultaPagamento<RetornoSucessoConsultaGpsFitBankV10>(objConsulta, urlComplemento);
                // GPS responses are matched by their runtime type in
                // PrenecherDadosRespostaConsulta, where the status integer goes through the boleto
                // status mapping.
                PrenecherDadosRespostaConsulta<RetornoSucessoConsultaGpsFitBankV10>(respostaConsulta, documento);
            }
        }

        /// <summary>
        /// Same flow as the GPS query, but limited to TributoDarfNormal and using GetDarfOutById.
        /// The DARF status is also mapped through the boleto table.
        /// </summary>
        private void ConsultaPagamentoDarfSemCodigoDeBarra(List<DocumentoPagamento> documentosTributos)
        {
            var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal
            };

            var documentosDarfsConsulta = documentosTributos.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));

            if (!documentosDarfsConsulta.Any())
                return;

            foreach (var documento in documentosDarfsConsulta)
            {
                PreencherDadosParaComunicacao();//configura dados do token e tal
                                                //montar a url para consultar usando o objId
                var urlComplemento = "GetDarfOutById";
                var objConsulta = ObterObjConsulta(urlComplemento, documento.ProtocoloPagamentoOnline);

                var respostaConsulta = ConsultaPagamento<RetornoSucessoConsultaDarfFitBankV10>(objConsulta, urlComplemento);
                PrenecherDadosRespostaConsulta<RetornoSucessoConsultaDarfFitBankV10>(respostaConsulta, documento);
            }
        }

        /// <summary>
        /// Selects tax-without-barcode documents and reads the partner and business-unit
        /// identifiers once for both the DARF and GPS senders below.
        /// </summary>
        private void EnviarPagamentoTributoSemCodigoDeBarras(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoTributosSemCodigoDeBarras = new List<EnumTipoPagamentoOnline>() { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
            var documentosTributos = docsPagamento.Where(c => tipoPagamentoTributosSemCodigoDeBarras.Contains(c.TipoPagamento)).ToList();

            if (!documentosTributos.Any()) return;

            // Missing parameters fall back to an empty string. For example, a ParametrosApi with
            // no PartnerId entry gives FirstOrDefault null, then Valor null, then string.Empty,
            // and the body still carries the key with that empty value.
            var parceiroId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroParceiroId)?.Valor ?? string.Empty;
            var empresaId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroEmpresaId)?.Valor ?? string.Empty;

            EnviarPagamentoDarfSemCodigoDeBarra(documentosTributos, parceiroId, empresaId);
            EnviarPagamentoGpsSemCodigoDeBarra(documentosTributos, parceiroId, empresaId);
        }

        /// <summary>
        /// Sends one GPS payment request per selected document, storing the payload on the document
        /// before the POST so the exact body is kept even when the call fails.
        /// </summary>
        private void EnviarPagamentoGpsSemCodigoDeBarra(List<DocumentoPagamento> documentosTributos, string parceiroId, string empresaId)
        {
            var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
            };

            var documentosDarfsConsulta = documentosTributos.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));

            if (!documentosDarfsConsulta.Any())
                return;

            foreach (var documento in documentosDarfsConsulta)
            {
                // Method and the POST URL both come from ObterUrlComplementoPor, which resolves a
                // GPS tax document to GeneratePaymentGPS. TaxNumber is the paying Sacado's number,
                // and Identifier is a fresh correlation id per request.
                var objCorpo = new JsonObject()
                {
                    // Tipo de pagamento
                    {"Method", ObterUrlComplementoPor(documento)},

                    // Dados do convenio
                    {ParametroParceiroId, parceiroId},
                    {ParametroEmpresaId, empresaId},
                    {"TaxNumber", ObterInscricao(documento.Sacado)},
                    {"Identifier", ObterCorrelationId()},
                };

                // Tax-specific fields are appended after the shared ones, so the fill helper must
                // use keys other than Method, PartnerId, BusinessUnitId, TaxNumber and Identifier.
                PreencherDadosTributoGps(objCorpo, documento);

                documento.JsonEnviadoNaApi = objCorpo.ToString();
                // The result type is the generic send response for every payment kind; a
                // non-success status turns it into RetornoErroFitBankV10 inside
                // ConverteRetornoEmResposta.
                EnviarPagamento<RetornoSucessoFitBankV10>(objCorpo, documento, ObterUrlComplementoPor(documento));
            }
        }

        /// <summary>
        /// Dates are written as slashed year, month and day, except JurisdictionDate, which is
        /// month followed by four-digit year with no separator. The fine goes into RateValue and
        /// the interest into FineInterestValue, each through FormatarValor(2).
        /// </summary>
        private void PreencherDadosTributoGps(JsonObject objCorpo, DocumentoPagamento documentoTributos)
        {
            objCorpo.Add("PaymentCode", documentoTributos.CodigoDaReceita);
            objCorpo.Add("DueDate", documentoTributos.DataVencimento.ConverteDataParaString("yyyy/MM/dd"));
            // Prefers the document's own contributor number and otherwise uses the Cendente's.
            // RemovaSimbolos is applied again to either result.
            objCorpo.Add("ContributorTaxNumber", ObterInscricaoTributo(documentoTributos).RemovaSimbolos());
            objCorpo.Add("JurisdictionDate", documentoTributos.DataReferencia.ConverteDataParaString("MMyyyy"));
            objCorpo.Add("PrincipalValue", documentoTributos.ValorPagamento.FormatarValor(2));
            objCorpo.Add("RateValue", documentoTributos.ValorDeMulta.FormatarValor(2));
            objCorpo.Add("FineInterestValue", documentoTributos.ValorDeJuros.FormatarValor(2));
            objCorpo.Add("PaymentDate", documentoTributos.DataPagamento.ConverteDataParaString("yyyy/MM/dd"));
        }

        /// <summary>
        /// Sends one DARF payment request per TributoDarfNormal document, with the same
        /// store-then-post order as the GPS sender.
        /// </summary>
        private void EnviarPagamentoDarfSemCodigoDeBarra(List<DocumentoPagamento> documentosTributos, string parceiroId, string empresaId)
        {
            var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal
            };

            var documentosDarfsConsulta = documentosTributos.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));

            if (!documentosDarfsConsulta.Any())
                return;

            foreach (var documento in documentosDarfsConsulta)
            {
                // DARFType is always the Normal code converted with To<int>(), which matches the
                // TributoDarfNormal filter. Method and URL resolve to GeneratePaymentDARF.
                var objCorpo = new JsonObject()
                {
                    // Tipo de pagamento
                    {"Method", ObterUrlComplementoPor(documento)},

                    // Dados do convenio
                    {ParametroParceiroId, parceiroId},
                    {ParametroEmpresaId, empresaId},
                    {"DARFType", EnumTipoDarfFitBankApi.Normal.To<int>()},

                    // Dados do cedente/Beneficiario
                    {"TaxNumber", ObterInscricao(documento.Sacado)},
                    {"Identifier", ObterCorrelationId()},
                };

                PreencherDadosTributoDarf(objCorpo, documento);

                documento.JsonEnviadoNaApi = objCorpo.ToString();
                EnviarPagamento<RetornoSucessoFitBankV10>(objCorpo, documento, ObterUrlComplementoPor(documento));
            }
        }

        /// <summary>
        /// DataReferencia feeds three fields: CalculationPeriod as slashed year, month and day, and
        /// both ReferenceNumber and JurisdictionDate as month plus four-digit year.
        /// </summary>
        private void PreencherDadosTributoDarf(JsonObject objCorpo, DocumentoPagamento documentoTributos)
        {
            objCorpo.Add("CalculationPeriod", documentoTributos.DataReferencia.ConverteDataParaString("yyyy/MM/dd"));
            objCorpo.Add("CodeRevenue", documentoTributos.CodigoDaReceita);
            objCorpo.Add("ContributorTaxNumber", ObterInscricaoTributo(documentoTributos).RemovaSimbolos());
            objCorpo.Add("DueDate", documentoTributos.DataVencimento.ConverteDataParaString("yyyy/MM/dd"));

            objCorpo.Add("ReferenceNumber", documentoTributos.DataReferencia.ConverteDataParaString("MMyyyy"));
            objCorpo.Add("JurisdictionDate", documentoTributos.DataReferencia.ConverteDataParaString("MMyyyy"));
            // Principal, fine and interest are sent as separate values here, unlike the boleto
            // body, which sums fine and interest into a single RateValue.
            objCorpo.Add("PrincipalValue", documentoTributos.ValorPagamento.FormatarValor(2));
            objCorpo.Add("FineValue", documentoTributos.ValorDeMulta.FormatarValor(2));
            objCorpo.Add("InterestValue", documentoTributos.ValorDeJuros.FormatarValor(2));
            objCorpo.Add("PaymentDate", documentoTributos.DataPagamento.ConverteDataParaString("yyyy/MM/dd"));
            // NumeroDocumento is padded on the left with zeros, so "12" becomes "0012", then
            // passed through MaxLength(4). It must be non-null, because PadLeft is called on it
            // directly.
            objCorpo.Add("PaymentCode", documentoTributos.NumeroDocumento.PadLeft(4, '0').MaxLength(4));
        }

        /// <summary>
        /// Picks the contributor's registration for tax bodies. A non-empty InscricaoContribuinte
        /// is cleaned of symbols and spaces; otherwise the Cendente's CNPJ or CPF is used through
        /// ObterInscricao.
        /// </summary>
        private string ObterInscricaoTributo(DocumentoPagamento documentoPagamento)
        {
            if (!string.IsNullOrEmpty(documentoPagamento.InscricaoContribuinte))
                return documentoPagamento.InscricaoContribuinte.RemovaSimbolos().RemovaEspacos();
            else
                return ObterInscricao(documentoPagamento.Cendente);
        }

        /// <summary>
        /// Queries PIX transfers for documents of transfer or PIX type. Unlike the PIX sender, it
        /// does not check FormaDePagamentoBanco, so a transfer document is looked up here whatever
        /// its bank form.
        /// </summary>
        private void ConsultaTransferenciasPix(List<DocumentoPagamento> docsConsultaPix)
        {

            var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>()
            {
                EnumTipoPagamentoOnline.PagamentoTransferencia,
                EnumTipoPagamentoOnline.TransferenciaPix
            };

            var documentosgeraPix = docsConsultaPix.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento));

            if (!documentosgeraPix.Any())
                return;

            foreach (var documento in documentosgeraPix)
            {

                // Refreshes credentials and ParametrosApi before ObterObjConsulta reads them,
                // which is also what this branch of ProcessarNoWebService depends on.
                PreencherDadosParaComunicacao();//configura dados do token e tal
                                                //montar a url para consultar usando o objId

                var urlComplemento = "GetPixOutById";
                // Besides the shared lookup fields, the PIX query body carries the payer's tax
                // number and bank account, taken from Sacado and ContaSacado.
                var objConsulta = ObterObjConsulta(urlComplemento, documento.ProtocoloPagamentoOnline);
                objConsulta.Add("TaxNumber", ObterInscricao(documento.Sacado));
                PreencherContaSacado(objConsulta, documento);

                var respostaConsulta = ConsultaPagamento<RetornoSucessoConsultaTransferenciaPixFitBankV10>(objConsulta, urlComplemento);
                // The converted response is matched to the PIX branch of
                // PrenecherDadosRespostaConsulta, which searches the returned list for this
                // document's protocol.
                PrenecherDadosRespostaConsulta<RetornoSucessoConsultaTransferenciaPixFitBankV10>(respostaConsulta, documento);
            }
        }

        /// <summary>
        /// Returns a new list on each call. It is used by the PIX sender's filter and by
        /// ObterUrlComplementoPor to route PagamentoTransferencia documents.
        /// </summary>
        private List<EnumFormaDePagamentoBancoPadraoConsolidado> ObterFormaDePagamentoPix()
        {
            return new List<EnumFormaDePagamentoBancoPadraoConsolidado>(){
                EnumFormaDePagamentoBancoPadraoConsolidado.PixTransferenciaOutroBanco,
                EnumFormaDePagamentoBancoPadraoConsolidado.PixTransferenciaProprioBanco
            };
        }

        /// <summary>
        /// Consulted only by ObterUrlComplementoPor, where a PagamentoTransferencia document with
        /// one of these three forms maps to MoneyTransfer.
        /// </summary>
        private List<EnumFormaDePagamentoBancoPadraoConsolidado> ObterFormaDePagamentoTed()
        {
            return new List<EnumFormaDePagamentoBancoPadraoConsolidado>(){
                EnumFormaDePagamentoBancoPadraoConsolidado.TedMesmaTitularidade,
                EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade,
                EnumFormaDePagamentoBancoPadraoConsolidado.TedParaTransferenciaDeContaInvestimento
            };
        }

        /// <summary>
        /// Sends PIX outbound transfers for documents matching both the type list and the PIX bank
        /// forms, one request per document.
        /// </summary>
        private void EnviarPagamentoTransferenciaPix(List<DocumentoPagamento> docsPagamento)
        {
            var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>()
            {
                EnumTipoPagamentoOnline.PagamentoTransferencia,
                EnumTipoPagamentoOnline.TransferenciaPix
            };

            var formaPagamentoBancoPix = ObterFormaDePagamentoPix();

            // This query is deferred and is enumerated by both Any and the foreach. The loop
            // changes neither TipoPagamento nor FormaDePagamentoBanco, so both passes see the same
            // documents.
            var documentosTransPix = docsPagamento.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento) && formaPagamentoBancoPix.Contains(c.FormaDePagamentoBanco));

            if (!documentosTransPix.Any())
                return;

            // Relies on the PreencherDadosParaComunicacao call made in ProcessarNoWebService just
            // before this method, so ParametrosApi is never null here.
            var parceiroId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroParceiroId)?.Valor ?? string.Empty;
            var empresaId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroEmpresaId)?.Valor ?? string.Empty;

            foreach (var documentoTransPix in documentosTransPix)
            {
                // Method is fixed to GeneratePixOut and OnlineTransfer is always true. Value is
                // the payment amount through FormatarValor(2), and PaymentDate is the scheduled
                // payment date.
                var objCorpo = new JsonObject()
                    {

                    // Dados da operação        
                    {"Method", "GeneratePixOut"},
                    {ParametroParceiroId, parceiroId},
                    {ParametroEmpresaId, empresaId},
                    {"TaxNumber", ObterInscricao(documentoTransPix.Sacado)},
                    {"Value", documentoTransPix.ValorPagamento.FormatarValor(2)},

                    // Tecnico
                    {"Identifier", ObterCorrelationId()},
                    {"PaymentDate", documentoTransPix.DataPagamento.ConverteDataParaString("yyyy/MM/dd")},
                    {"OnlineTransfer", true}
                     };

                // Appends the payer account (Bank, BankBranch and so on), then the recipient name
                // and tax number, then the optional key and the recipient account. Payer and
                // recipient keys are kept apart by the To prefix.
                PreencherContaCorrentePix(objCorpo, documentoTransPix);
                PreencherDadosFornecedor(objCorpo, documentoTransPix);
                PreencherContaOuChaveFornecedor(objCorpo, documentoTransPix);

                // For the documents selected here, ObterUrlComplementoPor always resolves to
                // GeneratePixOut, because the filter already required a PIX bank form.
                EnviarPagamento<RetornoSucessoFitBankV10>(objCorpo, documentoTransPix, ObterUrlComplementoPor(documentoTransPix));
            }
        }

        /// <summary>
        /// The recipient is the Cendente, the party being paid; its tax number is cleaned by
        /// ObterInscricao.
        /// </summary>
        private void PreencherDadosFornecedor(JsonObject objCorpo, DocumentoPagamento documentoTransPix)
        {
            objCorpo.Add("ToTaxNumber", ObterInscricao(documentoTransPix.Cendente));
            objCorpo.Add("ToName", documentoTransPix.Cendente.Nome);
        }

        /// <summary>
        /// Adds PixKey and PixKeyType only when ContaCedente.ChavePix is non-empty. ToBank, branch,
        /// account and digit are added in every case, so a body may carry both a key and bank data.
        /// </summary>
        private void PreencherContaOuChaveFornecedor(JsonObject objCorpo, DocumentoPagamento documentoTransPix)
        {
            // Preferencia pela chave se informada
            if (!string.IsNullOrEmpty(documentoTransPix.ContaCedente.ChavePix))
            {
                objCorpo.Add("PixKey", documentoTransPix.ContaCedente.ChavePix);
                objCorpo.Add("PixKeyType", ObterTipoChavePix(documentoTransPix.ContaCedente));
            }

            objCorpo.Add("ToBank", ObterCodigoBanco(documentoTransPix.ContaCedente));
            objCorpo.Add("ToBankBranch", ObterAgencia(documentoTransPix.ContaCedente));
            objCorpo.Add("ToBankAccount", ObterConta(documentoTransPix.ContaCedente));
            // A check digit of X is sent as 0. For example, account "1234-X" yields digit "X",
            // which becomes "0".
            objCorpo.Add("ToBankAccountDigit", ObterContaDigito(documentoTransPix.ContaCedente).Replace("X", "0"));
        }

        /// <summary>
        /// Maps the account's key kind to the API's integer code. Any TipoChavePix outside the four
        /// listed values falls to the SeguroSocial code.
        /// </summary>
        private int ObterTipoChavePix(Bancos.IIdentificacaoDaContaCorrente contaCorrente)
        {
            switch (contaCorrente.TipoChavePix)
            {
                case Bancos.TipoChavePixEnum.ChaveCpfCnpj:
                    return EnumTipoChavePixFitBankApi.CpfCnpj.To<int>();

                case Bancos.TipoChavePixEnum.ChaveEmail:
                    return EnumTipoChavePixFitBankApi.Email.To<int>();

                case Bancos.TipoChavePixEnum.ChaveTelefone:
                    return EnumTipoChavePixFitBankApi.NumeroTelefone.To<int>();

                case Bancos.TipoChavePixEnum.ChaveAleatoria:
                    return EnumTipoChavePixFitBankApi.CheveAleatoria.To<int>();

                default:
                    return EnumTipoChavePixFitBankApi.SeguroSocial.To<int>();
            }
        }

        /// <summary>
        /// Fills the paying account without a From prefix; the recipient's account uses the To
        /// prefix in PreencherContaOuChaveFornecedor.
        /// </summary>
        private void PreencherContaCorrentePix(JsonObject objCorpo, DocumentoPagamento documentoTransPix)
        {
            objCorpo.Add("Bank", ObterCodigoBanco(documentoTransPix.ContaSacado));
            objCorpo.Add("BankBranch", ObterAgencia(documentoTransPix.ContaSacado));
            objCorpo.Add("BankAccount", ObterConta(documentoTransPix.ContaSacado));
            objCorpo.Add("BankAccountDigit", ObterContaDigito(documentoTransPix.ContaSacado));
        }

        /// <summary>
        /// Queries each boleto document by its stored protocol through GetBoletoOutById. The status
        /// integer is mapped with ObterSituacaoPagamentoBoleto.
        /// </summary>
        private void ConsultaPagamentoBoletoBancario(List<DocumentoPagamento> docsConsulta)
        {
            var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline>() { EnumTipoPagamentoOnline.PagamentoBoleto };
            var docsBoletos = docsConsulta.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento)).ToList();

            if (!docsBoletos.Any()) return;

            foreach (var documento in docsBoletos)
            {
                // The refresh is repeated per document, so every query uses whatever
                // PagamentoOnline holds at that moment.
                PreencherDadosParaComunicacao();//configura dados do token e tal
                                                //montar a url para consultar usando o objId
                var urlComplemento = "GetBoletoOutById";
                var objConsulta = ObterObjConsulta(urlComplemento, documento.ProtocoloPagamentoOnline);

                var respostaConsulta = ConsultaPagamento<RetornoSucessoConsultaBoletoFitBankV10>(objConsulta, urlComplemento);
                PrenecherDadosRespostaConsulta<RetornoSucessoConsultaBoletoFitBankV10>(respostaConsulta, documento);
            }
        }

        /// <summary>
        /// Sends one boleto payment per PagamentoBoleto document. Name and TaxNumber identify the
        /// Sacado, the paying party, while barcode, amounts and dates are appended by
        /// PreencherDadosBoleto.
        /// </summary>
        private void EnviarPagamentoBoletos(List<DocumentoPagamento> docsPagamento)
        {
            var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline>() { EnumTipoPagamentoOnline.PagamentoBoleto };
            var docsBoletos = docsPagamento.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento)).ToList();

            if (!docsBoletos.Any()) return;

            var parceiroId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroParceiroId)?.Valor ?? string.Empty;
            var empresaId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroEmpresaId)?.Valor ?? string.Empty;

            foreach (var documento in docsBoletos)
            {
                var objCorpo = new JsonObject()
                {
                    // Tipo de pagamento
                    {"Method", "GenerateBoletoOut"},
                    
                    // Dados do convenio
                    {ParametroParceiroId, parceiroId},
                    {ParametroEmpresaId, empresaId},

                    // Dados do cedente/Beneficiario
                    {"Name", documento.Sacado.Nome},
                    {"TaxNumber", ObterInscricao(documento.Sacado)},
                    {"Identifier", ObterCorrelationId()}
                };

                PreencherDadosBoleto(objCorpo, documento);

                documento.JsonEnviadoNaApi = objCorpo.ToString();
                EnviarPagamento<RetornoSucessoFitBankV10>(objCorpo, documento, ObterUrlComplementoPor(documento));
            }
        }

        /// <summary>
        /// Writes the payer's bank, branch, account and digit from ContaSacado, splitting
        /// hyphenated values through the Obter helpers. Only the PIX query uses this helper.
        /// </summary>
        private void PreencherContaSacado(JsonObject objCorpo, DocumentoPagamento documentoboleto)
        {
            var contaSacado = documentoboleto.ContaSacado;
            objCorpo.Add("Bank", ObterCodigoBanco(contaSacado));
            objCorpo.Add("BankBranch", ObterAgencia(contaSacado));
            objCorpo.Add("BankAccount", ObterConta(contaSacado));
            objCorpo.Add("BankAccountDigit", ObterContaDigito(contaSacado));
        }

        /// <summary>
        /// Fills barcode, amounts and dates for a boleto. Fine and interest are summed into one
        /// RateValue, and RateValueType tells the API whether to use that value or its own
        /// configured rate.
        /// </summary>
        private void PreencherDadosBoleto(JsonObject objCorpo, DocumentoPagamento documentoBoleto)
        {
            // The sum of fine and interest decides the rate source. For example, 2.50 fine plus
            // 1.00 interest gives 3.50 > 0, so TaxaEnviadaNaRequisicao is sent with RateValue
            // 3.50; both zero gives TaxaConfigurada and RateValue 0.
            var tipoJurosEMulta = documentoBoleto.ValorDeMulta + documentoBoleto.ValorDeJuros > 0
                ? EnumTipoDeTaxaFitBankApi.TaxaEnviadaNaRequisicao
                : EnumTipoDeTaxaFitBankApi.TaxaConfigurada;

            objCorpo.Add("Barcode", documentoBoleto.CodigoDeBarras);
            objCorpo.Add("PrincipalValue", documentoBoleto.ValorPagamento.FormatarValor(2));
            objCorpo.Add("DiscountValue", documentoBoleto.ValorDesconto.FormatarValor(2));
            objCorpo.Add("PaymentDate", documentoBoleto.DataPagamento.ConverteDataParaString("yyyy/MM/dd"));

            objCorpo.Add("DueDate", documentoBoleto.DataVencimento.ConverteDataParaString("yyyy/MM/dd"));
            objCorpo.Add("RateValue", (documentoBoleto.ValorDeMulta + documentoBoleto.ValorDeJuros)
                                     .FormatarValor(2));
            objCorpo.Add("RateValueType", tipoJurosEMulta.To<int>());
        }

        /// <summary>
        /// Builds a fresh identifier per request from a new Guid's text, passed through NoSimbols
        /// and upper-cased. Two bodies never share an Identifier, even for the same document.
        /// </summary>
        private string ObterCorrelationId()
        {
            return System.Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }

        /// <summary>
        /// Queries TED and generic transfers by type alone, through GetMoneyTransferOutById.
        /// Documents are selected regardless of bank form.
        /// </summary>
        private void ConsultaTransferenciasTed(List<DocumentoPagamento> docsConsulta)
        {
            var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>()
            {
                EnumTipoPagamentoOnline.PagamentoTed,
                EnumTipoPagamentoOnline.PagamentoTransferencia
            };

            var documentosTransfers = docsConsulta.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento)).ToList();

            if (!documentosTransfers.Any())
                return;

            foreach (var documento in documentosTransfers)
            {
                PreencherDadosParaComunicacao();//configura dados do token e tal

                //montar a url para consultar usando o objId
                var urlComplemento = "GetMoneyTransferOutById";
                var objConsulta = ObterObjConsulta(urlComplemento, documento.ProtocoloPagamentoOnline);

                var respostaConsulta = ConsultaPagamento<RetornoSucessoConsultaTransferenciaFitBankV10>(objConsulta, urlComplemento);
                PrenecherDadosRespostaConsulta<RetornoSucessoConsultaTransferenciaFitBankV10>(respostaConsulta, documento);
            }
        }

        /// <summary>
        /// Builds the lookup body shared by every query. Method names the endpoint, and
        /// DocumentNumber is the protocol saved on the document by PreencherDadosDaResposta after a
        /// fresh successful send. An empty protocol is sent as is.
        /// </summary>
        private JsonObject ObterObjConsulta(string metodo, string protocoloPagamentoOnline)
        {
            var parceiroId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroParceiroId)?.Valor ?? string.Empty;
            var empresaId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroEmpresaId)?.Valor ?? string.Empty;

            var objConsulta = new JsonObject()
                    {
                        {"Method", metodo},
                        {ParametroParceiroId, parceiroId},
                        {ParametroEmpresaId, empresaId},
                        {"DocumentNumber", protocoloPagamentoOnline}
                    };

            return objConsulta;
        }

        /// <summary>
        /// Writes a query response onto the document, choosing the branch by the runtime type that
        /// ConverteRetornoEmResposta produced. A response type matching no case leaves the document
        /// unchanged.
        /// </summary>
        private void PrenecherDadosRespostaConsulta<T>(object respotaTransacaoBanco, DocumentoPagamento documentoPagamento, string urlComplemento = null)
        {
            switch (respotaTransacaoBanco)
            {
                // On success, the integer status of Transf is mapped through the transfer table
                // and its PaymentAuthentication is copied. A missing Transf returns early, so only
                // JsonRetornoApi has changed.
                case RetornoSucessoConsultaTransferenciaFitBankV10 retornoTransferenciaSucesso:
                    {
                        documentoPagamento.JsonRetornoApi = retornoTransferenciaSucesso.JsonRetornoApi;

                        if (retornoTransferenciaSucesso.Success)
                        {
                            var transferencia = retornoTransferenciaSucesso.Transf;
                            if (transferencia == null) return;

                            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamentoTransferencia(transferencia?.Status ?? 0);
                            documentoPagamento.AutenticacaoPagamento = transferencia?.PaymentAuthentication;
                        }

                        else
                        {
                            // On failure, the situation becomes Nenhuma. Each validation pair is
                            // added as "key - value", or, when there are no validations, the
                            // single Message is added.
                            if (retornoTransferenciaSucesso.Validation.Any())
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;

                                retornoTransferenciaSucesso.Validation.ForEach(c =>
                                    documentoPagamento.ErrosPagamento.Add(c.Key + " - " + c.Value));
                            }

                            else
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;
                                documentoPagamento.ErrosPagamento.Add(retornoTransferenciaSucesso.Message);
                            }
                        }
                        break;
                    }

                // Same pattern as the transfer branch, but reads Boleto and uses the boleto status
                // mapping.
                case RetornoSucessoConsultaBoletoFitBankV10 retornoBoletoSucesso:
                    {
                        documentoPagamento.JsonRetornoApi = retornoBoletoSucesso.JsonRetornoApi;

                        if (retornoBoletoSucesso.Success)
                        {
                            var boleto = retornoBoletoSucesso.Boleto;
                            if (boleto == null) return;

                            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamentoBoleto(boleto?.Status ?? 0);
                            documentoPagamento.AutenticacaoPagamento = boleto?.PaymentAuthentication;
                        }

                        else
                        {
                            if (retornoBoletoSucesso.Validation.Any())
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;

                                retornoBoletoSucesso.Validation.ForEach(c =>
                                    documentoPagamento.ErrosPagamento.Add(c.Key + " - " + c.Value));
                            }

                            else
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;
                                documentoPagamento.ErrosPagamento.Add(retornoBoletoSucesso.Message);
                            }
                        }
                        break;
                    }

                // On success, looks up the entry in PixOutList whose DocumentNumber equals the
                // stored protocol. Only SituacaoPagamento is set, from its string status; no
                // authentication is copied.
                case RetornoSucessoConsultaTransferenciaPixFitBankV10 retornoPixConsulta:
                    {
                        documentoPagamento.JsonRetornoApi = retornoPixConsulta.JsonRetornoApi;

                        if (retornoPixConsulta.Success)
                        {
                            var transferencia = retornoPixConsulta.PixOutList.FirstOrDefault(c =>
                                                                                              c.DocumentNumber == documentoPagamento.ProtocoloPagamentoOnline);
                            // No matching entry returns early, leaving the previous situation
                            // intact while JsonRetornoApi already holds the new body.
                            if (transferencia == null) return;

                            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamentoTransferenciaPix(transferencia?.Status);
                        }

                        else
                        {
                            if (retornoPixConsulta.Validation.Any())
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;

                                retornoPixConsulta.Validation.ForEach(c =>
                                    documentoPagamento.ErrosPagamento.Add(c.Key + " - " + c.Value));
                            }
                            else
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;
                                documentoPagamento.ErrosPagamento.Add(retornoPixConsulta.Message);
                            }
                        }
                        break;
                    }

                // DARF and GPS reuse the boleto mapping for their integer status, so their status
                // codes are read through EnumStatusBoletoFitBankApi.
                case RetornoSucessoConsultaDarfFitBankV10 retornoConsultaDarf:
                    {
                        documentoPagamento.JsonRetornoApi = retornoConsultaDarf.JsonRetornoApi;

                        if (retornoConsultaDarf.Success)
                        {

                            var darfNormal = retornoConsultaDarf.DarfNormal;
                            if (darfNormal == null) return;

                            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamentoBoleto(darfNormal?.Status ?? 0);
                            documentoPagamento.AutenticacaoPagamento = darfNormal?.PaymentAuthentication;
                        }
                        else
                        {
                            if (retornoConsultaDarf.Validation.Any())
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;

                                retornoConsultaDarf.Validation.ForEach(c =>
                                   documentoPagamento.ErrosPagamento.Add(c.Key + " - " + c.Value));
                            }
                            else
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;
                                documentoPagamento.ErrosPagamento.Add(retornoConsultaDarf.Message);
                            }
                        }
                        break;
                    }

                case RetornoSucessoConsultaGpsFitBankV10 retornoConsultaGps:
                    {
                        documentoPagamento.JsonRetornoApi = retornoConsultaGps.JsonRetornoApi;

                        if (retornoConsultaGps.Success)
                        {
                            var gps = retornoConsultaGps.Gps;
                            if (gps == null) return;

                            documentoPagamento.SituacaoPagamento = ObterSituacaoPagamentoBoleto(gps?.Status ?? 0);
                            documentoPagamento.AutenticacaoPagamento = gps?.PaymentAuthentication;
                        }
                        else
                        {
                            if (retornoConsultaGps.Validation.Any())
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;

                                retornoConsultaGps.Validation.ForEach(c =>
                                   documentoPagamento.ErrosPagamento.Add(c.Key + " - " + c.Value));
                            }
                            else
                            {
                                documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Nenhuma;
                                documentoPagamento.ErrosPagamento.Add(retornoConsultaGps.Message);
                            }
                        }
                        break;
                    }

                // An error response adds messages but leaves SituacaoPagamento and JsonRetornoApi
                // as they were. Validations render as "[key] - value"; otherwise the text is "code
                // - message", where code is the HTTP status set by ConverteRetornoEmResposta, for
                // example "401".
                case RetornoErroFitBankV10 retornoErro:
                    {
                        if (retornoErro.Validation != null && retornoErro.Validation.Any())
                        {
                            retornoErro.Validation.ForEach(erro =>
                            {
                                var erroMessage = $"[{erro.Key}] - {erro.Value}";
                                documentoPagamento.ErrosPagamento.Add(erroMessage);
                            });
                        }
                        else
                        {
                            var erroMessage = $"{retornoErro.Codigo} - {retornoErro.Message}";
                            documentoPagamento.ErrosPagamento.Add(erroMessage);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// PIX statuses are strings, so they go through a lookup table instead of an enum switch.
        /// </summary>
        private SituacaoDaOcorrenciaEnum ObterSituacaoPagamentoTransferenciaPix(string status)
        {
            var resultado = new TabelaStatusTransferenciaPixFitBankApi().ObterStatusPor(status);

            // A status missing from the table gives null, and the fallback is Nenhuma's integer
            // value cast back to the enum.
            return (SituacaoDaOcorrenciaEnum)(resultado?.Value ?? SituacaoDaOcorrenciaEnum.Nenhuma.To<int>());
        }

        /// <summary>
        /// Created and registered map to scheduled, and paid maps to settled. Rejected, internal
        /// error and balance error map to rejected, and cancelled maps to cancelled. Any other
        /// integer maps to Nenhuma.
        /// </summary>
        private SituacaoDaOcorrenciaEnum ObterSituacaoPagamentoBoleto(int status)
        {
            switch ((EnumStatusBoletoFitBankApi)status)
            {
                case EnumStatusBoletoFitBankApi.Criado:
                case EnumStatusBoletoFitBankApi.Registrado:
                    return SituacaoDaOcorrenciaEnum.Agendado;

                case EnumStatusBoletoFitBankApi.Pago:
                    return SituacaoDaOcorrenciaEnum.Liquidado;

                case EnumStatusBoletoFitBankApi.Rejeitado:
                case EnumStatusBoletoFitBankApi.ErroInterno:
                case EnumStatusBoletoFitBankApi.ErroSaldo:
                    return SituacaoDaOcorrenciaEnum.Rejeitado;

                case EnumStatusBoletoFitBankApi.Cancelado:
                    return SituacaoDaOcorrenciaEnum.Cancelado;

                default:
                    return SituacaoDaOcorrenciaEnum.Nenhuma;
            }
        }

        /// <summary>
        /// Created, sent and ready-to-send transfers all count as scheduled, and only the balance
        /// error counts as rejected. Unlisted values map to Nenhuma.
        /// </summary>
        private SituacaoDaOcorrenciaEnum ObterSituacaoPagamentoTransferencia(int status)
        {
            switch ((EnumStatusTransferenciaFitBankApi)status)
            {
                case EnumStatusTransferenciaFitBankApi.Criado:
                case EnumStatusTransferenciaFitBankApi.Enviado:
                case EnumStatusTransferenciaFitBankApi.PodeSerEnvido:
                    return SituacaoDaOcorrenciaEnum.Agendado;

                case EnumStatusTransferenciaFitBankApi.Pago:
                    return SituacaoDaOcorrenciaEnum.Liquidado;

                case EnumStatusTransferenciaFitBankApi.ErroSaldo:
                    return SituacaoDaOcorrenciaEnum.Rejeitado;

                case EnumStatusTransferenciaFitBankApi.Cancelado:
                    return SituacaoDaOcorrenciaEnum.Cancelado;

                default:
                    return SituacaoDaOcorrenciaEnum.Nenhuma;
            }
        }

        /// <summary>
        /// Posts a lookup body and converts the response by status code. The raw body reaches the
        /// document only through the JsonRetornoApi property that ConverteRetornoEmResposta sets on
        /// success types.
        /// </summary>
        private object ConsultaPagamento<T>(object objetoCorpo, string urlComplemento)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objetoCorpo, urlComplemento);
            return ConverteRetornoEmResposta<T>(retorno);
        }

        /// <summary>
        /// Sends TED and generic transfers, one MoneyTransfer request per document, with payer and
        /// recipient accounts filled from Sacado and Cendente.
        /// </summary>
        private void EnviarPagamentoTransferenciaTed(List<DocumentoPagamento> docsPagamento)
        {
            var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>()
            {
                EnumTipoPagamentoOnline.PagamentoTed,
                EnumTipoPagamentoOnline.PagamentoTransferencia
            };

            // Filters by TipoPagamento alone; FormaDePagamentoBanco only influences the URL chosen
            // later by ObterUrlComplementoPor.
            var documentosTransfers = docsPagamento.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento));

            if (!documentosTransfers.Any())
                return;

            var parceiroId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroParceiroId)?.Valor ?? string.Empty;
            var empresaId = ComunicadorWebService.ParametrosApi.FirstOrDefault(c => c.Nome == ParametroEmpresaId)?.Valor ?? string.Empty;

            foreach (var documento in documentosTransfers)
            {
                // SubType is fixed at 0, and both DueDate and PaymentDate take DataPagamento.
                // RateValueType is passed as the enum member NaoCobraTaxa.
                var objCorpo = new JsonObject()
                {
                    // Dados da operação
                    { "Method", "MoneyTransfer"},
                    { ParametroParceiroId, parceiroId},
                    {ParametroEmpresaId, empresaId},
                    {"Value", documento.ValorPagamento.FormatarValor(2)},
                    {"SubType", 0},
                    // Tecnico
                    {"Identifier", ObterCorrelationId()},
                    {"DueDate", documento.DataPagamento.ConverteDataParaString("yyyy/MM/dd")},
                    {"PaymentDate", documento.DataPagamento.ConverteDataParaString("yyyy/MM/dd")},
                    {"RateValueType", EnumTipoDeTaxaFitBankApi.NaoCobraTaxa}
                };

                // Payer fields carry the From prefix, and recipient fields use ToTaxNumber, ToName
                // and the unprefixed bank keys.
                PreencherContaCorrente(objCorpo, documento);
                PreencherDadosRecebedor(objCorpo, documento);

                documento.JsonEnviadoNaApi = objCorpo.ToString();
                EnviarPagamento<RetornoSucessoFitBankV10>(objCorpo, documento, ObterUrlComplementoPor(documento));
            }
        }

        /// <summary>
        /// Describes the paying account. FromAccountType comes from ObterTipoDeConta, and branch
        /// and account drop anything after a hyphen.
        /// </summary>
        private void PreencherContaCorrente(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            objCorpo.Add("FromTaxNumber", ObterInscricao(documentoPagamento.Sacado));
            objCorpo.Add("FromBank", ObterCodigoBanco(documentoPagamento.ContaSacado));
            objCorpo.Add("FromAccountType", ObterTipoDeConta(documentoPagamento.ContaSacado));
            objCorpo.Add("FromBankBranch", ObterAgencia(documentoPagamento.ContaSacado));
            objCorpo.Add("FromBankAccount", ObterConta(documentoPagamento.ContaSacado));
            objCorpo.Add("FromBankAccountDigit", ObterContaDigito(documentoPagamento.ContaSacado));
        }

        /// <summary>
        /// Describes the receiving Cendente and its account. The name is sent as stored, while tax
        /// number and account parts are cleaned by the helpers.
        /// </summary>
        private void PreencherDadosRecebedor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            objCorpo.Add("ToTaxNumber", ObterInscricao(documentoPagamento.Cendente));
            objCorpo.Add("ToName", documentoPagamento.Cendente.Nome);
            objCorpo.Add("Bank", ObterCodigoBanco(documentoPagamento.ContaCedente));

            objCorpo.Add("AccountType", ObterTipoDeConta(documentoPagamento.ContaCedente));
            objCorpo.Add("BankBranch", ObterAgencia(documentoPagamento.ContaCedente));
            objCorpo.Add("BankAccount", ObterConta(documentoPagamento.ContaCedente));
            objCorpo.Add("BankAccountDigit", ObterContaDigito(documentoPagamento.ContaCedente));
        }

        /// <summary>
        /// A CNPJ registration is cleaned with LimparCnpj. Any other TipoDeInscricao is treated as
        /// a CPF, and both results then pass through NoSimbols.
        /// </summary>
        private string ObterInscricao(Bancos.IEntidadeBancaria entidadeBancaria)
        {
            return entidadeBancaria.TipoDeInscricao == Bancos.EnumTipoDeInscricaoGenerico.Cnpj
                  ? entidadeBancaria.CnpjCpf.LimparCnpj().NoSimbols()
                 : entidadeBancaria.CnpjCpf.LimparCpf().NoSimbols();
        }

        /// <summary>
        /// Takes the segment after the first hyphen of NumeroDaConta, so "12345-6" gives "6" and
        /// "1-2-3" gives "2". Without a hyphen, DigitoVerificadorDaConta is used instead.
        /// </summary>
        private string ObterContaDigito(Bancos.IIdentificacaoDaContaCorrente contaBancaria)
        {
            string digito = contaBancaria.NumeroDaConta.Contains("-")
                ? contaBancaria.NumeroDaConta.Split('-')[1]
                : contaBancaria.DigitoVerificadorDaConta;
            return digito;
        }

        /// <summary>
        /// Keeps the part before the first hyphen, so "12345-6" gives "12345". A number with no
        /// hyphen is returned whole.
        /// </summary>
        private string ObterConta(Bancos.IIdentificacaoDaContaCorrente contaBancaria)
        {
            string[] conta = contaBancaria.NumeroDaConta.Split('-');
            return conta[0];
        }

        /// <summary>
        /// Same splitting as the account: "0001-9" gives "0001", and a branch with no hyphen is
        /// returned unchanged.
        /// </summary>
        private string ObterAgencia(Bancos.IIdentificacaoDaContaCorrente contaBancaria)
        {
            string[] agencia = contaBancaria.NumeroDaAgencia.Split('-');
            return agencia[0];
        }

        /// <summary>
        /// Returns the VerificarConta code for every account; the argument does not affect the
        /// result.
        /// </summary>
        private int ObterTipoDeConta(Bancos.IIdentificacaoDaContaCorrente contaBancaria)
        {

            return EnumTipoDeContaFitBankApi.VerificarConta.To<int>();
        }

        /// <summary>
        /// Drops a hyphenated suffix, so "341-7" gives "341". A null CodigoDoBanco yields null
        /// through the null-conditional operator.
        /// </summary>
        private string ObterCodigoBanco(Bancos.IIdentificacaoDaContaCorrente contaBancaria)
        {
            return contaBancaria.CodigoDoBanco?.Split('-')[0];
        }

        /// <summary>
        /// Posts the body, converts the response by status, and stores the raw content, or an empty
        /// string when absent, as JsonRetornoApi. It then records the outcome, replacing any
        /// JsonRetornoApi left by an earlier operation.
        /// </summary>
        private void EnviarPagamento<T>(object objCorpo, DocumentoPagamento documentoPagamento, string complementoUrl)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, complementoUrl);
            var resposta = ConverteRetornoEmResposta<T>(retorno);

            var jsonRetornoApi = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoPagamento.JsonRetornoApi = jsonRetornoApi;
            PreencherDadosDaResposta<T>(documentoPagamento, resposta, objCorpo);
        }

        /// <summary>
        /// Applies a send response to the document by its runtime type: a success response sets
        /// situation and protocol, and an error response only appends messages.
        /// </summary>
        private void PreencherDadosDaResposta<T>(DocumentoPagamento documentoPagamento, object resposta, object objCorpo = null)
        {
            switch (resposta)
            {
                case RetornoSucessoFitBankV10 retorno:
                    {
                        // Only a fresh success schedules the payment and stores DocumentNumber as
                        // the protocol that later queries send back. A success flagged
                        // AlreadyExists is treated as rejected.
                        if (retorno.Success && !retorno.AlreadyExists)
                        {
                            documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
                            documentoPagamento.ProtocoloPagamentoOnline = retorno.DocumentNumber;
                        }
                        else
                        {
                            documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
                            // Rejection text comes from the validation pairs as "[key] - value"
                            // when any exist; otherwise it is the response Message.
                            if (retorno.Validation != null && retorno.Validation.Any())
                            {
                                retorno.Validation.ForEach(erro =>
                                {
                                    var erroMessage = $"[{erro.Key}] - {erro.Value}";
                                    documentoPagamento.ErrosPagamento.Add(erroMessage);
                                });
                            }
                            else
                            {
                                documentoPagamento.ErrosPagamento.Add(retorno.Message);
                            }
                        }

                        break;
                    }

                // HTTP errors leave SituacaoPagamento unchanged and only append messages,
                // formatted like the query error branch.
                case RetornoErroFitBankV10 retornoErro:
                    {
                        if (retornoErro.Validation != null && retornoErro.Validation.Any())
                        {
                            retornoErro.Validation.ForEach(erro =>
                            {
                                var erroMessage = $"[{erro.Key}] - {erro.Value}";
                                documentoPagamento.ErrosPagamento.Add(erroMessage);
                            });
                        }
                        else
                        {
                            var erroMessage = $"{retornoErro.Codigo} - {retornoErro.Message}";
                            documentoPagamento.ErrosPagamento.Add(erroMessage);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns a RestSharp response into either the requested success type or
        /// RetornoErroFitBankV10, based solely on the HTTP status code.
        /// </summary>
        private object ConverteRetornoEmResposta<T>(object retorno)
        {
            var respostaRest = (IRestResponse)retorno;
            var content = ((IRestResponse)retorno)?.Content ?? string.Empty;

            // 200 and 201 deserialize into T. The 400/403, 401 and default branches all follow the
            // same steps into RetornoErroFitBankV10.
            switch ((int)respostaRest.StatusCode)
            {
                case 200:
                case 201:
                    var retornoSucesso = new RestSharp.Deserializers.JsonDeserializer().Deserialize<T>(respostaRest);

                    // Any T with a JsonRetornoApi property receives the raw body through
                    // reflection. This is how query responses carry their JSON to
                    // PrenecherDadosRespostaConsulta.
                    var jsonRetorno = retornoSucesso.GetType().GetProperty("JsonRetornoApi");
                    if (jsonRetorno != null)
                        jsonRetorno.SetValue(retornoSucesso, content);
                    return retornoSucesso;
                case 400:
                case 403:
                    var retornoErro = new RetornoErroFitBankV10();
                    // A body is parsed as an error object only when it is non-empty and contains
                    // '{'. Otherwise the transport ErrorMessage is kept; for example, a 403 with a
                    // plain-text body keeps ErrorMessage.
                    if (!string.IsNullOrEmpty(respostaRest.Content) && respostaRest.Content.Contains("{"))
                    {
                        retornoErro = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroFitBankV10>(respostaRest);
                    }
                    else
                    {
                        retornoErro.Message = respostaRest.ErrorMessage;
                    }
                    // Codigo is always overwritten with the numeric status, so a 403 response
                    // gives "403" whatever the body held.
                    retornoErro.Codigo = ((int)respostaRest.StatusCode).ToString();
                    return retornoErro;
                case 401:
                    var retornoErroSemAutorizacao = new RetornoErroFitBankV10();
                    if (!string.IsNullOrEmpty(respostaRest.Content) && respostaRest.Content.Contains("{"))
                    {
                        retornoErroSemAutorizacao = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroFitBankV10>(respostaRest);
                    }
                    else
                    {
                        retornoErroSemAutorizacao.Message = respostaRest.ErrorMessage;
                    }
                    retornoErroSemAutorizacao.Codigo = ((int)respostaRest.StatusCode).ToString();
                    return retornoErroSemAutorizacao;
                // Every other status lands here, including a request that got no HTTP response,
                // which RestSharp reports as status 0 and which yields Codigo "0".
                default:
                    var retornoErroDefault = new RetornoErroFitBankV10();
                    if (!string.IsNullOrEmpty(respostaRest.Content) && respostaRest.Content.Contains("{"))
                    {
                        retornoErroDefault = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroFitBankV10>(respostaRest);
                    }
                    else
                    {
                        retornoErroDefault.Message = respostaRest.ErrorMessage;
                    }
                    retornoErroDefault.Codigo = ((int)respostaRest.StatusCode).ToString();
                    return retornoErroDefault;
            }
        }

        /// <summary>
        /// Maps a document to the API method used both as the URL complement and, for tax bodies,
        /// as the Method field.
        /// </summary>
        private string ObterUrlComplementoPor(DocumentoPagamento documentoPagamento)
        {
            var tedList = ObterFormaDePagamentoTed();
            var pixList = ObterFormaDePagamentoPix();

            switch (documentoPagamento.TipoPagamento)
            {
                // PagamentoTransferencia is routed by bank form: PIX forms go to GeneratePixOut,
                // TED forms go to MoneyTransfer, and any other form breaks out to the exception
                // below.
                case EnumTipoPagamentoOnline.PagamentoTransferencia:
                    if (pixList.Contains(documentoPagamento.FormaDePagamentoBanco)) return "GeneratePixOut";
                    if (tedList.Contains(documentoPagamento.FormaDePagamentoBanco)) return "MoneyTransfer";
                    break;
                case EnumTipoPagamentoOnline.TransferenciaPix: return "GeneratePixOut";
                case EnumTipoPagamentoOnline.PagamentoTed: return "MoneyTransfer";
                case EnumTipoPagamentoOnline.PagamentoBoleto: return "GenerateBoletoOut";
                // Tax documents append DARF or GPS, which gives GeneratePaymentDARF or
                // GeneratePaymentGPS; other forms give a bare GeneratePayment.
                case EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras: return "GeneratePayment" + ObterUrlComplementoTributoPor(documentoPagamento);
            }
            // Reached by any type not handled above, or by a transfer whose bank form is in
            // neither list. The message names the type's description.
            throw new Exception("Tipo " + EnumExtention.GetDescription(documentoPagamento.TipoPagamento) + " de pagamento não permitido para esse layout");
        }

        /// <summary>
        /// Returns the suffix for tax URLs, or an empty string for any form other than DARF normal
        /// and GPS.
        /// </summary>
        private string ObterUrlComplementoTributoPor(DocumentoPagamento documentoTributo)
        {
            switch (documentoTributo.FormaDePagamentoBanco)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal: return "DARF";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps: return "GPS";
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies token, base URI, the three authentication keys and API parameters from
        /// PagamentoOnline into the shared communicator. It must run before bodies are built or
        /// requests are sent.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = PagamentoOnline.Token;
            ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
            // A null parameter list becomes an empty list, so later PartnerId and BusinessUnitId
            // lookups yield an empty string instead of failing.
            ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi ?? new List<IParametroApi>();
        }

        /// <summary>
        /// Throws for collection and boleto payment types, with a message naming the type's
        /// description; other types pass through unchanged.
        /// </summary>
        private void ValidaSeNecessarioTipoDePagamento(DocumentoPagamento documentoPagamento)
        {
            if (documentoPagamento.TipoPagamento == EnumTipoPagamentoOnline.PagamentoArrecadacao ||
                documentoPagamento.TipoPagamento == EnumTipoPagamentoOnline.PagamentoBoleto)
                throw new Exception($"Erro: Modalidade de pagamento [{EnumExtention.GetDescription(documentoPagamento.TipoPagamento)}] não implementada para esse banco");
        }

        /// <summary>
        /// Always throws for this layout, whatever the communicator state.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            throw new Exception("Não implementada para esse Layout");
        }

        /// <summary>
        /// Ignores the web-service response and returns PagamentoOnline itself, whose documents
        /// already hold situations, protocols and errors.
        /// </summary>
        protected override IPagamentoOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return PagamentoOnline;
        }

        /// <summary>
        /// Each name is used both as the parameter name looked up in ParametrosApi and as the JSON
        /// key in every body.
        /// </summary>
        private const string ParametroParceiroId = "PartnerId";
        private const string ParametroEmpresaId = "BusinessUnitId";
    }
}
