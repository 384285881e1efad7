namespace MeldeVel.Dominio.Sbo.Documentos
{
    /// <summary>
    /// SAP document type codes of an IdDoDocumento: a renegotiation's document is the SAP invoice
    /// (type 13) that it creates.
    /// </summary>
    public enum DocumentoIdTipoEnum
    {
        RenegociacaoNotaFiscalDeSaida = 13
    }
}
