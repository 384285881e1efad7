/*
 * Selects the channel a template is sent through.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public enum TemplateTipoEnvioEnum
    {
        [Description("Email")]
        Email = 0,

        /// <summary>
        /// Whatsapp is an alias of WhatsApp; both have value 1.
        /// </summary>
        [Description("WhatsApp")]
        WhatsApp = 1,
        [Description("WhatsApp")]
        Whatsapp = WhatsApp
    }
}
