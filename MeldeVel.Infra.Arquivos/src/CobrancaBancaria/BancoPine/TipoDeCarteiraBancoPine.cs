/*
 * Single-character codes for carteira types; all of this bank's carteiras use CobrancaSimples,
 * "1".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class TipoDeCarteiraBancoPine
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }
}
