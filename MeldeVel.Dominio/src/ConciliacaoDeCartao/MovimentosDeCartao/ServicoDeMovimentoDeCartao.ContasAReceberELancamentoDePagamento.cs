/*
 * Inserts card receivables through the Sap repositories and matches their receipt lines to card
 * movements. It also builds grouped accounting entries for card payments.
 * IncluirContasReceberEAtualizarMovimentos links each matched receipt and movement both ways and
 * saves both in one transaction, running payment reconciliation when payments are being
 * recognized. ValidaGeracaoAutomaticaLancamentoContabilDePagamento narrows a movement list to
 * those eligible for grouped entries and fills in project data from terminal history.
 * ProcessarGeracaoDeLancamentoContabilDePagamento then turns each consolidator, matrix and
 * debit/credit date group into one entry and stamps its movements with the returned entry code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    /// <summary>
    /// Serviço de movimento de cartão
    /// </summary>
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        private void IncluirContasReceberEAtualizarMovimentos(ContaReceber contaReceber, ContratoDeCartaoDeCredito contratoCartao, List<MovimentoDeCartao> movimentosContasReceber, TipoAcaoDeComprovanteDeCartaoEnum tipoDeAcao)
        {
            // Every write below shares this transaction, including payment reconciliation.
            // Complete is reached only after all of them, so an exception part way leaves the
            // scope uncompleted.
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsContasAReceberDoSap.Incluir(contaReceber);

                // Receipt lines are looked up by the document number of the receivable that was
                // just included.
                List<ComprovanteDeCartaoSap> comprovantes = _todosComprovanteDeCartaoDoSap.ObterPorContasAReceber(contaReceber.DocNumero);
                List<int> comprovantesId = comprovantes.Select(x => x.Id).ToList();
                // These are the locally stored receipts for the same ids. Their ComprovanteId
                // values later decide whether each processed receipt is updated or inserted.
                List<ComprovanteDeCartao> listaDeComprovantes = _todosComprovanteDeCartao.ObterPor(comprovantesId);

                var listaDeMovimentos = new List<MovimentoDeCartao>();
                var comprovantesDoSapProcessados = new List<ComprovanteDeCartaoSap>();

                // The contract setting picks the matching key: either the movement's authorization
                // number or its receipt number is compared with the receipt's Comprovante.
                var identificarPorAutorizacao = contratoCartao.IdentificarComprovantePorEnum == TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao;

                foreach (ComprovanteDeCartaoSap comprovante in comprovantes)
                {
                    // The first movement that matches on the chosen key and on the installment
                    // wins. Leading zeros are stripped only on the movement side, so
                    // NumeroDaParcela "003" becomes "3" and matches Parcela "3", while "000"
                    // becomes empty.
                    MovimentoDeCartao movimento = identificarPorAutorizacao ? movimentosContasReceber.FirstOrDefault(x => x.NumeroDaAutorizacao == comprovante.Comprovante && x.NumeroDaParcela.TrimStart('0') == comprovante.Parcela) : movimentosContasReceber.FirstOrDefault(x => x.NumeroDoComprovante == comprovante.Comprovante && x.NumeroDaParcela.TrimStart('0') == comprovante.Parcela);

                    // Receipts without a matching movement are neither marked nor persisted.
                    if (movimento == null) continue;

                    comprovante.Reconhecido = true.To<int>();
                    // Only the two recognition actions set a movement id. Any other action still
                    // marks the receipt as recognized and fills the remaining fields.
                    switch (tipoDeAcao)
                    {
                        case TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerVenda:
                            comprovante.MovimentoVendaId = movimento.Id;
                            break;
                        case TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento:
                            comprovante.MovimentoPagamentoId = movimento.Id;
                            break;
                    }

                    comprovante.DataDoReconhecimento = DateTime.Today;
                    comprovante.NumeroDoDocNsu = movimento.NumeroDoComprovante;
                    // When the movement has no due date, the transaction date is used instead.
                    comprovante.DataDeVencimento = (movimento.DataDeVencimento ?? movimento.DataDaTransacao).To<DateTime>();
                    comprovante.ConciliadoManual = false.To<int>();
                    comprovante.Comprovante = comprovante.Comprovante;
                    comprovante.DataDoResumoDeVenda = movimento.DataDoResumo;
                    comprovante.NumeroDoResumoDeVenda = movimento.NumeroDoResumo.ToString();
                    comprovante.TipoDeAcaoEnum = tipoDeAcao;
                    comprovantesDoSapProcessados.Add(comprovante);

                    // The movement is linked back to the receipt line and its document, and is
                    // marked processed and recognized.
                    movimento.ComprovanteDeCartaoLinhaId = comprovante.Id;
                    movimento.ComprovanteDeCartaoCodigo = comprovante.DocNumero;
                    movimento.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                    movimento.Reconhecido = true.To<int>();
                    movimento.CodigoDoParceiro = comprovante.CodigoDoParceiro;
                    movimento.NomeDoParceiro = comprovante.NomeDoParceiro;
                    listaDeMovimentos.Add(movimento);
                }

                // Only receipts that matched a movement are converted, using the stored receipts
                // fetched above.
                var listaDeComprovanteDeCartao = ConverterParaComprovanteDeCartao(comprovantesDoSapProcessados, listaDeComprovantes);

                var idsComprovantesDoBanco = listaDeComprovantes.Select(x => x.ComprovanteId).ToList();

                // Converted receipts whose ComprovanteId is not already stored are inserted, and
                // the rest are updated.
                var comprovantesParaIncluir = listaDeComprovanteDeCartao.Where(x => !idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToList().ToArray();

                var comprovantesParaAtualizar = listaDeComprovanteDeCartao.Where(x => idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToList().ToArray();

                // Receipts are saved first, and the movements carrying their ids are saved after
                // them.
                _todosComprovanteDeCartao.Atualizar(comprovantesParaAtualizar);
                _todosComprovanteDeCartao.Incluir(comprovantesParaIncluir);
                _todosMovimentoDeCartao.Atualizar(listaDeMovimentos);

                // Only payment recognition runs reconciliation, and it runs on the movements
                // matched here.
                if (tipoDeAcao == TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento)
                    ProcessarConciliacaoDePagamento(listaDeMovimentos);

                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Processar geração de contas a receber de pagamento de cartão
        /// </summary>
        public void ProcessarGeracaoDeContasReceberDePagamento(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            // Uses the shared receivables generation path with the payment recognition action.
            ProcessarGeracaoDeContasReceber(movimentos, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento, progresso);
        }

        /// <summary>
        /// Valida geração automatica de lançamentos contábeis de pagamento de cartão
        /// </summary>
        public List<MovimentoDeCartao> ValidaGeracaoAutomaticaLancamentoContabilDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0)
        {
            // These movement types are the only ones eligible for a grouped payment entry.
            var listaDeTiposDeMovimento = new List<TipoDeMovimentoCartaoEnum>
            {
                TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
                TipoDeMovimentoCartaoEnum.LiquidacaoDebito,
                TipoDeMovimentoCartaoEnum.Antecipacao,
                TipoDeMovimentoCartaoEnum.AjusteDebito,
                TipoDeMovimentoCartaoEnum.AjusteCredito,
                TipoDeMovimentoCartaoEnum.Cancelamento,
                TipoDeMovimentoCartaoEnum.CancelamentoParcial,
                TipoDeMovimentoCartaoEnum.AjusteAluguel,
                TipoDeMovimentoCartaoEnum.AjusteAluguelCredito,
                TipoDeMovimentoCartaoEnum.ChargeBack,
                TipoDeMovimentoCartaoEnum.ChargeBackCredito,
            };

            // Each contract is fetched once, keyed by the distinct contract codes.
            var contratosId = movimentos.GroupBy(c => c.ContratoCodigo)
            .Select(c => c.Key).ToList();

            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratosId.ToArray(), false);

            var contratosQueGeraLcm = contratos.Where(x => x.GerarLcmAgrupadoComprovanteCartao).Select(c => c.Codigo).ToList();

            // A movement is kept only when its contract has GerarLcmAgrupadoComprovanteCartao
            // enabled, its type is in the list above and its origin is not Manual.
            var movimentosQueGeraLcm = movimentos.Where(m => contratosQueGeraLcm.Contains(m.ContratoCodigo) && listaDeTiposDeMovimento.Contains(m.TipoDeMovimentoEnum) && m.OrigemEnum != TipoDeConciliacao.Manual).ToList();

            var listaFinal = movimentosQueGeraLcm.ToList();

            var contratosProjetoEquipamento = contratos.Where(c => c.UsarProjetoDoEquipamento).Select(x => x.Codigo);

            // Movements of contracts that take the project from the equipment are grouped by
            // terminal serial and transaction date, so terminal history is queried once per pair.
            var grupoTerminalData = listaFinal.Where(c => contratosProjetoEquipamento.Contains(c.ContratoCodigo))
                .GroupBy(g => new { g.NumeroSerieTerminal, g.DataDaTransacao })
                .Select(x => x).ToList();

            // Movements of the other contracts pass through unchanged and come first in the
            // result.
            var listaProcessada = listaFinal.Where(c => !contratosProjetoEquipamento.Contains(c.ContratoCodigo)).ToList();

            foreach (var groupTerminalData in grupoTerminalData)
            {
                // A group without a serial number is flagged as requiring a project, but no
                // project is assigned.
                if (string.IsNullOrEmpty(groupTerminalData.Key.NumeroSerieTerminal))
                {
                    groupTerminalData.ToList().ForEach(m => m.ExigeProjeto = true);
                    listaProcessada.AddRange(groupTerminalData);
                    continue;
                }

                // Start and end are the same date, so the history covers only the transaction day.
                var histTerminal = _servicoDeEquipamentoDeCartao.ObterHistoricoPor(groupTerminalData.Key.NumeroSerieTerminal, groupTerminalData.Key.DataDaTransacao, groupTerminalData.Key.DataDaTransacao);

                groupTerminalData.ToList().ForEach(m =>
                                                {
                                                 m.ExigeProjeto = true;
                                                 // Without history the movement keeps its current
                                                 // Projeto but is still flagged as requiring one.
                                                 if(histTerminal != null) m.Projeto = histTerminal.Projeto;
                                                });
                listaProcessada.AddRange(groupTerminalData);
            }

            // Movements excluded by the filter above are not returned, so callers work only with
            // the eligible subset.
            return listaProcessada;
        }

        /// <summary>
        /// Processar geração automatica de lançamentos contábeis de pagamento de cartão
        /// </summary>
        public void ProcessarGeracaoDeLancamentoContabilDePagamento(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            var contratosId = movimentos.GroupBy(x => x.ContratoCodigo)
            .Select(c => c.Key).ToList();

            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratosId.ToArray(), false);
            var produtosDoContratos = _servicoDeContratoDeCartaoDeCredito.ObterProdutosPor(contratosId);

            // Contracts are grouped by consolidator and matrix, and each pair yields its own set
            // of entries.
            var consolidadoresMatrizes = contratos.GroupBy(g => new { g.ConsolidadorCodigo, g.MatrizId }).ToList();
            var consolidadores = _todosConsolidadorDeCartao.ObterTodos();

            foreach (var consolidadorMatriz in consolidadoresMatrizes)
            {
                // When no consolidator has the code, null is passed on to the line builders.
                var consolidador = consolidadores.FirstOrDefault(c => c.Codigo == consolidadorMatriz.Key.ConsolidadorCodigo);

                var contratosDaMatriz = consolidadorMatriz.Select(x => x.Codigo);

                // Movements are restricted to this consolidator and to this group's contracts,
                // then grouped by debit/credit date. For example, three movements dated the 10th
                // and two dated the 11th give two entries.
                var diasDif = movimentos.Where(c => c.ConsolidadorCodigo == consolidadorMatriz.Key.ConsolidadorCodigo && contratosDaMatriz.Contains(c.ContratoCodigo)).GroupBy(x => new { x.DataDebitoCredito }).ToList();

                foreach (var dia in diasDif)
                {
                    // The debit/credit date serves as the due, posting and reference date.
                    var lancamentoLcm = new LancamentoContabil
                    {
                        DataVencimento = dia.Key.DataDebitoCredito.To<DateTime>(),
                        DataLancamento = dia.Key.DataDebitoCredito.To<DateTime>(),
                        DataReferencia = dia.Key.DataDebitoCredito.To<DateTime>()
                    };

                    lancamentoLcm.Linhas = ObterLinhasParaLamentoContabilDePagamentoAgrupado(lancamentoLcm, consolidador, consolidadorMatriz.Key.MatrizId, dia.ToList(), contratos, produtosDoContratos);

                    // Dates that produce no lines are skipped, and their movements keep their
                    // status and get no entry code.
                    if (lancamentoLcm.Linhas.Count <= 0) continue;

                    var msg = $"Gerando LCMs de Recebimento do Consolidador [{consolidadorMatriz.Key.ConsolidadorCodigo}] na data [{dia.Key.DataDebitoCredito:dd/MM/yyyy}] ";

                    progresso?.Invoke(msg);

                    // Each entry has its own transaction, so entries committed for earlier dates
                    // remain if a later one fails.
                    using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
                    {
                        int codigoDoLcm = _todosOsLancamentoContabilDoSap.Incluir(lancamentoLcm);
                        var idsMovimentos = dia.Select(x => x.Id).ToList();
                        // Every movement of the date receives the code returned by the insert and
                        // the processed status.
                        _todosMovimentoDeCartao.AtualizarStatuELcmId(idsMovimentos, codigoDoLcm, ((int)StatusDoMovimentoDeCartaoEnum.Processado));

                        msg = $"Lançamento contábil [{codigoDoLcm}] de Cartão do Consolidador [{consolidadorMatriz.Key.ConsolidadorCodigo}] na data [{dia.Key.DataDebitoCredito:dd/MM/yyyy}], realizado com sucesso!";
                        progresso?.Invoke(msg);

                        controleDeTransacao.Complete();
                    }
                }
            }
        }

        private List<LancamentoContabilLinha> ObterLinhasParaLamentoContabilDePagamentoAgrupado(LancamentoContabil lancamentoLcm, ConsolidadorDeCartao consolidador, int matrizId, List<MovimentoDeCartao> movimentos, List<ContratoDeCartaoDeCredito> contratos, List<ProdutoDoContrato> produtosDosContratos)
        {
            var listaDeContaContabeis = new List<LancamentoContabilLinha>();

            // The three fillers append to the same list in this order: liquidation, SafraPay
            // anticipation adjustment, then anticipation liquidation. The resulting line order
            // follows that sequence.
            PreencherLinhasDeLancamentoContabilDeLiquidacao(lancamentoLcm, consolidador, matrizId, movimentos, contratos, listaDeContaContabeis, produtosDosContratos);

            PreencherLinhasDeLancamentoContabilDeAjusteAntecipacaoSafraPay(lancamentoLcm, consolidador, matrizId, movimentos, contratos, listaDeContaContabeis);

            PreencherLinhasDeLancamentoContabilDeLiquidacaoAntecipacao(lancamentoLcm, consolidador, matrizId, movimentos, contratos, listaDeContaContabeis, produtosDosContratos);

            return listaDeContaContabeis;
        }
    }
}
