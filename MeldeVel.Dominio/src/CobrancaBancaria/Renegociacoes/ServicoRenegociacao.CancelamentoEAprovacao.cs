/*
 * Approves and cancels debt renegotiations, issuing or undoing bank slips and ERP documents
 * according to the ProcessoAlternativoContabilizacaoRenegociacao setting. With it off, approval
 * creates a receivable, an outgoing invoice and an internal reconciliation. With it on, approval
 * issues slips per proposal, tied to a charges journal entry. Approval runs a value-limit filter,
 * then a signature filter, then AprovarRenegociacao, which handles each renegotiation in its own
 * transaction and saves every result in one final transaction. The ids that approval writes back
 * (CodigoContaAReceber, DocumentoId, proposal NumeroDeControle and LancamentoEncargosId) are what
 * the cancellation helpers read later to find what to undo.
 */
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Dominio.Sbo.ReconciliacoesInterna;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao: IServicoRenegociacao
    {
        /// <summary>
        /// Cancels the still-active slips of a renegotiation's proposals and returns, through the
        /// out list, the proposals whose charges journal entries should be reversed. With the
        /// alternative accounting process off, no slips are touched and the list comes back empty.
        /// </summary>
        private void CancelarBoletosProposta(Renegociacao renegociacao, out List<RenegociacaoProposta> proprostasParaCancelarLcms)
        {
            if (!_configuracaoGeral.ProcessoAlternativoContabilizacaoRenegociacao)
            {
                proprostasParaCancelarLcms = new List<RenegociacaoProposta>();
            }
            else
            {
                var propostas = ObterPropostasPor(renegociacao.Codigo, false);
                // Control numbers are stored as strings on proposals but looked up as integers, so
                // proposals without one are left out of the lookup.
                List<int> numeroControles = propostas.Where(c => !string.IsNullOrEmpty(c.NumeroDeControle)).Select(c => c.NumeroDeControle.To<int>()).ToList();

                List<StatusDeBoletoEnum> statusBoletoCancelado = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.Cancelado, StatusDeBoletoEnum.CanceladoNoBanco };
                // Slips already in either cancelled status are dropped here, so they are not sent
                // to CancelarBoletos a second time.
                List<BoletoDeCobranca> boletos = _servicoDeBoletoDeCobranca.ObterPor(numeroControles).Where(b => !statusBoletoCancelado.Contains(b.StatusEnum)).ToList();
                if (boletos.Any())
                {
                    List<StatusDeBoletoEnum> statusPermitido = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.PagoNoCartorio };

                    // A single slip in PagoNoCartorio status stops the whole cancellation before
                    // any slip is cancelled, even though the list is named as permitted statuses.
                    if (boletos.Exists(c => statusPermitido.Contains(c.StatusEnum)))
                        throw new Exception("Não permitido cancelar a renegociação com boletos de status [" + String.Join(", ", statusPermitido.Select(s => s.GetDescription()).ToArray()) + "]");

                    string motivoCancelamento = string.Format("Cancelamento da renegociação {0}", renegociacao.Codigo);
                    _servicoDeBoletoDeCobranca.CancelarBoletos(boletos, motivoCancelamento);
                }

                // Slips are reloaded, after any cancelling, so the list holds only those in a
                // cancelled status. A slip whose cancellation did not take effect therefore
                // keeps its proposal's entry out of the reversal.
                boletos = _servicoDeBoletoDeCobranca.ObterPor(numeroControles).Where(b => statusBoletoCancelado.Contains(b.StatusEnum)).ToList();

                IEnumerable<string> numeroControlesBoletoCancelado = boletos.Select(b => b.NumeroDeControle);
                // Only proposals that have a charges entry (LancamentoEncargosId above zero) and
                // whose slip is now cancelled are returned. For example, proposals with control
                // numbers "15" and "16", both with entries, where only slip 15 reached a cancelled
                // status, yield only the proposal with "15".
                proprostasParaCancelarLcms = propostas.Where(c => c.LancamentoEncargosId > 0 && numeroControlesBoletoCancelado.Contains(c.NumeroDeControle)).ToList();
            }
        }        

        /// <summary>
        /// Undoes the internal reconciliation recorded at approval, only on ERP version 9.3 or
        /// later and only when a reconciliation id above zero was stored; the object sent carries
        /// just that number.
        /// </summary>
        private void CancelarReconciliacaoInternaSap(Renegociacao renegociacao)
        {
            if (!_todosSboVersion.EhSap93OuSuperior()) return;
            if (renegociacao.ReconciliacaoId <= 0) return;
            ReconciliacaoInternaSap reconciliacaoInternaSap = new ReconciliacaoInternaSap
            {
                Numero = renegociacao.ReconciliacaoId
            };

            _todasAsReconciliacaoInternaSap.Cancelar(reconciliacaoInternaSap);
        }

        /// <summary>
        /// Moves the slips linked to this renegotiation's outgoing invoice into cancelled statuses,
        /// leaving alone slips flagged as alternative-renegotiation slips.
        /// </summary>
        private void AtualizarStatusBoletoGeradosParaDocumentosRenegociadosCasoNecessario(Renegociacao renegociacao)
        {
            List<IFiltraBoletoCobranca> filtroBoleto = new List<IFiltraBoletoCobranca>();
            // The filter is a shared instance whose document list is overwritten on each call, so
            // it only ever selects this renegotiation's invoice, typed as a renegotiation outgoing
            // invoice.
            _filtraBoletoCobrancaPorIdDocumento.IdsDoDocumento = new List<IdDoDocumento>() { new IdDoDocumento() { DocumentoId = renegociacao.DocumentoId, TipoDoDocumento = (int)DocumentoIdTipoEnum.RenegociacaoNotaFiscalDeSaida } };
            filtroBoleto.Add(_filtraBoletoCobrancaPorIdDocumento);

            List<BoletoDeCobranca> boletosDestaRenegociacoes = _todosOsBoletosDeCobranca.ObterPor(filtroBoleto.ToArray()).Where(b => !b.BoletoRenegociacaoAlternativa).ToList();
            foreach (var boletoGerado in boletosDestaRenegociacoes)
            {
                // Settled-and-cancelled or settled-and-overdue slips become cancelled at the bank,
                // and registered slips become cancelled. Any other status stays as it is, and
                // neither rule can feed into the other.
                if (boletoGerado.StatusEnum == StatusDeBoletoEnum.LiquidadoCancelado || boletoGerado.StatusEnum == StatusDeBoletoEnum.LiquidadoEVencido)
                    boletoGerado.StatusEnum = StatusDeBoletoEnum.CanceladoNoBanco;

                if (boletoGerado.StatusEnum == StatusDeBoletoEnum.RegistradoNoBanco)
                    boletoGerado.StatusEnum = StatusDeBoletoEnum.Cancelado;
            }

            // Every slip found is written back, including those whose status did not change.
            _todosOsBoletosDeCobranca.Atualizar(boletosDestaRenegociacoes);
        }

        private void CancelarNotaFiscalDeSaida(Renegociacao renegociacao)
        {
            // A DocumentoId of zero or less means no invoice was created, so there is nothing to
            // cancel.
            if (renegociacao.DocumentoId <= 0) return;

            NotaFiscalSap notaFiscalSap = new NotaFiscalSap
            {
                DocumentoId = renegociacao.DocumentoId
            };

            _todasAsNotasFiscalXmlDoSap.Cancelar(notaFiscalSap);
        }

        private void CancelarContaAReceber(Renegociacao renegociacao)
        {
            // Skips when no receivable was recorded. Otherwise it cancels the receivable by
            // document number alone, passing null as the second argument.
            if (renegociacao.CodigoContaAReceber <= 0) return;

            ContaReceber contaAReceber = new ContaReceber
            {
                DocNumero = renegociacao.CodigoContaAReceber
            };
            _todosOsContasAReceberDoSap.Cancelar(contaAReceber, null);
        }

        /// <summary>
        /// Despite its name, this shows nothing: it throws as soon as any renegotiation was left
        /// unapproved. For example, codes 7 and 9 produce "[7,9]" along with the approving user's
        /// name.
        /// </summary>
        private void MostraMensagemRenegociacoesNaoAprovadasCasoNecessario(List<Renegociacao> renegociacoesNaoAprovadas, AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha)
        {
            if (!renegociacoesNaoAprovadas.Any()) return;
            throw new Exception($"As Renegociações [{string.Join(",", renegociacoesNaoAprovadas.Select(c => c.Codigo))}] não foram aprovadas, motivo: usuário [{admAprovacaoLinha.Usuario}] não tem permissão para aprova-las");
        }

        /// <summary>
        /// Runs the value-limit step, then the signature step on its result, then approval on what
        /// remains. The same not-approved list is handed to all three steps.
        /// </summary>
        private void AtualizarRenegociacoesParaAprovadas(List<Renegociacao> renegociacoesParaAprovacao, List<Renegociacao> renegociacoesNaoAprovadas, AdministracaoAprovacaoCobranca admAprovacao, AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha, string motivo)
        {
            List<Renegociacao> renegociacaoDentroLimites = ObterRenegociacaoDentroValorLimite(renegociacoesParaAprovacao, renegociacoesNaoAprovadas, admAprovacaoLinha);
            List<Renegociacao> renegociacaoAssinaturas = ObterRenegociacaoAssinaturas(renegociacaoDentroLimites, admAprovacao, admAprovacaoLinha);
            AprovarRenegociacao(renegociacaoAssinaturas, renegociacoesNaoAprovadas, admAprovacao, admAprovacaoLinha, motivo);
        }
        
        /// <summary>
        /// Approves each renegotiation that has enough signatures, creating its accounting
        /// documents in a per-item transaction. It then saves statuses, signatures, not-approved
        /// items and history together.
        /// </summary>
        private void AprovarRenegociacao(List<Renegociacao> renegociacoesAprovacao, List<Renegociacao> renegociacoesNaoAprovadas, AdministracaoAprovacaoCobranca admAprovacao, AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha, string motivo)
        {
            List<RenegociacaoHistorico> renegociacoesHistoricos = new List<RenegociacaoHistorico>();
            List<AssinaturasAprovacaoCobranca> assinaturas = new List<AssinaturasAprovacaoCobranca>();
            List<int> codigoRenegociacoes = renegociacoesAprovacao.Select(c => c.Codigo).ToList();
            // Installments and proposals are loaded once for all codes and split per renegotiation
            // inside the loop.
            List<RenegociacaoParcela> parcelasRenegociadas = _todasAsParcelaRenegociada.ObterPor(codigoRenegociacoes);
            List<RenegociacaoProposta> propostas = _todasAsRenegociacaoProposta.ObterPor(codigoRenegociacoes);
            ConfiguracaoGeral configuracaoGeral = _todasConfiguracoesGerais.Obter();

            foreach (Renegociacao renegociacao in renegociacoesAprovacao)
            {
                EmpresaLocal empresaLocalSelecionada = _empresasLocals.FirstOrDefault(c => c.Codigo == renegociacao.EmpresaId);

                // A missing company falls back to code 0. If no parameters are found, the
                // exception leaves the method before the final save, so nothing gathered for
                // earlier items is persisted here.
                RenegociacaoParametro parametroRenegociacao = _servicoDeRenegociacaoParametro.ObterPor(empresaLocalSelecionada?.Codigo ?? 0, false);
                if (parametroRenegociacao == null)
                    throw new Exception($"Parâmetros de renegociação não configurado para empresa [{empresaLocalSelecionada?.Codigo} - {empresaLocalSelecionada?.NomeDaEmpresa}]!");

                // With fewer signatures than the approval setup requires, only the signature and
                // history are recorded, and the status is left as it was. For example, 2
                // signatures against a required 3 means the renegotiation waits for another
                // signer.
                if (renegociacao.QuantidadeAssinaturas < admAprovacao.QuantidadeAssinaturas)
                {
                    PreencherAssinaturasEHistorico(admAprovacaoLinha, assinaturas, renegociacao, renegociacoesHistoricos);
                    continue;
                }

                renegociacao.ParcelaRenegociadas = parcelasRenegociadas.Where(c => c.RenegociacaoId == renegociacao.Codigo).ToList();
                if (_configuracaoGeral.ProcessoAlternativoContabilizacaoRenegociacao)
                {
                    // In alternative mode, proposals are reloaded per renegotiation instead of
                    // being taken from the bulk list.
                    renegociacao.Propostas = ObterPropostasPor(renegociacao.Codigo, false);
                }
                else
                {
                    renegociacao.Propostas = propostas.Where(c => c.RenegociacaoId == renegociacao.Codigo).ToList();
                }
                
                using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // This test uses the freshly loaded configuration, so a null configuration
                        // takes the standard branch.
                        if (configuracaoGeral?.ProcessoAlternativoContabilizacaoRenegociacao != true)
                        {
                            // Each id is stored on the renegotiation as soon as it exists, so the
                            // catch block below can cancel exactly what was created before a
                            // failure.
                            int codigoContaAReceber = GerarContasAReceberParcelasEmAberto(renegociacao, parametroRenegociacao, empresaLocalSelecionada);
                            renegociacao.CodigoContaAReceber = codigoContaAReceber;

                            var notaFiscalSap = GerarNotasFiscalDeSaida(renegociacao, parametroRenegociacao, empresaLocalSelecionada);
                            renegociacao.DocumentoId = notaFiscalSap.DocumentoId;

                            GerarReconciliacaoInterna(empresaLocalSelecionada, renegociacao, parametroRenegociacao, notaFiscalSap);
                        }
                        else
                        {
                            // The observation is cleared only after slips were issued for every
                            // proposal.
                            GerarLcmProcessoContabilizacaoAlternativa(renegociacao, parametroRenegociacao, empresaLocalSelecionada);

                            // Limpa a observação de erro anterior quando o processo se completa
                            renegociacao.Observacao = string.Empty;
                        }

                        // Complete is reached only when every step in the try succeeded.
                        controleDeTransacao.Complete();
                    }
                    catch (Exception e)
                    {
                        // Compensates for partial work. For example, if the receivable was created
                        // but the invoice failed, CodigoContaAReceber is above zero and
                        // DocumentoId is still 0, so only the receivable is cancelled.
                        if (renegociacao.CodigoContaAReceber > 0)
                            CancelarContaAReceber(renegociacao);

                        if (renegociacao.DocumentoId > 0)
                            _todasAsNotasFiscalXmlDoSap.Cancelar(new NotaFiscalSap { DocumentoId = renegociacao.DocumentoId, DocumentoTipo = 13 });

                        renegociacao.Observacao = $"Erro na aprovação: [{e.Message.Replace("\n", " ")}]";
                        renegociacao.CodigoContaAReceber = 0;
                        renegociacao.DocumentoId = 0;
                        renegociacao.QuantidadeAssinaturas--; // volta o contador de assinatura, pois na grid fica atualizando
                        // The failed renegotiation stays in the approval list, so its error
                        // observation, reset ids and decremented counter are saved by the final
                        // transaction, while its status is left unchanged.
                        continue;
                    }
                }

                AtualizarStatusBoletoGeradosCasoNecessario(renegociacao);
                // The approval reason overwrites any observation, including the blank set in the
                // alternative branch.
                renegociacao.Observacao = motivo;
                assinaturas.Add(new AssinaturasAprovacaoCobranca
                {
                    DocumentoId = renegociacao.Codigo.ToString(),
                    DataAssinatura = DateTime.Now,
                    Usuario = admAprovacaoLinha.Usuario
                });
                renegociacao.Status = StatusRenegociacaoEnum.Aprovada;
                renegociacoesHistoricos.Add(new RenegociacaoHistorico
                {
                    DataProcesso = DateTime.Now,
                    UsuarioProcesso = _usuarioConectado.UserName,
                    OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.AprovacaoRenegociacao,
                    Ocorrencia = $"Renegociação [{renegociacao.Codigo}] aprovada pelo usuário [{_usuarioConectado.UserName}]",
                    RenegociacaoId = renegociacao.Codigo
                });
            }

            // The approval list also holds items skipped for missing signatures or failed in the
            // catch, and all of them are saved here with their current state.
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todasAsRenegociacao.Atualizar(renegociacoesAprovacao);
                _todasAsAssinaturasAprovacaoCobranca.Adicionar(assinaturas);
                _todasAsRenegociacao.Atualizar(renegociacoesNaoAprovadas);
                _todasAsRenegociacaoHistorico.Incluir(renegociacoesHistoricos);
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Alternative accounting currently consists only of issuing slips per proposal.
        /// </summary>
        private void GerarLcmProcessoContabilizacaoAlternativa(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro, EmpresaLocal empresaLocalSelecionada)
        {
            GerarBoletoRenegociacaoPropostas(renegociacao, renegociacaoParamentro, empresaLocalSelecionada);
        }

        /// <summary>
        /// For each proposal, this issues grouped slips from its installments plus its charges
        /// entry, then stores the slip and entry references back on the proposal.
        /// </summary>
        private void GerarBoletoRenegociacaoPropostas(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro, EmpresaLocal empresaLocalSelecionada)
        {
            foreach (RenegociacaoProposta proposta in renegociacao.Propostas)
            {
                // The bank contract is chosen by the proposal's payment method, and its code is
                // passed when the slips are generated.
                var empresaConfiguracaoBancaria = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaLocalSelecionada, proposta.CodigoFormaDePgto, true);
                LancamentoContabil lancamentoPropostaRenegociacao = ObterLancamentoEncargosPropostaRenegociacao(renegociacao, proposta, renegociacaoParamentro, empresaLocalSelecionada);
                List<DocumentoOuParcela> documentoOuParcelasProposta = ObterDocumentoOuParcelasProposta(renegociacao, proposta, lancamentoPropostaRenegociacao, empresaLocalSelecionada);

                var boletosPorEmpresa = _servicoDeBoletoDeCobranca.GerarBoletoAgrupado(documentoOuParcelasProposta, empresaLocalSelecionada, contratoId: empresaConfiguracaoBancaria.Codigo);
                List<BoletoDeCobranca> boletosSalvos = _servicoDeBoletoDeCobranca.SalvarBoletoAgrupado(boletosPorEmpresa.Item1);

                _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(boletosPorEmpresa.Item1, false, $"Boleto gerado pela renegociação {renegociacao.Codigo}");

                // Only the first saved slip's numbers are kept, or empty strings if none was
                // saved. CancelarBoletosProposta later relies on NumeroDeControle and on a
                // LancamentoEncargosId above zero.
                proposta.NossoNumero = boletosSalvos?.FirstOrDefault()?.NossoNumero ?? string.Empty;
                proposta.NumeroDeControle = boletosSalvos?.FirstOrDefault()?.NumeroDeControle ?? string.Empty;
                proposta.LancamentoEncargosId = lancamentoPropostaRenegociacao?.TransacaoId ?? 0;
            }

            // Proposals are saved once after the loop, so a failure on any proposal leaves none of
            // them updated by this method.
            _todasAsRenegociacaoProposta.Atualizar(renegociacao.Propostas);
        }

        /// <summary>
        /// Turns a proposal into the slip input list. Each apportioned installment becomes one
        /// entry, and the charges journal entry, when present, adds one more.
        /// </summary>
        private List<DocumentoOuParcela> ObterDocumentoOuParcelasProposta(Renegociacao renegociacao, RenegociacaoProposta proposta, LancamentoContabil lancamentoProposta, EmpresaLocal empresaLocalSelecionada)
        {
            // Every installment entry gets the proposal's due date normalized with FirstHour, not
            // its own date, along with the renegotiation's partner and the company's branch.
            List<DocumentoOuParcela> documentoOuParcelas = proposta.ParcelasRateio.Select(p => new DocumentoOuParcela
            {
                DocumentoId = p.DocumentoId,
                TipoDeDocumentoEnum = (TipoDeDocumentoDeBoletoEnum)p.TipoDocumento,
                ParcelaId = p.ParcelaId,
                ValorTotal = p.ValorParcela,
                ValoDesconto = p.ValorDescontoParcela,
                ParceiroCodigo = renegociacao.CodigoParceiro,
                ParceiroNome = renegociacao.NomeParceiro,
                FilialId = empresaLocalSelecionada.CodigoDaFilial,
                FormaDePagamento = proposta.CodigoFormaDePgto,
                DataLancamento = p.DataDocumento,
                DataDocumento = p.DataDocumento,
                VencimentoDaParcela = proposta.DataVencimento.FirstHour(),
                TotalImpostoRetidoNoPagamento = p.ValorImpostoRetido,
                EhDocumentoRenegociacao = true
            }).ToList();

            if (lancamentoProposta != null)
            {
                // The charges entry must have a line with a positive debit. The amount taken is
                // the first such line's debit.
                decimal valorDebito = lancamentoProposta.Linhas.FirstOrDefault(c => c.ValorDebito > 0).ValorDebito;
                // Added as a manual journal entry with ParcelaId 0 and no discount or withheld
                // tax. For example, installments of 100 and 50 plus a charges debit of 12 give
                // three entries totalling 162.
                documentoOuParcelas.Add(new DocumentoOuParcela
                {
                    DocumentoId = lancamentoProposta.TransacaoId,
                    TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                    ParcelaId = 0,
                    ValorTotal = valorDebito,
                    ParceiroCodigo = renegociacao.CodigoParceiro,
                    ParceiroNome = renegociacao.NomeParceiro,
                    FilialId = empresaLocalSelecionada.CodigoDaFilial,
                    FormaDePagamento = proposta.CodigoFormaDePgto,
                    DataLancamento = lancamentoProposta.DataLancamento,
                    DataDocumento = lancamentoProposta.DataDocumento,
                    VencimentoDaParcela = proposta.DataVencimento.FirstHour(),
                    EhDocumentoRenegociacao = true
                });
            }

            return documentoOuParcelas;
        }
    }
}
