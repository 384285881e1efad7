/*
 * Stores the reason rows attached to return occurrences, keyed by OcorrenciaId. Reasons are
 * inserted in bulk, fetched for a set of occurrences, and deleted for a set of occurrences in one
 * statement. Each call uses the addon's current connection.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito
{
    public class TodasAsAdminCreditoRetornoOcorrenciaMotivo : Repositorio<AdminCreditoRetornoOcorrenciaMotivo>, ITodasAsAdminCreditoRetornoOcorrenciaMotivo
    {
        private IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsAdminCreditoRetornoOcorrenciaMotivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public void Incluir(List<AdminCreditoRetornoOcorrenciaMotivo> motivos)
        {
            // The whole list is sent to IncluirBook as one array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public List<AdminCreditoRetornoOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados,
                s => ocorrenciaIds.Contains(s.OcorrenciaId));
        }

        public void Remover(List<int> ocorrenciaIds)
        {
            ExecutarComBancoETabela<AdminCreditoRetornoOcorrenciaMotivo>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Deletes in the database without loading rows; the null return only satisfies the
                // helper's result type.
                tabela.Where(t => ocorrenciaIds.Contains(t.OcorrenciaId)).Delete();
                return null;
            });
        }
    }
}
