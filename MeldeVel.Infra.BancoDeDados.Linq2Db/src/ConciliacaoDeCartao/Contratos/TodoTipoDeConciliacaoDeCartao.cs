/*
 * Lookup repository for TipoDeConciliacaoDeCartao records. It maps the entity to its table with
 * Codigo as the primary key. It returns the rows from the database of the company logged in at
 * call time as code/description pairs for selection lists.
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
    public class TodoTipoDeConciliacaoDeCartao : Repositorio<TipoDeConciliacaoDeCartao>, ITodoTipoDeConciliacaoDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "TipoDeConciliacaoDeCartao".PrefixoDeTabela();

        public TodoTipoDeConciliacaoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Only the table name and the Codigo key are configured here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoDeConciliacaoDeCartao>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .IsPrimaryKey();
        }
        /// <summary>
        /// Rows pass through a dictionary keyed by Codigo before becoming a list of pairs. A
        /// repeated Codigo makes ToDictionary throw an ArgumentException.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }

    }
}
