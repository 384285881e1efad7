/*
 * Saves the file layouts of credit administration agreements through the generic Repositorio base,
 * taking the connection from the injected addon on each call. Listing and bulk deletion select by
 * ConvenioCodigo. Updates take either a list, which is copied to an array for the base's batch
 * overload, or a single entity for one row. Unlike the branch repository, chosen entities can't be
 * removed one by one; the only way to delete is to remove every layout of an agreement at once.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.ConveniosAdminCredito
{
    /// <summary>
    /// Repository for the file layouts of an agreement, with their remittance sequences.
    /// </summary>
    public class TodosOsConvenioAdminCreditoLayout : Repositorio<ConvenioAdminCreditoLayout>, ITodosOsAdminCreditoLayout
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsConvenioAdminCreditoLayout(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ConvenioAdminCreditoLayout> ObterListaPor(int convenioId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ConvenioCodigo == convenioId);
        }

        public void Incluir(List<ConvenioAdminCreditoLayout> convenioAdminCreditoLayouts)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, convenioAdminCreditoLayouts.ToArray());
        }

        /// <summary>
        /// A null list throws NullReferenceException at ToArray, before any database call.
        /// </summary>
        public void Atualizar(List<ConvenioAdminCreditoLayout> convenioAdminCreditoLayouts)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, convenioAdminCreditoLayouts.ToArray());
        }

        public void Atualizar(ConvenioAdminCreditoLayout convenioAdminCreditoLayout)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, convenioAdminCreditoLayout);
        }

        public void RemoverPor(int convenioId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.ConvenioCodigo == convenioId);
        }
    }
}
