/*
 * BS2's payer and guarantor document-type codes, kept as strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2
{
    public class TipoInscricaoBancoBS2
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
