/*
 * Holds an email message: subject, body, HTML flag, sender, recipient lists, attachments and
 * footer.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Emails;

namespace MeldeVel.Dominio.Emails
{
    public class MensagemEmail
    {
        /// <summary>
        /// The sender and every collection start as empty objects, so callers can add recipients or
        /// attachments without null checks unless a setter later replaces them with null.
        /// </summary>
        public MensagemEmail()
        {
            De = new EnderecoEmail();
            Para = new List<EnderecoEmail>();
            Copia = new List<EnderecoEmail>();
            CopiaOculta = new List<EnderecoEmail>();
            Anexos = new List<string>();
        }

        public string Assunto { get; set; }

        public string CorpoDaMensagem { get; set; }

        public bool EmHtml { get; set; }

        public EnderecoEmail De { get; set; }

        public List<EnderecoEmail> Para { get; set; }

        public List<EnderecoEmail> Copia { get; set; }

        public List<EnderecoEmail> CopiaOculta { get; set; }

        public List<string> Anexos { get; set; }

        public string Rodape { get; set; }
    }
}
