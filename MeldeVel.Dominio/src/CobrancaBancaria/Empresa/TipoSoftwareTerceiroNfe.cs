/*
 * Exposes TipoSoftwareTerceiroNfeEnum through BaseParaEnumerador and adds no members of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class TipoSoftwareTerceiroNfe : BaseParaEnumerador<TipoSoftwareTerceiroNfeEnum>
    {
    }
}
