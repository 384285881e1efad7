/*
 * Equals financial movement layout option code "V4.1", paired with its description text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals
{
    public static class TipoOpcaoExtratoEquals
    {
        public const string ExtratoEletronicoEqualsV41 = "V4.1";
        public const string DescricaoExtratoEletronicoEqualsV41 = "Layout de Movimentação Financeira V4,1";
    }
}
