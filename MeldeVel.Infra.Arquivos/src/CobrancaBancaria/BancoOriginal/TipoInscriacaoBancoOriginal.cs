/*
 * String codes for the registration type: 0 for not informed, then CPF or CNPJ, either direct or
 * of the sacador.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class TipoInscriacaoBancoOriginal
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
