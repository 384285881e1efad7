/*
 * String codes "1" to "5" for Sicredi carteira kinds; the CNAB400 layout offers only
 * CobrancaSimples.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class TipoDeCarteiraSicredi
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }
}
