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
    }
}
