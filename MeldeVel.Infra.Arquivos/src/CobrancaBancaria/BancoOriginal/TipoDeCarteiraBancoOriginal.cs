/*
 * Holds the carteira type codes as one-character string constants, so they compare directly with
 * text fields.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class TipoDeCarteiraBancoOriginal
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";

        public const string CobrancaVendor = "5";
    }
}
