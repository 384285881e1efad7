/*
 * Reads and updates card consolidators in the logged company's database, mapped to a prefixed
 * table keyed by Codigo. The table name is computed when the instance is created and is then used
 * by the fluent mapping. Every query passes that company database to the inherited repository
 * helpers. One read also condenses the rows into code and name pairs.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Consolidadores
{
    public class TodosConsolidadorDeCartao : Repositorio<ConsolidadorDeCartao>, ITodosConsolidadorDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        public TodosConsolidadorDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // The enum and layout properties are left out of the mapping, so no columns are
            // expected for them, and Codigo is marked as the primary key.
            fluentMappingBuilder.Entity<ConsolidadorDeCartao>()
                .HasTableName(_nomeDaTabela)
                .Ignore(c => c.TipoDeComunicacaoEnum)
                .Ignore(c => c.TipoDeAutenticacaoEnum)
                .Ignore(c => c.EhLayoutProprio)
                .Property(c => c.Codigo)
                    .IsPrimaryKey();
        }
        public List<KeyValuePair<string, string>> ObterTodosChavesEValores()
        {
            // The pairs pass through a dictionary keyed by Codigo, so a repeated or null code
            // would throw. For example, rows ("01", "X") and ("02", "Y") yield two pairs.
            return ObterTodos(_empresaLogada.CompanyDb).ToDictionary(c => c.Codigo, c => c.Nome).ToList();
        }
        public void Atualizar(ConsolidadorDeCartao consolidador)
        {
            Atualizar(_empresaLogada.CompanyDb, consolidador);
        }

        public List<ConsolidadorDeCartao> ObterTodosPor(List<string> codigos)
        {
            // One query with a membership filter on Codigo fetches all requested consolidators.
            return ObterPor(_empresaLogada.CompanyDb, c => codigos.Contains(c.Codigo));
        }

        public ConsolidadorDeCartao ObterPor(string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }

        public List<ConsolidadorDeCartao> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }
    }
}
