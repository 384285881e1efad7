/*
 * Binds AdminCreditoRetornoStatusEnum to the shared enumerator base, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public class AdminCreditoRetornoStatus : BaseParaEnumerador<AdminCreditoRetornoStatusEnum>
    {
    }
}
