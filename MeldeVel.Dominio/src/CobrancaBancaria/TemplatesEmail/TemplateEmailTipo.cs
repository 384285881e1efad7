/*
 * Wraps TemplateEmailTipoEnum through BaseParaEnumerador, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public class TemplateEmailTipo : BaseParaEnumerador<TemplateEmailTipoEnum>
    {

    }
}
