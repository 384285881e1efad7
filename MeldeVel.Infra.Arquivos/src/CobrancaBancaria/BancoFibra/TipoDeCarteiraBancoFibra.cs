/*
 * String codes for Banco Fibra carteira types, five digits and the letter D; the layout's
 * carteiras all use Tipo '1', the CobrancaSimples value.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra
{
    public class TipoDeCarteiraBancoFibra
    {
        public const string CobrancaSimples = "1";

        public const string CobrancaVinculada = "2";

        public const string CobrancaCaucionada = "3";

        public const string CobrancaDescontada = "4";

        public const string CobrancaVendor = "5";

        public const string CobrancaPropria = "D";
    }
}
