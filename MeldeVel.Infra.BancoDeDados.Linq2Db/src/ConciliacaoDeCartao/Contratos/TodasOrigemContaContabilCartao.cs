/*
 * Lookup repository for OrigemContaContabilCartao records. It maps the entity to its table with
 * Codigo as the primary key. It returns the rows of the logged-in company's database as
 * code/description pairs, reading CompanyDb from IEmpresaLogada at each call.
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
    public class TodasOrigemContaContabilCartao : Repositorio<OrigemContaContabilCartao>, ITodasOrigemContaContabilCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "OrigensContaContabilCartao".PrefixoDeTabela();

        public TodasOrigemContaContabilCartao(IControleDeTransacao controleDeTransacao,
    IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Only the table name and the Codigo key are configured here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<OrigemContaContabilCartao>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .IsPrimaryKey();
        }

        /// <summary>
        /// Rows are keyed by Codigo in a dictionary and then flattened to pairs. If two rows share
        /// a Codigo, ToDictionary throws instead of returning.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodas()
        {
            return ObterTodas(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }
    }
}
