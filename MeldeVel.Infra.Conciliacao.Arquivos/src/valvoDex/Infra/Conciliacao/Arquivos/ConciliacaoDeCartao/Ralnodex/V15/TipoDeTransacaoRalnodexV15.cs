namespace valvoDex.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    /// <summary>
    /// Transaction type codes for the Ralnodex V15 layout. Each code is a two-character string,
    /// compared as text against the record field.
    /// </summary>
    public class TipoDeTransacaoRalnodexV15
    {
        public const string VENDA = "01";
        public const string VENDA_CREDITO = "02";
        public const string VENDA_CREDITO_PARCELADO = "03";
        public const string AJUSTE_DEBITO = "04";
        public const string AJUSTE_CREDITO = "05";
        public const string CANCELAMENTO = "06";
        public const string CONTESTACAO = "08";
        public const string DEBITO_CESSAO = "11";
        public const string DEBITO_GRAVAME = "13";
        public const string CREDITO_COMPENSACAO = "40";
    }
}
