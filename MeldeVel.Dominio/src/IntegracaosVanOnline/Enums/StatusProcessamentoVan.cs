/*
 * Wraps StatusProcessamentoVanEnum in BaseParaEnumerador, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Enums
{
    public class StatusProcessamentoVan : BaseParaEnumerador<StatusProcessamentoVanEnum>
    { }
}
