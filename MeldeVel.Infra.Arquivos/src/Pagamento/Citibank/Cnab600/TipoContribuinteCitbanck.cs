/*
 * Holds the two-character taxpayer-type codes for CNPJ and CPF as string constants.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class TipoContribuinteCitbanck
    {
        public const string TipoContribuinteCnpj = "01";
        public const string TipoContribuinteCpf = "02";
    }
}
