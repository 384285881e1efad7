/*
 * Applies an online billing API's reply for one boleto to its local record, and drives batch
 * generation of boletos for documents or installments from a background service. The API reply is
 * read from the first document of the shared _registroOnlineCobranca, so that object must already
 * hold the answer to the query or change before
 * ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi runs. That method branches on the reply
 * status, updates and persists the boleto, writes history and adds refusals and failures to the
 * caller's boletosComExcessao list. GerarBoletoPeloServico first fills blank payment methods from
 * the company default, then resolves contracts per payment method, and only then sends Pix-style
 * documents and per-contract groups to generation.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Conciliacao.WebServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// documentoCobranca and the API reply are separate sources: for boletos already
        /// registered, liquidated or paid by card, identifiers such as NossoNumero and the Pix link
        /// come from documentoCobranca, while status, JSON payloads and, for a transmitted boleto,
        /// identifiers come from the reply. processoRetorno and boletoOuPix only label texts, e.g.
        /// "Consulta" and "Boleto" give "Boleto Consulta Online pela API".
        /// </summary>
        private void ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi(IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoExcecao> boletosComExcessao, DocumentoCobranca documentoCobranca, BoletoDeCobranca boleto, IRegistroOnlineCobrancaApi apiCobranca, string boletoOuPix, IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, Action<int, int, string> barraProgresso, string processoRetorno="Consulta")
        {
            // Only the first reply document is used; an empty DocumentosDeCobranca list makes this
            // indexer throw before the boleto is touched.
            var documentoDeRetornoDaApi = _registroOnlineCobranca.DocumentosDeCobranca[0];

            List<BoletoDeCobranca> boletos;
            // Each case handles the boleto and returns, except a Registrado reply for a boleto in
            // a status that cannot be promoted, which breaks out; reply statuses with no case also
            // fall through to the error handling after the switch.
            switch (documentoDeRetornoDaApi.StatusRegistro)
            {
                case StatusDeBoletoEnum.Registrado:
                    // A boleto sent but not yet confirmed takes its registration data straight
                    // from the reply, including TxIdPix, which the already-registered branch below
                    // does not refresh.
                    if (boleto.StatusEnum == StatusDeBoletoEnum.Transmitido)
                    {
                        boleto.StatusEnum = documentoDeRetornoDaApi.StatusRegistro;
                        boleto.NossoNumero = documentoDeRetornoDaApi.NossoNumero;
                        boleto.QrCodePix = documentoDeRetornoDaApi.QrCodePix;
                        boleto.LinkUrlPix = documentoDeRetornoDaApi.LinkUrlPix;
                        boleto.TxIdPix = documentoDeRetornoDaApi.TxIdPix;

                        // The digitable line is overwritten only when this API enables it;
                        // otherwise the value already on the boleto stays.
                        if (apiCobranca.HabilitaAtualizarCodigoDeBarras)
                            boleto.LinhaDigitavel = documentoDeRetornoDaApi.LinhaDigitavel;

                        // JSON payloads are replaced only by non-empty values, so a reply without
                        // them keeps the previously stored request and response.
                        if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonEnviadoNaApi)) boleto.JsonEnviadoNaApi = documentoDeRetornoDaApi.JsonEnviadoNaApi;
                        if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonRetornoApi)) boleto.JsonRetornoApi = documentoDeRetornoDaApi.JsonRetornoApi;
                        // Helpers take lists because they work on batches, so the single boleto is
                        // wrapped in a one-element list each time.
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, $"{boletoOuPix} {processoRetorno} Online pela API");
                        AtualizarStatusBoleto(new List<BoletoDeCobranca> { boleto }, boleto.StatusEnum, false);

                        return;
                    }

                    // For a boleto already registered, each field is compared with
                    // documentoCobranca and only a differing, non-empty value overwrites it, so a
                    // blank field never erases stored data.
                    if (boleto.StatusEnum == StatusDeBoletoEnum.Registrado)
                    {
                        var houveAlteracao = false;

                        if (boleto.NossoNumero != documentoCobranca.NossoNumero && !String.IsNullOrEmpty(documentoCobranca.NossoNumero))
                        {
                            boleto.NossoNumero = documentoCobranca.NossoNumero;
                            houveAlteracao = true;
                        }                        
                        
                        if (boleto.LinkUrlPix != documentoCobranca.LinkUrlPix && !String.IsNullOrEmpty(documentoCobranca.LinkUrlPix))
                        {
                            boleto.LinkUrlPix = documentoCobranca.LinkUrlPix;
                            houveAlteracao = true;
                        }
                        
                        if (boleto.LinhaDigitavel != documentoCobranca.LinhaDigitavel && !String.IsNullOrEmpty(documentoCobranca.LinhaDigitavel))
                        {
                            boleto.LinhaDigitavel = documentoCobranca.LinhaDigitavel;
                            houveAlteracao = true;
                        }

                        if (boleto.QrCodePix != documentoCobranca.QrCodePix && !String.IsNullOrEmpty(documentoCobranca.QrCodePix))
                        {
                            boleto.QrCodePix = documentoCobranca.QrCodePix;
                            houveAlteracao = true;
                        }


                        // Any non-empty JSON counts as a change even when equal to the stored
                        // text, so a reply carrying payloads always triggers Atualizar.
                        if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonEnviadoNaApi)) { boleto.JsonEnviadoNaApi = documentoDeRetornoDaApi.JsonEnviadoNaApi; houveAlteracao = true; }
                        if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonRetornoApi)) { boleto.JsonRetornoApi = documentoDeRetornoDaApi.JsonRetornoApi; houveAlteracao = true; }

                        // Saving is skipped when nothing differed, but the history entry below is
                        // written either way, so every consultation leaves a trace.
                        if (houveAlteracao)
                            Atualizar(new List<BoletoDeCobranca>{boleto});   
                        
                        
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false,  $"{boletoOuPix} {processoRetorno} Online pela API");
                        return;
                    }

                    // Only boletos in PorEfetuarImpressaoComErro or TransmitidoManualmente are
                    // promoted to Registrado; any other status, Liquidado for instance, breaks to
                    // the generic error path and keeps its status.
                    if (boleto.StatusEnum != StatusDeBoletoEnum.PorEfetuarImpressaoComErro && boleto.StatusEnum != StatusDeBoletoEnum.TransmitidoManualmente)
                        break;

                    boleto.StatusEnum = documentoDeRetornoDaApi.StatusRegistro;
                    if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonEnviadoNaApi)) boleto.JsonEnviadoNaApi = documentoDeRetornoDaApi.JsonEnviadoNaApi;
                    if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonRetornoApi)) boleto.JsonRetornoApi = documentoDeRetornoDaApi.JsonRetornoApi;
                    // The history text is the first registration error of the reply, or null when
                    // that list is empty.
                    GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, documentoDeRetornoDaApi.ErrosRegistro.FirstOrDefault());
                    AtualizarStatusBoleto(new List<BoletoDeCobranca> { boleto }, boleto.StatusEnum, false);
                    return;

                case StatusDeBoletoEnum.Liquidado:
                    // A boleto already in any of these statuses is refused and reported instead of
                    // written off, so a repeated consultation of a Liquidado boleto does not
                    // liquidate it twice.
                    var statuSAceitaLiquidacao = new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.Liquidado, StatusDeBoletoEnum.Cancelado, StatusDeBoletoEnum.Baixado, StatusDeBoletoEnum.Cartorio, StatusDeBoletoEnum.LiquidadoApartirDoMovimento, StatusDeBoletoEnum.EnvioCartao };

                    if (statuSAceitaLiquidacao.Contains(boleto.StatusEnum))
                    {
                        // The message goes through MaxLength(400) before it reaches the exception
                        // list and the history.
                        var erroLiquidacao = $"Erro: [{boletoOuPix} com status {boleto.StatusEnum.GetDescription()} não pode ser Liquidado] pela {processoRetorno} online do {boletoOuPix}".MaxLength(400);
                        boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroLiquidacao));
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroLiquidacao);
                    }
                    else
                    {
                        // The previous online error is cleared first, so a successful run leaves
                        // no stale message; the catch below sets it again on failure.
                        boleto.ErroProcessamentoOnLine = string.Empty;
                        boletos = new List<BoletoDeCobranca> { boleto };
                        
                        // The status before liquidation is kept so the catch can restore it if
                        // ProcessarBaixaBoleto, the history or Atualizar throws.
                        var statusBoleto = boleto.StatusEnum;
                        try
                        {
                            // Identifiers are synced from documentoCobranca before the write-off
                            // so the boleto passed to ProcessarBaixaBoleto already carries them;
                            // QrCodePix is not synced in this branch.
                            if (boleto.NossoNumero != documentoCobranca.NossoNumero && !String.IsNullOrEmpty(documentoCobranca.NossoNumero))
                            {
                                boleto.NossoNumero = documentoCobranca.NossoNumero;
                            }                        
                    
                            if (boleto.LinkUrlPix != documentoCobranca.LinkUrlPix && !String.IsNullOrEmpty(documentoCobranca.LinkUrlPix))
                            {
                                boleto.LinkUrlPix = documentoCobranca.LinkUrlPix;
                            }
                    
                            if (boleto.LinhaDigitavel != documentoCobranca.LinhaDigitavel && !String.IsNullOrEmpty(documentoCobranca.LinhaDigitavel))
                            {
                                boleto.LinhaDigitavel = documentoCobranca.LinhaDigitavel;
                            }

                            if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonEnviadoNaApi)) boleto.JsonEnviadoNaApi = documentoDeRetornoDaApi.JsonEnviadoNaApi;
                            if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonRetornoApi)) boleto.JsonRetornoApi = documentoDeRetornoDaApi.JsonRetornoApi;

                            // The write-off receives the occurrence from documentoCobranca and
                            // reports progress through barraProgresso.
                            servicoRetorno.ProcessarBaixaBoleto(contaCorrente, boletos, documentoCobranca.OcorrenciaCobranca, contrato, barraProgresso);

                            // Status becomes Liquidado only after the write-off returns,
                            // overriding whatever the write-off set on it.
                            boleto.StatusEnum = StatusDeBoletoEnum.Liquidado;
                            GerarHistoricoBoleto(boletos, false, $"Liquidação de {boletoOuPix} pela {processoRetorno} Online da API");
                            Atualizar(boletos);
                        }
                        catch (Exception ex)
                        {
                            // On failure the boleto is listed with the caught exception, its
                            // status is rolled back to the snapshot and the message is kept in
                            // ErroProcessamentoOnLine before saving, so it is not left in a final
                            // status that would make the check above refuse a later reply.
                            boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, ex));
                            GerarHistoricoBoleto(boletos, false, $"Erro [{ex.Message}] ao processar a liquidação do {boletoOuPix} pela {processoRetorno} Online da API");
                            boletos.ForEach(b =>
                            {
                                b.StatusEnum = statusBoleto;
                                b.ErroProcessamentoOnLine = ex.Message;
                            });

                            Atualizar(boletos);
                        }                        
                    }

                    return;
                
                // A card-payment reply follows the liquidation flow, but also requires a card
                // number and ends in status EnvioCartao.
                case StatusDeBoletoEnum.EnvioCartao:
                    var erroBaixa = $"Erro: [{boletoOuPix} com status {boleto.StatusEnum.GetDescription()} não pode ser Liquidado] pela {processoRetorno} online do {boletoOuPix}".MaxLength(400);
                    
                    var statuPeriteBaixaComCartao = new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.Liquidado, StatusDeBoletoEnum.Cancelado, StatusDeBoletoEnum.Baixado, StatusDeBoletoEnum.Cartorio, StatusDeBoletoEnum.LiquidadoApartirDoMovimento, StatusDeBoletoEnum.EnvioCartao };

                    // Boletos already in a final status, EnvioCartao included, are refused with
                    // erroBaixa and nothing on the boleto is changed or saved.
                    if (statuPeriteBaixaComCartao.Contains(boleto.StatusEnum))
                    {
                        boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroBaixa));
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroBaixa);
                    }
                    else
                    {
                        boleto.ErroProcessamentoOnLine = string.Empty;
                        boletos = new List<BoletoDeCobranca> { boleto };

                        var statusBoleto = boleto.StatusEnum;
                        try
                        {
                            if (boleto.NossoNumero != documentoCobranca.NossoNumero && !string.IsNullOrEmpty(documentoCobranca.NossoNumero))
                            {
                                boleto.NossoNumero = documentoCobranca.NossoNumero;
                            }

                            if (boleto.LinkUrlPix != documentoCobranca.LinkUrlPix && !string.IsNullOrEmpty(documentoCobranca.LinkUrlPix))
                            {
                                boleto.LinkUrlPix = documentoCobranca.LinkUrlPix;
                            }

                            // This branch syncs TxIdPix, and leaves the digitable line untouched.
                            if (boleto.TxIdPix != documentoCobranca.TxIdPix && !string.IsNullOrEmpty(documentoCobranca.TxIdPix))
                            {
                                boleto.TxIdPix = documentoCobranca.TxIdPix;
                            }

                            if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonEnviadoNaApi)) boleto.JsonEnviadoNaApi = documentoDeRetornoDaApi.JsonEnviadoNaApi;
                            if (!string.IsNullOrEmpty(documentoDeRetornoDaApi.JsonRetornoApi)) boleto.JsonRetornoApi = documentoDeRetornoDaApi.JsonRetornoApi;

                            // A missing card number stops the write-off from inside the try: the
                            // boleto is reported and logged, but Atualizar is not called, so the
                            // identifier and JSON changes made above stay only in memory. A null
                            // OcorrenciaCobranca or OcorrenciaCobrancaCartao throws here and is
                            // handled by the catch.
                            if (string.IsNullOrEmpty(documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.NumeroDoCartao))
                            {
                                var erroBaixaEnvioDeCartaoNumeroDoCartao = $"Erro: [O número do cartão do não pode ser em branco ou nulo] pela  {processoRetorno} online do {boletoOuPix}";
                                boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroBaixaEnvioDeCartaoNumeroDoCartao));
                                GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroBaixaEnvioDeCartaoNumeroDoCartao);
                                return;
                            }

                            servicoRetorno.ProcessarBaixaBoleto(contaCorrente, boletos, documentoCobranca.OcorrenciaCobranca, contrato, barraProgresso);

                            // The boleto ends in EnvioCartao rather than Liquidado; the history
                            // text is the same as for a liquidation.
                            boleto.StatusEnum = StatusDeBoletoEnum.EnvioCartao;
                            GerarHistoricoBoleto(boletos, false, $"Liquidação de {boletoOuPix} pela {processoRetorno} Online da API");
                            Atualizar(boletos);
                        }
                        catch (Exception ex)
                        {
                            boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, ex));
                            GerarHistoricoBoleto(boletos, false, $"Erro [{ex.Message}] ao processar a liquidação do {boletoOuPix} pela {processoRetorno} Online da API");
                            // As in the liquidation branch, the status is restored and the error
                            // message stored before saving.
                            boletos.ForEach(b =>
                            {
                                b.StatusEnum = statusBoleto;
                                b.ErroProcessamentoOnLine = ex.Message;
                            });

                            Atualizar(boletos);
                        }
                    }

                    return;
                
                case StatusDeBoletoEnum.Cancelado:

                    // The same final statuses block cancellation, so a boleto already cancelled or
                    // liquidated is reported instead of cancelled again.
                    var statusAceitoParaCancelar = new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.Liquidado, StatusDeBoletoEnum.Cancelado, StatusDeBoletoEnum.Baixado, StatusDeBoletoEnum.Cartorio, StatusDeBoletoEnum.LiquidadoApartirDoMovimento, StatusDeBoletoEnum.EnvioCartao };

                    if (statusAceitoParaCancelar.Contains(boleto.StatusEnum))
                    {
                        var erroCancelamento = $"Erro: [{boletoOuPix} com status {boleto.StatusEnum.GetDescription()} não pode ser cancelado] pela {processoRetorno} online do {boletoOuPix}".MaxLength(400);
                        boletosComExcessao.AddRange(ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroCancelamento));
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroCancelamento);
                    }
                    else
                    {
                        // Cancellation goes through the repository by boleto Codigo, with the
                        // first error of documentoCobranca as reason, which is null when that list
                        // is empty.
                        _todosOsBoletosDeCobranca.Cancelar(new List<int> { boleto.Codigo }, documentoCobranca.ErrosRegistro.FirstOrDefault());
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, documentoCobranca.ErrosRegistro.FirstOrDefault());
                    }

                    return;

                // An error reply both marks the boleto PorEfetuarImpressaoComErro and lists it as
                // an exception; unlike other branches, JSON is copied from documentoCobranca
                // unconditionally, empty values included.
                case StatusDeBoletoEnum.PorEfetuarImpressaoComErro:
                    boleto.StatusEnum = documentoDeRetornoDaApi.StatusRegistro;
                    // Errors are joined with commas, e.g. ["A","B"] gives "A,B", then wrapped in
                    // the message and passed through MaxLength(400).
                    var erroPorEfetuar = String.Join(",", documentoDeRetornoDaApi.ErrosRegistro.Select(x => x));
                    boleto.JsonEnviadoNaApi = documentoCobranca.JsonEnviadoNaApi;
                    boleto.JsonRetornoApi = documentoCobranca.JsonRetornoApi;
                    var erroPorEfetuappar = $"Erro: [{erroPorEfetuar}] no(a) {processoRetorno} online do {boletoOuPix}".MaxLength(400);
                    GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroPorEfetuappar);
                    AtualizarStatusBoleto(new List<BoletoDeCobranca> { boleto }, boleto.StatusEnum, false);
                    var boletosExcecao = ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroPorEfetuappar);
                    boletosComExcessao.AddRange(boletosExcecao);
                    return;
            }

            // Reached by reply statuses without a case and by Registrado replies for boletos that
            // cannot be promoted; the status is kept, the errors go to history and the exception
            // list, and no save is made here.
            var erroExcessao = String.Join(",", documentoDeRetornoDaApi.ErrosRegistro.Select(x => x));
            var erroExcecao = $"Erro: [{erroExcessao}] no(a) {processoRetorno} online do {boletoOuPix}".MaxLength(400);
            boleto.JsonEnviadoNaApi = documentoCobranca.JsonEnviadoNaApi;
            boleto.JsonRetornoApi = documentoCobranca.JsonRetornoApi;
            GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false, erroExcecao);
            var baleto = ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null, erroExcecao);
            boletosComExcessao.AddRange(baleto);
        }
        
        /// <summary>
        /// Reduces installments to one entry per document, keyed by DocumentoId, document type and
        /// partner code, keeping the first occurrence. Manual accounting entries are exempt and
        /// each keeps its own ParcelaId; every other kept entry gets NaoBuscarPorParcela. The
        /// caller's variable is replaced through ref by new objects, so the original entries are
        /// not modified.
        /// </summary>
        private void RemoveParcelasDoDocumento(ref List<DocumentoOuParcela> documentoOuParcelas)
        {
            var listaDeDocumentos = new List<DocumentoOuParcela>();
            documentoOuParcelas.ForEach(x =>
            {
                // The lookup runs against copies already added, which carry the same key fields;
                // e.g. installments 1, 2 and 3 of document 10 for partner 5 collapse into the
                // entry built from installment 1.
                if (listaDeDocumentos.Exists(d => d.DocumentoId == x.DocumentoId &&
                                                  d.TipoDeDocumentoEnum == x.TipoDeDocumentoEnum &&
                                                  d.ParceiroCodigo == x.ParceiroCodigo) && !(x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)) return;

                // Only the properties listed are copied; any other property of the new object
                // keeps its default value.
                var documentoOuParcela = new DocumentoOuParcela
                {
                    EmpresaId = x.EmpresaId,
                    DocumentoId = x.DocumentoId,
                    TipoDeDocumentoEnum = x.TipoDeDocumentoEnum,
                    BancoDeDados = x.BancoDeDados,
                    ParceiroNome = x.ParceiroNome,
                    ParceiroCodigo = x.ParceiroCodigo,
                    TentativaDeGeracaoDeBoleto = x.TentativaDeGeracaoDeBoleto,
                    BoletoSalvoPeloServico = x.BoletoSalvoPeloServico,
                    ContratoBancario = x.ContratoBancario,
                    DanfeImpressoPeloServico = x.DanfeImpressoPeloServico,
                    ModeloDaNota = x.ModeloDaNota,
                    FormaDePagamento = x.FormaDePagamento,
                    SerialDaNota = x.SerialDaNota,
                    SerieStr = x.SerieStr,
                    ParcelaId = x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual ? x.ParcelaId : NaoBuscarPorParcela
                };

                listaDeDocumentos.Add(documentoOuParcela);
            });

            // Reassigning the ref parameter makes the caller see the reduced list.
            documentoOuParcelas = listaDeDocumentos;

        }

        private void VerificaSeExisteDocumentoNaLista(List<DocumentoOuParcela> documentoOuParcelas)
        {
            // An empty selection raises an Exception with this message, stopping generation before
            // any work.
            if (documentoOuParcelas.IsEmpty()) throw new Exception("Não há documentos selecionados.");
        }

        /// <summary>
        /// Errors from any step end the whole run and are passed to logDeErroServico instead of
        /// being rethrown; with no callback they are dropped. chamadoPeloServico is forwarded to
        /// GerarBoleto but not to the grouped path.
        /// </summary>
        public void GerarBoletoPeloServico(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentoOuParcelas, bool chamadoPeloServico = true, Action<string, object> logDeErroServico = null)
        {
            // Kept in the shared LogDeErroServico, which each call replaces, with null when no
            // callback is given.
            LogDeErroServico = logDeErroServico;

            try
            {
                // Payment methods must be defaulted before contracts are resolved; otherwise
                // documents with a blank method get no contract and are skipped by the grouping
                // below.
                PreencherFormaDePagamentoCasoNecessario(documentoOuParcelas, empresaLocal);

                PreencherContratoCasoNecessario(documentoOuParcelas, empresaLocal);

                // Documents paid by Pix, Pix transfer or payment order are generated together in
                // one call, whether or not they received a contract.
                var boletos = documentoOuParcelas
                    .Where(x => !string.IsNullOrEmpty(x.FormaDePagamento) &&
                                (x.FormaDePagamento == GeracaoBoleto.FormaDePagamentoPix || 
                                 x.FormaDePagamento == GeracaoBoleto.FormaDePagamentoTransferenciaPix || 
                                 x.FormaDePagamento == GeracaoBoleto.FormaDePagamentoOrdemDePagamento))
                    .ToList();

                if (boletos.Any()) GerarBoleto(boletos, empresaLocal, 0, 0, 0, default(DateTime), 0, chamadoPeloServico);

                // Grouping uses ContratoBancario equality; because PreencherContratoCasoNecessario
                // assigns one fetched contract per payment method, documents of the same method
                // land in the same group. Documents without a contract are not generated in this
                // loop.
                var documentosAgrupadosPorContrato =
                    documentoOuParcelas.Where(x => x.ContratoBancario != null)
                        .GroupBy(x => x.ContratoBancario).ToList();

                foreach (var documentosAgrupadosPorContratoBanario in documentosAgrupadosPorContrato)
                {
                    // Contracts flagged to group by partner and due date produce combined boletos
                    // that must be saved explicitly; other groups go through GerarBoleto one
                    // contract at a time.
                    if (documentosAgrupadosPorContratoBanario.Key != null && documentosAgrupadosPorContratoBanario.Key.AgruparBoletoGeracaoAutomaticaParceiroEVencimento)
                    {
                        // Only Item1 of the returned tuple is saved.
                        var boletosAgrupados = GerarBoletoAgrupado(documentosAgrupadosPorContratoBanario.ToList(), empresaLocal, 0, 0, 0, default(DateTime), true, true, 0, true, null, false);

                        SalvarBoletoAgrupado(boletosAgrupados.Item1);
                    }
                    else GerarBoleto(documentosAgrupadosPorContratoBanario.ToList(), empresaLocal, 0, 0, 0, default(DateTime), 0, chamadoPeloServico);
                }
            }
            catch (Exception ex)
            {
                LogDeErroServico?.Invoke($"Erro: {ex.Message}", ex);
            }
        }
        
        /// <summary>
        /// Looks up one contract per distinct non-empty payment method; a null result leaves the
        /// documents' current contract as it is, while a found one overwrites any contract already
        /// set.
        /// </summary>
        private void PreencherContratoCasoNecessario(List<DocumentoOuParcela> documentoOuParcelas, EmpresaLocal empresaLocal)
        {
            var documentosAgrupados = documentoOuParcelas.Where(d => !string.IsNullOrEmpty(d.FormaDePagamento)).GroupBy(d => d.FormaDePagamento);
            foreach (var documentosAgrupadosPorFormaDePagamento in documentosAgrupados)
            {
                // Exceptions from this lookup propagate; inside GerarBoletoPeloServico they abort
                // the run and go to the error callback.
                var contratoBancario = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaLocal, documentosAgrupadosPorFormaDePagamento.Key);
                documentosAgrupadosPorFormaDePagamento.ToList().ForEach(c =>
                {
                    if (contratoBancario != null && c.FormaDePagamento == documentosAgrupadosPorFormaDePagamento.Key) c.ContratoBancario = contratoBancario;
                });
            }
        }

        /// <summary>
        /// Documents with a blank payment method inherit the company default; when the company has
        /// none, the list is left unchanged and those documents later receive no contract.
        /// </summary>
        private void PreencherFormaDePagamentoCasoNecessario(List<DocumentoOuParcela> documentoOuParcelas, EmpresaLocal empresaLocal)
        {
            if (!string.IsNullOrEmpty(empresaLocal.FormaDePagamento))
            {
                documentoOuParcelas.Where(d => string.IsNullOrEmpty(d.FormaDePagamento)).ToList().ForEach(d =>
                {
                    d.FormaDePagamento = empresaLocal.FormaDePagamento;
                });
            }
        }
    }
}
