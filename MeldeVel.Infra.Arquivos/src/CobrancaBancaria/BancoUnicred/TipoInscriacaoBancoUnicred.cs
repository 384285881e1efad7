/*
 * Payer inscription type codes; the remittance maps Cnpj to "2", Cpf to "1", and anything else to
 * "0".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred
{
    public class TipoInscriacaoBancoUnicred
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
