/*
 * Holds the Sipag file descriptions, layout codes and adjustment payment codes as constants.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
    public class TipoArquivoSipag
    {
        /// <summary>
        /// Layout descriptions and codes; the "P" and "V" suffixes separate the payment and sales
        /// layouts.
        /// </summary>
        public const string TIPO_MOVIMENTACAO_VENDA = "Movimento de Vendas";
        public const string TIPO_MOVIMENTACAO_PAGAMENTOS = "Movimento Financeiro";

        public const string CODIGO_LAYOUT_SIPAG_PAGAMENTO = "V7.0.4P";
        public const string CODIGO_LAYOUT_SIPAG_VENDAS = "V7.0.4V";
    }

    public class TipoPagamentoAjustesSipag
    {
        /// <summary>
        /// Codes 5 to 8 pair credit or debit with and without anticipation.
        /// </summary>
        public const int AjusteContratoAdicionalCredito = 5;
        public const int AjusteContratoAdicionalDebito = 6;
        public const int AjusteContratoAdicionalCreditoComAntecipacao = 7;

        public const int AjusteContratoAdicionalDebitoComAntecipacao = 8;
    }
}
