/*
 * Exposes the installment interest-type enum through the shared enumerator base class without
 * adding members.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public class ParcelaTipoJuros : BaseParaEnumerador<ParcelaTipoDeJurosEnum>
    {
    }
}
