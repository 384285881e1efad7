/*
 * Five one-character registration-type codes, "0" to "4", where "3" and "4" refer to the sacador.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class TipoInscriacaoBancoVotorantim
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
