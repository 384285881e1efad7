/*
 * Builds a MailMessage from the ParametroEmail's Mensagem and sends it once through an SmtpClient
 * set up from the same parameters. Both objects are disposed when the send returns or throws.
 */
using System.Net;
using System.Net.Mail;
using MeldeVel.Dominio.Emails;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Emails
{
    /// <summary>
    /// Sends a message over SMTP with the server, port, TLS choice and credentials of the
    /// ParametroEmail. The footer (Rodape), when given, follows the body; every file in Anexos is
    /// attached.
    /// </summary>
    public class TodosOsEnvioDeEmail : ITodosOsEnvioDeEmail
    {
        public void EnviarEmail(ParametroEmail parametroEmail)
        {
            var mensagem = parametroEmail.Mensagem;
            using (var mailMessage = new MailMessage())
            using (var smtpClient = new SmtpClient(parametroEmail.Smtp, parametroEmail.Porta))
            {
                mailMessage.From = new MailAddress(mensagem.De.Email, mensagem.De.Nome);
                mensagem.Para.ForEach(e => mailMessage.To.Add(new MailAddress(e.Email, e.Nome)));
                mensagem.Copia.ForEach(e => mailMessage.CC.Add(new MailAddress(e.Email, e.Nome)));
                mensagem.CopiaOculta.ForEach(e => mailMessage.Bcc.Add(new MailAddress(e.Email, e.Nome)));
                mailMessage.Subject = mensagem.Assunto;
                // With Rodape Assinatura and EmHtml false, a body Olá becomes Olá, a newline, then
                // Assinatura. With EmHtml true the joint is <br/>, and a null or empty Rodape
                // leaves the body untouched.
                mailMessage.Body = string.IsNullOrEmpty(mensagem.Rodape)
                    ? mensagem.CorpoDaMensagem
                    : mensagem.CorpoDaMensagem + (mensagem.EmHtml ? "<br/>" : "\n") + mensagem.Rodape;
                mailMessage.IsBodyHtml = mensagem.EmHtml;
                mensagem.Anexos.ForEach(anexo => mailMessage.Attachments.Add(new Attachment(anexo)));

                // UsaTsl drives EnableSsl, which on SmtpClient upgrades the connection with
                // STARTTLS on the given port.
                smtpClient.EnableSsl = parametroEmail.UsaTsl;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Credentials = new NetworkCredential(parametroEmail.Usuario, parametroEmail.Senha);
                smtpClient.Send(mailMessage);
            }
        }
    }
}
