/*
 * Holds the LinxPay electronic statement options as string constants, each code paired with a
 * display text naming the same version.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay
{
    public static class TipoOpcaoExtratoLinxPay
    {
        public const string ExtratoEletronicoLinxPayV16E = "001.6e";
        public const string DescricaoExtratoEletronicoLinxPayV16E = "Extrato Eletrônico LinxPay V1.6e";

        public const string ExtratoEletronicoLinxPayV17E = "001.7e";
        public const string DescricaoExtratoEletronicoLinxPayV17E = "Extrato Eletrônico LinxPay V1.7e";

        /// <summary>
        /// The 4.x codes use a three-digit prefix with two decimals, while the 1.x codes end in the
        /// letter e.
        /// </summary>
        public const string ExtratoEletronicoLinxPayV40 = "004.00";
        public const string DescricaoExtratoEletronicoLinxPayV40 = "Extrato Eletrônico LinxPay V4.0";

        public const string ExtratoEletronicoLinxPayV402 = "004.02";
        public const string DescricaoExtratoEletronicoLinxPayV402 = "Extrato Eletrônico LinxPay V4.02";

    }
}
