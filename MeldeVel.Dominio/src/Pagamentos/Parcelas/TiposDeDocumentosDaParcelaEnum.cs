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
        // Other names the payment repositories give the same document types.
        Nota = NotaFiscalDeEntrada,
        FaturaPositiva = NotaFiscalDeEntrada,
        FAF = NotaFiscalDeEntrada,
        NotaDeDevolucao = NotaFiscalDeEntradaDev,
        FaturaNegativaDevolucao = NotaFiscalDeEntradaDev,
        Adiantamento = AdiantamentoDeFornecedor,
        AdiantamentoNota = AdiantamentoDeFornecedor,
        LancamentoContabil = LancamentoContabilManualDePagamento,
        Lancamento = LancamentoContabilManualDePagamento,
        LancamentoManual = LancamentoContabilManualDePagamento,
        LCM = LancamentoContabilManualDePagamento,
        // A reserve invoice is the negative of its invoice type, as in ObjetoDeDocumentoEnum.
        FaturaReserva = -18,
        // The Brazilian and the service invoice, listed as "NF" apart from the plain invoice
        // ("FAF"): no code fixes their numbers, so they get values of their own.
        NotaFiscalDeEntradaBrasil = 10001,
        NotaFiscalServico = 10002,
        NF1 = NotaFiscalDeEntradaBrasil,
        NCc = NotaFiscalServico,
        // The document type of the sample installment the payment contract screen builds for its journal
        // remark templates: no code fixes its number, so it gets a value of its own.
        CH = 10003,
        // Payroll installments, which the slip batches leave out: no code fixes their number either.
        FolhaDePagamento = 10004,
    }
}
