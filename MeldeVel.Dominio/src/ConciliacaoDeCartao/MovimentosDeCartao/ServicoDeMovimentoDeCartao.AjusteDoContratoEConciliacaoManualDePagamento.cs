/*
 * Posts card-statement payment adjustments to accounting and runs manual payment reconciliation
 * for one contract's movements. The adjustment loop opens one transaction per movement and builds
 * a two- to four-line journal entry through a shared builder. A movement is marked processed only
 * when the ledger returns a positive entry id. Identified debit adjustments instead settle the
 * linked receipt through a cancellation deposit. Manual reconciliation keeps adjustment movements
 * and settlement movements apart. At most one settlement movement is matched to a receipt, checked
 * by date and value within the contract's tolerance, and then passed to the shared payment
 * reconciliation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using TipoDeConciliacao = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        private void PrepararEProcessarAjusteDePagamentoDoContrato(Action<string> progresso,
            ContratoDeCartaoDeCredito contratoCartao, List<MovimentoDeCartao> listaDeMovimentoDoContrato, ConsolidadorDeCartao consolidadorDeCartao)
        {
            // History text on the entry is passed through MaxLength with this limit: 254
            // characters when the SBO version is 10 or higher, otherwise 50.
            var quantidadeMaxCaracteresParaAjuste = _todosSboVersion.EhSap10OuSuperior() ? 254 : 50;

            progresso?.Invoke($"Processando Ajustes de Pagamento do contrato [{contratoCartao.NumeroDoContrato}]");

            // Each movement gets its own transaction. If one fails, it is rolled back and the
            // exception stops the loop. Transactions already completed for earlier movements stay
            // as they are. Movement types with no case here are skipped without any effect.
            foreach (var movimentoDeCartao in listaDeMovimentoDoContrato)
            {
                switch (movimentoDeCartao.TipoDeMovimentoEnum)
                {
                    case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        using (IControleDeTransacao controleTransacao = _controleDeTransacao.Crie())
                        {
                            try
                            {
                                // The identified flag is stored as an int and compared with true
                                // converted to int. Unidentified debit adjustments produce a
                                // journal entry. Identified ones settle their linked receipt
                                // instead.
                                if (movimentoDeCartao.Identificado != true.To<int>())
                                {
                                    var contaContabilProvisao = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilProvisao, movimentoDeCartao.Produto?.Trim());
                                    // `?.Trim()` gives null only when the movement's own account
                                    // is null, so the fallback applies only to a missing value.
                                    // The counterpart account falls back to the product's
                                    // provision account.
                                    var contaContabilAjusteCredito = movimentoDeCartao.ContaContabilAjusteContraPartida?.Trim() ?? contaContabilProvisao;
                                    var contaContabilAjusteDebito = movimentoDeCartao.ContaContabilAjuste?.Trim() ??
                                                                    contratoCartao.ContaContabilAjusteDebito;
                                    var valorDebitoCredito = movimentoDeCartao.ValorDoAjuste;
                                    var historicoAjusteCredito = ("Ajustes a Debito de Cartão - Motivo [" + movimentoDeCartao.MotivoAjuste?.Trim() + "] ").MaxLength(quantidadeMaxCaracteresParaAjuste);
                                    // A null or DateTime.MinValue debit/credit date falls back to
                                    // the processing date.
                                    var dataDoLancamento = movimentoDeCartao.DataDebitoCredito == null || movimentoDeCartao.DataDebitoCredito == DateTime.MinValue
                                        ? movimentoDeCartao.DataDoProcessamento
                                        : movimentoDeCartao.DataDebitoCredito;
                                    // The variable named for credit is passed in the debit
                                    // position. So the counterpart/provision account is debited
                                    // and the adjustment account is credited. Only this case
                                    // passes the consolidator's fee flag, which adds the fee
                                    // reversal lines in the builder.
                                    var lcm = PrepararEGravarLcmAjustePagamento(contratoCartao, movimentoDeCartao, contaContabilAjusteCredito, contaContabilAjusteDebito, valorDebitoCredito,
                                        historicoAjusteCredito, false, dataDoLancamento, consolidadorDeCartao.EstornarTarifaNoAjusteDebito);

                                    //Se o LCM foi gerado
                                    if (lcm > 0)
                                    {
                                        progresso?.Invoke($"Processando Ajustes de Débito do [{contratoCartao.NumeroDoContrato}], LCM gerado [{lcm}]");
                                        movimentoDeCartao.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                                        movimentoDeCartao.LancamentoContabilId = lcm;
                                        _todosMovimentoDeCartao.Atualizar(new List<MovimentoDeCartao> { movimentoDeCartao });
                                    }
                                }
                                else
                                {
                                    // The status is set before the settlement call, and the update
                                    // comes after it. This lets the single update persist both the
                                    // status and the deposit id that the settlement writes onto
                                    // the movement.
                                    movimentoDeCartao.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                                    ProcessarBaixarPorAjusteDebitoPagamentoPorContrato(movimentoDeCartao, contratoCartao);
                                    _todosMovimentoDeCartao.Atualizar(new List<MovimentoDeCartao> { movimentoDeCartao });
                                }

                                // Complete is reached only when no exception occurs, so both
                                // branches commit together with their movement update.
                                controleTransacao.Complete();
                            }
                            catch (Exception)
                            {
                                controleTransacao.RollBack();
                                throw;
                            }
                        }

                        break;

                    case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        using (IControleDeTransacao controleTransacao = _controleDeTransacao.Crie())
                        {
                            try
                            {
                                var contaContabilProvisao = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilProvisao, movimentoDeCartao.Produto?.Trim());
                                // The adjustment account falls back to the contract's
                                // credit-adjustment account. It sits in the debit position, and
                                // the counterpart/provision account is credited.
                                var contaContabilAjusteDebito = movimentoDeCartao.ContaContabilAjuste?.Trim() ?? contratoCartao.ContaContabilAjusteCredito;
                                var contaContabilAjusteCredito = movimentoDeCartao.ContaContabilAjusteContraPartida?.Trim() ?? contaContabilProvisao;
                                var valorDebitoCredito = movimentoDeCartao.ValorDoAjuste;
                                var dataDoLancamento = movimentoDeCartao.DataDebitoCredito == null || movimentoDeCartao.DataDebitoCredito == DateTime.MinValue
                                    ? movimentoDeCartao.DataDoProcessamento
                                    : movimentoDeCartao.DataDebitoCredito;
                                // Only this case rejects a missing date. The exception goes
                                // through the catch, which rolls back and rethrows, and the rest
                                // of the contract's movements are not processed.
                                if (dataDoLancamento == null)
                                {
                                    throw new Exception("Data de lançamento inválida!");
                                }

                                var historicoAjusteDebito =
                                    ("Ajustes a Crédito de Cartão - Motivo [" + movimentoDeCartao.MotivoAjuste?.Trim() + "] ").MaxLength(quantidadeMaxCaracteresParaAjuste);

                                var lcm = PrepararEGravarLcmAjustePagamento(contratoCartao, movimentoDeCartao, contaContabilAjusteDebito, contaContabilAjusteCredito, valorDebitoCredito, historicoAjusteDebito, false, dataDoLancamento, false);

                                //Se o LCM foi gerado
                                if (lcm > 0)
                                {
                                    progresso?.Invoke($"Processando Ajustes de Crédito do [{contratoCartao.NumeroDoContrato}], LCM gerado [{lcm}]");
                                    movimentoDeCartao.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                                    movimentoDeCartao.LancamentoContabilId = lcm;
                                    _todosMovimentoDeCartao.Atualizar(new List<MovimentoDeCartao> { movimentoDeCartao });
                                }

                                controleTransacao.Complete();
                            }
                            catch (Exception)
                            {
                                controleTransacao.RollBack();
                                throw;
                            }
                        }

                        break;

                    case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                        using (IControleDeTransacao controleTransacao = _controleDeTransacao.Crie())
                        {
                            try
                            {
                                // The point of sale is matched on the movement's branch PV number.
                                // When no PV matches, each account skips the PV level and uses the
                                // contract's own account.
                                var pvContrato = contratoCartao.PontosDeVenda.FirstOrDefault(x => x.NumeroDoPv == movimentoDeCartao.NumeroDoPvFilial);
                                // Debit account order is the movement's adjustment account, then
                                // the PV rental account, then the contract rental account. The
                                // credit account comes from the movement's counterpart, then the
                                // PV credit account, then the contract provision account.
                                var contaDoAluguel = movimentoDeCartao.ContaContabilAjuste?.Trim() ??
                                                     pvContrato?.ContaDoAluguel ?? contratoCartao.ContaContabilAluguel;

                                var contaDoAluguelProvisao = movimentoDeCartao.ContaContabilAjusteContraPartida?.Trim() ??
                                                             pvContrato?.ContaCredito?.Trim() ??
                                                             contratoCartao.ContaContabilProvisao;

                                var valorDoAluguel = movimentoDeCartao.ValorDoAjuste;
                                var historicoDoAluguel = ("Debito de Aluguel de máquina de cartão - " + movimentoDeCartao.MotivoAjuste?.Trim()).MaxLength(quantidadeMaxCaracteresParaAjuste);
                                var dataDoLancamento = movimentoDeCartao.DataDebitoCredito == null || movimentoDeCartao.DataDebitoCredito == DateTime.MinValue
                                    ? movimentoDeCartao.DataDoProcessamento
                                    : movimentoDeCartao.DataDebitoCredito;

                                var lcm = PrepararEGravarLcmAjustePagamento(contratoCartao, movimentoDeCartao, contaDoAluguel, contaDoAluguelProvisao, valorDoAluguel, historicoDoAluguel, false, dataDoLancamento, false);

                                //Se o LCM foi gerado
                                if (lcm > 0)
                                {
                                    progresso?.Invoke($"Processando Ajustes de Aluguel do [{contratoCartao.NumeroDoContrato}], LCM gerado [{lcm}]");
                                    movimentoDeCartao.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                                    movimentoDeCartao.LancamentoContabilId = lcm;
                                    // Unlike the other adjustments, a rental adjustment is also
                                    // marked as manually reconciled once its entry exists.
                                    movimentoDeCartao.ConciliadoManual = true.To<int>();
                                    _todosMovimentoDeCartao.Atualizar(new List<MovimentoDeCartao> { movimentoDeCartao });
                                }

                                controleTransacao.Complete();
                            }
                            catch (Exception)
                            {
                                controleTransacao.RollBack();
                                throw;
                            }
                        }

                        break;
                    
                    case TipoDeMovimentoCartaoEnum.CancelamentoParcial:
                        using (IControleDeTransacao controleTransacao = _controleDeTransacao.Crie())
                        {
                            try
                            {
                                // The bank account is resolved per product, so movements of
                                // different products under one contract can credit different bank
                                // accounts.
                                var contaContabilBanco = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilBanco, movimentoDeCartao.Produto?.Trim());

                                var dataDoLancamento = movimentoDeCartao.DataDebitoCredito == null || movimentoDeCartao.DataDebitoCredito == DateTime.MinValue
                                    ? movimentoDeCartao.DataDoProcessamento
                                    : movimentoDeCartao.DataDebitoCredito;

                                // A partial cancellation debits the contract's cancellation
                                // account and credits the bank account for the product, for the
                                // cancelled amount. The true flag adds a commission credit line
                                // for the fee and adds the same fee to the debit line.
                                var contaContabilCancelVenda = contratoCartao.ContaContabilCancelamento;
                                var contaContabilBancoDoCartao = contaContabilBanco;
                                // This case uses the cancelled amount, not the adjustment amount.
                                // The fee is added to the debit inside the builder.
                                var valorCancelamento = movimentoDeCartao.ValorCancelado;
                                // History is built from the receipt NSU and capped like the other
                                // histories.
                                var historicoDoCancelamento = ("NSU " + movimentoDeCartao.NumeroDoComprovante + " Canc venda cartão crédito").MaxLength(quantidadeMaxCaracteresParaAjuste);

                                var lcm = PrepararEGravarLcmAjustePagamento(contratoCartao, movimentoDeCartao, contaContabilCancelVenda, contaContabilBancoDoCartao, valorCancelamento, historicoDoCancelamento, true, dataDoLancamento, false);

                                //Se o LCM foi gerado
                                if (lcm > 0)
                                {
                                    progresso?.Invoke($"Processando Ajustes por cancelamento parcial [{contratoCartao.NumeroDoContrato}], LCM gerado [{lcm}]");
                                    movimentoDeCartao.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                                    movimentoDeCartao.LancamentoContabilId = lcm;
                                    _todosMovimentoDeCartao.Atualizar(new List<MovimentoDeCartao> { movimentoDeCartao });
                                }

                                controleTransacao.Complete();
                            }
                            catch (Exception)
                            {
                                controleTransacao.RollBack();
                                throw;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Settles an identified debit adjustment against its SAP receipt. It loads the receipt by
        /// the movement's receipt line id and the matching B1 receipts by that receipt's id. It
        /// copies the cancellation data onto the receipt and generates a cancellation deposit as a
        /// manual reconciliation. It then stores the resulting deposit id on the movement and
        /// writes a log entry.
        /// </summary>
        private void ProcessarBaixarPorAjusteDebitoPagamentoPorContrato(MovimentoDeCartao movimentoDeCartao, ContratoDeCartaoDeCredito contratoCartao)
        {
            var comprovanteDoSap = _todosComprovanteDeCartaoDoSap.ObterPor(movimentoDeCartao.ComprovanteDeCartaoLinhaId);
            var comprovantesDoB1 = _todosComprovanteDeCartao.ObterPor(new List<int> { comprovanteDoSap.Id });

            // The cancellation account is resolved per product without trimming the product,
            // unlike the adjustment cases above.
            comprovanteDoSap.ContaContabilCancelamento = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilCancelamento, movimentoDeCartao.Produto);
            comprovanteDoSap.NumeroDoDocNsu = movimentoDeCartao.NumeroDoComprovante;
            // The summary number is stored as text on the receipt.
            comprovanteDoSap.NumeroDoResumoDeVenda = movimentoDeCartao.NumeroDoResumo.ToString();
            comprovanteDoSap.DataDoResumoDeVenda = movimentoDeCartao.DataDoResumo;
            comprovanteDoSap.MotivoDoCancelamento = movimentoDeCartao.MotivoAjuste;
            // Convert.ToDateTime turns a null debit/credit date into DateTime.MinValue rather than
            // throwing.
            comprovanteDoSap.DataDoCancelamento = Convert.ToDateTime(movimentoDeCartao.DataDebitoCredito);
            comprovanteDoSap.OrigemDoCancelamento = movimentoDeCartao.TipoDeAjuste;
            comprovanteDoSap.NumeroDoProcessoDeChargeBack = movimentoDeCartao.NumeroDoProcesso;
            comprovanteDoSap.DataDoProcesso = movimentoDeCartao.DataDoProcessamento;

            // The action type tells the deposit step to recognise this receipt as a cancellation.
            comprovanteDoSap.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento;
            comprovanteDoSap.MovimentoPagamentoId = movimentoDeCartao.Id;
            // The receipt keeps its own branch. The contract branch is used only when the receipt
            // has none and the contract has one.
            if (comprovanteDoSap.FilialId == 0 && contratoCartao.FilialId > 0)
                comprovanteDoSap.FilialId = contratoCartao.FilialId;
            // decimal.Round defaults to banker's rounding, so a fee of 1.225 becomes 1.22 and
            // 1.235 becomes 1.24.
            comprovanteDoSap.ValorComissao = decimal.Round(movimentoDeCartao.TaxaDeAdministracao, 2);
            
            var listaDeComprovantesDoSap = new List<ComprovanteDeCartaoSap>{comprovanteDoSap};
            // The single receipt is wrapped in a list so the deposit step can update it in place.
            // Its DocBaixa is read back from that same object.
            GerarDepositoPorCancelamento(listaDeComprovantesDoSap, comprovantesDoB1, false, TipoDeConciliacao.Manual);

            // Whatever the deposit step left in DocBaixa becomes the movement's financial deposit
            // id. The caller then persists it with the movement update.
            movimentoDeCartao.DepositoFinanceiroId = listaDeComprovantesDoSap[0].DocBaixa;
            
            // The log records the connected user, the receipt and the deposit produced by the step
            // above.
            var log = new ComprovanteDeCartaoLog
            {
                Usuario = _usuarioConectado.UserName,
                DataDeCricao = DateTime.Now,
                ComprovanteId = comprovanteDoSap.Id,
                DepositoId = comprovanteDoSap.DocBaixa,
                MensagemLog = $"Baixado por Ajuste a Débito",
                Origem = (int)TipoDeConciliacao.Automatica
            };
            _todosComprovanteDeCartaoLog.Incluir(new List<ComprovanteDeCartaoLog> { log });
        }

        /// <summary>
        /// Builds a journal entry and sends it to the SAP ledger, returning the id from Incluir,
        /// which callers treat as generated when positive. The entry, vencimento and reference
        /// dates all use the given date, or the processing date when none is given. Lines are
        /// numbered from 0 in the order they are added.
        /// </summary>
        private int PrepararEGravarLcmAjustePagamento(ContratoDeCartaoDeCredito contrato, MovimentoDeCartao movimentoDeCartao, string contaDebito, string contaCredito, decimal valorDebitoCredito, string historicoLcm, bool ehCancelaParcial = false, DateTime? dataDoLancamento = null, bool estornarTarifaNoCancelamento = false)
        {

            var lcm = new LancamentoContabil()
            {
                DataVencimento = dataDoLancamento ?? movimentoDeCartao.DataDoProcessamento,
                DataLancamento = dataDoLancamento ?? movimentoDeCartao.DataDoProcessamento,
                DataReferencia = dataDoLancamento ?? movimentoDeCartao.DataDoProcessamento,
                Historico = historicoLcm
            };

            if (estornarTarifaNoCancelamento && !ehCancelaParcial)
            {
                valorDebitoCredito += movimentoDeCartao.TaxaDeAdministracao;
            }

            var linhaId = 0;
            // In a partial cancellation the fee is added only to this debit line. For a value of
            // 100 and a fee of 3, the debit is 103, the credit line carries 100, and the
            // commission line below carries 3.
            var lcmLinha1 = new LancamentoContabilLinha
            {
                LinhaId = linhaId, ContaContabil = contaDebito, FilialId = contrato.FilialId, DataLancamento = lcm.DataLancamento, Historico = historicoLcm,
                ValorDebito = ehCancelaParcial ? valorDebitoCredito + movimentoDeCartao.TaxaDeAdministracao : valorDebitoCredito, ValorCredito = 0,
            };
            lcm.Linhas.Add(lcmLinha1);

            linhaId++;
            // The credit line carries the value after any fee reversal was added.
            var lcmLinha2 = new LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaCredito,
                FilialId = contrato.FilialId,
                DataLancamento = lcm.DataLancamento,
                Historico = historicoLcm,
                ValorDebito = 0,
                ValorCredito = valorDebitoCredito,
            };
            lcm.Linhas.Add(lcmLinha2);

            // Checked after the first two lines so the reversal lines get ids 2 and 3.
            if (estornarTarifaNoCancelamento && !ehCancelaParcial)
            {
                linhaId++;
                var lcmLinha3 = new LancamentoContabilLinha
                {
                    LinhaId = linhaId, ContaContabil = contaCredito, FilialId = contrato.FilialId, DataLancamento = lcm.DataLancamento, Historico = historicoLcm,
                    ValorDebito = movimentoDeCartao.TaxaDeAdministracao, ValorCredito = 0,
                };
                lcm.Linhas.Add(lcmLinha3);

                linhaId++;
                var lcmLinha4 = new LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = contrato.ContaContabilComissao,
                    FilialId = contrato.FilialId,
                    DataLancamento = lcm.DataLancamento,
                    Historico = historicoLcm,
                    ValorDebito = 0,
                    ValorCredito = movimentoDeCartao.TaxaDeAdministracao,
                };
                lcm.Linhas.Add(lcmLinha4);
            }

            // A partial cancellation adds a commission credit equal to the fee, matched by the
            // fee added to the debit line above, so the entry balances.
            if (ehCancelaParcial)
            {
                linhaId++;
                var lcmLinha5 = new LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = contrato.ContaContabilComissao,
                    FilialId = contrato.FilialId,
                    DataLancamento = lcm.DataLancamento,
                    Historico = historicoLcm,
                    ValorDebito = 0,
                    ValorCredito = movimentoDeCartao.TaxaDeAdministracao,
                };
                lcm.Linhas.Add(lcmLinha5);

                // Both exits pass the finished entry to the same ledger call with a null second
                // argument.
                return _todosOsLancamentoContabilDoSap.Incluir(lcm, null);
            }


            return _todosOsLancamentoContabilDoSap.Incluir(lcm, null);
        }

        /// <summary>
        /// Public entry point for manual payment reconciliation with no type filter. It delegates
        /// directly to the shared routine.
        /// </summary>
        public void ProcessarConciliacaoDePagamentoManual(List<MovimentoDeCartao> movimentos, ComprovanteDeCartaoSap comprovanteDeCartao, Action<string> progresso = null)
        {
            ConciliacaoDePagamentoManual(movimentos, comprovanteDeCartao, progresso);
        }

        public void GerarLcmOuConciliacaoDeMovimentoCancelamento(List<MovimentoDeCartao> movimentos, ComprovanteDeCartaoSap comprovanteDeCartao, TipoDeConciliacaoManualEnum tipoDeConciliacaoManualEnum,
            Action<string> progresso = null)
        {
            // Only partial cancellation, cancellation and chargeback movements are accepted here.
            // Movements of any other type are dropped before dispatch, and an empty result raises
            // an error that lists the allowed types.
            var movimentoPermitidos = new List<TipoDeMovimentoCartaoEnum> { TipoDeMovimentoCartaoEnum.CancelamentoParcial, TipoDeMovimentoCartaoEnum.Cancelamento, TipoDeMovimentoCartaoEnum.ChargeBack };

            var listaDeMovimentos = movimentos.Where(c => movimentoPermitidos.Contains(c.TipoDeMovimentoEnum)).ToList();

            if (!listaDeMovimentos.Any())
                throw new Exception("Nenhum extrato com tipo de movimento [" + string.Join(",", movimentoPermitidos) + "] para Processamento");

            // Conciliar matches the filtered movements against the receipt. GerarLcm posts entries
            // for them without a receipt. Any other choice throws.
            switch (tipoDeConciliacaoManualEnum)
            {
                case TipoDeConciliacaoManualEnum.Conciliar:
                    ConciliacaoDePagamentoManual(listaDeMovimentos, comprovanteDeCartao, progresso);
                    break;
                
                case TipoDeConciliacaoManualEnum.GerarLcm:
                    GerarLcmConciliacaoDePagamentoManual(listaDeMovimentos, progresso);
                    break;
                
                default:
                    throw new Exception("Nenhum tipo de conciliação informada para o processameto manual");
            }
        }

        /// <summary>
        /// Generates payment journal entries for cancellation-type movements. The check requires at
        /// least one cancellation, chargeback or partial-cancellation movement in the list before
        /// generation runs.
        /// </summary>
        private void GerarLcmConciliacaoDePagamentoManual(List<MovimentoDeCartao> movimentos, Action<string> progresso)
        {
            var movimentoPermitidos = new List<TipoDeMovimentoCartaoEnum> { TipoDeMovimentoCartaoEnum.Cancelamento, TipoDeMovimentoCartaoEnum.ChargeBack, TipoDeMovimentoCartaoEnum.CancelamentoParcial};

            var listaDeMovimentos = movimentos.Where(c => movimentoPermitidos.Contains(c.TipoDeMovimentoEnum)).ToList();

            if (!listaDeMovimentos.Any())
                throw new Exception("Nenhum extrato com os tipos de movimentos [" + string.Join(", ", movimentoPermitidos) + "] para a geração LCM");

            
            
            ProcessarGeracaoDeLancamentoContabilDePagamento(movimentos, progresso);
        }

        /// <summary>
        /// Splits the selection into adjustment movements and settlement movements. Mixing the two
        /// is rejected. Adjustments are processed as a batch and the method returns. A single
        /// settlement movement is matched to the receipt by date and value and then reconciled.
        /// </summary>
        private void ConciliacaoDePagamentoManual(List<MovimentoDeCartao> movimentos, ComprovanteDeCartaoSap comprovanteDeCartao, Action<string> progresso)
        {
            // These types count as adjustments. Every other type is treated as a settlement
            // movement.
            var listaDeTiposDeMovimento = new List<TipoDeMovimentoCartaoEnum>
            {
                TipoDeMovimentoCartaoEnum.AjusteDebito,
                TipoDeMovimentoCartaoEnum.AjusteCredito,
                TipoDeMovimentoCartaoEnum.AjusteAluguelCredito,
                TipoDeMovimentoCartaoEnum.AjusteAluguel,
                TipoDeMovimentoCartaoEnum.CancelamentoParcial
            };

            var listaDeMovimentosDeLiquidacao = movimentos.Where(x => !listaDeTiposDeMovimento.Contains(x.TipoDeMovimentoEnum)).ToList();
            var listaDeMovimentosDeAjuste = movimentos.Where(x => listaDeTiposDeMovimento.Contains(x.TipoDeMovimentoEnum)).ToList();

            // Mixing the two kinds throws before anything is processed. So a mixed selection
            // leaves both kinds untouched.
            if (listaDeMovimentosDeLiquidacao.Any() && listaDeMovimentosDeAjuste.Any())
            {
                throw new Exception("Para conciliação manual, não selecionar movimentos de ajuste e liquidição no mesmo processo!");
            }

            if (listaDeMovimentosDeAjuste.Any())
            {
                ProcessarAjusteDePagamento(listaDeMovimentosDeAjuste, progresso);
            }

            // After adjustments are processed, an empty settlement list ends the method here.
            if (!listaDeMovimentosDeLiquidacao.Any())
                return;

            // Only one settlement movement can be matched to the single receipt in one call.
            if (listaDeMovimentosDeLiquidacao.Count() > 1)
            {
                throw new Exception("Mais de um movimento diferente de ajuste, selecionado para conciliação manual!");
            }

            var movimentoDeCartao = listaDeMovimentosDeLiquidacao.FirstOrDefault();
            if(movimentoDeCartao == null)
                return;

            // The contract and consolidator are both looked up by codes carried on the movement.
            var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPor(movimentoDeCartao.ContratoCodigo) ;

            var consolidadorDeCartao = _todosConsolidadorDeCartao.ObterPor(movimentoDeCartao.ConsolidadorCodigo);

            // The contract decides whether the receipt's card transaction date or its document
            // date is compared with the statement.
            var dataConciliacao = contrato.UsarDataTransacaoCartao ? comprovanteDeCartao.DataTransacaoCartao : comprovanteDeCartao.DataDoDocumento;

            // The consolidator can turn off the date check. Otherwise the comparison uses calendar
            // dates only, ignoring time.
            if (!consolidadorDeCartao.NaoValidarDataNaConciliacao)
            {
                if (movimentoDeCartao.DataDaTransacao.Date != dataConciliacao.Date && !listaDeTiposDeMovimento.Contains(movimentoDeCartao.TipoDeMovimentoEnum))
                {
                    throw new Exception(
                        $"As datas não conferem!\nData do comprovante [{dataConciliacao:d}] \nData do extrato da adquirentre [{movimentoDeCartao.DataDaTransacao:d}]");
                }
            }

            // The expected receipt value is the statement amount plus the administration fee,
            // because the statement amount is net of it. Example: an instalment of 97 with a fee
            // of 3 is expected to match a receipt of 100.
            var valorDoExtratoDoSapTmp = movimentoDeCartao.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteDebito
                ? movimentoDeCartao.ValorDoAjuste + movimentoDeCartao.TaxaDeAdministracao
                : movimentoDeCartao.ValorDaParcela + movimentoDeCartao.TaxaDeAdministracao;

            // This also writes the rounded instalment value back onto the receipt object, so later
            // steps see the rounded figure.
            var valorDoComprovanteDoSapTmp = comprovanteDeCartao.ValorDaParcela = Decimal.Round(comprovanteDeCartao.ValorDaParcela, 2);

            var valorDoExtratoDoSap = decimal.Round(valorDoExtratoDoSapTmp, 2);
            var valorDoComprovanteDoSap = decimal.Round(valorDoComprovanteDoSapTmp, 2);

            var variacao = valorDoComprovanteDoSap - valorDoExtratoDoSap;

            // Both the difference and the contract tolerance are compared as absolute values.
            // Example: with a tolerance of 0.05, a receipt of 100.10 against an expected 100.00
            // gives 0.10 and throws, while 100.04 passes.
            if (Math.Abs(variacao) > Math.Abs(contrato.VariacaoParaConciliacaoManual) &&
                !listaDeTiposDeMovimento.Contains(movimentoDeCartao.TipoDeMovimentoEnum))
            {
                throw new Exception($"Os valores não conferem!\nValor do comprovante [{comprovanteDeCartao.ValorDaParcela}] \nValor do extrato da adquirentre [{valorDoExtratoDoSap}]");
            }

            // The movement is flagged as manually reconciled before the shared reconciliation
            // runs.
            movimentoDeCartao.ConciliadoManual = true.To<int>();

            if (!listaDeTiposDeMovimento.Contains(movimentoDeCartao.TipoDeMovimentoEnum))
            {
                // Links the movement to the receipt's document number and line id, marks it as
                // identified, and copies the partner from the receipt.
                movimentoDeCartao.ComprovanteDeCartaoCodigo = comprovanteDeCartao.DocNumero;
                movimentoDeCartao.ComprovanteDeCartaoLinhaId = comprovanteDeCartao.Id;
                movimentoDeCartao.Identificado = true.To<int>();
                movimentoDeCartao.CodigoDoParceiro = comprovanteDeCartao.CodigoDoParceiro;
                movimentoDeCartao.NomeDoParceiro = comprovanteDeCartao.NomeDoParceiro;
            }

            var movimentosFixos = new List<MovimentoDeCartao>
            {
                movimentoDeCartao
            };

            // The single matched movement goes through the shared payment reconciliation, with the
            // flag set to true for this manual path.
            ProcessarConciliacaoDePagamento(movimentosFixos, true);
        }
    }
}
