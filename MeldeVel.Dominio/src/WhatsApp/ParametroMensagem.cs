/*
 * Bundles API credentials, a token and the messages to send.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.WhatsApp
{
    public class ParametroMensagem
    {
        /// <summary>
        /// Mensagens starts as an empty list, ready for Add.
        /// </summary>
        public ParametroMensagem()
        {Mensagens = new List<Mensagem>();}
        public string ApiChaveSecreta { get; set; }
        public string ApiUsuarioNome { get; set; }
        public WhatsAppToken WhatsAppToken { get; set; }
        public List<Mensagem> Mensagens { get; set; }
    }
}
