/*
 * Text codes for Itau registration type: none, CPF, CNPJ, and the sacador's CPF or CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau
{
    public class TipoInscriacaoBancoItau
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
