/*
 * Groups the SMTP server, port, TLS flag and login with one email message; the constructor creates
 * an empty message so Mensagem starts non-null.
 */
namespace MeldeVel.Dominio.Emails
{
    public class ParametroEmail
    {
        public ParametroEmail()
        {
            Mensagem = new MensagemEmail();
        }

        public string Smtp { get; set; }

        public int Porta { get; set; }

        public bool UsaTsl { get; set; }

        public MensagemEmail Mensagem { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }
    }
}
