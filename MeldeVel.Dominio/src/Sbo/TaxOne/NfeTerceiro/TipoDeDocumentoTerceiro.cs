namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro
{
    /// <summary>
    /// SAP documents whose invoices a third-party NF-e program records. The values are the ERP
    /// object codes (ObjetoDeDocumentoEnum: invoice 13 to goods return 21, orders 17 aside), in the
    /// order the programs' type tags follow them.
    /// </summary>
    public enum TipoDeDocumentoTerceiro
    {
        NotaDeServicoTerceiro = 13,
        DevolucaoNotaTerceiro = 14,
        EntradaDeMercadoriaTerceiro = 15,
        DevolucaoNotaDeTerceiro = 16,
        NotaDeEntradaTerceiro = 18,
        DevolucaoDeEntradaTerceiro = 19,
        DevolucaoDeRservaNotaTerceiro = 20,
        DevolucaDeMercadoriaTerceiro = 21
    }
}
