/*
 * Holds a token, its type, expiresIn as a long and a separate DataExpiracao. Nothing here derives
 * one value from the other.
 */
using System;

namespace MeldeVel.Dominio.WhatsApp
{
    public class WhatsAppToken
    {
        public string token { get; set; }

        public long expiresIn { get; set; }

        public string tokenType { get; set; }

        public DateTime DataExpiracao { get; set; }
    }
}
