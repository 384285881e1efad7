/*
 * Turns card-statement adjustment and cancellation movements into SAP accounting entries and
 * cancellation deposits. ProcessarAjusteVendaDoContrato sends each adjustment by movement type to
 * a rental, credit or debit handler and then persists the movements that got a journal entry id.
 * Each journal entry is a two-line debit/credit pair posted inside its own transaction. An
 * identified debit adjustment instead updates the matching SAP receipt and posts a single-line
 * cancellation deposit through GerarDepositoPorCancelamento. ProcessarCancelamentoVenda does the
 * same per contract group, loading receipts through the shared id filter and handing the whole
 * batch to another GerarDepositoPorCancelamento overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Handles one contract's adjustment movements; the contract is passed in, so callers are
        /// expected to group movements by contract before calling.
        /// </summary>
        public void ProcessarAjusteVendaDoContrato(List<MovimentoDeCartao> movimentos, ContratoDeCartaoDeCredito contratoCartao)
        {
            // Collects only the movements whose type matched one of the three adjustment cases
            // below.
            var movimentosAtualizados = new List<MovimentoDeCartao>();

            foreach (var item in movimentos)
            {
                // Any movement type not listed here is skipped and is neither given an entry id
                // nor persisted.
                switch (item.TipoDeMovimentoEnum)
                {
                    case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                        item.LancamentoContabilId = IncluirLancamentoContabilAjusteAluguel(item, contratoCartao);
                        movimentosAtualizados.Add(item);
                        break;
                    case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        item.LancamentoContabilId = IncluirLancamentoContabilAjusteVendaCredito(item, contratoCartao);
                        movimentosAtualizados.Add(item);
                        break;
                    case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        // For an identified debit adjustment this returns 0, because the handler
                        // posts a deposit rather than a journal entry.
                        item.LancamentoContabilId = ProcessarAjusteVendaDebitoContrato(item, contratoCartao);
                        movimentosAtualizados.Add(item);
                        break;
                }
            }

            // Only movements with a positive entry id are saved, so identified debit adjustments
            // (id 0) are left out of this update even though their DepositoFinanceiroId was set.
            var movimentosParaAtualizar =
                movimentosAtualizados.Where(x => x.LancamentoContabilId > 0).ToList();
            _todosMovimentoDeCartao.Atualizar(movimentosParaAtualizar);
        }

        /// <summary>
        /// Chooses between two outcomes: an unidentified movement becomes a debit journal entry,
        /// while an identified one is matched to its SAP receipt and settled by a cancellation
        /// deposit.
        /// </summary>
        private int ProcessarAjusteVendaDebitoContrato(MovimentoDeCartao movimentoDeCartao, ContratoDeCartaoDeCredito contratoCartao)
        {
            // The flag is stored as an int and compared with true converted through the To
            // extension.
            if (movimentoDeCartao.Identificado != true.To<int>())
                return IncluirLancamentoContabilAjusteVendaDebito(movimentoDeCartao, contratoCartao);

            // ComprovanteDeCartaoLinhaId is the key of the SAP-side receipt. The local receipt
            // rows are then loaded by that receipt's Id, so GerarDepositoPorCancelamento can
            // decide between update and insert.
            var comprovanteCancelado = _todosComprovanteDeCartaoDoSap.ObterPor(movimentoDeCartao.ComprovanteDeCartaoLinhaId);
            var comprovantes = _todosComprovanteDeCartao.ObterPor(new List<int> { comprovanteCancelado.Id });
            
            // Must be set before GerarDepositoPorCancelamento, which uses this account for both
            // the bank and the commission side of the deposit.
            comprovanteCancelado.ContaContabilCancelamento = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(
                contratoCartao, TipoDeContaContabilEnum.ContaContabilCancelamento, movimentoDeCartao.Produto);

            // For manually reconciled movements, the receipt's identifier and installment are
            // overwritten with the statement's values.
            if (movimentoDeCartao.ConciliadoManual == Convert.ToInt32(true))
            {
                // The contract setting decides whether the receipt is identified by authorization
                // number or by receipt number. A null contract falls to the receipt number.
                var comprovante = contratoCartao?.IdentificarComprovantePorEnum == TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                    ? movimentoDeCartao.NumeroDaAutorizacao : movimentoDeCartao.NumeroDoComprovante;

                // Trims both ends and turns a null identifier into an empty string.
                comprovanteCancelado.Comprovante = comprovante?.TrimStart().TrimEnd()??"";
                // Strips leading zeros only, e.g. "003" becomes "3". An installment of "000"
                // becomes an empty string.
                comprovanteCancelado.Parcela = movimentoDeCartao.NumeroDaParcela.TrimStart('0');
            }

            comprovanteCancelado.NumeroDoDocNsu = movimentoDeCartao.NumeroDoComprovante;
            comprovanteCancelado.NumeroDoResumoDeVenda = movimentoDeCartao.NumeroDoResumo.ToString();
            comprovanteCancelado.DataDoResumoDeVenda = movimentoDeCartao.DataDoResumo;
            comprovanteCancelado.MotivoDoCancelamento = movimentoDeCartao.MotivoAjuste;
            // DataDebitoCredito is nullable. Convert.ToDateTime of a null value yields
            // DateTime.MinValue rather than throwing.
            comprovanteCancelado.DataDoCancelamento = Convert.ToDateTime(movimentoDeCartao.DataDebitoCredito);
            comprovanteCancelado.OrigemDoCancelamento = movimentoDeCartao.TipoDeAjuste;
            comprovanteCancelado.NumeroDoProcessoDeChargeBack = movimentoDeCartao.NumeroDoProcesso;
            comprovanteCancelado.DataDoProcesso = movimentoDeCartao.DataDoProcessamento;
            comprovanteCancelado.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento;
            comprovanteCancelado.MovimentoVendaId = movimentoDeCartao.Id;
            // The branch is only overwritten when a contract exists and has a positive branch.
            // Otherwise the receipt keeps its own branch.
            if (contratoCartao != null && contratoCartao.FilialId > 0)
            {
                comprovanteCancelado.FilialId = contratoCartao.FilialId;
            }
            // The administration fee is rounded to two decimals and becomes the deposit's
            // commission value.
            comprovanteCancelado.ValorComissao = decimal.Round(movimentoDeCartao.TaxaDeAdministracao, 2);
            
            GerarDepositoPorCancelamento(comprovanteCancelado, comprovantes);
            // GerarDepositoPorCancelamento stores the created deposit number in DocBaixa, so this
            // read must come after that call.
            movimentoDeCartao.DepositoFinanceiroId = comprovanteCancelado.DocBaixa;

            // A fixed 0 is returned, which keeps this movement out of the caller's update list.
            return Convert.ToInt32(decimal.Zero);
        }

        /// <summary>
        /// Posts one SAP deposit for a single cancelled receipt, then writes the receipt back to
        /// the local receipt table and records a log row. comprovanteDeCartao holds the rows
        /// already stored for that receipt.
        /// </summary>
        private void GerarDepositoPorCancelamento(ComprovanteDeCartaoSap comprovanteDeCartaoDoSap, List<ComprovanteDeCartao> comprovanteDeCartao)
        {
            var depositoDto = new DepositoSap
            {
                ContaContabilBanco = comprovanteDeCartaoDoSap.ContaContabilCancelamento,
                Historico = "Cancelamento de Cartão de Credito"
            };

            // A branch of zero or less is left unset on the deposit.
            if(comprovanteDeCartaoDoSap.FilialId > decimal.Zero)
            {
                depositoDto.FilialId = Convert.ToInt32(comprovanteDeCartaoDoSap.FilialId);
            }
            
            // The deposit is dated by the receipt's settlement date, while the commission is dated
            // by the cancellation date set by the caller.
            depositoDto.Data = comprovanteDeCartaoDoSap.DataDaBaixa;
            depositoDto.ContaContabilBanco = comprovanteDeCartaoDoSap.ContaContabilCancelamento;
            // The bank and commission accounts are both the cancellation account, so both sides of
            // the deposit post to the same account.
            depositoDto.ContaContabilComissao = comprovanteDeCartaoDoSap.ContaContabilCancelamento;
            depositoDto.DataComissao = comprovanteDeCartaoDoSap.DataDoCancelamento;

            // A single deposit line carries the installment amount and commission, each rounded to
            // two decimals.
            var depositoCartao = new DepositoCartaoSap
            {
                ComprovanteId = comprovanteDeCartaoDoSap.Id,
                Valor = decimal.Round(comprovanteDeCartaoDoSap.ValorDaParcela, 2),
                ValorComissao = decimal.Round(comprovanteDeCartaoDoSap.ValorComissao, 2)
            };

            depositoDto.DepositoCartoes = new List<DepositoCartaoSap> { depositoCartao };

            // Incluir returns the deposit document number. It is saved on the receipt as DocBaixa,
            // which both the conversion and the log below read.
            var docBaixa = _todosOsDepositoSap.Incluir(depositoDto);
            comprovanteDeCartaoDoSap.DocBaixa = docBaixa;


            // Converts the SAP receipt into local receipt rows, with the already stored rows
            // passed alongside.
            var comprovantes = ConverterParaComprovanteDeCartao(
                new List<ComprovanteDeCartaoSap> { comprovanteDeCartaoDoSap }, comprovanteDeCartao);

            // Ids of receipts already in the local table decide which converted rows are updated
            // and which are inserted as new.
            var idsComprovantesDoBanco = comprovanteDeCartao.Select(x => x.ComprovanteId).ToList();

            var comprovantesParaAtualizar =
                comprovantes.Where(x => idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();
            var comprovantesGerarNovo =
                comprovantes.Where(x => !idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();

            // Both calls run even when their arrays are empty. A converted row goes to exactly one
            // of the two.
            _todosComprovanteDeCartao.Atualizar(comprovantesParaAtualizar);
            _todosComprovanteDeCartao.Incluir(comprovantesGerarNovo);

            var logs = new List<ComprovanteDeCartaoLog>();
            // One log row links the receipt to the created deposit under the connected user, with
            // the current local time and the intercompany origin.
            var log = new ComprovanteDeCartaoLog
            {
                Usuario = _usuarioConectado.UserName,
                DataDeCricao = DateTime.Now,
                ComprovanteId = comprovanteDeCartaoDoSap.Id,
                DepositoId = comprovanteDeCartaoDoSap.DocBaixa,
                MensagemLog = "Baixado por liquidação de pagamento",
                Origem = (int)TipoDeConciliacao.Intercompany,
            };

            logs.Add(log);
            _todosComprovanteDeCartaoLog.Incluir(logs);
        }

        /// <summary>
        /// Posts a balanced two-line journal entry for an unidentified debit adjustment and returns
        /// the SAP entry id.
        /// </summary>
        private int IncluirLancamentoContabilAjusteVendaDebito(MovimentoDeCartao movimentoDeCartao,
            ContratoDeCartaoDeCredito contratoCartao)
        {
            // The transaction is committed only after SAP accepts the entry. Any exception rolls
            // it back.
            using (var transacao = _controleDeTransacao.Crie())
            {
                try
                {
                    // Every date of the entry and its lines is the processing date of the
                    // movement.
                    var lancamentoContabilDto = new LancamentoContabil
                    {
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        Historico = _todosSboVersion.EhSap10OuSuperior()
                            ? $"Ajustes a Debito de Cartão - Motivo [{movimentoDeCartao.MotivoAjuste}] ".MaxLength(254)
                            : $"Ajustes a Debito de Cartão - Motivo [{movimentoDeCartao.MotivoAjuste}] ".MaxLength(50),
                    };

                    // Debit line: the adjustment amount is debited to the contract's provision
                    // account.
                    var linhaDto = new LancamentoContabilLinha
                    {
                        ContaContabil = contratoCartao.ContaContabilProvisao,
                        ValorCredito = decimal.Zero,
                        ValorDebito = movimentoDeCartao.ValorDoAjuste,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                    };

                    // A branch of zero leaves the line's branch unset. The same rule applies to
                    // every line below.
                    if(contratoCartao.FilialId != 0)
                        linhaDto.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto);

                    // Credit line for the same amount, so the entry balances. A null account on
                    // the movement falls back to the contract's debit adjustment account, but an
                    // empty or blank one is kept as an empty string.
                    var linhaDto2 = new LancamentoContabilLinha
                    {
                        ContaContabil = movimentoDeCartao.ContaContabilAjuste?.Trim() ?? contratoCartao.ContaContabilAjusteDebito,
                        ValorCredito = movimentoDeCartao.ValorDoAjuste,
                        ValorDebito = decimal.Zero,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                    };

                    if(contratoCartao.FilialId != 0)
                        linhaDto2.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto2);

                    var lancamentoId = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabilDto);
                    transacao.Complete();

                    return lancamentoId;
                }
                catch (Exception ex)
                {
                    transacao.RollBack();
                    // Rethrown as a plain Exception carrying only the message, so callers lose the
                    // original exception type and stack trace.
                    throw new Exception(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Mirror image of the debit adjustment: the adjustment account is debited and the
        /// provision account is credited. The returned value is the SAP entry id.
        /// </summary>
        private int IncluirLancamentoContabilAjusteVendaCredito(MovimentoDeCartao movimentoDeCartao,
            ContratoDeCartaoDeCredito contratoCartao)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                try
                {
                    // Dates by DataDebitoCredito unless it is null or DateTime.MinValue, then
                    // falls back to the processing date. For example, a MinValue credit date with
                    // a processing date present uses the processing date.
                    var dataDoLancamento = 
                        movimentoDeCartao.DataDebitoCredito == null || movimentoDeCartao.DataDebitoCredito == DateTime.MinValue
                            ? movimentoDeCartao.DataDoProcessamento
                            : movimentoDeCartao.DataDebitoCredito;

                    // If both dates are missing, this throws inside the try, so the catch rolls
                    // back and rethrows the message.
                    if (!dataDoLancamento.HasValue)
                    {
                        throw new Exception("Data de lançamento inválida!");
                    }
                    
                    var lancamentoContabilDto = new LancamentoContabil
                    {
                        DataVencimento = dataDoLancamento.Value,
                        DataReferencia = dataDoLancamento.Value,
                        DataLancamento = dataDoLancamento.Value,
                        Historico = _todosSboVersion.EhSap10OuSuperior()
                            ? $"{movimentoDeCartao.MotivoAjuste} ".MaxLength(254)
                            : $"{movimentoDeCartao.MotivoAjuste} ".MaxLength(50),
                    };

                    var linhaDto = new LancamentoContabilLinha
                    {
                        ContaContabil = movimentoDeCartao.ContaContabilAjuste?.Trim() ??
                                        contratoCartao.ContaContabilAjusteCredito,
                        ValorCredito = decimal.Zero,
                        ValorDebito = movimentoDeCartao.ValorDoAjuste,
                        DataLancamento = dataDoLancamento.Value,
                        DataReferencia = dataDoLancamento.Value,
                        DataVencimento = dataDoLancamento.Value,
                    };

                    if(contratoCartao.FilialId != 0)
                        linhaDto.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto);

                    // Credits the provision account with the same amount, so the two lines
                    // balance.
                    var linhaDto2 = new LancamentoContabilLinha
                    {
                        ContaContabil = contratoCartao.ContaContabilProvisao,
                        ValorCredito = movimentoDeCartao.ValorDoAjuste,
                        ValorDebito = decimal.Zero,
                        DataReferencia = dataDoLancamento.Value,
                        DataLancamento = dataDoLancamento.Value,
                        DataVencimento = dataDoLancamento.Value,
                    };

                    if(contratoCartao.FilialId != 0)
                        linhaDto2.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto2);

                    var lancamentoId = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabilDto);
                    transacao.Complete();

                    return lancamentoId;
                }
                catch (Exception ex)
                {
                    transacao.RollBack();
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Posts the two-line journal entry for a card machine rental charge, dated by the
        /// processing date, and returns the SAP entry id.
        /// </summary>
        private int IncluirLancamentoContabilAjusteAluguel(MovimentoDeCartao movimentoDeCartao,
            ContratoDeCartaoDeCredito contratoCartao)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                try
                {
                    var lancamentoContabilDto = new LancamentoContabil
                    {
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        Historico = $"Debito de Aluguel de máquina de cartão - {movimentoDeCartao.MotivoAjuste}".MaxLength(50),
                    };

                    var linhaDto = new LancamentoContabilLinha
                    {
                        ContaContabil = movimentoDeCartao.ContaContabilAjuste?.Trim() ??
                                        _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao,
                                            TipoDeContaContabilEnum.ContaContabilAjusteAluguel, null, pontoDeVendaCodigo: movimentoDeCartao.NumeroDoPvFilial),
                        ValorCredito = decimal.Zero,
                        ValorDebito = movimentoDeCartao.ValorDoAjuste,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                    };

                    if (contratoCartao.FilialId != 0)
                        linhaDto.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto);

                    var linhaDto2 = new LancamentoContabilLinha
                    {
                        ContaContabil = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao,
                            TipoDeContaContabilEnum.ContaContabilAjusteAluguelCredito, null, pontoDeVendaCodigo: movimentoDeCartao.NumeroDoPvFilial),
                        ValorCredito = movimentoDeCartao.ValorDoAjuste,
                        ValorDebito = decimal.Zero,
                        DataReferencia = movimentoDeCartao.DataDoProcessamento,
                        DataLancamento = movimentoDeCartao.DataDoProcessamento,
                        DataVencimento = movimentoDeCartao.DataDoProcessamento,
                    };

                    if (contratoCartao.FilialId != 0)
                        linhaDto2.FilialId = contratoCartao.FilialId;

                    lancamentoContabilDto.Linhas.Add(linhaDto2);

                    var lancamentoId = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabilDto);
                    transacao.Complete();

                    return lancamentoId;
                }
                catch (Exception ex)
                {
                    transacao.RollBack();
                    throw new Exception(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Reconciles cancellation movements contract by contract: it updates each matched SAP
        /// receipt, posts the group's deposit in one batch call and then saves the movements that
        /// were matched. progresso, when given, receives one message per contract.
        /// </summary>
        private void ProcessarCancelamentoVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            foreach (var grupoDeContrato in movimentos.GroupBy(m => m.ContratoCodigo))
            {
                // The contract is loaded with its lines for each distinct ContratoCodigo. Its
                // account lookups and branch are used for every movement in the group.
                var contratoCartao =
                    _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(grupoDeContrato.Key);
                
                var processados = new List<ComprovanteDeCartaoSap>();
                var movimentosProcessados = new List<MovimentoDeCartao>();
                var filtros = new List<IFiltroComprovanteDeCartao>
                {
                    _filtroComprovanteDeCartaoPorId
                };
                
                var comprovantesId = new List<int>();
                
                // Rebuilds the group as a list by filtering on the key; this matches the
                // grouping's own members.
                var movimentosDoGrupoDeContrato = movimentos
                    .Where(m => m.ContratoCodigo == grupoDeContrato.Key)
                    .ToList();
                
                movimentosDoGrupoDeContrato.ForEach(m => comprovantesId.Add(m.ComprovanteDeCartaoLinhaId));
                
                // The id filter is a shared field whose ListIds is overwritten for each group. It
                // must be set before the ObterPor call below, or the lookup would use the previous
                // group's ids.
                _filtroComprovanteDeCartaoPorId.ListIds = comprovantesId;

                var comprovanteDeCartaosDoSap =
                    _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());

                var comprovantesIds =
                    comprovanteDeCartaosDoSap.Select(x => x.Id).ToList();

                // Local receipt rows are loaded by the ids of the SAP receipts actually found, not
                // by every requested id.
                var comprovantes =
                    _todosComprovanteDeCartao.ObterPor(comprovantesIds);

                foreach (var movimentoCancelado in movimentosDoGrupoDeContrato)
                {
                    // Every movement in the group is marked processed, but only those with a
                    // matching receipt are added to movimentosProcessados and saved at the end.
                    movimentoCancelado.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;

                    var comprovanteCancelado = comprovanteDeCartaosDoSap.FirstOrDefault(c =>
                        c.Id == movimentoCancelado.ComprovanteDeCartaoLinhaId);
                    
                    // A movement without a matching SAP receipt is skipped with no deposit.
                    if (comprovanteCancelado == null)
                        continue;

                    comprovanteCancelado.NumeroDoDocNsu = movimentoCancelado.NumeroDoComprovante;
                    comprovanteCancelado.NumeroDoResumoDeVenda = movimentoCancelado.NumeroDoResumo.ToString();
                    comprovanteCancelado.DataDoResumoDeVenda = movimentoCancelado.DataDoResumo;
                    comprovanteCancelado.MotivoDoCancelamento = movimentoCancelado.MotivoAjuste;
                    // Here the cancellation date is the processing date, whereas the identified
                    // debit adjustment path uses DataDebitoCredito.
                    comprovanteCancelado.DataDoCancelamento = movimentoCancelado.DataDoProcessamento;
                    comprovanteCancelado.OrigemDoCancelamento = movimentoCancelado.TipoDeAjuste;
                    comprovanteCancelado.NumeroDoProcessoDeChargeBack = movimentoCancelado.NumeroDoProcesso;
                    comprovanteCancelado.DataDoProcesso = movimentoCancelado.DataDoProcessamento;
                    comprovanteCancelado.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento;
                    comprovanteCancelado.MovimentoVendaId = movimentoCancelado.Id;
                    // The manual-reconciliation flag is copied onto the receipt, in addition to
                    // driving the overwrite below.
                    comprovanteCancelado.ConciliadoManual = movimentoCancelado.ConciliadoManual;
                    
                    if (movimentoCancelado.ConciliadoManual == Convert.ToInt32(true))
                    {
                        // Manual matches take their receipt identifier from ObterComprovante and
                        // their installment with leading zeros stripped.
                        comprovanteCancelado.Comprovante = ObterComprovante(movimentoCancelado, contratoCartao);
                        comprovanteCancelado.Parcela = movimentoCancelado.NumeroDaParcela.TrimStart('0');
                    }

                    // The contract's branch fills in only receipts that have no positive branch of
                    // their own. An existing branch is kept.
                    if (contratoCartao.FilialId > 0)
                    {
                        if (comprovanteCancelado.FilialId <= decimal.Zero)
                        {
                            comprovanteCancelado.FilialId = contratoCartao.FilialId;
                        }
                    }

                    // The cancellation account can differ per movement, because it is resolved
                    // using that movement's product.
                    comprovanteCancelado.ContaContabilCancelamento = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(
                        contratoCartao, TipoDeContaContabilEnum.ContaContabilCancelamento, movimentoCancelado.Produto);
                    comprovanteCancelado.ValorComissao = decimal.Round(movimentoCancelado.TaxaDeAdministracao, 2);

                    processados.Add(comprovanteCancelado);
                    movimentosProcessados.Add(movimentoCancelado);
                }

                progresso?.Invoke($"Processando a conciliação do cancelamento de vendas do contrato [{contratoCartao.NumeroDoContrato}]");
                // All processed receipts of the contract go to the batch overload together, with
                // the acquirer reconciliation type. The call runs even when no receipt matched.
                GerarDepositoPorCancelamento(processados, comprovantes, true,
                    TipoDeConciliacao.AdquirenteCartao);
                // Only matched movements are saved, after the deposits for the group have been
                // generated.
                _todosMovimentoDeCartao.Atualizar(movimentosProcessados);
            }
        }
    }
}
