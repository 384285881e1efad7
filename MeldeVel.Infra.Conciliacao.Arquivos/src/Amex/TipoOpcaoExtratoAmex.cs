/*
 * Amex electronic extract option code "V3.0", paired with its description text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex
{
    public static class TipoOpcaoExtratoAmex
    {
        public const string EXTRATO_ELETRONICO_AMEX_V3 = "V3.0";
        public const string DESCRICAO_EXTRATO_ELETRONICO_AMEX_V3 = "Extrato Eletrônico Amex V3.0";
    }
}
