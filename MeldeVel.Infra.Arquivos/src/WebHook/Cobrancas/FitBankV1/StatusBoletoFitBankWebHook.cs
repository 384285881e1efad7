/*
 * Status strings compared against a notification's Status field; Canceled holds the text Cancel.
 */
namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1
{
    public class StatusBoletoFitBankWebHook
    {
        public const string Registered = "Registered";
        public const string Paid = "Paid";
        public const string Canceled = "Cancel";
    }
}
