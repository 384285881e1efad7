/*
 * Reconciles card payment movements against receipt lines and posts them. Input movements are
 * grouped by receipt line, and a receipt goes ahead only when every stored movement of it is
 * reconciled, automatically or manually. The movements that pass are grouped by movement type and
 * sent to the adjustment, cancellation or payment handlers. The payment path groups by contract
 * and fills each SAP receipt line from its movement and contract. BaixaComprovantes then posts
 * those lines in batches, one transaction each, and collects failures in movimentoComErro with the
 * exception message in Observacoes.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Entry point for this partial: checks every receipt first, then dispatches by type.
        /// Errors are recorded per receipt or per type group, so one failure does not stop the
        /// others unless ChamadoPeloServico is set.
        /// </summary>
        private void ProcessarConciliacaoDePagamentoPorComprovante(List<MovimentoDeCartao> movimentos, Action<string> progresso = null, List<MovimentoDeCartao> movimentoComErro = null)
        {
            // Holds every stored movement of each receipt that passed the check, not only the
            // movements passed in.
            var movimentoParaReconciliar = new List<MovimentoDeCartao>();

            //Para confirmar um resumo de vendas, temos que antes, conferir se todos os movimentos estão conciliados com o recebimento.
            movimentos.GroupBy(x => x.ComprovanteDeCartaoLinhaId).Select(x => new
            {
                ComprovanteDeCartaoLinhaId = x.Key,
                Movimentos = x.ToList()
            }).ToList().ForEach(resumosDeVenda =>
            {
                // Loads all stored movements of the receipt line, so movements outside this call's
                // input also decide whether it may proceed.
                var movimentosDoComprovante = _todosMovimentoDeCartao.ObterMovimentosPor(resumosDeVenda.Movimentos[0].ComprovanteDeCartaoLinhaId);


                // One movement in any other status blocks the whole receipt.
                if (movimentosDoComprovante.Any(x => x.StatusEnum != StatusDoMovimentoDeCartaoEnum.Conciliado && x.StatusEnum != StatusDoMovimentoDeCartaoEnum.ConciliadoManual))
                {
                    var comMovimentosNaoConciliados = movimentosDoComprovante.FindAll(x => x.StatusEnum != StatusDoMovimentoDeCartaoEnum.Conciliado).Select(x=>x.Id).ToList();
                    resumosDeVenda.Movimentos.ForEach(m =>
                    {
                        // The message lists the ids of the receipt's movements that are holding it
                        // back, so the user can see which ones to resolve.
                        m.Observacoes = "O movimento não foi processado por que tem algum movimento desse comprovante com o status diferente de conciliado, são eles: " + string.Join(", ", comMovimentosNaoConciliados);
                        movimentoComErro.Add(m);
                    });
                    // Returns from the lambda only, which skips this receipt; the remaining
                    // receipts are still checked.
                    return;
                }

                movimentoParaReconciliar.AddRange(movimentosDoComprovante);
            });
            var listaDeAgrupamentoNaBaixa = new List<TipoAgrupadorNaBaixaEnum>()
            {
                TipoAgrupadorNaBaixaEnum.MovimentoUnicoNaBaixa,
                TipoAgrupadorNaBaixaEnum.SeparadoPorMovimento,
                TipoAgrupadorNaBaixaEnum.ContratoPorAjusteDeCredito,
            };
            
            // Only movements whose AgrupadorNaBaixa is in the list above are dispatched; the rest
            // are silently skipped. Groups run in ascending TipoDeMovimentoEnum order, so for
            // example all adjustments of one type finish before the next type starts.
            movimentoParaReconciliar.OrderBy(x=>x.TipoDeMovimentoEnum).Where(x => listaDeAgrupamentoNaBaixa.Contains(x.AgrupadorNaBaixa)).GroupBy(X => new { X.TipoDeMovimentoEnum }).ToList().ForEach(grupoDeMovimento =>
            {
                // The try is per type group, so an exception in one group leaves the groups
                // already processed and the later ones untouched.
                try
                {
                    switch(grupoDeMovimento.Key.TipoDeMovimentoEnum)
                    {
                        case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        case TipoDeMovimentoCartaoEnum.AjusteAluguel:

                            // Handlers get the input movements of this type whose receipt line is
                            // in the group, not the stored movements used for the check above.
                            var movimentosDoAjuste = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeMovimento.Key.TipoDeMovimentoEnum && grupoDeMovimento.Select(g => g.ComprovanteDeCartaoLinhaId).Contains(m.ComprovanteDeCartaoLinhaId)).ToList();

                            // Adjustment types go to ProcessarAjusteDePagamento, which receives no
                            // error list here.
                            ProcessarAjusteDePagamento(movimentosDoAjuste, progresso);
                            break;
                        case TipoDeMovimentoCartaoEnum.Cancelamento:
                        case TipoDeMovimentoCartaoEnum.ChargeBack:
                        case TipoDeMovimentoCartaoEnum.CancelamentoParcial:
                            var movimentosComProblema = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeMovimento.Key.TipoDeMovimentoEnum && grupoDeMovimento.Select(g => g.ComprovanteDeCartaoLinhaId).Contains(m.ComprovanteDeCartaoLinhaId)).ToList();
                            // Cancellation, partial cancellation and chargeback share one handler.
                            ProcessarCancelamentoDePagamento(movimentosComProblema, progresso);
                            break;
                        case TipoDeMovimentoCartaoEnum.Antecipacao:
                        case TipoDeMovimentoCartaoEnum.LiquidacaoCredito:
                        case TipoDeMovimentoCartaoEnum.LiquidacaoDebito:

                            var movimentosALiquidar = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeMovimento.Key.TipoDeMovimentoEnum && grupoDeMovimento.Select(g => g.ComprovanteDeCartaoLinhaId).Contains(m.ComprovanteDeCartaoLinhaId)).ToList();
                            // Anticipation and credit/debit settlements are posted as payments;
                            // only this path passes movimentoComErro down, so its failures are
                            // recorded per batch.
                            ProcessarPagamento(movimentosALiquidar, movimentoComErro, progresso);
                            break;
                        // Any other movement type passes the filter but is neither processed nor
                        // reported.
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Every movement of the failed type group gets the exception message,
                    // including movements from receipts that had no problem.
                    grupoDeMovimento.ToList().ForEach(m => { m.Observacoes = ex.Message; });
                    movimentoComErro?.AddRange(grupoDeMovimento);

                    // When running as a service, the error is rethrown after being recorded, which
                    // stops the remaining type groups.
                    if (ChamadoPeloServico)
                        throw;
                }
            });
        }

        /// <summary>
        /// Payment path: for each contract, fills SAP receipt lines from their movements and
        /// contract settings, then hands them to BaixaComprovantes.
        /// </summary>
        private void ProcessarPagamento(List<MovimentoDeCartao> movimentos, List<MovimentoDeCartao> movimentoComErro, Action<string> progresso = null)
        {
            movimentos.GroupBy(m => new { m.ContratoCodigo }).ToList().ForEach(grupoDeContrato =>
            {
                // The contract is loaded with its lines once per contract code and supplies
                // branch, cost centres, accounting accounts and posting flags.
                var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(grupoDeContrato.Key.ContratoCodigo);

                var listaDeComprovanteDeCartao = new List<ComprovanteDeCartaoSap>();
                var listaDeMovimentosProcessados = new List<MovimentoDeCartao>();
                var comprovantesId = new List<int>();
                var movimentosProcessadosDoContrato = movimentos.Where(m => m.ContratoCodigo == grupoDeContrato.Key.ContratoCodigo).ToList();
                movimentosProcessadosDoContrato.ForEach(m => comprovantesId.Add(m.ComprovanteDeCartaoLinhaId));
                // SAP receipt lines and card receipts are read in bulk for the contract's receipt
                // ids, avoiding a query per movement.
                var comprovantesCartaoSapExistentes = _todosComprovanteDeCartaoDoSap.ObterPorComprovantesIds(comprovantesId);
                var comprovantesDeCartaoExistentes = _todosComprovanteDeCartao.ObterPor(comprovantesId);

                movimentosProcessadosDoContrato.ForEach(movimentoLiquidado =>
                {
                    var comprovanteDeCartaoSap = comprovantesCartaoSapExistentes.FirstOrDefault(c => c.Id == movimentoLiquidado.ComprovanteDeCartaoLinhaId);

                    // A movement without a SAP receipt line is skipped: its status stays unchanged
                    // and it is not added to the error list.
                    if (comprovanteDeCartaoSap == null) return;

                    // The status is changed in memory only; it is saved in BaixaComprovantes,
                    // inside the batch transaction.
                    movimentoLiquidado.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                    
                    comprovanteDeCartaoSap.NumeroDoDocNsu = movimentoLiquidado.NumeroDoComprovante;
                    comprovanteDeCartaoSap.NumeroDoResumoDeVenda = movimentoLiquidado.NumeroDoResumo.ToString();
                    comprovanteDeCartaoSap.DataDoResumoDeVenda = movimentoLiquidado.DataDoResumo;
                    comprovanteDeCartaoSap.Banco = movimentoLiquidado.Banco;
                    comprovanteDeCartaoSap.Agencia = movimentoLiquidado.Agencia;
                    comprovanteDeCartaoSap.ContaCorrente = movimentoLiquidado.ContaCorrente;
                    comprovanteDeCartaoSap.TipoMovimentoEnum = movimentoLiquidado.TipoDeMovimentoEnum;
                    // Convert.ToDateTime throws on an unparseable DataDebitoCredito; the exception
                    // reaches the per-type catch in the caller.
                    comprovanteDeCartaoSap.DataDaBaixa = Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito);
                    comprovanteDeCartaoSap.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento;
                    comprovanteDeCartaoSap.MovimentoPagamentoId = movimentoLiquidado.Id;
                    comprovanteDeCartaoSap.ConciliadoManual = movimentoLiquidado.ConciliadoManual;

                    // The contract's branch fills the receipt only when the receipt has none and
                    // the contract has one; an existing branch is kept.
                    if (contrato.FilialId > 0 && comprovanteDeCartaoSap.FilialId == 0)
                    {
                        comprovanteDeCartaoSap.FilialId = contrato.FilialId;
                    }

                    if (contrato.HabilitarCentrosDeCustos)
                    {
                        comprovanteDeCartaoSap.HabilitarCentrosDeCustos = contrato.HabilitarCentrosDeCustos;
                        comprovanteDeCartaoSap.CentroDeCustos1 = contrato.CentroDeCustos;
                        comprovanteDeCartaoSap.CentroDeCustos2 = contrato.CentroDeCustos2;
                        comprovanteDeCartaoSap.CentroDeCustos3 = contrato.CentroDeCustos3;
                        comprovanteDeCartaoSap.CentroDeCustos4 = contrato.CentroDeCustos4;
                        comprovanteDeCartaoSap.CentroDeCustos5 = contrato.CentroDeCustos5;
                    }
                   
                    // Commission is the sum of both fees, e.g. an administration fee of 2.50 plus
                    // an anticipation fee of 1.20 gives 3.70.
                    comprovanteDeCartaoSap.ValorComissao = movimentoLiquidado.TaxaDeAdministracao + movimentoLiquidado.TaxaDeAntecipacao;

                    comprovanteDeCartaoSap.DataDeVencimento = comprovanteDeCartaoSap.DataDeVencimento == DateTime.MinValue || comprovanteDeCartaoSap.DataDeVencimento == new DateTime(1899, 12, 30) ? Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito) : comprovanteDeCartaoSap.DataDeVencimento;

                    comprovanteDeCartaoSap.DataDoReconhecimento = comprovanteDeCartaoSap.DataDoReconhecimento == DateTime.MinValue || comprovanteDeCartaoSap.DataDoReconhecimento == new DateTime(1899, 12, 30) ? Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito) : comprovanteDeCartaoSap.DataDoReconhecimento;

                    comprovanteDeCartaoSap.Reconhecido = Convert.ToInt32(true);
                    // Sets the posting accounts on comprovanteDeCartaoSap; these accounts are part
                    // of the batching key in BaixaComprovantes.
                    ObterContaContabilParaOComprovanteParaABaixa(movimentoLiquidado, contrato, comprovanteDeCartaoSap);
                    var comprovanteDoBaixa = ObterComprovante(movimentoLiquidado, contrato);

                    comprovanteDeCartaoSap.Comprovante = comprovanteDoBaixa;

                    if (contrato.OrigemNumeroDoComprovanteEnum == OrigemNumeroDoComprovanteEnum.CampoDeUsuarioDoCr)
                    {
                        // Pads to 20 characters, then truncates: "123" becomes seventeen zeros
                        // followed by 123, and a 25-character value keeps only its first 20
                        // characters.
                        comprovanteDeCartaoSap.Comprovante = comprovanteDoBaixa.PadLeft(20, '0').Substring(0, 20);
                        comprovanteDeCartaoSap.NumeroDoDocNsu = movimentoLiquidado.NumeroDoComprovante.PadLeft(20, '0').Substring(0, 20);
                    }

                    listaDeComprovanteDeCartao.Add(comprovanteDeCartaoSap);
                    listaDeMovimentosProcessados.Add(movimentoLiquidado);
                });

                progresso?.Invoke("Processando conciliação de Pagamento do contrato " + "[" + contrato.NumeroDoContrato + "]");

                // Passes the whole contract group so failures can be mapped back to movements,
                // plus the contract flags that control receipt numbers and project handling.
                BaixaComprovantes(listaDeComprovanteDeCartao, movimentoComErro, grupoDeContrato.ToList(), listaDeMovimentosProcessados, comprovantesDeCartaoExistentes, contrato.GravarNrComprovanteLcmDeposito, contrato.GerarComprovanteCartao);
            });
        }

        /// <summary>
        /// Groups receipt lines by posting key and posts each group in batches of at most
        /// _nrComprovantePorDeposito. Each batch creates a deposit, may rewrite its journal entry,
        /// and saves its movements in one transaction.
        /// </summary>
        private void BaixaComprovantes(List<ComprovanteDeCartaoSap> listaDeComprovanteDeCartao, List<MovimentoDeCartao> movimentoComErro, List<MovimentoDeCartao> grupoDeContrato, List<MovimentoDeCartao> listaDeMovimentosProcessados, List<ComprovanteDeCartao> comprovantesDeCartao, bool gravarNrComprovanteLcmDeposito = false, bool geraComprovanteDeCartao = false)
        {
            // When receipt numbers are not written to the deposit, the key uses a constant instead
            // of Comprovante, so different receipt numbers share a deposit.
            var comprovantesAgrupados = gravarNrComprovanteLcmDeposito ? listaDeComprovanteDeCartao.GroupBy(x => new { x.TipoMovimentoEnum, x.DataDaBaixa, x.ContaContabilBaixa, x.ContaContabilComissao, x.FilialId, x.Comprovante, x.Projeto }) : listaDeComprovanteDeCartao.GroupBy(x => new { x.TipoMovimentoEnum, x.DataDaBaixa, x.ContaContabilBaixa, x.ContaContabilComissao, x.FilialId, Comprovante = "", x.Projeto });

            foreach (var comprovantes in comprovantesAgrupados)
            {
                var inicio = 0;

                // Batches are consecutive slices: 25 lines with a batch size of 10 give deposits
                // of 10, 10 and 5.
                while (inicio < comprovantes.Count())
                {
                    var itensPorDeposito = comprovantes.Skip(inicio).Take(_nrComprovantePorDeposito).ToList();

                    inicio += itensPorDeposito.Count;

                    // The history text is set on every line of the batch, and it carries the first
                    // line's receipt number only when numbers are written.
                    var historico = gravarNrComprovanteLcmDeposito ? "Recebimento de Cartão - Comp. " + itensPorDeposito.FirstOrDefault()?.Comprovante : "Recebimento de Cartão";

                    itensPorDeposito.ForEach(f => f.Historico = historico);

                    // Each batch commits or rolls back on its own, so batches that already
                    // committed stay posted even if a later batch fails.
                    using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
                    {
                        try
                        {
                            GerarDepositoCartaoELogComprovantes(itensPorDeposito, comprovantesDeCartao);

                            var comprovante = itensPorDeposito.FirstOrDefault();

                            // The journal entry is adjusted only when the first line got a
                            // DocBaixa above zero.
                            if (comprovante != null && comprovante.DocBaixa > 0 && gravarNrComprovanteLcmDeposito)
                            {
                                var deposito = _todosOsDepositoSap.ObterPor(comprovante.DocBaixa);

                                if(deposito != null)
                                {
                                    LancamentoContabil lcmDoBanco = _todosOsLancamentoContabilDoSap.ObterPor(deposito.TransacaoId);

                                    // lcmClone is edited while lcmDoBanco keeps the values as
                                    // read; both are passed to Atualizar as the new and old state.
                                    var lcmClone = lcmDoBanco.Copy2();

                                    if (geraComprovanteDeCartao)
                                    {
                                        lcmClone.Linhas.ForEach(c => { c.Projeto = lcmDoBanco.Linhas?.FirstOrDefault()?.Projeto; });
                                    }

                                    //Alterar apenas as linhas que possuem data de vencimento != da data de vencimento do LCM
                                    var linhasParaAtualizar = lcmClone.Linhas.Where(x => x.DataVencimento != lcmDoBanco.DataVencimento).ToList();
                                    // Only lines whose due date differs from the entry header get
                                    // the deposit date.
                                    linhasParaAtualizar.ForEach(f => f.DataVencimento = deposito.Data);
                                    // The clone and the original are both reduced to the same
                                    // LinhaId set, so Atualizar compares matching line pairs.
                                    lcmClone.Linhas = linhasParaAtualizar;

                                    var linhasNãoAlteradas = lcmDoBanco.Linhas.Where(l => linhasParaAtualizar.Select(x => x.LinhaId).ToList().Contains(l.LinhaId)).ToList();
                                    lcmDoBanco.Linhas = linhasNãoAlteradas;

                                    _todosOsLancamentoContabilDoSap.Atualizar(lcmClone, lcmDoBanco);
                                }

                            }

                            // Copies the first line's project onto every line of the deposit's
                            // journal entry, reading the deposit from the first batch line's
                            // DocBaixa.
                            if (geraComprovanteDeCartao)
                            {
                                var deposito = _todosOsDepositoSap.ObterPor(comprovante.DocBaixa);
                                LancamentoContabil lcmDoBanco = _todosOsLancamentoContabilDoSap.ObterPor(deposito.TransacaoId);
                                var lcmClone = lcmDoBanco.Copy2();
                                lcmClone.Linhas.ForEach(l => { l.Projeto = lcmDoBanco.Linhas?.FirstOrDefault()?.Projeto; });

                                _todosOsLancamentoContabilDoSap.Atualizar(lcmClone, lcmDoBanco);
                            }

                            foreach (var comprovanteDeCartao in itensPorDeposito)
                            {
                                // Links each processed movement to the deposit document of its
                                // receipt line.
                                listaDeMovimentosProcessados.Where(x => x.ComprovanteDeCartaoLinhaId == comprovanteDeCartao.Id).ToList().ForEach(m => m.DepositoFinanceiroId = comprovanteDeCartao.DocBaixa);
                            }

                            // Saves the processed movements of this batch in its own transaction.
                            _todosMovimentoDeCartao.Atualizar(listaDeMovimentosProcessados.Where(x => itensPorDeposito.Any(c => c.Id == x.ComprovanteDeCartaoLinhaId || c.MovimentoPagamentoId == x.Id)).ToList());
                            // Commits only after the deposit, the journal updates and the movement
                            // save have all succeeded.
                            controleDeTransacao.Complete();

                        }
                        catch (Exception ex)
                        {
                            // Failed receipt ids are mapped to movements of the contract group,
                            // which may include movements that were skipped earlier.
                            var comprovateIdsComErros = itensPorDeposito.ToList().Select(c => c.Id);
                            var movimentoComErros = grupoDeContrato.Where(c => comprovateIdsComErros.Contains(c.ComprovanteDeCartaoLinhaId)).ToList();
                            movimentoComErros.ToList().ForEach(c => { c.Observacoes = ex.Message; c.DepositoFinanceiroId = 0; });
                            movimentoComErro.AddRange(movimentoComErros);
                            controleDeTransacao.RollBack();
                        }
                    }
                }
            }
        }
    }
}
