/*
 * Holds one outgoing message: base phone, text, contacts, attachment strings and a grouping flag.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.WhatsApp
{
    public class Mensagem
    {
        /// <summary>
        /// Both lists start empty, so callers can Add without null checks unless a setter replaces
        /// them.
        /// </summary>
        public Mensagem()
        {
            Contatos = new List<Contato>();
            Anexos = new List<string>(  );
        }
        public string TelefoneBase { get; set; }
        public string TextoMensagem { get; set; }
        public List<Contato> Contatos { get; set; }
        public List<string> Anexos { get; set; }
        public bool AnexoAgrupado { get; set; }
    }
}
