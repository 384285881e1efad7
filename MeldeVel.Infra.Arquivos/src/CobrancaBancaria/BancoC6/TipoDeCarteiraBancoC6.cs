/*
 * String codes for Banco C6 wallet types; the layout assigns CobrancaCaucionada and
 * CobrancaDescontada to its wallets.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    public class TipoDeCarteiraBancoC6
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }
}
