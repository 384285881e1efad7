/*
 * Lists the installments a client can renegotiate and runs the approve, reprove and cancel flows
 * for renegotiations. ObterParcelaParaRenegociarPor reuses one print-document filter across three
 * queries: invoices and down payments, open journal entries, and sign-flipped credit notes. It
 * then adds the installments already held by renegotiations awaiting approval, builds parcels from
 * the related boletos and pages the result. Approval and reproval both require an approval setup
 * in force with a line for the connected user, and act only on renegotiations awaiting approval.
 * Cancelling an approved renegotiation undoes its reconciliation, receivable, invoice and boletos
 * inside a transaction, while every status and history change is saved in one final transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        private void PreencherCombosPropostas(List<RenegociacaoProposta> propostas, bool preencherCombos)
        {
            // Returning early on an empty list skips the payment-method lookup and the rateio
            // query entirely.
            if (!propostas.Any()) return;
            if (!preencherCombos) return;

            // Loaded once for all proposals: only receipt-type payment methods whose means is
            // boleto, so a proposal using another method gets an empty label.
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto);

            // Lookup table keyed by the int form of each bool, matched against the integer
            // GerarBoleto field of each proposal.
            var gerarBoletoLista = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(true.To<int>(), "Sim"),
                new KeyValuePair<int, string>(false.To<int>(), "Não")
            };


            propostas.ForEach(proposta =>
            {
                var formaDePgto = formasDePagamento.FirstOrDefault(c => c.Codigo == proposta.CodigoFormaDePgto);
                // FirstOrDefault on KeyValuePair yields the default struct when nothing matches,
                // whose Value is null, which is why the next assignment needs the ?? fallback.
                var gerarBoleto = gerarBoletoLista.FirstOrDefault(c => c.Key == proposta.GerarBoleto);

                // Label is code and description joined by " - ", e.g. code 3 with description
                // "Boleto" gives "3 - Boleto".
                proposta.FormaDePgtoCombo = formaDePgto != null ? formaDePgto.Codigo + " - " + formaDePgto.Descricao : string.Empty;
                proposta.GerarBoletoCombo = gerarBoleto.Value ?? string.Empty;
            });


            // Rateio installments are loaded only under this configuration flag, with a single
            // query for all proposal ids, then split per proposal by PropostaId; a proposal
            // without matches gets an empty list, not null.
            if (_configuracaoGeral.ProcessoAlternativoContabilizacaoRenegociacao)
            {
                var criterioIdsProposta = propostas.Select(p => p.Codigo).ToList();

                var parcelasRateio = _todasAsRenegociacaoParcelaRateio.ObterPor(criterioIdsProposta);
                propostas.ForEach(proposta => proposta.ParcelasRateio = parcelasRateio.Where(p => p.PropostaId == proposta.Codigo).ToList());
            }
        }

        public List<RenegociacaoParcela> ObterParcelaParaRenegociarPor(EmpresaLocal empresaLocal, FiltroRenegociacaoParcela filtroParcelaRenegociacao)
        {
            // Validation runs before any query, so an invalid filter costs no database access.
            ValidaFiltroParcelasRenegociacao(filtroParcelaRenegociacao);

            // May be null; the filter below falls back to a default ParametroCobranca instead.
            var parametroCobranca = ObterParametroCobranca(empresaLocal);

            // When the caller sends no document types, the first query covers invoices and down
            // payments.
            var filtroDocumento = new FiltroDocumentoImpressao
            {
                EmpresaLocal = empresaLocal,
                Parametros = parametroCobranca ?? new ParametroCobranca(),
                ParceiroCodigo = filtroParcelaRenegociacao.CodigoCliente,
                ExibirParcelas = true,
                ModeloEnum = ParametroModeloEnum.NaoDefinido,
                Tipos = filtroParcelaRenegociacao.TiposDocumento ?? new List<int>
                {
                    Convert.ToInt32(ObjetoDeDocumentoEnum.oInvoices),
                    Convert.ToInt32(ObjetoDeDocumentoEnum.oDownPayments)
                }
            };

            // Each helper only sets the filter fields whose request values were actually supplied.
            PreencherFiltroFilialCasoNecessario(filtroDocumento, filtroParcelaRenegociacao, empresaLocal);
            PreencherFiltroDataVencimentoCasoNecessario(filtroDocumento, filtroParcelaRenegociacao);
            PreencherFiltroDataDocumentoCasoNecessario(filtroDocumento, filtroParcelaRenegociacao);

            // Only installments that still have a positive balance are candidates.
            var documentos = _servicoDeDocumentoImpressao.ObterPor(empresaLocal, filtroDocumento)
                .Where(c=> c.SaldoDaParcela > 0).ToList();


            // The same filter object is mutated for each further query, so Tipos and
            // EhLancamentoLcm must be reset each time or the next query would inherit the previous
            // settings.
            filtroDocumento.Tipos = new List<int>
            {
                Convert.ToInt32(ObjetoDeDocumentoEnum.oJournalEntry),
            };

            filtroDocumento.EhLancamentoLcm = true;
            // Open journal entries whose TipoLancamento is 24 are left out.
            var lancamentosEmAbertos = _servicoDeDocumentoImpressao.ObterPorLcmEmAberto(empresaLocal, filtroDocumento).Where(x => x.TipoLancamento != 24);
            documentos.AddRange(lancamentosEmAbertos);

            filtroDocumento.Tipos = new List<int>
            {
                Convert.ToInt32(ObjetoDeDocumentoEnum.oCreditNotes)
            };
            // Must go back to false, otherwise the credit-note query would still run in
            // journal-entry mode.
            filtroDocumento.EhLancamentoLcm = false;
            // Any nonzero balance is kept here, unlike the positive-only rule applied to invoices.
            var notasCredito = _servicoDeDocumentoImpressao.ObterPor(empresaLocal, filtroDocumento).Where(c => c.SaldoDaParcela != 0).ToList();

            // Credit notes are negated so they offset the debts, e.g. a balance of 150 becomes
            // -150 in the combined list.
            notasCredito.ForEach(c => {
                c.SaldoDaParcela = c.SaldoDaParcela * -1;
                c.TotalDaParcela = c.TotalDaParcela * -1;
                c.TotalDocumento = c.TotalDocumento * -1;
            });
            documentos.AddRange(notasCredito);

            var renegociacoesParcelas = new List<RenegociacaoParcela>();

            // With no documents the pending-renegotiation lookup is skipped and
            // renegociacoesParcelas stays empty.
            if (documentos.Any())
            {
                // Renegotiations from every company in the same database are considered, not only
                // the current one.
                var empresaLocais = _servicoDeEmpresaLocal.ObterPor(empresaLocal.BancoDeDados);
                // Only renegotiations awaiting approval for this client are loaded, so
                // ObterParcelasDe can see installments already tied up in a pending proposal.
                var renegociacoesFiltradas = ObterRenegociacaoPor(new FiltroRenegociacao
                {
                    StatusId = (int)StatusRenegociacaoEnum.AguardandoAprovacao,
                    ParceiroId = filtroParcelaRenegociacao.CodigoCliente,
                    EmpresaIds = empresaLocais.Select(c => c.Codigo).ToList()
                });

                var renegociacoesIds = renegociacoesFiltradas.Select(c => c.Codigo).ToList();
                renegociacoesParcelas = _todasAsParcelaRenegociada.ObterPor(renegociacoesIds);
            }


            // Runs even when documentos is empty; the boleto lookup and parcel building then
            // receive empty input.
            var documentosOuParcelas = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresaLocal, documentos, false);

            var boletosDeCobranca = _servicoDeBoletoDeCobranca.ObterBoletosDosDocumentosOuParcelas(documentosOuParcelas, false);

            var parcelasParaRenegociar = ObterParcelasDe(boletosDeCobranca, documentos, renegociacoesParcelas, empresaLocal);

            PreencherCombosParcelaRenegociada(parcelasParaRenegociar, filtroParcelaRenegociacao.PrenecherCombos);


            // Paging applies only when LimitarLinha is positive, e.g. PularLinhas 20 and
            // LimitarLinha 10 return items 21 to 30; otherwise the full list is returned.
            return filtroParcelaRenegociacao.LimitarLinha > 0 ? parcelasParaRenegociar.Skip(filtroParcelaRenegociacao.PularLinhas).Take(filtroParcelaRenegociacao.LimitarLinha).ToList() : parcelasParaRenegociar;
        }

        private void PreencherFiltroFilialCasoNecessario(FiltroDocumentoImpressao filtro, FiltroRenegociacaoParcela filtroParcelaRenegociacao, EmpresaLocal empresaLocal)
        {
            // The branch restriction is set only when the company itself has a nonzero branch
            // code, and it uses the branch id from the request.
            if (empresaLocal.CodigoDaFilial != 0) filtro.CodigosFilial = new List<int> { filtroParcelaRenegociacao.FilialId };
        }

        public List<RenegociacaoHistorico> ObterRenegociacaoHistoricos(int renegociacaoId, bool preencherCombos = false)
        {
            var renegociacaoHistorico = _todasAsRenegociacaoHistorico.ObterPor(renegociacaoId);

            PreencherCombosHistoricos(renegociacaoHistorico, preencherCombos);

            return renegociacaoHistorico;
        }

        private void PreencherCombosHistoricos(List<RenegociacaoHistorico> historicos, bool preencherCombos)
        {
            // Nothing to label, so the enumerator lookup is skipped.
            if (!historicos.Any()) return;
            if (!preencherCombos) return;

            var origemOcorrenciasRenegociacao = _todosOsEnumeradores.ObterTodos<RenegociacaoOrigemOcorrenciaEnum>();

            historicos.ForEach(historico =>
            {
                // Enum IDs are converted to int to match OrigemOcorrenciaId; an unknown origin
                // leaves an empty label.
                var origemOcorrencia = origemOcorrenciasRenegociacao.FirstOrDefault(o => o.ID.To<int>() == historico.OrigemOcorrenciaId);
                historico.OrigemCombo = origemOcorrencia?.Description ?? string.Empty;
            });
        }


        private void PreencherFiltroDataDocumentoCasoNecessario(FiltroDocumentoImpressao filtro, FiltroRenegociacaoParcela filtroParcelaRenegociacao)
        {
            // DateTime.MinValue means the date was not supplied; each bound is checked on its own,
            // so a one-sided range is possible.
            if (filtroParcelaRenegociacao.DataDocumentoDe != DateTime.MinValue) filtro.DataDocumentoInicial = filtroParcelaRenegociacao.DataDocumentoDe;
            if (filtroParcelaRenegociacao.DataDocumentoAte != DateTime.MinValue) filtro.DataDocumentoFinal = filtroParcelaRenegociacao.DataDocumentoAte;
        }

        private void PreencherFiltroDataVencimentoCasoNecessario(FiltroDocumentoImpressao filtro, FiltroRenegociacaoParcela filtroParcelaRenegociacao)
        {
            if (filtroParcelaRenegociacao.DataVencientoDe != DateTime.MinValue) filtro.DataVencimentoInicial = filtroParcelaRenegociacao.DataVencientoDe;
            if (filtroParcelaRenegociacao.DataVencimentoAte != DateTime.MinValue) filtro.DataVencimentoFinal = filtroParcelaRenegociacao.DataVencimentoAte;
        }

        public void ReprovarRenegociacao(EmpresaLocal empresaLocal, List<Renegociacao> renegociacoes, string motivoReprovacao)
        {
            var admAprovacao = _servicoDeAdministracaoAprovacaoCobranca.ObterAdmAprovacaoDataVigenciaAtual(empresaLocal);
            // No approval setup in force stops the whole batch; the message template has {0}
            // replaced by the company code and name.
            if (admAprovacao == null) throw new Exception(MenagemModeloDeAprovao.Replace("{0}", $"empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]"));

            // Renegotiations in any other status are dropped before the permission checks.
            var renegociacoesFiltradas = ObterRenegociacaoPor(renegociacoes, StatusRenegociacaoEnum.AguardandoAprovacao);

            if (!renegociacoesFiltradas.Any()) throw new Exception("Renegociações Indisponíveis para Reprovações");

            var notTodasReprovadas = new List<Renegociacao>();
            // The connected user must appear by UserName among the approval lines; the first match
            // is used for the update and the message.
            var linha = admAprovacao.Linhas.FirstOrDefault(c => c.Usuario == _usuarioConectado.UserName);
            if (linha == null) throw new Exception("Usuáro [" + _usuarioConectado.UserName + "] não tem permissão para realizar Reprovacão");

            // When the approval setup is tied to a company, the list is split into those that may
            // proceed and those that may not; with EmpresaId 0 all continue and notTodasReprovadas
            // stays empty.
            if (admAprovacao.EmpresaId > 0)
            {
                Tuple<List<Renegociacao>, List<Renegociacao>> resulto = FiltarRenegociacaoPorEmpresa(renegociacoesFiltradas, admAprovacao);
                renegociacoesFiltradas = resulto.Item1;
                notTodasReprovadas = resulto.Item2;
            }

            // Both lists go to the update, and the rejected ones are then reported to the user.
            AtualizarRenegociacoesParaReprovada(renegociacoesFiltradas, notTodasReprovadas, linha, motivoReprovacao);

            MostraMensagemRenegociacoesNaoReprovadasCasoNecessario(notTodasReprovadas, linha);
        }


        public void AprovarRenegociacao(EmpresaLocal empresaLocal, List<Renegociacao> renegociacoes, string motivo = "")
        {
            var admAprovacao = _servicoDeAdministracaoAprovacaoCobranca.ObterAdmAprovacaoDataVigenciaAtual(empresaLocal);
            if (admAprovacao == null) throw new Exception(MenagemModeloDeAprovao.Replace("{0}", $"empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]"));

            // Same guard order as reproval: status filter, then user permission, then optional
            // company split.
            var renegociacoesFiltradas = ObterRenegociacaoPor(renegociacoes, StatusRenegociacaoEnum.AguardandoAprovacao);
            if (!renegociacoesFiltradas.Any()) throw new Exception("Renegociações indisponíveis para aprovações");

            var notTodasAprovadas = new List<Renegociacao>();
            var linha = admAprovacao.Linhas.FirstOrDefault(c => c.Usuario == _usuarioConectado.UserName);
            if (linha == null) throw new Exception("Usuáro [" + _usuarioConectado.UserName + "] não tem permissão para realizar Aprovacão");

            if (admAprovacao.EmpresaId > 0)
            {
                Tuple<List<Renegociacao>, List<Renegociacao>> resulto = FiltarRenegociacaoPorEmpresa(renegociacoesFiltradas, admAprovacao);
                renegociacoesFiltradas = resulto.Item1;
                notTodasAprovadas = resulto.Item2;
            }
                                
            // Unlike reproval, the approval setup itself is passed on to the update.
            AtualizarRenegociacoesParaAprovadas(renegociacoesFiltradas, notTodasAprovadas, admAprovacao, linha, motivo);

            MostraMensagemRenegociacoesNaoAprovadasCasoNecessario(notTodasAprovadas, linha);
        }

        public void CancelarRenegociacao(List<Renegociacao> renegociacoes, string motivoCancelameto)
        {
            // Only the codes of the given objects are used; current state is reloaded from the
            // repository below.
            var renegociacaoId = renegociacoes.Select(c => c.Codigo).ToList();

            var filtros = ObterFiltros(new FiltroRenegociacao { RenegociacaoIds = renegociacaoId });
            // Any status except Cancelada is eligible, including Aprovada, which takes the undo
            // path.
            var renegociacoesFiltradas = _todasAsRenegociacao.ObterPor(filtros.ToArray()).Where(c=> c.Status != StatusRenegociacaoEnum.Cancelada ).ToList();
            if (!renegociacoesFiltradas.Any()) throw new Exception("Renegociações indisponíveis para cancelamento");


            var renegociacoesHistoricos = new List<RenegociacaoHistorico>();
            

            // Each renegotiation has its own try, so one failure writes its error into Observacao
            // and the loop goes on; the failed item is still saved by the final update.
            foreach (var renegociacao in renegociacoesFiltradas)
            {
                try
                {

                    // A renegotiation that was never approved has nothing external to undo, so it
                    // is only marked cancelled with a history entry.
                    if (renegociacao.Status != StatusRenegociacaoEnum.Aprovada)
                    {
                        renegociacoesHistoricos.Add(new RenegociacaoHistorico
                        {
                            DataProcesso = DateTime.Now,
                            OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.CancelamentoRenegociacao,
                            Ocorrencia = "Renegociação cancelada pelo usuário [" + _usuarioConectado.UserName + "], motivo: [" + motivoCancelameto + "]",
                            RenegociacaoId = renegociacao.Codigo,
                            UsuarioProcesso = _usuarioConectado.UserName
                        });

                        renegociacao.Status = StatusRenegociacaoEnum.Cancelada;
                        renegociacao.Observacao = motivoCancelameto;
                    }
                    else
                    {
                        // Boleto status changes happen before and outside the transaction below.
                        AtualizarStatusBoletoGeradosParaDocumentosRenegociadosCasoNecessario(renegociacao);
                        
                        var proprostaParaCancelarLcms = new List<RenegociacaoProposta>();

                        // If Complete is not reached, disposing the scope abandons the changes
                        // made inside it.
                        using (var transacao = _controleDeTransacao.Crie())
                        {
                            var observacaoParaReconciliacaoOrigina = string.Empty;
                            // A reconciliation failure does not stop the cancellation; its message
                            // is appended, e.g. motive "x" becomes "x [Erro : ...]".
                            try
                            {
                                CancelarReconciliacaoInternaSap(renegociacao);
                            }
                            catch (Exception ex)
                            {
                                observacaoParaReconciliacaoOrigina = "Erro : Não foi possível cancelar a reconciliação! Obs: [" + ex.Message + "]";
                            }

                            CancelarContaAReceber(renegociacao);

                            CancelarNotaFiscalDeSaida(renegociacao);

                            // Returns the proposals whose journal entries must be cancelled once
                            // this transaction has completed.
                            CancelarBoletosProposta(renegociacao, out proprostaParaCancelarLcms);

                            renegociacao.Status = StatusRenegociacaoEnum.Cancelada;
                            renegociacao.Observacao = string.IsNullOrEmpty(observacaoParaReconciliacaoOrigina) ?
                                motivoCancelameto : motivoCancelameto + " [" + observacaoParaReconciliacaoOrigina + "]";

                            renegociacoesHistoricos.Add(new RenegociacaoHistorico
                            {
                                DataProcesso = DateTime.Now,
                                OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.CancelamentoRenegociacao,
                                Ocorrencia = "Renegociação cancelada pelo usuário [" + _usuarioConectado.UserName + "], motivo: [" + motivoCancelameto + "]",
                                RenegociacaoId = renegociacao.Codigo,
                                UsuarioProcesso = _usuarioConectado.UserName
                            });

                            transacao.Complete();
                        }

                        // Runs after the transaction is committed, so journal-entry cancellation
                        // is not part of its rollback.
                        CancelarLancamentoBoletosPropostaCasoNecessario(proprostaParaCancelarLcms);

                    }
                }
                catch (Exception ex)
                { 
                    renegociacao.Observacao = "Erro no cancelamento: " + ex.Message;
                }

            }

            // All reloaded renegotiations, whether cancelled or carrying an error note, are saved
            // together with the collected history entries.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRenegociacao.Atualizar(renegociacoesFiltradas);

                _todasAsRenegociacaoHistorico.Incluir(renegociacoesHistoricos);

                transacao.Complete();
            }

        }

        private void CancelarLancamentoBoletosPropostaCasoNecessario(List<RenegociacaoProposta> proprostaParaCancelarLcms)
        {
            if (!proprostaParaCancelarLcms.Any()) return;

            // Only proposals with a charges entry id are checked, and an entry already cancelled
            // is skipped so it is not cancelled twice.
            foreach (var proposta in proprostaParaCancelarLcms.Where(c => c.LancamentoEncargosId > 0))
            {
                if (!_todosOsLancamentoContabilDoSap.LancamentoJaCancelado(proposta.LancamentoEncargosId))
                {
                    _todosOsLancamentoContabilDoSap.Cancelar(new LancamentoContabil { TransacaoId = proposta.LancamentoEncargosId });
                }
            }
        }
    }
}
