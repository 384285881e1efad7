/*
 * Repository contract for convenio-branch links: list by convenio id, bulk include and remove, and
 * remove by convenio id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public interface ITodosOsAdminCreditoFilial
    {
        List<ConvenioAdminCreditoFilial> ObterListaPor(int convenioId);

        void Incluir(List<ConvenioAdminCreditoFilial> convenioAdminCreditoFiliais);

        void Remover(List<ConvenioAdminCreditoFilial> convenioAdminCreditoFiliais);

        void RemoverPor(int convenioId);
    }
}
