/*
 * GetNet extract option codes for three layout versions, each paired with its description.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet
{
    public static class TipoOpcaoExtratoGetNet
    {
        public const string ExtratoEletronicoGetnetV8 = "V8.0";
        public const string DescricaoExtratoEletronicoGetnetV8 = "Extrato Eletrônico GetNet V8.0";

        /// <summary>
        /// From version 10 the dot follows the V; note that "V.10" is a prefix of "V.10.1".
        /// </summary>
        public const string ExtratoEletronicoGetnetV10 = "V.10";
        public const string DescricaoExtratoEletronicoGetnetV10 = "Extrato Eletrônico GetNet V.10";

        public const string ExtratoEletronicoGetnetV101 = "V.10.1";
        public const string DescricaoExtratoEletronicoGetnetV101 = "Extrato Eletrônico GetNet V.10.1";
    }
}
