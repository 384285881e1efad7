/*
 * Two form classes that share the Invoice document object and differ only in which
 * TipoDeDocumentoUnicoId value they pass to the DocumentFormSystem base constructor.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using SAPbouiCOM;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public class InvoiceDocumentForm : DocumentFormSystem
    {
        public InvoiceDocumentForm() : base(ObjetoDeDocumentoEnum.Invoice, TipoDeDocumentoUnicoId.InvoiceFormID)
        {           
        }
    }

    public class InvoiceReserveForm : DocumentFormSystem
    {
        public InvoiceReserveForm() : base(ObjetoDeDocumentoEnum.Invoice, TipoDeDocumentoUnicoId.InvoicesReserveFormId)
        {
        }
    }
}
