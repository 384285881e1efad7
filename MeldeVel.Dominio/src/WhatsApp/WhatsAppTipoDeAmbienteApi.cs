/*
 * Wraps WhatsAppTipoDeAmbienteApiEnum through BaseParaEnumerador and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.WhatsApp
{
    public class WhatsAppTipoDeAmbienteApi : BaseParaEnumerador<WhatsAppTipoDeAmbienteApiEnum>
    {

    }
}
