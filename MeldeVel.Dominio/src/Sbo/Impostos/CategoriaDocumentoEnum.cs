/*
 * Splits tax documents into payments and outgoing invoices, each with a display Description.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.Impostos
{
    /// <summary>
    /// 0 is a payment, 1 an outgoing invoice.
    /// </summary>
    public enum CategoriaDocumentoEnum
    {
        [Description("Pagamento")]
        Pagamento = 0, [Description("Nota Fiscal de Saida")] NotaFiscal = 1,
        /// <summary>
        /// Both aliases equal NotaFiscal, so they parse to 1.
        /// </summary>
        [Description("Nota Fiscal de Saida")] DocumentoDeCompraOuVenda = NotaFiscal,
        [Description("Nota Fiscal de Saida")] Vendas = NotaFiscal
    }
}
