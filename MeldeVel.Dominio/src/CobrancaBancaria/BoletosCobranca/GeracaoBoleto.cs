namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    /// <summary>
    /// SAP payment-method codes (OPYM.PayMethCod, at most 15 characters) whose documents the
    /// automatic slip generation takes even before their contract is looked up.
    /// </summary>
    public static class GeracaoBoleto
    {
        public const string FormaDePagamentoPix = "PIX";
        public const string FormaDePagamentoTransferenciaPix = "TRANSF PIX";
        public const string FormaDePagamentoOrdemDePagamento = "ORDEM PAGTO";
    }
}
