/*
 * Settable partner code and name implementing IBusinessPartner, as SendEmailArgs collects.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email.Events
{
    public class BusinessPartner: IBusinessPartner
    {
        public string CardCode { get; set; }

        public string CardName { get; set; }
    }
}
