/*
 * Declares the send-email event delegate and a minimal business partner contract with a code and a
 * name.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email.Events
{
    public delegate void OnSendEmailHandle(object sender, SendEmailArgs args);

    public interface IBusinessPartner
    {
        string CardCode { get; set; }
        string CardName { get; set; }
    }
}
