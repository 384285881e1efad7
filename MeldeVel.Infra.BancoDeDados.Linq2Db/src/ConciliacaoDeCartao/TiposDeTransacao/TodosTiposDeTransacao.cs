/*
 * Repository for card-transaction types per card operator, reading and writing the prefixed
 * TiposDeTransacaoDaOperadora table. Every query and write runs against the logged-in company's
 * database, taken from IEmpresaLogada on each call. Lookups filter by consolidator code and
 * operator code, and optionally by the type code or the numeric Id.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeTransacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposDeTransacao
{
    public class TodosTiposDeTransacao : Repositorio<TipoDeTransacaoDaOperadora>, ITodosTiposDeTransacao
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name gets its prefix once, when the field is initialized, and the mapping
        /// below uses that prefixed name.
        /// </summary>
        private readonly string _nomeDaTabelaDeTipoDeTransacaoDeOperadora = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransacaoDaOperadora");

        public TodosTiposDeTransacao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Id is the primary key and an identity column, so the database generates it on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.
                Entity<TipoDeTransacaoDaOperadora>().
                    HasTableName(_nomeDaTabelaDeTipoDeTransacaoDeOperadora).
                    Property(t => t.Id).IsPrimaryKey().IsIdentity();
        }

        public TipoDeTransacaoDaOperadora ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, t => t.Id == id);
        }

        public List<TipoDeTransacaoDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb, t => t.ConsolidadorCodigo == consolidadorCodigo && t.OperadoraCodigo == codigoDaOperadora);
        }

        public List<TipoDeTransacaoDaOperadora> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Returns the operator's types as Codigo/Descricao pairs. ToDictionary throws if two rows
        /// share a Codigo or a Codigo is null, so codes must be unique per consolidator and
        /// operator.
        /// </summary>
        public List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb, t => t.ConsolidadorCodigo == consolidadorCodigo && t.OperadoraCodigo == codigoDaOperadora).
                ToDictionary(t => t.Codigo, t => t.Descricao).ToList();
        }

        public TipoDeTransacaoDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo)
        {
            // All three codes must match, so this is the lookup by natural key, not by Id.
            return ObterSimplesPor(_empresaLogada.CompanyDb, t => t.ConsolidadorCodigo == consolidadorCodigo && t.OperadoraCodigo == codigoDaOperadora && t.Codigo == codigo);
        }

        /// <summary>
        /// The list is copied to an array because the base Incluir takes an array of entities.
        /// </summary>
        public void Incluir(List<TipoDeTransacaoDaOperadora> tiposDeTransacao)
        {
            Incluir(_empresaLogada.CompanyDb, tiposDeTransacao.ToArray());
        }

        /// <summary>
        /// Removal uses the same logged-in company database as the queries.
        /// </summary>
        public void Remover(List<TipoDeTransacaoDaOperadora> tiposDeTransacao)
        {
            Remover(_empresaLogada.CompanyDb, tiposDeTransacao.ToArray());
        }
    }
}
