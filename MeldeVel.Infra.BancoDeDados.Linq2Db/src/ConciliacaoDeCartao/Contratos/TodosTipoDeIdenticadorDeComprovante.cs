/*
 * Lookup repository for TipoIdenticadorDeComprovante records. It maps the entity to its table with
 * Codigo as the primary key. It returns the logged-in company's rows as code/description pairs,
 * with the company database read from IEmpresaLogada at each call.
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
    public class TodosTipoDeIdenticadorDeComprovante : Repositorio<TipoIdenticadorDeComprovante>, ITodosTipoDeIdenticadorDeComprovante
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "TiposIdenticadorDeComprovante".PrefixoDeTabela();

        public TodosTipoDeIdenticadorDeComprovante(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Only the table name and the Codigo key are configured here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoIdenticadorDeComprovante>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .IsPrimaryKey();
        }

        /// <summary>
        /// Builds the pairs through a dictionary keyed by Codigo. Duplicate Codigo values make
        /// ToDictionary throw rather than silently keep one description.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }
    }
}
