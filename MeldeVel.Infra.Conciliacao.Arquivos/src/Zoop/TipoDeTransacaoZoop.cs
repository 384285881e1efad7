namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    /// <summary>
    /// String codes compared against the one-character TipoTransacao field; these must match
    /// ObterTipoDeTransacao.
    /// </summary>
    public class TipoDeTransacaoZoop
    {
        /// <summary>
        /// Crédito
        /// </summary>
        public const string TipoTransacaoCartaoCredito = "1";
        /// <summary>
        /// Débito
        /// </summary>
        public const string TipoTransacaoCartaoDebito = "2";
        /// <summary>
        /// Boleto
        /// </summary>
        public const string TipoTransacaoCartaoBoleto = "3";
        /// <summary>
        /// Wallet
        /// </summary>
        public const string TipoTransacaoCartaoWallet = "4";
        /// <summary>
        /// Voucher
        /// </summary>
        public const string TipoTransacaoCartaoVoucher = "5";
        /// <summary>
        /// Pix Checkout
        /// </summary>
        public const string TipoTransacaoCartaoPixCheckout = "6";
    }
}
