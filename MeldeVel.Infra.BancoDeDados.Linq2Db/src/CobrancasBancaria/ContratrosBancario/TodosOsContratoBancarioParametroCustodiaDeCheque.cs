/*
 * Stores each contract's cheque custody parameters. Reads, inserts, updates and deletes all use
 * the add-on's current database, and lookups and removal are keyed by contract id.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioParametroCustodiaDeCheque : Repositorio<ContratoBancarioParametroCustodiaDeCheque>, ITodosOsContratoBancarioParametroCustodiaDeCheque
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
				/// <summary>
				/// Adds no fluent mapping, so the entity keeps the library's default mapping, with
				/// no table prefix applied here.
				/// </summary>
				protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }
				
				public TodosOsContratoBancarioParametroCustodiaDeCheque(IControleDeTransacao controleDeTransacao, 
            IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        public void Atualizar(ContratoBancarioParametroCustodiaDeCheque contratoBancarioCustodiaDeCheque)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioCustodiaDeCheque);
        }

        public void Incluir(ContratoBancarioParametroCustodiaDeCheque contratoBancarioCustodiaDeCheque)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, contratoBancarioCustodiaDeCheque);
        }

        /// <summary>
        /// Uses the base predicate delete, so every row whose contract id matches is removed, not
        /// just one entity.
        /// </summary>
        public void RemoverPor(int contratoId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.ContratoId == contratoId);
        }
				
        /// <summary>
        /// Filters by contract id and returns a single record, not a list.
        /// </summary>
        public ContratoBancarioParametroCustodiaDeCheque ObterPor(int contratoId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.ContratoId == contratoId);
        }

        public List<ContratoBancarioParametroCustodiaDeCheque> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }
    }
}
