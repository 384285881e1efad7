/*
 * Holds static read-only identifiers: integer values that the form classes pass to their base
 * constructor, and string identifiers named for a tab, text edits and a combo box.
 */
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public struct TipoDeDocumentoUnicoId
    {
        public static readonly int InvoiceFormID = 133;
        public static readonly int InvoicesReserveFormId = 60091;
        public static readonly int DownPaymentsFormId = 65300;
        public static readonly string TaxTab = "2013";
        public static readonly string CardCodeTextEdit = "5";
        public static readonly string CardTypeComboBox = "40";
        public static readonly string CardNameTextEdit = "7";
    }
}
