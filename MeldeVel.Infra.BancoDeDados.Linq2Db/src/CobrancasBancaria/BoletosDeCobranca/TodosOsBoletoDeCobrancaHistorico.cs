/*
 * Stores and reads the history entries of bank collection slips. It returns every entry for one
 * slip id, bulk-inserts a batch of entries, and deletes a batch of entries. All database work runs
 * on the connection from the injected addon and goes through the base repository's Executar and
 * IncluirBook helpers.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public class TodosOsBoletoDeCobrancaHistorico : Repositorio<BoletoDeCobrancaHistorico>, ITodosOsBoletoDeCobrancaHistorico
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsBoletoDeCobrancaHistorico(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao) 
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Adds nothing to the fluent mapping builder.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        /// <summary>
        /// Public pass-through, so callers outside the class hierarchy can run the protected
        /// mapping step.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder) => DefinirExtrutura(fluentMappingBuilder);

        public List<BoletoDeCobrancaHistorico> ObterTodosPor(int boletoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var consulta = ObterTabela<BoletoDeCobrancaHistorico>(db)
                        .Where(x => x.BoletoId == boletoId);

                    return consulta.ToList();
                });
        }

        public void Incluir(List<BoletoDeCobrancaHistorico> historicos)
        {
           // The list is turned into an array for the base class's batch-insert helper.
           IncluirBook(_bancoDeDadosAddon.BancoDeDados, historicos.ToArray());
        }

        public void Remover(List<BoletoDeCobrancaHistorico> historicos)
        {
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                db.Delete(historicos.ToArray());
                // Executar needs the lambda to return a value of some type. The typed null
                // supplies that type, and the result is ignored.
                return (BoletoDeCobrancaHistorico)null;
            });
        }
    }
}
