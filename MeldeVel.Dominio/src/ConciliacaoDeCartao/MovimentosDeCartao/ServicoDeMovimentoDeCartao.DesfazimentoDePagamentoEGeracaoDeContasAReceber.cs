/*
 * Undoes payment reconciliation for card movements, and selects and generates accounts receivable
 * from them. DesfazerConciliacaoDePagamento splits movements by type inside one transaction scope
 * and sends each type to its own removal routine. Each Valida method keeps the movements whose
 * contract generates receipts, whose type and settlement grouping qualify, and which automatic
 * reconciliation did not take. It then marks movements of project-based contracts as requiring a
 * project, filling it from the terminal history when one is found.
 * ProcessarGeracaoDeContasReceberDeVenda hands movements, contract by contract, to the grouped or
 * ungrouped receivable routine.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{

    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Types outside the three case sets, such as sales, match no case and are left untouched.
        /// </summary>
        public void DesfazerConciliacaoDePagamento(List<MovimentoDeCartao> movimentos)
        {
            // Every removal routine for every type group runs inside this single scope.
            using (var escopo = _controleDeTransacao.Crie())
            {
                var gruposDeMovimentoPorTipoDeMovimento = movimentos.GroupBy(x => x.TipoDeMovimentoEnum);

                foreach (var grupoDeTipoDeMovimento in gruposDeMovimentoPorTipoDeMovimento)
                {
                    switch (grupoDeTipoDeMovimento.Key)
                    {
                        case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                            // Filtering the full list by the group key yields the same movements
                            // as the group itself.
                            var ajustesDePagamento = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            RemoverConciliacaoDeAjustesDePagamento(ajustesDePagamento);
                            break;
                        case TipoDeMovimentoCartaoEnum.Cancelamento:
                        case TipoDeMovimentoCartaoEnum.ChargeBack:
                        case TipoDeMovimentoCartaoEnum.CancelamentoParcial:
                            var cancelamentos = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            // Reconciliation is removed before the accounting entries of
                            // undeposited cancellations are cancelled.
                            RemoverConciliacaoDeCancelamentoDePagamento(cancelamentos);
                            CancelarLancamentoSemDeposito(cancelamentos);
                            break;
                        case TipoDeMovimentoCartaoEnum.Antecipacao:
                        case TipoDeMovimentoCartaoEnum.LiquidacaoCredito:
                        case TipoDeMovimentoCartaoEnum.LiquidacaoDebito:
                            var liquidacoes = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            RemoverConciliacaoDePagamento(liquidacoes);
                            break;
                    }
                }
                // Reached only when every group was processed without throwing, so a failure in
                // any routine leaves the scope uncompleted.
                escopo.Complete();
            }

        }

        /// <summary>
        /// Only cancellations with an accounting entry (id above zero) and no financial deposit (id
        /// zero or below) are passed on. For example, entry 10 with deposit 0 qualifies, while
        /// entry 10 with deposit 5 is skipped. The filtered list may be empty.
        /// </summary>
        private void CancelarLancamentoSemDeposito(List<MovimentoDeCartao> movimentosCancelamento)
        {
            var movimentosComLancamentoSemDeposito = movimentosCancelamento.Where(c => c.LancamentoContabilId > 0 && c.DepositoFinanceiroId <= 0).ToList();
            ProcessarCancelamentoDeLancamentoContabilDeMovimentoDeCartao(movimentosComLancamentoSemDeposito, null);
        }

        /// <summary>
        /// Returns the movements still eligible for automatic receivable generation from sales,
        /// with non-project contracts first and project-based groups appended after them.
        /// </summary>
        public List<MovimentoDeCartao> ValidaGeracaoAutomaticaContasReceberDeVenda(List<MovimentoDeCartao> movimentos, int filialFiltro = 0)
        {
            var listaDeTiposDeMovimento = new List<TipoDeMovimentoCartaoEnum>
            {
                TipoDeMovimentoCartaoEnum.VendaCredito,
                TipoDeMovimentoCartaoEnum.VendaDebito,
                TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
                TipoDeMovimentoCartaoEnum.LiquidacaoDebito,
                TipoDeMovimentoCartaoEnum.Reagendamento,
                TipoDeMovimentoCartaoEnum.Cancelamento,
                TipoDeMovimentoCartaoEnum.ChargeBack,
                TipoDeMovimentoCartaoEnum.ChargeBackCredito
            };

            var listaDeAgrupamentoNaBaixa = new List<TipoAgrupadorNaBaixaEnum>
            {
                TipoAgrupadorNaBaixaEnum.POSVenda,
                TipoAgrupadorNaBaixaEnum.POSVendaECancelamento,
            };

            // Distinct contract codes, so all contracts are loaded in one call.
            var codigoDosContratos = movimentos.GroupBy(c => c.ContratoCodigo).Select(c => c.Key).ToList();
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(codigoDosContratos.ToArray(), false);
            // Only movements of contracts flagged GerarComprovanteCartao can produce receivables.
            var contratosQueGeraCr = contratos.Where(x => x.GerarComprovanteCartao)
                .Select(c => c.Codigo).ToList();

            var movimentosFiltradosPorContratoQueGeraCr = movimentos
                .Where(m =>
                    contratosQueGeraCr.Contains(m.ContratoCodigo)
                    &&
                    listaDeTiposDeMovimento.Contains(m.TipoDeMovimentoEnum)
                    &&
                    listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                    .ToList();

            var movimentosConciliacao = ValidaConciliacaoAutomaticaDeVenda(movimentosFiltradosPorContratoQueGeraCr, filialFiltro);
            // Matching is by Id: any movement that automatic reconciliation returned is dropped,
            // and only those it did not take remain candidates.
            var movimentosExcluirPorConciliacao = movimentosFiltradosPorContratoQueGeraCr.Where(x => !movimentosConciliacao.Select(m => m.Id).Contains(x.Id)).ToList();

            // Contracts whose project comes from the card terminal rather than from the movement.
            var contratosProjeto = contratos.Where(c => c.UsarProjetoDoEquipamento).Select(x => x.Codigo);
            // Grouping by serial and transaction date means terminal history is fetched once per
            // terminal per day, not once per movement.
            var gruposTerminalData = movimentosExcluirPorConciliacao.Where(c => contratosProjeto.Contains(c.ContratoCodigo)).GroupBy(g => new { g.NumeroSerieTerminal, g.DataDaTransacao }).Select(x => x).ToList();
            // Movements of other contracts pass through with no project handling.
            var movimentosExcluirPorProjeto = movimentosExcluirPorConciliacao.Where(c => !contratosProjeto.Contains(c.ContratoCodigo)).ToList();

            foreach (var grupo in gruposTerminalData)
            {
                // Without a serial number no history can be looked up, so the movements are only
                // marked as requiring a project and Projeto keeps its value.
                if (string.IsNullOrEmpty(grupo.Key.NumeroSerieTerminal))
                {
                    grupo.ToList().ForEach(m => m.ExigeProjeto = true);
                    movimentosExcluirPorProjeto.AddRange(grupo);
                }
                else
                {
                    // The transaction date is both ends of the range, so only that single day's
                    // history is read. When none is found, Projeto is left as it was but
                    // ExigeProjeto is still set.
                    var histTerminal = _servicoDeEquipamentoDeCartao.ObterHistoricoPor(grupo.Key.NumeroSerieTerminal, grupo.Key.DataDaTransacao, grupo.Key.DataDaTransacao);
                    grupo.ToList().ForEach(m =>
                    {
                        m.ExigeProjeto = true;
                        if (histTerminal != null)
                            m.Projeto = histTerminal.Projeto;
                    });
                    movimentosExcluirPorProjeto.AddRange(grupo);
                }
            }

            // Example: a VendaCredito POSVenda movement of a receipt-generating, non-project
            // contract that reconciliation did not take is returned as is. The same movement on a
            // project contract with terminal T1 on day D is returned with ExigeProjeto true and
            // the project from T1's history for D.
            return movimentosExcluirPorProjeto;
        }


        /// <summary>
        /// Same pipeline as the sales version, but it admits settlements, cancellations,
        /// chargebacks and partial cancellations (no sales or rescheduling), and it checks against
        /// payment reconciliation.
        /// </summary>
        public List<MovimentoDeCartao> ValidaGeracaoAutomaticaContasReceberDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0)
        {
            var listaDeTiposDeMovimento = new List<TipoDeMovimentoCartaoEnum>
            {
                TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
                TipoDeMovimentoCartaoEnum.LiquidacaoDebito,
                TipoDeMovimentoCartaoEnum.Cancelamento,
                TipoDeMovimentoCartaoEnum.ChargeBack,
                TipoDeMovimentoCartaoEnum.ChargeBackCredito,
                TipoDeMovimentoCartaoEnum.CancelamentoParcial
            };

            var listaDeAgrupamentoNaBaixa = new List<TipoAgrupadorNaBaixaEnum>
            {
                TipoAgrupadorNaBaixaEnum.POSVenda,
                TipoAgrupadorNaBaixaEnum.POSVendaECancelamento,
            };

            var codigoDosContratos = movimentos.GroupBy(c => c.ContratoCodigo).Select(c => c.Key).ToList();
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(codigoDosContratos.ToArray(), false);
            var contratosQueGeraCr = contratos.Where(x => x.GerarComprovanteCartao)
                .Select(c => c.Codigo).ToList();

            var movimentosFiltradosPorContratoQueGeraCr = movimentos
                .Where(m =>
                    contratosQueGeraCr.Contains(m.ContratoCodigo)
                    &&
                    listaDeTiposDeMovimento.Contains(m.TipoDeMovimentoEnum)
                    &&
                    listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                    .ToList();

            // Movements taken by automatic payment reconciliation are excluded by Id, as in the
            // sales version.
            var movimentosConciliacao = ValidaConciliacaoAutomaticaDePagamento(movimentosFiltradosPorContratoQueGeraCr, filialFiltro);
            var movimentosExcluirPorConciliacao = movimentosFiltradosPorContratoQueGeraCr.Where(x => !movimentosConciliacao.Select(m => m.Id).Contains(x.Id)).ToList();

            var contratosProjeto = contratos.Where(c => c.UsarProjetoDoEquipamento).Select(x => x.Codigo);
            // One history lookup per terminal and day, for project-based contracts only.
            var gruposTerminalData = movimentosExcluirPorConciliacao.Where(c => contratosProjeto.Contains(c.ContratoCodigo)).GroupBy(g => new { g.NumeroSerieTerminal, g.DataDaTransacao }).Select(x => x).ToList();
            var movimentosExcluirPorProjeto = movimentosExcluirPorConciliacao.Where(c => !contratosProjeto.Contains(c.ContratoCodigo)).ToList();

            foreach (var grupo in gruposTerminalData)
            {
                // Empty serial: marked as requiring a project, with no lookup.
                if (string.IsNullOrEmpty(grupo.Key.NumeroSerieTerminal))
                {
                    grupo.ToList().ForEach(m => m.ExigeProjeto = true);
                    movimentosExcluirPorProjeto.AddRange(grupo);
                }
                else
                {
                    // Single-day history; a null result leaves Projeto unchanged.
                    var histTerminal = _servicoDeEquipamentoDeCartao.ObterHistoricoPor(grupo.Key.NumeroSerieTerminal, grupo.Key.DataDaTransacao, grupo.Key.DataDaTransacao);
                    grupo.ToList().ForEach(m =>
                    {
                        m.ExigeProjeto = true;
                        if (histTerminal != null)
                            m.Projeto = histTerminal.Projeto;
                    });
                    movimentosExcluirPorProjeto.AddRange(grupo);
                }
            }

            // Non-project movements come first, followed by each project group in turn.
            return movimentosExcluirPorProjeto;
        }

        public void ProcessarGeracaoDeContasReceberDeVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            // The sales entry point fixes the action to ReconhecerVenda.
            ProcessarGeracaoDeContasReceber(movimentos, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerVenda, progresso);
        }

        private void ProcessarGeracaoDeContasReceber(List<MovimentoDeCartao> movimentos, TipoAcaoDeComprovanteDeCartaoEnum tipoAcao, Action<string> progresso)
        {
            // Each distinct contract is loaded once, with its lines, and decides how its own
            // movements become receivables.
            var movimentosAgrupadoPorContrato = movimentos.GroupBy(m => m.ContratoCodigo);
            foreach (var itens in movimentosAgrupadoPorContrato)
            {
                var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(itens.Key);
                // ContasReceberAgrupado selects the grouped routine. The continue keeps the same
                // movements from also going through the ungrouped one.
                if (contrato.ContasReceberAgrupado)
                {
                    ProcessarContasAReceberAgrupado(itens.ToList(), contrato, tipoAcao, progresso);
                    continue;
                }

                ProcessarContasAReceber(itens.ToList(), contrato, tipoAcao, progresso);
            }

        }
    }
}
