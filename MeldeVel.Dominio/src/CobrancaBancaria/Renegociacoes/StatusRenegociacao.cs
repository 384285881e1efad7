/*
 * Enumerator wrapper for renegotiation statuses on the shared enumerator base.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public class StatusRenegociacao : BaseParaEnumerador<StatusRenegociacaoEnum>
    {
    }
}
