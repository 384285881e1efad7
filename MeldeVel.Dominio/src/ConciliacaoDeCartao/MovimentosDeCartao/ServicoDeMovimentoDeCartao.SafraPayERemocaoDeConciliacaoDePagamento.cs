/*
 * Builds and reverses accounting and payment reconciliation for card movements. One method adds
 * debit/credit ledger lines for advance adjustments of consolidator "009", and two static helpers
 * pick the ledger accounts for a movement type from the contract or its product. The Remover
 * methods collect the linked movements, cancel their financial deposits or ledger entries, then
 * reopen them and save them through _todosMovimentoDeCartao. The public methods choose which
 * movements may have their ledger entry cancelled, cancel and reopen them one entry per
 * transaction, and update credit dates in batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices;
using MeldeVel.Infra.Tipos.Extensoes;
using InventApp.Client;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Appends to linhasDeLancamento, for each operator/brand pair, one balanced debit/credit
        /// pair for the advance amount and, per contract in that pair, one balanced pair for the
        /// advance fee.
        /// </summary>
        private void PreencherLinhasDeLancamentoContabilDeAjusteAntecipacaoSafraPay(
            LancamentoContabil lancamentoLcm,
            ConsolidadorDeCartao consolidador,
            int matrizId,
            List<MovimentoDeCartao> movimentos,
            List<ContratoDeCartaoDeCredito>contratos,
            List<LancamentoContabilLinha> linhasDeLancamento)
        {
            // Only consolidator code "009" is handled; any other code leaves linhasDeLancamento
            // unchanged.
            if (consolidador.Codigo != "009") return;

            // Only debit adjustments whose MotivoAjuste contains "AD08" and whose own consolidator
            // is "009" are kept, grouped by operator and brand so each pair yields one set of
            // lines.
            var antecipacoesGrupadas = movimentos.Where(x => x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteDebito 
                && x.MotivoAjuste.Contains("AD08")
                && x.ConsolidadorCodigo == "009")
                .GroupBy(x => new {x.Operadora, x.Bandeira});
            if (antecipacoesGrupadas == null || !antecipacoesGrupadas.Any()) return;
            // Line ids continue after the lines already in lancamentoLcm and are advanced before
            // each new line. With 3 existing lines the advance pair gets 4 and 5, and the first
            // fee pair gets 6 and 7.
            var linhaId = lancamentoLcm.Linhas.Count();
            foreach (var grupo in antecipacoesGrupadas)
            {
                // Operadora must have the form "code - name". The code before the hyphen finds the
                // contract, and the upper-cased name goes into the history text. Without a hyphen,
                // index 1 does not exist.
                var arrOperadora = grupo.Key.Operadora.Split('-');
                var operadoraCodigo = arrOperadora[0].Trim();
                var operadoraNome = arrOperadora[1].Trim().ToUpper();
                // When no contract matches the consolidator and operator code, contrato is null
                // and both advance lines get a null account.
                var contrato = contratos.FirstOrDefault(x => x.ConsolidadorCodigo == consolidador.Codigo &&
                    x.OperadoraCodigo == operadoraCodigo);
                var arrBandeira = grupo.Key.Bandeira.Split('-');
                // Bandeira may have no hyphen; the whole value is then used as the brand name.
                var bandeiraNome = arrBandeira.Length > 1 ? arrBandeira[1].Trim().ToUpper() : arrBandeira[0].Trim().ToUpper();
                
                var historico = $"{operadoraNome} - {bandeiraNome}";
                // The 36-character limit plus the 14-character suffix " - ANTECIPACAO" adds up
                // exactly to the 50-character cap.
                historico = (historico.MaxLength(36) + " - ANTECIPACAO")
                                   .MaxLength(50);

                // Each movement contributes its ValorDaParcela, or its ValorDoAjuste when the
                // installment is zero. Installments of 10.00 and 0 with an adjustment of 5.554
                // give 15.554, which rounds to 15.55.
                var valorEmDebito = Math.Round(grupo.Sum(x => x.ValorDaParcela == decimal.Zero ? x.ValorDoAjuste : x.ValorDaParcela), 2);

                linhaId++;

                // The advance amount is debited to the contract's bank account and, with the next
                // line, credited to its provision account under the head-office branch, so the
                // pair balances.
                var linhaDebito = new LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = contrato?.ContaContabilBanco,
                    FilialId = matrizId,
                    DataLancamento = lancamentoLcm.DataLancamento,
                    Historico = historico,
                    ValorDebito = valorEmDebito,
                    ValorCredito = decimal.Zero
                };
                linhasDeLancamento.Add(linhaDebito);
                linhaId++;

                var linhaCredito = new LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = contrato?.ContaContabilProvisao,
                    FilialId = matrizId,
                    DataLancamento = lancamentoLcm.DataLancamento,
                    Historico = historico,
                    ValorDebito = decimal.Zero,
                    ValorCredito = valorEmDebito
                };
                linhasDeLancamento.Add(linhaCredito);

                // Fee lines are split by contract because each contract has its own advance
                // account and branch.
                foreach (var movimentoDoContrato in grupo.GroupBy(x => x.ContratoCodigo))
                {
                    linhaId++;
                    // A contract missing from the list gives null accounts and falls back to
                    // matrizId for the branch.
                    var contratoDoMovimento = contratos.FirstOrDefault(x => x.Codigo == movimentoDoContrato.Key);

                    historico = $"{operadoraNome} - {bandeiraNome}";
                    // 31 characters plus the 19-character suffix " - TAXA ANTECIPACAO" also come
                    // to the 50-character cap.
                    historico = (historico.MaxLength(31) + " - TAXA ANTECIPACAO")
                        .MaxLength(50);

                    var valorEmDebitoTaxa = Math.Round(movimentoDoContrato.Sum(x=> x.TaxaDeAdministracao), 2);

                    // Contracts whose fees sum to zero or less get no fee lines. The id was
                    // already advanced above, so the counter still moves forward for them.
                    if (valorEmDebitoTaxa <= decimal.Zero) continue;

                    var linhaDebitoTaxa = new LancamentoContabilLinha
                    {
                        LinhaId = linhaId,
                        ContaContabil = contratoDoMovimento?.ContaContabilAntecipacao,
                        FilialId = contratoDoMovimento?.FilialId ?? matrizId,
                        DataLancamento = lancamentoLcm.DataLancamento,
                        Historico = historico,
                        ValorDebito = valorEmDebitoTaxa,
                        ValorCredito = decimal.Zero
                    };
                    linhasDeLancamento.Add(linhaDebitoTaxa);
                    linhaId++;

                    var linhaCreditoTaxa = new LancamentoContabilLinha
                    {
                        LinhaId = linhaId,
                        ContaContabil = contratoDoMovimento?.ContaContabilProvisao,
                        FilialId = contratoDoMovimento?.FilialId ?? matrizId,
                        DataLancamento = lancamentoLcm.DataLancamento,
                        Historico = historico,
                        ValorDebito = decimal.Zero,
                        ValorCredito = valorEmDebitoTaxa
                    };
                    linhasDeLancamento.Add(linhaCreditoTaxa);
                }
            }
        }

        /// <summary>
        /// Returns the pair (administrator account, provision account) for a movement type. Each
        /// account comes from the contract, or from the product when the contract draws its
        /// accounts from products and the product has one. Types without a case keep the initial
        /// bank/provision pair.
        /// </summary>
        private static Tuple<string, string>ObterContasDoContratoLancamentoContabilAgrupado(
            ContratoDeCartaoDeCredito contratoCartao, TipoDeMovimentoCartaoEnum tipoMovimento, ProdutoDoContrato produtoDoContrato = null)
        {
            // With this flag false, every call below returns the contract account and the product
            // is ignored.
            var contaPorProduto = contratoCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Produto;
            var contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
            var contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilProvisao, produtoDoContrato?.ContaDeProvisao);

            switch (tipoMovimento)
            {
                case TipoDeMovimentoCartaoEnum.LiquidacaoCredito:
                case  TipoDeMovimentoCartaoEnum.LiquidacaoDebito:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilProvisao, produtoDoContrato?.ContaDeProvisao);
                    break;
                case TipoDeMovimentoCartaoEnum.Antecipacao:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilAntecipacao, produtoDoContrato?.ContaDeAntecipacao);
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilProvisao, produtoDoContrato?.ContaDeProvisao);
                    break;
                case TipoDeMovimentoCartaoEnum.AjusteCredito:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
                    // Calls that pass no product account, such as this one, always yield the
                    // contract's account, even for contracts that use product accounts.
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilAjusteCredito);
                    break;
                case TipoDeMovimentoCartaoEnum.AjusteDebito:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilAjusteDebito);
                    // For debit adjustments, rent and cancellations the bank account is the second
                    // element, the reverse of liquidation and advance, where it is the first.
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
                    break;
                case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilAluguel);
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
                    break;
                case TipoDeMovimentoCartaoEnum.ChargeBack:
                case TipoDeMovimentoCartaoEnum.Cancelamento:
                    contaAdministradora = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilCancelamento, produtoDoContrato?.ContaDeCancelamento);
                    contaProvisao = ObterContabilContratoOuProduto(contaPorProduto, contratoCartao.ContaContabilBanco, produtoDoContrato?.ContaDoBanco);
                    break;
            }

            return new Tuple<string, string>(contaAdministradora, contaProvisao);
        }

        /// <summary>
        /// Picks the product account only when accounts come from products and the product account
        /// is not null, empty or blank after trimming. It returns the product value untrimmed. A
        /// by-product contract with product account " " gets the contract account.
        /// </summary>
        private static string ObterContabilContratoOuProduto(
            bool eContaPorProduto, string contaDoContrato, string contaDoProduto = null)
        {
            return eContaPorProduto ? !string.IsNullOrEmpty(contaDoProduto?.Trim())
                                          ? contaDoProduto
                                          : contaDoContrato
                                      : contaDoContrato;
        }



        /// <summary>
        /// Reverses payment recognition for the movements the deposit helper collects from the
        /// given list. Their deposits are cancelled first, and then every reconciliation link is
        /// cleared and the movements are saved as open.
        /// </summary>
        private void RemoverConciliacaoDePagamento(List<MovimentoDeCartao> movimentos)
        {
            var novaListaDeMovimentos = new List<MovimentoDeCartao>();

            PreencherMovimentoDeCartaoPorDepositoAgrupado(movimentos, novaListaDeMovimentos);
            
            // The log records the connected user, the local time and a manual origin for the
            // cancellation.
            var logDeComprovante = new ComprovanteDeCartaoLog
            {
                Usuario = _usuarioConectado.UserName,
                DataDeCricao = DateTime.Now,
                MensagemLog = "Remoção da Conciliação de Pagamento",
                Origem = (int)TipoDeConciliacao.Manual
            };

            // This runs before the reset below, because the reset overwrites DepositoFinanceiroId
            // and LancamentoContabilId with 0.
            CancelarDepositoFinanceiro(novaListaDeMovimentos, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento, logDeComprovante);

            // Convert.ToInt32(decimal.Zero) is 0, so partner, receipt, recognition, manual flag,
            // ledger entry and deposit links are all cleared and the status goes back to Aberto.
            novaListaDeMovimentos.ForEach(m =>
            {
                m.CodigoDoParceiro = string.Empty;
                m.NomeDoParceiro = string.Empty;
                m.ComprovanteDeCartaoCodigo = Convert.ToInt32(decimal.Zero);
                m.ComprovanteDeCartaoLinhaId = Convert.ToInt32(decimal.Zero);
                m.Reconhecido = Convert.ToInt32(decimal.Zero);
                m.ConciliadoManual = Convert.ToInt32(decimal.Zero);
                m.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                m.LancamentoContabilId = Convert.ToInt32(decimal.Zero);
                m.DepositoFinanceiroId = Convert.ToInt32(decimal.Zero);
            });

            _todosMovimentoDeCartao.Atualizar(novaListaDeMovimentos);
        }

        /// <summary>
        /// Same reversal as for payments, applied to cancellation recognition. The working list
        /// also includes movements linked to ledger entries and movements with no link at all.
        /// </summary>
        private void RemoverConciliacaoDeCancelamentoDePagamento(List<MovimentoDeCartao> movimentos)
        {
            var novaListaDeMovimentos = new List<MovimentoDeCartao>();

            // Movements with neither a deposit nor a ledger entry go straight into the list so
            // they are also reopened. The helpers then add the movements tied to deposits and to
            // ledger entries.
            movimentos.Where(m => m.DepositoFinanceiroId == 0 &&
                                  m.LancamentoContabilId == 0)
                .ToList()
                .ForEach(m => novaListaDeMovimentos.Add(m));

            PreencherMovimentoDeCartaoPorDepositoAgrupado(movimentos, novaListaDeMovimentos);

            PreencherMovimentoDeCartaoPorLancamentoContabilAgrupado(movimentos, novaListaDeMovimentos);

            // The log passed here is empty, unlike the payment removal, which records user, time
            // and origin.
            CancelarDepositoFinanceiro(novaListaDeMovimentos, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento,
                new ComprovanteDeCartaoLog());

            novaListaDeMovimentos.ForEach(m =>
            {
                m.CodigoDoParceiro = string.Empty;
                m.NomeDoParceiro = string.Empty;
                m.ComprovanteDeCartaoCodigo = Convert.ToInt32(decimal.Zero);
                m.ComprovanteDeCartaoLinhaId = Convert.ToInt32(decimal.Zero);
                m.Reconhecido = Convert.ToInt32(decimal.Zero);
                m.ConciliadoManual = Convert.ToInt32(decimal.Zero);
                m.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                m.LancamentoContabilId = Convert.ToInt32(decimal.Zero);
                m.DepositoFinanceiroId = Convert.ToInt32(decimal.Zero);
            });

            _todosMovimentoDeCartao.Atualizar(novaListaDeMovimentos);
        }

        /// <summary>
        /// Adjustment reversal runs per contract. The ledger entries or deposits of each contract's
        /// movements are cancelled, then those movements are reset and saved in a separate update
        /// per contract.
        /// </summary>
        private void RemoverConciliacaoDeAjustesDePagamento(List<MovimentoDeCartao> movimentos)
        {
            var novaListaDeMovimentos = new List<MovimentoDeCartao>();

            // Unlinked movements are included just as in the cancellation removal, so they are
            // reopened even though nothing is cancelled for them.
            movimentos.Where(m => m.DepositoFinanceiroId == 0 &&
                                  m.LancamentoContabilId == 0)
                .ToList()
                .ForEach(m => novaListaDeMovimentos.Add(m));

            PreencherMovimentoDeCartaoPorDepositoAgrupado(movimentos, novaListaDeMovimentos);

            PreencherMovimentoDeCartaoPorLancamentoContabilAgrupado(movimentos, novaListaDeMovimentos);

            foreach (var grupoDeContrato in novaListaDeMovimentos.GroupBy(c => c.ContratoCodigo))
            {
                var contratoDoCartao =
                    _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(grupoDeContrato.Key);

                var listaDeMovimentos = novaListaDeMovimentos.Where(m => m.ContratoCodigo == grupoDeContrato.Key)
                    .ToList();

                // Must run before the reset below, since it reads LancamentoContabilId to choose
                // between cancelling the ledger entry and cancelling the deposit.
                RemoverConciliacaoDeAjustePagamentoPorContrato(listaDeMovimentos, contratoDoCartao);

                listaDeMovimentos.ForEach(m =>
                {
                    m.CodigoDoParceiro = string.Empty;
                    m.NomeDoParceiro = string.Empty;
                    m.ComprovanteDeCartaoCodigo = Convert.ToInt32(decimal.Zero);
                    m.ComprovanteDeCartaoLinhaId = Convert.ToInt32(decimal.Zero);
                    m.Reconhecido = Convert.ToInt32(decimal.Zero);
                    m.ConciliadoManual = Convert.ToInt32(decimal.Zero);
                    m.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                    m.LancamentoContabilId = Convert.ToInt32(decimal.Zero);
                    m.DepositoFinanceiroId = Convert.ToInt32(decimal.Zero);
                });

                // Each contract's movements are saved on their own, so earlier contracts are
                // already updated if a later one fails.
                _todosMovimentoDeCartao.Atualizar(listaDeMovimentos);
            }
        }

        /// <summary>
        /// Undoes each adjustment movement by its type. Rent and credit adjustments cancel the
        /// ledger entry whose transaction id is stored on the movement. Debit adjustments do the
        /// same when that id is positive, otherwise they cancel the movement's deposit. Other types
        /// are left untouched.
        /// </summary>
        private void RemoverConciliacaoDeAjustePagamentoPorContrato(List<MovimentoDeCartao> movimentos, ContratoDeCartaoDeCredito contratoCartao)
        {
            foreach (var movimento in movimentos)
            {
                var lancamentoContabil = new LancamentoContabil();

                switch (movimento.TipoDeMovimentoEnum)
                {
                    case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                        lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                        _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil);
                        break;
                    case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                        _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil);
                        break;
                    case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        if (movimento.LancamentoContabilId > decimal.Zero)
                        {
                            lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                            _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil);
                        }
                        else
                        {
                            // A debit adjustment with no ledger entry was settled through a
                            // deposit, so that deposit is cancelled for this single movement, with
                            // a manual-origin log.
                            var logDeComprovante = new ComprovanteDeCartaoLog
                                                        {
                                                            MensagemLog = "Remoção da Conciliação de Ajuste a debito",
                                                            Origem = (int)TipoDeConciliacao.Manual
                                                        };

                            CancelarDepositoFinanceiro(new List<MovimentoDeCartao>() { movimento }, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento, logDeComprovante);
                        }                        
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the movements whose ledger entry may be cancelled. The contract must generate
        /// grouped ledger entries, the type must be in the list, the origin must not be automatic,
        /// a ledger entry must exist and the status must be Processado.
        /// </summary>
        public List<MovimentoDeCartao> ValidaCancelamentoAutomaticaLancamentoContabilDePagamento(
            List<MovimentoDeCartao> movimentos)
        {
            var listaDeTiposDeMovimento = new List<TipoDeMovimentoCartaoEnum>
                  {
                      TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
                      TipoDeMovimentoCartaoEnum.LiquidacaoDebito,
                      TipoDeMovimentoCartaoEnum.Antecipacao,
                      TipoDeMovimentoCartaoEnum.AjusteDebito,
                      TipoDeMovimentoCartaoEnum.AjusteCredito,
                      TipoDeMovimentoCartaoEnum.Cancelamento,
                      TipoDeMovimentoCartaoEnum.AjusteAluguel,
                      TipoDeMovimentoCartaoEnum.AjusteAluguelCredito,
                      TipoDeMovimentoCartaoEnum.ChargeBack
                  };

            // Distinct contract codes let all the needed contracts load in one call.
            var listaDeIds = movimentos.GroupBy(c => c.ContratoCodigo)
                .Select(c => c.Key)
                .ToList();

            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(listaDeIds.ToArray(), false);

            var contratosQueGeraLcm = contratos.Where(x => x.GerarLcmAgrupadoComprovanteCartao)
                                               .Select(c => c.Codigo).ToList();

            // A movement whose contract code is missing from the loaded contracts fails the first
            // test and is excluded.
            return movimentos.Where(m => contratosQueGeraLcm.Contains(m.ContratoCodigo) &&
                                                          listaDeTiposDeMovimento.Contains(m.TipoDeMovimentoEnum) &&
                                                          m.OrigemEnum != TipoDeConciliacao.Automatica &&
                                                        m.LancamentoContabilId > 0 &&
                                                        m.StatusEnum == StatusDoMovimentoDeCartaoEnum.Processado)
                .ToList();
        }

        /// <summary>
        /// Cancels each distinct ledger entry of the given movements and reopens every stored
        /// movement linked to it, not only those passed in. Each entry is handled in its own
        /// transaction, with progress messages before and after.
        /// </summary>
        public void ProcessarCancelamentoDeLancamentoContabilDeMovimentoDeCartao(List<MovimentoDeCartao> movimentos, Action<string> progresso)
        {
            var arrLcmId = movimentos.GroupBy(g => g.LancamentoContabilId)
                .Select(x => x.Key)
                .ToList();

            // The shared filter instance must get the ids before ObterPor reads it, since the
            // query runs through that field.
            _filtraMovimentoDeCartaoPorLancamentoContabilId.LancamentoContabilIds = arrLcmId;

            var filtros = new List<IFiltraMovimentoDeCartao>
                          {
                              _filtraMovimentoDeCartaoPorLancamentoContabilId,
                          };

            // Reloading by ledger id also picks up linked movements that were absent from the
            // input list.
            var movimentosDeCartao = _todosMovimentoDeCartao.ObterPor(filtros.ToArray());

            foreach (var lcmId in arrLcmId)
            {
                var lancamentoContabil = new LancamentoContabil { TransacaoId = lcmId };
                var movimentosPorLcm = movimentosDeCartao.Where(x => x.LancamentoContabilId == lcmId).ToList();

                var mensagemLcm = $"Cancelando o Lançamento contábil Nº {lcmId} ";
                // progresso may be null; the message is then skipped.
                progresso?.Invoke(mensagemLcm);

                // Cancelling the entry and resetting its movements are committed together through
                // Complete, one entry at a time, so earlier entries stay cancelled if a later one
                // throws.
                using (var controleDeTransacao = _controleDeTransacao.Crie())
                {
                    _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil);

                    var arrMovimentoId = movimentosPorLcm.Select(x => x.Id).ToList();

                    // Movements are set back to Aberto with a ledger id of 0, so they no longer
                    // point to the cancelled entry.
                    _todosMovimentoDeCartao.AtualizarStatuELcmId(arrMovimentoId, lancamentoContabilId: 0, statusId: StatusDoMovimentoDeCartaoEnum.Aberto.To<int>());

                    controleDeTransacao.Complete();
                }

                mensagemLcm = $"Lançamento contábil Nº [{lcmId}] cancelado com sucesso!";
                progresso?.Invoke(mensagemLcm);
            }
        }

        /// <summary>
        /// Sets dataDeCredito on the given movements by id, in chunks, with one transaction per
        /// chunk.
        /// </summary>
        public void AtualizacaoDaDataDeCreditoDosMovimentos(List<MovimentoDeCartao> movimentos, DateTime dataDeCredito)
        {
            var movimentosIds = movimentos.Select(m => m.Id).ToList();

            var itemsProcessado = 0;
            // With 2500 ids the loop runs three times, for 1000, 1000 and 500 ids. An empty list
            // runs no transaction.
            var registrosPorTransacao = 1000;

            while (itemsProcessado < movimentosIds.Count)
            {
                var movimentosAProcessar =
                    movimentosIds.Skip(itemsProcessado).Take(registrosPorTransacao).ToList();

                using (var controleDeTransacao = _controleDeTransacao.Crie())
                {
                    _todosMovimentoDeCartao.AtualizarDataDeCredito(movimentosAProcessar, dataDeCredito);

                    controleDeTransacao.Complete();
                }

                // Advancing by the actual chunk size makes the last, shorter chunk end the loop.
                itemsProcessado += movimentosAProcessar.Count;
            }
        }
    }
}
