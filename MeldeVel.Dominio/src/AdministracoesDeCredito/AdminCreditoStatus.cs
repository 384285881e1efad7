/*
 * Wraps AdminCreditoStatusEnum through the generic enumerator base, adding only a parameterless
 * constructor.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public class AdminCreditoStatus : BaseParaEnumerador<AdminCreditoStatusEnum>
    {
        public AdminCreditoStatus()
        {

        }
    }
}
