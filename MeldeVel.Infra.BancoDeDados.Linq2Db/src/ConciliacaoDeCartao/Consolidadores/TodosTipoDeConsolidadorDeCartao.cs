/*
 * Reads consolidator types from a prefixed table in the logged company's database and exposes them
 * as pairs of integer code and description.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Consolidadores
{
    public class TodosTipoDeConsolidadorDeCartao : Repositorio<TipoDeConsolidadorDeCartao>, ITodosTipoDeConsolidadorDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeConsolidadorDeCartao");

        public TodosTipoDeConsolidadorDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoDeConsolidadorDeCartao>()
                .HasTableName(_nomeDaTabela)
                .Property(t => t.Codigo)
                    .IsPrimaryKey();
        }

        public List<KeyValuePair<int, string>> ObterTodos()
        {
            // The pairs are built through a dictionary keyed by Codigo, so a repeated code would
            // throw. For example, rows (1, "A") and (2, "B") yield two pairs.
            return ObterTodos(_empresaLogada.CompanyDb).ToDictionary(t => t.Codigo, t => t.Descricao).ToList();
        }
    }
}
