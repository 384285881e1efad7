/*
 * Two contracts for credit administration layouts. IServicoAdminCreditoLayout lists layouts as
 * object-to-string dictionaries, optionally narrowed by layout type ids and by entity, resolves
 * one layout by code, lists layouts per entity, and finds online API integrations per entity.
 * IServicoDeContaCorrenteAdminCredito resolves an IAdministracaoCredito for a filial, a remessa
 * layout code and a convenio, and the property object for a layout code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts
{
    public interface IServicoAdminCreditoLayout
    {
        /// <summary>
        /// The three ObterLayouties overloads take no argument, layout type ids, or layout type ids
        /// plus an entity; the keys are typed object, so callers must know which key type an
        /// implementation puts in.
        /// </summary>
        Dictionary<object, string> ObterLayouties();
        Dictionary<object, string> ObterLayouties(List<int> tipoLayout);
        Dictionary<object, string> ObterLayouties(List<int> tipoLayout, EntidadeAdminEnum entidade);
        ILayoutDeAdminCredito ObterPor(string codigo);
        string ObterBanco(EntidadeAdminEnum entidade);
        /// <summary>
        /// Same arguments as the third ObterLayouties overload, but returns the layout objects
        /// instead of a key-to-text dictionary.
        /// </summary>
        List<ILayoutDeAdminCredito> ObterPor(List<int> tipoLayout, EntidadeAdminEnum entidade);
        List<ILayoutDeAdminCredito> ObterTodosPor(List<int> tipoLayout);
        List<ConvenioAdminCreditoLayout> ObterPorEntidade(EntidadeAdminEnum entidadeEnum);
        /// <summary>
        /// Returns every online API integration for an entity; ObterApiPor below picks one of them
        /// by codigoApi.
        /// </summary>
        List<Infra.Arquivos.AdministracoesDeCredito.OnlineApis.IIntegracaoAdminCreditoOnlineApi> ObterApisPor(EntidadeAdminEnum entidade);
        Infra.Arquivos.AdministracoesDeCredito.OnlineApis.IIntegracaoAdminCreditoOnlineApi ObterApiPor(EntidadeAdminEnum entidade, string codigoApi);
    }

    public interface IServicoDeContaCorrenteAdminCredito
    {
        /// <summary>
        /// Filial is reached through the Filiais namespace qualifier; the layout is passed as a
        /// string code.
        /// </summary>
        IAdministracaoCredito ObterContaCorrente(Filiais.Filial filial, string layoutRemessa, ConvenioAdminCredito convenio);
        IPropriedadeAdminCredito ObterPropriedadeAdminCredito(string layoutRemessa);
    }
}
