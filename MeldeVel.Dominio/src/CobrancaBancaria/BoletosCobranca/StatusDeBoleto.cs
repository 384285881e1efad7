/*
 * Wraps StatusDeBoletoEnum in the shared enumerator base, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public class StatusDeBoleto : BaseParaEnumerador<StatusDeBoletoEnum>
    {
    }
}
