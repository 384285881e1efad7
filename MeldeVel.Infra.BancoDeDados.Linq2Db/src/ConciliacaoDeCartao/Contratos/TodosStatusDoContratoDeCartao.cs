/*
 * Lookup repository for StatusDoContratoDeCartao records. It maps the entity to its table with
 * Codigo as the primary key. It exposes the logged-in company's rows as code/description pairs,
 * taking the database from IEmpresaLogada when ObterTodos runs.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos
{
    public class TodosStatusDoContratoDeCartao : Repositorio<StatusDoContratoDeCartao>, ITodosStatusDoContratoDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "StatusDoContratoDeCartao".PrefixoDeTabela();

        public TodosStatusDoContratoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Only the table name and the Codigo key are configured here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<StatusDoContratoDeCartao>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .IsPrimaryKey();
        }

        /// <summary>
        /// Converts rows to pairs via a dictionary keyed by Codigo. ToDictionary throws if two rows
        /// carry the same Codigo.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }
    }
}
