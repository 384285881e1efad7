/*
 * Defines the single WynkPay statement option, code VW002.0, with a display text naming version
 * 002.0.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public static class TipoOpcaoExtratoWynkPay
    {
        public const string ExtratoEletronicoWynkPayV0020 = "VW002.0";
        public const string DescricaoExtratoEletronicoWynkPayV0020 = "Extrato Eletrônico WynkPay V002.0";
    }
}
