/*
 * Repository contract for convenio layouts: list by convenio id, bulk include, update either a
 * list or a single layout, and remove by convenio id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public interface ITodosOsAdminCreditoLayout
    {
        List<ConvenioAdminCreditoLayout> ObterListaPor(int convenioId);

        void Incluir(List<ConvenioAdminCreditoLayout> convenioAdminCreditoLayouts);

        void Atualizar(List<ConvenioAdminCreditoLayout> convenioAdminCreditoLayouts);

        void Atualizar(ConvenioAdminCreditoLayout convenioAdminCreditoLayout);

        void RemoverPor(int convenioId);
    }
}
