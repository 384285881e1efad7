/*
 * Constants for the registration-number type code: 0 for none, 1 and 2 for CPF and CNPJ, and 3 and
 * 4 for the sacador's CPF and CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara
{
    public class TipoInscriacaoBancoGuanabara
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
