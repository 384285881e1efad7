/*
 * Holds the three RedeCard electronic statement options as four-letter codes with display texts:
 * debit sales, credit sales and the financial statement.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard
{
    public static class TipoOpcaoExtratoRedeCard
    {
        public const string EXTRATO_EEVD_VENDA = "EEVD";
        public const string DESCRICAO_EXTRATO_EEVD_VENDA_DEBITO = "Extrato Eletrônico de Vendas Débito";

        public const string EXTRATO_EEVC_VENDA_CREDITO = "EEVC";
        public const string DESCRICAO_EXTRATO_EEVC_VENDA_CREDITO = "Extrato Eletrônico de Vendas Crédito";

        /// <summary>
        /// Unlike the two sales codes above, this one names the financial statement.
        /// </summary>
        public const string EXTRATO_EEFI_PAGAMENTOS = "EEFI";
        public const string DESCRICAO_EXTRATO_EEFI_PAGAMENTOS = "Extrato Eletrônico Financeiro";
    }
}
