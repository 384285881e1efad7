/*
 * String codes for the inscription type; ObterTipoDeInscricao returns only NaoInformado, Cpf and
 * Cnpj.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    public class TipoInscriacaoBancoC6
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
