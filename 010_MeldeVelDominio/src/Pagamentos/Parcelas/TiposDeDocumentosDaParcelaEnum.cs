namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public enum TiposDeDocumentosDaParcelaEnum
    {
        /// <summary>
        /// SaldoInicial below is negative, so code that treats positive values as the only real
        /// types will miss it.
        /// </summary>
        Nenhum = 0,
        NotaFiscalDeEntrada = 18,
        NotaFiscalDeEntradaDev = 19,
        AdiantamentoDeFornecedor = 204,
        //Lançamento Contábeis
        LancamentoContabilManualDePagamento = 30,
        //Saldo Inicial
        SaldoInicial = -2,
        NotaFiscalContasAPagar = NotaFiscalDeEntrada,
        DevolucaoNotaFiscalContasAPagar = NotaFiscalDeEntradaDev,
    }
}
