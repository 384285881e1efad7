namespace MeldeVel.Dominio.Sbo.Documentos
{
    /// <summary>
    /// Values are ERP object type codes and must match them. Negative values mark reserve invoices,
    /// and large codes such as 540000006 are kept as the ERP uses them.
    /// </summary>
    public enum ObjetoDeDocumentoEnum
    {
        oNone=0,
        oInvoices =13,
        oInvoicesReserve = -13,
        oCreditNotes = 14,
        oDeliveryNotes = 15,
        oReturns = 16,
        oOrders = 17,
        oPurchaseInvoices = 18,
        oPurchaseInvoicesReserve = -18,
        oPurchaseCreditNotes = 19,
        oPurchaseDeliveryNotes = 20,
        oPurchaseReturns = 21,
        oPurchaseOrders = 22,
        oQuotations = 23,
        oIncomingPayments = 24,
        oDeposit = 25,
        oJournalEntry = 30,
        oVendorPayments = 46,
        oInventoryGenEntry = 59,
        oInventoryGenExit = 60,
        oDrafts = 112,
        oCorrectionPurchaseInvoice = 163,
        oCorrectionPurchaseInvoiceReversal = 164,
        oCorrectionARInvoice = 165,
        oCorrectionInvoiceReversal = 166,
        oBillOfExchangTransaction = 182,
        oProductionOrder = 202,
        oDownPayments = 203,
        oPurchaseDownPayments = 204,
        oCorrectionInvoice = 132,
        oStockUpdate = 58,
        oWorkInstructions = 68,
        oInventoryTransfers = 67,
        oInventoryRevaluation = 162,        
        oLandedCosts = 69,
        oPurchaseQuotations = 540000006,
        oBlanketAgreement = 1250000025,
        oWizardTax = 243000002,
        Invoice = oInvoices,
        Fatura = oInvoices,
        DownPayment = oDownPayments,
        LayaAway = oDownPayments,
        CreditNote = oCreditNotes,
        // The receipt's document kinds (it_Invoice, it_DownPayment, it_JournalEntry, it_CredItnote).
        notaFiscalDeSaidaNota = oInvoices,
        notaFiscalDeSaidaAdiantamento = oDownPayments,
        entradaNotaDeCredito = oJournalEntry,
        notaFiscalDeSaidaCreditos = oCreditNotes,
        // The document types a cash-flow view filters by (journal TransType codes).
        NotaFiscalDeSaida = oInvoices,
        DevolucaoDeNotaFiscalDeSaida = oCreditNotes,
        ContasAReceber = oIncomingPayments,
        NotaFiscalDeEntrada = oPurchaseInvoices,
        DevolucaoDeNotaFiscalDeEntrada = oPurchaseCreditNotes,
        ContasAPagar = oVendorPayments,
        AdiantamentoParaFornecedor = oPurchaseDownPayments,
        TransacaoDeBoleto = oBillOfExchangTransaction,
        AdiantamentoDeCliente = oDownPayments,
        EntradaDeMercadorias = oInventoryGenEntry,
        SaidaDeMercadorias = oInventoryGenExit,
        Entrega = oDeliveryNotes,
        OrdemDeProducao = oProductionOrder,
        Deposito = oDeposit,
        // No ERP object code in the code names it: the add-on's own service-invoice code (TipoDeDocumentoDeBoletoEnum.NotaFiscalSaidaServico).
        DocumentoFiscalDeServico = 10005,
        // The add-on's own debit-note code (TipoDeDocumentoDeBoletoEnum.NotaDebito).
        NotaDebito = 10004,
        // No code in the code names it: the add-on's own code, next after TipoDeDocumentoDeBoletoEnum's (10000-10007).
        CobrancaCartaoCredito = 10008
    }
}
