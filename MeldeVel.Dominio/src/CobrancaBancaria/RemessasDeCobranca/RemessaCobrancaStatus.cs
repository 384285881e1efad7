using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    /// <summary>
    /// Enumeration wrapper for remittance batch statuses, built on BaseParaEnumerador.
    /// </summary>
    public class RemessaCobrancaStatus : BaseParaEnumerador<RemessaCobrancaStatusEnum>
    {
    }
}
