namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    /// <summary>
    /// Two-digit Ralnodex transaction type codes. They share values with the Accesstage transaction
    /// table.
    /// </summary>
    public static class TipoDeTransacaoRalnodex
    {
        public const string VENDA = "01";
        public const string AJUSTE_CREDITO = "02";
        public const string AJUSTE_DEBITO = "03";
        public const string AJUSTE_DEBITO_ALUGUEL = "04";
        public const string REAGENDAMENTO = "05";
    }
}
