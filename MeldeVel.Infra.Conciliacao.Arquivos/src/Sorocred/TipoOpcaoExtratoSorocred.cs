/*
 * Defines the single Sorocred statement option, code SC2C, which covers both sales and payments in
 * layout V2c.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred
{
    public static class TipoOpcaoExtratoSorocred
    {
        public const string ExtratoEletronicoSorocredV2C = "SC2C";
        public const string DescricaoExtratoEletronicoSorocredV2C = "Extrato Eletrônico Venda e Pagamento V2c - Sorocred";
    }
}
