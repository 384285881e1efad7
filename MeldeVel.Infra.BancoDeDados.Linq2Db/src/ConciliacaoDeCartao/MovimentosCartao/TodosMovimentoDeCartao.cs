/*
 * Reads and writes card movements through the inherited repository helpers, always passing the
 * logged company's CompanyDb as the target database. Lookups go by Id, by a list of Ids, by
 * ComprovanteDeCartaoLinhaId, or by filter objects whose expressions are merged into one
 * predicate. Whole-entity writes hand arrays to the base Incluir, Atualizar and Remover. The
 * Atualizar... methods each send one set-based UPDATE through Executar without loading the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao
{
    /// <summary>
    /// Repository for the card movements imported from the acquirers' statements
    /// (IV_IB_MovimentosDeCartao) in the logged company's database. The bulk updates write only the
    /// named columns of the given movements.
    /// </summary>
    public class TodosMovimentoDeCartao : Repositorio<MovimentoDeCartao>, ITodosMovimentoDeCartao
    {
        /// <summary>
        /// Read on every call rather than cached, so each query targets whatever CompanyDb the
        /// logged company reports at that moment.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodosMovimentoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public MovimentoDeCartao ObterPor(int codigo) => ObterSimplesPor(_empresaLogada.CompanyDb, m => m.Id == codigo);

        /// <summary>
        /// The filters are joined with AND; with no filter every movement is returned.
        /// </summary>
        public List<MovimentoDeCartao> ObterPor(params IFiltraMovimentoDeCartao[] filtros)
        {
            // Starts as null so that the first non-null filter expression becomes the predicate as
            // it is. Filters returning null are dropped, so filters A, null, C yield A AND C, and
            // if all return null the base ObterPor receives null.
            Expression<Func<MovimentoDeCartao, bool>> expressao = null;
            foreach (var expressaoDoFiltro in filtros.Select(f => f.ObterExpressaoLambdaParaFiltro()).Where(e => e != null))
                expressao = expressao == null ? expressaoDoFiltro : expressao.CombinarComAClausulaAnd(expressaoDoFiltro);
            return ObterPor(_empresaLogada.CompanyDb, expressao);
        }

        public List<MovimentoDeCartao> ObterPor(List<int> codigos) => ObterPor(_empresaLogada.CompanyDb, m => codigos.Contains(m.Id));

        public List<MovimentoDeCartao> ObterMovimentosPor(int comprovanteDeCartaoLinhaId)
            => ObterPor(_empresaLogada.CompanyDb, m => m.ComprovanteDeCartaoLinhaId == comprovanteDeCartaoLinhaId);

        public List<MovimentoDeCartao> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);

        /// <summary>
        /// The list is copied to an array to match the base class overload; Atualizar and Remover
        /// below do the same.
        /// </summary>
        public void Incluir(List<MovimentoDeCartao> movimentosDeCartao) => Incluir(_empresaLogada.CompanyDb, movimentosDeCartao.ToArray());

        public void Atualizar(List<MovimentoDeCartao> movimentosDeCartao) => Atualizar(_empresaLogada.CompanyDb, movimentosDeCartao.ToArray());

        public void Remover(List<MovimentoDeCartao> movimentosDeCartao) => Remover(_empresaLogada.CompanyDb, movimentosDeCartao.ToArray());

        public void AtualizarDataDeCredito(List<int> movimentosAtualizar, DateTime dataDeCredito)
        {
            // Runs as a single UPDATE in the database, setting DataDebitoCredito on every row
            // whose Id is in the list. Ids with no row are simply not matched, and the entities
            // are never loaded.
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<MovimentoDeCartao>().Where(m => movimentosAtualizar.Contains(m.Id))
                .Set(m => m.DataDebitoCredito, dataDeCredito)
                .Update());
        }

        public void AtualizarLcmTaxa(List<int> movimentosIds, int lancamentoContabilIdTaxa)
        {
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<MovimentoDeCartao>().Where(m => movimentosIds.Contains(m.Id))
                .Set(m => m.LancamentoContabilDeTaxaId, lancamentoContabilIdTaxa)
                .Update());
        }

        public void AtualizarStatuELcmId(List<int> movimentosIds, int lancamentoContabilId, int statusId)
        {
            // Both Set calls belong to the same UPDATE, so LancamentoContabilId and Status change
            // together in one statement for each listed Id.
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<MovimentoDeCartao>().Where(m => movimentosIds.Contains(m.Id))
                .Set(m => m.LancamentoContabilId, lancamentoContabilId)
                .Set(m => m.Status, statusId)
                .Update());
        }
    }
}
