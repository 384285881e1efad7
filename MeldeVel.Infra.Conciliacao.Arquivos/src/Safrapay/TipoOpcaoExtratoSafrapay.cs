/*
 * Holds the two Safrapay statement options, versions 001.7 and 002.0, each as a code prefixed with
 * V and a display text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public static class TipoOpcaoExtratoSafrapay
    {
        public const string ExtratoEletronicoSafrapayV0017 = "V001.7";
        public const string DescricaoExtratoEletronicoSafrapayV0017 = "Extrato Eletrônico Safrapay V001.7";

        public const string ExtratoEletronicoSafrapayV0020 = "V002.0";
        public const string DescricaoExtratoEletronicoSafrapayV0020 = "Extrato Eletrônico Safrapay V002.0";
    }
}
