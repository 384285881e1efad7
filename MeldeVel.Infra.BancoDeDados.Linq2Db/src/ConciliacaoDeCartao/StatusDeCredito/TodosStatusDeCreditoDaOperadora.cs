/*
 * Reads and writes card-operator credit-status rows through the generic repository base, passing
 * the logged-in company's CompanyDb on every call so each query and change lands in that company's
 * database. DefinirExtrutura maps the entity to its table with Id as the key. The query methods
 * filter by ConsolidadorCodigo and OperadoraCodigo, and the single-row lookup also filters by
 * Codigo. ObterTodosChavesEValores turns the same filtered rows into code-to-description pairs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeCredito;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.StatusDeCredito
{
    public class TodosStatusDeCreditoDaOperadora : Repositorio<StatusDeCreditoDaOperadora>, ITodosStatusDeCreditoDaOperadora
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance and used only by the mapping below.
        /// </summary>
        private readonly string _nomeDaTabelaStatusDeCreditoDaOperadora = "StatusDeCreditoDaOperadora".PrefixoDeTabela();

        public TodosStatusDeCreditoDaOperadora(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<StatusDeCreditoDaOperadora>()
                .HasTableName(_nomeDaTabelaStatusDeCreditoDaOperadora)
                .Property(s => s.Id).IsPrimaryKey().IsIdentity();
        }

        public StatusDeCreditoDaOperadora ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }

        public List<StatusDeCreditoDaOperadora> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public void Remover(List<StatusDeCreditoDaOperadora> statusDePagamento)
        {
            // The base call takes an array, so the list is copied first; a null list fails here
            // before any database work.
            Remover(_empresaLogada.CompanyDb, statusDePagamento.ToArray());
        }

        public List<StatusDeCreditoDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb,
                s => s.ConsolidadorCodigo == consolidadorCodigo
                     && s.OperadoraCodigo == codigoDaOperadora);
        }

        public List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb,
                    s => s.ConsolidadorCodigo == consolidadorCodigo
                         && s.OperadoraCodigo == codigoDaOperadora)
                .ToDictionary(s => s.Codigo, s => s.Descricao)
                .ToList();
        }

        public StatusDeCreditoDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb,
                s => s.ConsolidadorCodigo == consolidadorCodigo
                     && s.OperadoraCodigo == codigoDaOperadora
                     && s.Codigo == codigo);
        }

        public void Incluir(List<StatusDeCreditoDaOperadora> statusDePagamento)
        {
            // As with Remover, the list is copied to an array for the base call, and a null list
            // fails before reaching the database.
            Incluir(_empresaLogada.CompanyDb, statusDePagamento.ToArray());
        }
    }
}
