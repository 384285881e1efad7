/*
 * Recalculates the digitable line (linha digitável) of collection slips against their bank
 * contracts, checks whether a slip may be cancelled, and sends slips by e-mail or WhatsApp.
 * RecalcularLinhaDigitavelBoleto reloads the stored slips, groups them by contract, resolves the
 * account and company, lets the account calculate the lines, and writes back only those that
 * changed. ObterEmpresaLocalDoContrato supplies the company, first from a preloaded list and then
 * from storage. Sending handles manual accounting entries and standalone slips through their own
 * senders, then sends the remaining slips once per distinct document. That last phase shares the
 * _progressoContador field for progress and the ChamadoPeloServico flag for error handling.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        #region RecalcularLinhaDigitavelBoleto.
        
        /// <summary>
        /// Callers pass slips that need at least Codigo, and optionally a newer NossoNumero.
        /// Results are stored, unless atualizarNoBanco is false, and are also copied back onto the
        /// caller's objects.
        /// </summary>
        public void RecalcularLinhaDigitavelBoleto(List<BoletoDeCobranca> boletosDeCobrancas, Action<int, string> barraDeProgresso = null, bool atualizarNoBanco = true, bool ehRemessa = false, IContaCorrenteCobranca contaCorrente = null, ContratoBancario contrato = null, bool ehRetorno = false)
        {
            // Counts every checked document, changed or not. Progress is reported with the value
            // before the increment, so the first slip reports 0.
            var contador = 0;
            // Works on freshly loaded copies. A code with no stored slip simply drops out here.
            var boletosGerados = this.ObterPor(boletosDeCobrancas.Select(x => x.Codigo).ToList());
            boletosGerados.ForEach(boleto =>
            {
                var boletoExistente = boletosDeCobrancas.FirstOrDefault(b => b.Codigo == boleto.Codigo);
                if (boletoExistente == null) { return; }

                // A non-empty NossoNumero from the caller overrides the stored one, so the
                // calculation uses the caller's number. Null or empty keeps the stored value.
                if (!string.IsNullOrEmpty(boletoExistente?.NossoNumero) && boletoExistente?.NossoNumero != boleto.NossoNumero)
                    boleto.NossoNumero = boletoExistente?.NossoNumero;
            });

            var empresasLocais = new List<EmpresaLocal>();
            // With an explicit contract, only that contract's company is used. Otherwise every
            // distinct EmpresaId among the loaded slips is fetched in one call.
            if (contrato == null)
            {
                var empresaLocalIds = boletosGerados.GroupBy(b => b.EmpresaId).Select(b => b.Key).ToList();
                empresasLocais = _servicoDeEmpresaLocal.ObterPor(empresaLocalIds);
            }
            else
            {
                empresasLocais.Add(contrato.EmpresaLocal);
            }

            // When contrato is supplied, every group uses it whatever its ContratoId key.
            // Otherwise each group loads its own contract.
            foreach (var boletos in boletosGerados.GroupBy(x => x.ContratoId))
            {
                var contratoConta = contrato ?? _servicoDeContratoBancario.ObterPor(boletos.Key, true);

                // An explicit account wins. Otherwise the account comes from the contract's
                // modality, and ehRemessa is passed through.
                var contaCorrenteCobranca = contaCorrente ?? ObterContaCorrente(contratoConta, contratoConta.ModalidadeId, ehRemessa);
                var empresaLocal = contrato?.EmpresaLocal ?? ObterEmpresaLocalDoContrato(empresasLocais, contratoConta);
                var documentosDeCobrancas = ObterDocumentosDeCobranca(contratoConta, contaCorrenteCobranca, boletos.ToList(), empresaLocal, ehRemessa);
                // The account fills in LinhaDigitavel on the documents built for this group. The
                // comparison below relies on that.
                contaCorrenteCobranca.CalcularBoleto(documentosDeCobrancas);
                
                foreach (var documento in documentosDeCobrancas)
                {
                    // Documents are matched back to slips by control number. A document with no
                    // matching slip is skipped without advancing the counter.
                    var boleto = boletosGerados.FirstOrDefault(x => x.NumeroDeControle == documento.NumeroControle);
                    if (boleto == null) { continue; }

                    var mensagem = "Verificando o boleto de Nosso Número [" + boleto.NossoNumero + "]";

                    barraDeProgresso?.Invoke(contador, mensagem);
                    contador++;
                    // An unchanged line ends processing for this slip, so it is neither persisted
                    // nor flagged as recalculated.
                    if (boleto.LinhaDigitavel != null && boleto.LinhaDigitavel.Equals(documento?.LinhaDigitavel))
                        continue;

                    mensagem = "Recalculado a linha digitável do boleto de Nosso Número [" + boleto.NossoNumero + "]";
                    barraDeProgresso?.Invoke(contador, mensagem);

                    boleto.LinhaDigitavel = documento?.LinhaDigitavel;
                    boleto.LinhaDigitavelRecalculada = true;
                    // Each changed slip is saved on its own, one call per slip, as soon as it is
                    // found.
                    if (atualizarNoBanco)
                        this._todosOsBoletosDeCobranca.Atualizar(new List<BoletoDeCobranca>() { boleto });

                    // Mirrors the new line into the caller's instance, so the caller sees the
                    // change even when nothing is saved.
                    var boletoDeCobranca = boletosDeCobrancas.FirstOrDefault(b => b.Codigo == boleto.Codigo);
                    if (boletoDeCobranca == null) { continue; }

                    boletoDeCobranca.LinhaDigitavel = documento?.LinhaDigitavel;
                    boletoDeCobranca.LinhaDigitavelRecalculada = true;
                }
            }
        }
        
        /// <summary>
        /// Prefers the preloaded list and falls back to a single lookup. It throws when the
        /// contract's company does not exist.
        /// </summary>
        private EmpresaLocal ObterEmpresaLocalDoContrato(List<EmpresaLocal> empresasLocais, ContratoBancario contratoBancario)
        {
            var empresaLocal = empresasLocais.FirstOrDefault(f => f.Codigo == contratoBancario.EmpresaId);
            if (empresaLocal != null)
                return empresaLocal;

            empresaLocal = _servicoDeEmpresaLocal.ObterPor(contratoBancario.EmpresaId);
            if (empresaLocal == null)
            {
                throw new Exception($"A empresa [{contratoBancario.EmpresaId}] do contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] não foi encontrada!");
            }

            return empresaLocal;
        }

        #endregion RecalcularLinhaDigitavelBoleto.

        #region ValidarCancelarTitulo.

        /// <summary>
        /// Only the listed statuses block cancellation. Any other status returns without error.
        /// </summary>
        private void ValidaSePodeCancelarBoleto(BoletoDeCobranca boletoDeCobranca)
        {
            switch (boletoDeCobranca.StatusEnum)
            {
                case StatusDeBoletoEnum.Enviado:
                case StatusDeBoletoEnum.BoletoEnviado:
                case StatusDeBoletoEnum.Cancelado:
                case StatusDeBoletoEnum.ErroImportacao:
                case StatusDeBoletoEnum.Expurgado:
                case StatusDeBoletoEnum.Reenviado:
                case StatusDeBoletoEnum.EnviadoPorEmail:
                case StatusDeBoletoEnum.BoletoComErroNoEnvioDoEmail:
                    throw new Exception($"Não é possível cancelar o título [{boletoDeCobranca.Codigo}] com status [{boletoDeCobranca.StatusEnum.GetDescription()}]!");

                // Already cancelled in SAP gets its own message instead of the generic status
                // error.
                case StatusDeBoletoEnum.CanceladoNoSap:
                    throw new Exception("Título [{0}] já foi cancelado !".Fmt(boletoDeCobranca.Codigo));
            }
        }

        #endregion ValidarCancelarTitulo.

        #region EnviarBoletoPorEmail.
        
        /// <summary>
        /// Returns the documents that have no slip yet, are not manual accounting entries, and
        /// whose model, uppercased, is in the allowed NFS-e, NF 21, NF 22 and NF-e lists.
        /// </summary>
        private List<DocumentoOuParcela> ObterDocumentosSemBoletos(IEnumerable<DocumentoOuParcela> documentoOuParcelas, List<BoletoDeCobranca> boletosDeCobranca)
        {
            var modelosPermitidos = new List<string>();
            modelosPermitidos.AddRange(_servicoDeDanfeXml.ModelosNfse);
            modelosPermitidos.AddRange(_servicoDeDanfeXml.ModeloNf22);
            modelosPermitidos.AddRange(_servicoDeDanfeXml.ModeloNf21);
            modelosPermitidos.AddRange(_servicoDeDanfeXml.ModelosNfe);

            // A slip that is not grouped contributes its own document. A grouped slip contributes
            // the document of each of its parcels.
            var documentosIds = boletosDeCobranca.Where(b => !b.ParcelasAgrupadas).SelectMany(m => new List<IdDoDocumento>() { new IdDoDocumento() { DocumentoId = m.DocumentoId, TipoDoDocumento = m.TipoDeDocumento } }).ToList();
            var parcelaIds = boletosDeCobranca.Where(b => b.ParcelasAgrupadas).SelectMany(b => b.Parcelas).SelectMany(p => new List<IdDoDocumento>() { new IdDoDocumento() { DocumentoId = p.DocumentoId, TipoDoDocumento = p.TipoDocumento } }).ToList();
            documentosIds.AddRange(parcelaIds);

            // Matching needs both id and type. For example, a slip for document 10 of type 13
            // excludes document 10 of type 13, but not document 10 of another type.
            return documentoOuParcelas
                                                .Where(n => 
                                                        !documentosIds.Any(d => d.DocumentoId == n.DocumentoId && d.TipoDoDocumento == (int)n.TipoDeDocumentoEnum) && 
                                                        n.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual &&
                                                        modelosPermitidos.Contains(n.ModeloDaNota?.ToUpper())
                                                        )
                                                .ToList();
        }

        /// <summary>
        /// Returns one BoletoExcecao entry per slip whose send failed, except in service mode,
        /// where failures are only logged.
        /// </summary>
        private List<BoletoExcecao> EnviarBoletosBoletoDeLancamentoContabilEComDanfe(EmpresaLocal empresaLocal, ParametroCobranca parametroCobranca, Dictionary<int, DocumentoOuParcela> boletosComNota, List<BoletoDeCobranca> boletosDeCobranca, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false)
        {
            var boletosExcecao = new List<BoletoExcecao>();
            var boletosDeCobrancaLancamentoContabil = boletosDeCobranca.Where(x => !x.ParcelasAgrupadas && x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual);

            #region EnviarBoletosDeLancamentoContabil

            var relatoriosModeloDeFatura = new List<RelatorioModeloFatura>();

            // The PDFs are built once for all slips, and relatoriosModeloDeFatura is filled as
            // they are built. All three phases below share both.
            var pdfParaEnvio = this.ObterBoletosParaImpressao(boletosDeCobranca, relatoriosModeloDeFatura);
            if (boletosDeCobrancaLancamentoContabil.Any())
            {
                // Receives the full slip list rather than the filtered one, together with the
                // shared PDFs and reports.
                boletosExcecao.AddRange(EnviarBoletosDeLancamentoContabil(empresaLocal, boletosDeCobranca, pdfParaEnvio, relatoriosModeloDeFatura, progressoArgs, templateEmail, enviarPorWhatsApp));
            }

            #endregion

            #region EnviarBoletosDeBoletoAvulso

            var boletosDeCobrancaBoletoAvulso = boletosDeCobranca.Where(x => !x.ParcelasAgrupadas && x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso);
            if (boletosDeCobrancaBoletoAvulso.Any())
            {
                boletosExcecao.AddRange(EnviarBoletosDeBoletoAvulso(empresaLocal, boletosDeCobranca, pdfParaEnvio, relatoriosModeloDeFatura, progressoArgs, templateEmail, enviarPorWhatsApp));
            }

            #endregion

            #region EnviarOutrosBoletos

            //Outros boletos de lançamentos contabeis e boletos avulsos devem ser desconsiderados pois ja foram enviados
            var tipoDeDocumentoParaNaoEnviar = new List<TipoDeDocumentoDeBoletoEnum>() { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            // Excludes both types regardless of ParcelasAgrupadas, because the comment above
            // treats them as already sent.
            var outrosBoletos = boletosDeCobranca.Where(b => !tipoDeDocumentoParaNaoEnviar.Contains(b.TipoDeDocumentoEnum)).ToList();

            // With no remaining slips, only the exceptions from the earlier phases are returned.
            if (!outrosBoletos.Any()) { return boletosExcecao; }

            // Loads the SAP documents for every slip with a note in a single query, so the loop
            // does no per-document lookups.
            var documentoIds = boletosComNota.Select(d => new IdDoDocumento { DocumentoId = d.Value.DocumentoId, TipoDoDocumento = (int)d.Value.TipoDeDocumentoEnum });
            var documentosPorEmpresaLocalECodigo = _todosOsDocumentosDoSap.ObterPor(empresaLocal, documentoIds.ToArray());
            // Grouping by the value gives one pass per distinct DocumentoOuParcela, as that type's
            // equality defines it. Each document is therefore sent once, with all its slips
            // together.
            var documentosIds = boletosComNota.GroupBy(g => g.Value).Select(x => x.Key).ToList();

            foreach (var documentoOuParcela in documentosIds)
            {
                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Enviando boleto para o documento {documentoOuParcela.DocumentoId}");
                // Collects the slip codes that belong to this document and type. A ParcelaId of
                // zero or less takes every parcel; a positive ParcelaId keeps only that parcel.
                var boletosIds = boletosComNota.Where(x =>
                                                         x.Value.DocumentoId == documentoOuParcela.DocumentoId &&
                                                         x.Value.TipoDeDocumentoEnum == documentoOuParcela.TipoDeDocumentoEnum &&
                                                         (documentoOuParcela.ParcelaId <= 0 || x.Value.ParcelaId == documentoOuParcela.ParcelaId)).Select(x => x.Key).ToList();

                var documento = documentosPorEmpresaLocalECodigo.FirstOrDefault(d => d.DocumentoId == documentoOuParcela.DocumentoId && d.DocumentoTipo == (int)documentoOuParcela.TipoDeDocumentoEnum);

                var boletos = pdfParaEnvio.Where(b => boletosIds.Contains(b.Key.Codigo)).ToList();

                var informacoesParcelas = this.ObterMensagemInformacaoParcela(boletos.Select(b => b.Key).ToList());

                // Stamps the SAP document, parcel summary and opening and closing notes onto each
                // slip, for use when the message is built. The document may be null if SAP
                // returned none.
                boletos.ForEach(b => { b.Key.DocumentoSap = documento; b.Key.InformacoesParcelas = informacoesParcelas; b.Key.ObservacaoAbertura = documento?.ObservacaoAbertura; b.Key.ObservacaoEncerramento = documento?.ObservacaoEncerramento; });

                // Used only on failure, to mark and report the slips of this document.
                var outrosBoletosPorDocumento = outrosBoletos.Where(b => b.DocumentoId == documentoOuParcela.DocumentoId && b.TipoDeDocumento == (int)documentoOuParcela.TipoDeDocumentoEnum).ToList();
                try
                {
                    bool enviado = false;
                    if(enviarPorWhatsApp)
                    {
                        enviado = _servicoWhatsAppMensagem.EnviarMensagem(empresaLocal, documentoOuParcela, boletos, relatoriosModeloDeFatura, parametroCobranca, ChamadoPeloServico, templateEmail);
                    } else
                    {
                        enviado = _servicoDeEnvioDeEmail.EnviarEmail(empresaLocal, documentoOuParcela, boletos, relatoriosModeloDeFatura, parametroCobranca, ChamadoPeloServico, templateEmail);
                    }

                    // A false result leaves the slips' status and history untouched, but the
                    // progress counter still advances.
                    if (enviado)
                    {
                        var boletoDeCobrancas = this.ObterPor(boletosIds);
                        // The sent status, the recurring mark, the history and the SAP DANFE
                        // status commit together, and only once Complete is reached.
                        using (var controle = this._controleDeTransacao.Crie())
                        {
                            this._todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmail(boletosIds);
                            // Recurring sends are marked only when a template is in use and it has
                            // DiasParaEnvioAutomatico set.
                            if (UtilizarTemplateEmail(templateEmail) && templateEmail.DiasParaEnvioAutomatico) this._todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmailRecorrente(boletosIds.ToList());
                            this.GerarHistoricoBoleto(boletoDeCobrancas, true, (enviarPorWhatsApp ? "Envio do Boleto por WhatsApp" : "Envio do Boleto por e-mail"), templateEmail);
                            // The document's DANFE/boleto/XML status is updated only for sends
                            // without a template.
                            if (!UtilizarTemplateEmail(templateEmail)) this._todosOsDocumentosDoSap.AtualizarStatusDanfeBoletoXml(empresaLocal, documentoOuParcela);
                            controle.Complete();
                        }
                    }
                    _progressoContador++;
                }
                catch (Exception ex)
                {
                    // Errors are recorded for the remaining slips of this document, and the loop
                    // moves on to the next document.
                    this._todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(outrosBoletosPorDocumento.Select(x => x.Codigo).ToList());
                    this.GerarHistoricoErroBoletosEnvioTemplateEmail(outrosBoletosPorDocumento, ex.Message, templateEmail);
                    _progressoContador++;
                    // In service mode the error is logged and the loop continues. Otherwise the
                    // failed slips are collected for the caller.
                    if (ChamadoPeloServico)
                    {
                        this.LogDeErroServico?.Invoke("Erro: " + ex.Message, ex);
                        continue;
                    }

                    var boletosExcecoes = ObterBoletosExcecao(outrosBoletosPorDocumento, ex);
                    boletosExcecao.AddRange(boletosExcecoes);
                }
            }
            #endregion

            // Combines the exceptions from all three phases.
            return boletosExcecao;
        }

        #endregion EnviarBoletoPorEmail.
    }
}
