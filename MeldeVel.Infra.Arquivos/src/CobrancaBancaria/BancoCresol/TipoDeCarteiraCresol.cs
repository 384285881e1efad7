/*
 * Text codes "1" to "5" naming the five carteira kinds, from CobrancaSimples to CobrancaVendor.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    public class TipoDeCarteiraCresol
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }
}
