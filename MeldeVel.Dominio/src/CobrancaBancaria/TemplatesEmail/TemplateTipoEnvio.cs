/*
 * Wraps TemplateTipoEnvioEnum through BaseParaEnumerador, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public class TemplateTipoEnvio : BaseParaEnumerador<TemplateTipoEnvioEnum>
    {

    }
}
