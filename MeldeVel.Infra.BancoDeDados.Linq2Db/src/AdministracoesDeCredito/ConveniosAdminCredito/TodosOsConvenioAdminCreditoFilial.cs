/*
 * Stores and removes the branch links of credit administration agreements through the generic
 * Repositorio base, using the connection taken from the injected addon on every call. Reads and
 * bulk deletes select rows whose ConvenioCodigo equals the given agreement code. Incluir and
 * Remover act on the exact entities passed in, which are turned into arrays for the base
 * overloads. There is no update, so changing an agreement's branches means removing rows and
 * inserting new ones.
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
    /// Repository for the branches an agreement serves, read and cleared by the agreement's code.
    /// </summary>
    public class TodosOsConvenioAdminCreditoFilial : Repositorio<ConvenioAdminCreditoFilial>, ITodosOsAdminCreditoFilial
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsConvenioAdminCreditoFilial(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ConvenioAdminCreditoFilial> ObterListaPor(int convenioId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ConvenioCodigo == convenioId);
        }

        public void Incluir(List<ConvenioAdminCreditoFilial> convenioAdminCreditoFiliais)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, convenioAdminCreditoFiliais.ToArray());
        }

        /// <summary>
        /// ToArray is called directly, so a null list throws NullReferenceException before the base
        /// is reached.
        /// </summary>
        public void Remover(List<ConvenioAdminCreditoFilial> convenioAdminCreditoFiliais)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, convenioAdminCreditoFiliais.ToArray());
        }

        public void RemoverPor(int convenioId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.ConvenioCodigo == convenioId);
        }
    }
}
