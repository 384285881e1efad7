/*
 * Defines the single Zoop statement option, code V1.4.5, with a display text naming that version.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    public static class TipoOpcaoExtratoZoop
    {
        public const string ExtratoEletronicoZoopV1 = "V1.4.5";
        public const string DescricaoExtratoEletronicoZoopV1 = "Extrato Eletrônico Zoop V1.4.5";
    }
}
