namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    public enum TiposDeDocumentosDaParcelaClienteEnum
    {
        /// <summary>
        /// Values look like stored document-type codes, so existing numbers must not be renumbered;
        /// only the shown members are mapped.
        /// </summary>
        Nenhum = 0,
        NotaFiscalDeSaida = 13,
        NotaFiscalDeSaidaDev = 14,
        LancamentoContabilManualDePagamento = 30,
        //Recebimento por Conta
        RecebimentoPorConta = 24,
        AdiantamentoDeCliente = 203,
        // A transfer to a customer is an outgoing payment (46); the payment received back for it is an
        // incoming payment (24), kept negative apart from RecebimentoPorConta; screens open both by Math.Abs.
        TransferenciaParaCliente = 46,
        TransferenciaParaClienteRecebidos = -24,
    }
}
