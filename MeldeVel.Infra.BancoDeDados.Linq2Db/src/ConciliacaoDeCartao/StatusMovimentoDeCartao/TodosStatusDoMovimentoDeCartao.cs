/*
 * Reads card-movement status rows from the logged-in company's database, mapped with Codigo as
 * primary key. It returns them either as entities or as integer code-to-description pairs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.StatusMovimentoDeCartao
{
    public class TodosStatusDoMovimentoDeCartao : Repositorio<StatusDoMovimentoDeCartao>, ITodosStatusDoMovimentoDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "StatusDoMovimentoDeCartao".PrefixoDeTabela();

        public TodosStatusDoMovimentoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(
            controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<StatusDoMovimentoDeCartao>()
                    .HasTableName(_nomeDaTabela)
                    .Property(c => c.Codigo).IsPrimaryKey();
        }

        public List<KeyValuePair<int, string>> ObterTodosChavesEValores()
        {
            // Codigo is the primary key in the mapping, so the dictionary step meets no repeated
            // key and turns each row into one pair; a row with Codigo 3 yields the pair (3, its
            // Descricao), and an empty table gives an empty list.
            return ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }

        public List<StatusDoMovimentoDeCartao> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }
    }
}
