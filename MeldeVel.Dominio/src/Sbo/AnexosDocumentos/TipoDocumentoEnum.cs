/*
 * Assigns explicit codes to document kinds. Apart from `Nenhum`, the values are the same numbers
 * `ObjetoDeDocumentoEnum` gives to purchase invoices, purchase credit notes, journal entries,
 * vendor payments and purchase down payments.
 */
namespace MeldeVel.Dominio.Sbo.AnexosDocumentos
{
    public enum TipoDocumentoEnum
    {
        Nenhum = 0,
        NotaFiscalDeEntrada = 18,
        NotaFiscalDeEntradaDev = 19,
        LancamentoContabilManualDePagamento = 30,
        ContasAPagar = 46,
        AdiantamentoDeFornecedor = 204,
    }
}
