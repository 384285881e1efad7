/*
 * Rejects payment orders for an approver and holds the filters that split a batch of orders into
 * those the approver may act on and those that must be reported back. ReprovarOrdemPagamento
 * reloads the selected orders, checks the current approval model and the approver's line, narrows
 * the orders, saves the rejections and then throws for any leftovers. Each filter returns the
 * orders that pass and appends the rest to the caller's not-available list. The contract filter
 * and the order filters are shared fields, so each call sets their criteria just before the query
 * that uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        private List<OrdemDePagamento.OrdemDePagamento> FiltraOrdensPorValor(List<OrdemDePagamento.OrdemDePagamento> ordensDisponiveis, List<OrdemDePagamento.OrdemDePagamento> ordensNaoDisponivel, AdministracaoAprovacaoLinha admAprovacaoLinha)
        {
            // Values are refreshed first, because every comparison below uses ValorTotal.
            _servicoDeOrdemDePagamento.AtualizarValorDasOrdens(ordensDisponiveis);

            var ordensDisponiveisPorValor = ordensDisponiveis
                .Where(x => x.ValorTotal <= admAprovacaoLinha.ValorLimiteOrdem)
                .ToList();

            // Branch-level limits replace the line limit only for branches with a positive limit;
            // a limit of zero or less means that branch adds no rule.
            if (admAprovacaoLinha.Filiais.Exists(c => c.ValorLimiteOrdem > 0))
            {
                // This shared filter is overwritten here, so it must be set immediately before the
                // ObterPor call that reads it.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = admAprovacaoLinha.Filiais
                .Where(f => f.ValorLimiteOrdem > 0)
                .Select(c => c.FilialCodigo)
                .ToList();

                var filtros = new List<IFiltraContratoBancarioDePagamento>() { _filtraContratoBancarioDePagamentoPorFilial };

                var contratoBancarioDePagamentoPorFilial = _servicoDoContrato.ObterPor(filtros.ToArray(), false)
                    .GroupBy(c => c.CodigoDaFilial);

                var ordensDisponiveisPorValorFilial = new List<OrdemDePagamento.OrdemDePagamento>();
                var ordensNaoDiponiveisPorValorFilial = new List<OrdemDePagamento.OrdemDePagamento>();

                foreach (var filial in admAprovacaoLinha.Filiais.Where(f => f.ValorLimiteOrdem > 0))
                {
                    var contasFilial = contratoBancarioDePagamentoPorFilial.FirstOrDefault(c => c.Key == filial.FilialCodigo);

                    // A branch with no payment contracts contributes no orders to either list.
                    if (contasFilial == null)
                        continue;

                    var contasFilialIds = contasFilial.Select(c => c.Codigo);

                    ordensDisponiveisPorValorFilial
                        .AddRange(ordensDisponiveis.Where(o => contasFilialIds
                        .Contains(o.CodigoDoContratoBancario) && o.ValorTotal <= filial.ValorLimiteOrdem));

                    ordensNaoDiponiveisPorValorFilial
                        .AddRange(ordensDisponiveis.Where(o => contasFilialIds
                        .Contains(o.CodigoDoContratoBancario) && o.ValorTotal >= filial.ValorLimiteOrdem));
                }

                // If any order passes a branch limit, the result holds only those branch orders,
                // so orders on other contracts are dropped. For example, with a line limit of 1000
                // and branch A limited to 500, an A order of 400 passes, an A order of 600 fails,
                // and a non-A order of 300 fails too. If no A order passed, the 300 order would
                // pass against the line limit of 1000.
                if (ordensDisponiveisPorValorFilial.Any())
                    ordensDisponiveisPorValor = ordensDisponiveisPorValorFilial;
                else
                {
                    ordensDisponiveisPorValor = ordensDisponiveis
                        .Where(x => !ordensNaoDiponiveisPorValorFilial.Select(o => o.Codigo).Contains(x.Codigo)
                        && x.ValorTotal <= admAprovacaoLinha.ValorLimiteOrdem)
                        .ToList();
                }
            }

            // Every input order missing from the result is reported as not available, whichever
            // rule excluded it.
            ordensNaoDisponivel
                .AddRange(ordensDisponiveis
                .Where(x => !ordensDisponiveisPorValor.Select(c => c.Codigo).Contains(x.Codigo)));

            return ordensDisponiveisPorValor;
        }

        private List<OrdemDePagamento.OrdemDePagamento> FiltraOrdensPorContrato(List<OrdemDePagamento.OrdemDePagamento> ordensParaAprovacoes, List<OrdemDePagamento.OrdemDePagamento> ordensNaoDisponivel, AdministracaoAprovacaoLinha admAprovacaoLinha)
        {
            var contratosUsuario = ObterContratosDoUsuario(admAprovacaoLinha);

            // An empty contract list means no restriction, so all orders pass, including when the
            // user has no branches.
            var ordensDosContratosDoUsuario = contratosUsuario.Any() ? ordensParaAprovacoes
                        .Where(o => contratosUsuario.Select(x => x.Codigo).Contains(o.CodigoDoContratoBancario))
                        .ToList() : ordensParaAprovacoes;

            ordensNaoDisponivel.AddRange(ordensParaAprovacoes
               .Where(o => !ordensDosContratosDoUsuario.Select(x => x.Codigo).Contains(o.Codigo)));

            return ordensDosContratosDoUsuario;
        }
        private List<ContratoBancarioDePagamento> ObterContratosDoUsuario(AdministracaoAprovacaoLinha admAprovacaoLinha)
        {
            var filtroModeloDeAprovacao = new FiltroAprovacaoPagamento() { Usuario = admAprovacaoLinha.Usuario };

            var filiaisUsuario = ObterFiliais(filtroModeloDeAprovacao, admAprovacaoLinha);
            var contratosUsuario = new List<ContratoBancarioDePagamento>();

            // Returns before the shared filter is changed, so an empty branch list never turns
            // into a contract query.
            if (!filiaisUsuario.Any())
                return contratosUsuario;

            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = filiaisUsuario;
            contratosUsuario = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial }, false);
            return contratosUsuario;
        }

        private List<OrdemDePagamento.OrdemDePagamento> ObterOrdensParaApovacoes(List<OrdemDePagamento.OrdemDePagamento> ordemDePagamentos)
        {
            var filtros = new List<IFiltraOrdemDePagamento>() { _filtraOrdemDePagamentoPorStatus, _filtraOrdemDePagamentosPorCodigos };

            // Only orders that currently have this status code are returned. Ids that do not come
            // back are treated as not available by the caller.
            _filtraOrdemDePagamentoPorStatus.ListaDeStatus = new List<int>() { 4 };

            _filtraOrdemDePagamentosPorCodigos.ListaIds = ordemDePagamentos.Select(x => x.Codigo).ToList();

            return _servicoDeOrdemDePagamento.
                ObterPor(filtros.ToArray());
        }

        public void ReprovarOrdemPagamento(List<OrdemDePagamento.OrdemDePagamento> ordemDePagamentos, string usuarioAprovador, string motivoReprovacao)
        {
            var admAprovacao = _servicoAdministracaoAprovacao.ObterAdmAprovacaoDataAtual();

            if (admAprovacao == null)
                throw new Exception(MenagemModeloDeAprovao);

            AdministracaoAprovacaoLinha admAprovacaoLinha = admAprovacao.Linhas.FirstOrDefault(c => c.Usuario == usuarioAprovador);

            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Previsao)
                throw new Exception($"Erro: Usuáro [{usuarioAprovador}] não tem permissão para realizar reprovação para ordens de pagamentos!");

            var ordensParaAprovacoes = ObterOrdensParaApovacoes(ordemDePagamentos);

            // Orders that did not come back from the reload are recorded now so they can be
            // reported after the others are rejected.
            var ordensNaoDisponivel = ordemDePagamentos
                .Where(o => !ordensParaAprovacoes.Select(x => x.Codigo).Contains(o.Codigo))
                .ToList();

            if (!ordensParaAprovacoes.Any())
                throw new Exception($"Erro: Nenhuma ordem selecionada está com status disponível para reprovação!");

            // Only the date parts are compared, so an order created on the validity date itself is
            // allowed. Any earlier order blocks the whole batch before anything is saved.
            var ordensComDatasPosteriores = ordensParaAprovacoes
                .Where(x => x.DataDeCriacao.Date < admAprovacao.DataVigencia.Date)
                .ToList();

            if (ordensComDatasPosteriores.Any())
                throw new Exception($"Erro: As ordens de pagamentos [{String.Join(",", ordensComDatasPosteriores.Select(x => x.Codigo))}] não podem ser reprovadas, pois estão com data inferior a data de vigência do modelo de aprovação!!");

            // The not-available list is passed on so that orders filtered out for this approver's
            // profile are added to it.
            var ordensParaReprovacao = FiltraOrdensDisponivelParaPerfilAprovador(ordensParaAprovacoes, ordensNaoDisponivel, admAprovacaoLinha);

            AtualizaSituacaoOrdensParaReprovadas(ordensParaReprovacao, motivoReprovacao);

            // Runs after the rejections are saved, so the exception reports the leftovers but does
            // not undo the orders already rejected.
            DispararExcessaoParaOrdensNaoReAprovadasSeNecessario(ordensNaoDisponivel, admAprovacaoLinha.Usuario);
        }

        private void AtualizaSituacaoOrdensParaReprovadas(List<OrdemDePagamento.OrdemDePagamento> ordensParaReprovacao, string motivoReprovacao)
        {
            // Status and reason are set on the objects before the transaction, so Atualizar
            // persists both.
            ordensParaReprovacao.ForEach(c =>
            {
                c.Status = StatusDaOrdemDePagamentoEnum.Reprovado;
                c.Motivo = motivoReprovacao;
            });


            using (var controle = _controleDeTransacao.Crie())
            {
                _todasAsOrdensDePagamento.Atualizar(ordensParaReprovacao);
                // Complete is called inside the using block, after the update, so that the update
                // is kept when the scope closes.
                controle.Complete();
            }
        }
        private void DispararExcessaoParaOrdensNaoReAprovadasSeNecessario(List<OrdemDePagamento.OrdemDePagamento> ordenNaoReprovadas, string usuarioAprovador)
        {
            // An empty list means every selected order was rejected, so no exception is thrown.
            if (!ordenNaoReprovadas.Any())
                return;

            var menssagem = $"Erro: A ordens [{String.Join(",", ordenNaoReprovadas.Select(c => c.Codigo))}] de pagamento não foram reprovadas, motivo: usuário [{usuarioAprovador}] não tem permisão para Reprova-las.";

            throw new Exception(menssagem);
        }
    }
}
