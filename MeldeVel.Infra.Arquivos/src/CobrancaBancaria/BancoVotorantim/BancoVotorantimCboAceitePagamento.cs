/*
 * Defines five one-character payment-acceptance codes, "0" to "4", as public constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class BancoVotorantimCboAceitePagamento
    {
        public const string AcatarParametrodoConvenio = "0";
        public const string AceitaQualquerValor = "1";
        public const string AceitaValorMinimoMaximo = "2";
        public const string NaoAceitaPagamentoDivergente = "3";
        public const string SomenteValorMinimo = "4";
    }
}
