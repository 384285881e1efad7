/*
 * Lists API environments: Teste is 0, the enum default, and Producao is 1.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.WhatsApp
{
    public enum WhatsAppTipoDeAmbienteApiEnum
    {
        [Description("Teste")]
        Teste = 0,
        [Description("Produção")]
        Producao = 1
    }
}
