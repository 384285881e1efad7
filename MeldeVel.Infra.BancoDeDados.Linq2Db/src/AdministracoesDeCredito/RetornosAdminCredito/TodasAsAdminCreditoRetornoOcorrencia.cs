/*
 * Persists the occurrence rows that belong to an AdminCreditoRetorno return, using the inherited
 * Repositorio helpers with the connection taken from IBancoDeDadosAddon on each call. Caller lists
 * are turned into arrays for the base Atualizar and IncluirBook. Reads filter by RetornoId, and
 * removal deletes the occurrences of the given return ids in one set-based statement.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito
{
    public class TodasAsAdminCreditoRetornoOcorrencia : Repositorio<AdminCreditoRetornoOcorrencia>, ITodasAsAdminCreditoRetornoOcorrencia
    {
        private IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsAdminCreditoRetornoOcorrencia(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(List<AdminCreditoRetornoOcorrencia> ocorrencias)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        public void Incluir(List<AdminCreditoRetornoOcorrencia> ocorrencias)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        /// <summary>
        /// Returns all occurrences of one return, matched on RetornoId.
        /// </summary>
        public List<AdminCreditoRetornoOcorrencia> ObterPor(int retornoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.RetornoId == retornoId);
        }
        public void Remover(List<int> retornosIds)
        {
            // The delete is built as a query over the table, so rows are removed by a single
            // DELETE whose condition tests RetornoId against retornosIds, without loading the
            // entities first.
            ExecutarComBancoETabela<AdminCreditoRetornoOcorrencia>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(s => retornosIds.Contains(s.RetornoId))
                    .Delete();

                // The callback must return a value; nothing is needed from the delete, so it
                // returns null and the call's result is discarded.
                return null;
            });
        }
    }
}
