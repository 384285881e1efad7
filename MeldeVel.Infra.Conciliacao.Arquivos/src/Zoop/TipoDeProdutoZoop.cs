namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    /// <summary>
    /// Letter product codes, separate from the numeric transaction type codes in
    /// TipoDeTransacaoZoop.
    /// </summary>
    public class TipoDeProdutoZoop
    {
        /// <summary>
        /// Crédito
        /// </summary>
        public const string ProdutoCredito = "C";
        /// <summary>
        /// Débito
        /// </summary>
        public const string ProdutoDebito = "D";
        /// <summary>
        /// Voucher
        /// </summary>
        public const string ProdutoVoucher = "V";
    }
}
