/*
 * Stores and reads card equipment records, scoped to the logged-in company. It maps the entity to
 * a prefixed table keyed by Codigo. Each public method reads CompanyDb from the injected company
 * at call time and passes it to the matching overload of the Repositorio base class, together with
 * a predicate or the entities to write.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;
using System.Linq.Expressions;

using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Equipamentos
{
    public class TodosOsEquipementoDeCartao : Repositorio<EquipamentoDeCartao>, ITodosOsEquipementoDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name is worked out once per instance by the PrefixoDeTabela extension and then
        /// used by the mapping.
        /// </summary>
        private readonly string _nomeDaTabela = "EquipamentoDeCartao".PrefixoDeTabela();

        public TodosOsEquipementoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
          : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// StatusEnum is left out of the mapping, so it is never read from or written to a column,
        /// and Codigo is declared as the primary key.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<EquipamentoDeCartao>()
                    .HasTableName(_nomeDaTabela)

                    .Ignore(p => p.StatusEnum)
                    .Property(p => p.Codigo).IsPrimaryKey();

        }

        public EquipamentoDeCartao ObterPor(string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Codigo == codigo);
        }

        public List<EquipamentoDeCartao> ObterTodosPor(string consolidadorCodigo)
        {
            return ObterPor(_empresaLogada.CompanyDb, s => s.ConsolidadorCodigo == consolidadorCodigo);
        }
        public List<EquipamentoDeCartao> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public void Incluir(EquipamentoDeCartao equipamento)
        {
            // The base write methods take arrays, so a single equipment is wrapped in a
            // one-element array; Atualizar and Remover do the same.
            Incluir(_empresaLogada.CompanyDb, new[] { equipamento });
        }
        public void Atualizar(EquipamentoDeCartao equipamento)
        {
            Atualizar(_empresaLogada.CompanyDb, new[] { equipamento });
        }
        public void Remover(EquipamentoDeCartao equipamento)
        {
            Remover(_empresaLogada.CompanyDb, new[] { equipamento });
        }
    }
}
