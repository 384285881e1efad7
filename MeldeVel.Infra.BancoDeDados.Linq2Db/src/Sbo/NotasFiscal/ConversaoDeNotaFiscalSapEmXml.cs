/*
 * Builds the XML text for a SAP Business One invoice object, tagged with the oInvoices object
 * type. ObterXml opens the object block and AppendInvoices writes six groups in a fixed order:
 * header, lines, tax extension, installments, additional expenses and document references. Each
 * row from the incoming note is paired with its counterpart in the stored note, found by key, or
 * with a new empty instance when none matches. The Append helpers receive both values for every
 * field.
 */
using System.Linq;
using System.Text;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NotasFiscal
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls.
    /// </summary>
    public class ConversaoDeNotaFiscalSapEmXml
    {
        /// <summary>
        /// The second argument is the stored copy of the same note. When it is omitted, an empty
        /// note stands in, so each row is paired with an empty counterpart.
        /// </summary>
        public string ObterXml(NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapBanco = null)
        {
            // Replacing null here lets every later lookup read notaFiscalSapBanco's collections
            // without its own null check.
            notaFiscalSapBanco = notaFiscalSapBanco ?? new NotaFiscalSap();
            var xml = new StringBuilder()
                .AppendXmlBomFor((int)BoObjectTypes.oInvoices, bom => AppendInvoices(notaFiscalSap, notaFiscalSapBanco, bom))
                .ToString();
            return xml;
        }

        /// <summary>
        /// Groups are appended in this order, so the XML always lists them as header, lines, tax
        /// extension, installments, expenses, references.
        /// </summary>
        private void AppendInvoices(NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalBanco, StringBuilder bom)
        {
            // The header group gets exactly one row. The lambda passes a StringBuilder first, so
            // it calls the AppendInvoices overload further down that writes header fields, not
            // this method again.
            bom.AppendGroup("Documents", invoice => invoice.AppendRow(row => AppendInvoices(row, notaFiscalSap, notaFiscalBanco)));
            bom.AppendGroup("Document_Lines", invoiceLines => AppendInvoiceLines(invoiceLines, notaFiscalSap, notaFiscalBanco));
            bom.AppendGroup("Document_TaxExtension", invoice => AppendInvoiceTaxExtension(invoice, notaFiscalSap, notaFiscalBanco));
            bom.AppendGroup("Document_Installments", invoiceInstallments => AppendInvoiceInstallments(invoiceInstallments, notaFiscalSap, notaFiscalBanco));
            bom.AppendGroup("DocumentsAdditionalExpenses", invoiveExpanses => AppendInvoiceExpanses(invoiveExpanses, notaFiscalSap, notaFiscalBanco));
            bom.AppendGroup("DocumentReference", invoiceDocumentReference => AppendInvoiceDocumentReference(invoiceDocumentReference, notaFiscalSap, notaFiscalBanco));
        }

        private void AppendInvoiceDocumentReference(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalBanco)
        {
            // Emits one reference row per entry of the incoming note, in list order. An empty
            // NotasReferencia leaves the group with no rows.
            foreach (var notaRefSap in notaFiscalSap.NotasReferencia)
            {
                // A stored reference matches only when both DocumentoId and DocumentotTipo are
                // equal. If several stored entries match, the first one is used.
                var notaFiscalReferenciaSapBanco = notaFiscalBanco.NotasReferencia.FirstOrDefault(c => c.DocumentoId == notaRefSap.DocumentoId && c.DocumentotTipo == notaRefSap.DocumentotTipo) ?? new NotaFiscalReferenciaSap();
                stringBuilder.AppendRow(xb => AppendInvoiceDocumentReference(xb, notaRefSap, notaFiscalReferenciaSapBanco));
            }
        }

        /// <summary>
        /// The object type is converted to a name on both sides before comparison, so the
        /// comparison acts on the mapped names rather than the raw numbers.
        /// </summary>
        private void AppendInvoiceDocumentReference(StringBuilder stringBuilder, NotaFiscalReferenciaSap notaRefSap, NotaFiscalReferenciaSap notaRefSapBanco)
        {
            stringBuilder
                .Append("RefDocEntr", notaRefSap, notaRefSapBanco, x => x.DocumentoId)
                .Append("RefObjType", notaRefSap, notaRefSapBanco, x => ObterTipoDocumentoRef(x.DocumentotTipo));
        }

        /// <summary>
        /// Only four object types have their own reference name. Any other value, for example the
        /// number for oOrders, falls to rot_ExternalDocument.
        /// </summary>
        private string ObterTipoDocumentoRef(int documentoTipo)
        {
            switch ((BoObjectTypes)documentoTipo)
            {
                case BoObjectTypes.oInvoices:
                    return "rot_SalesInvoice";
                case BoObjectTypes.oDownPayments:
                    return "rot_DownPaymentIncoming";
                case BoObjectTypes.oJournalEntries:
                    return "rot_JournalEntry";
                case BoObjectTypes.oCreditNotes:
                    return "rot_SalesCreditNote";
                default:
                    return "rot_ExternalDocument";
            }
        }

        /// <summary>
        /// Writes a single tax extension row, even when the note has no lines.
        /// </summary>
        private void AppendInvoiceTaxExtension(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapDoBanco)
        {
            stringBuilder.AppendRow(xb => AppendTaxExtension(xb, notaFiscalSap, notaFiscalSapDoBanco));
        }

        private void AppendTaxExtension(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapDoBanco)
        {
            // Takes the first line in list order, not the lowest LinhaId as AppendInvoiceLines
            // uses. Unlike the stored side, this one has no empty fallback.
            var notaFiscalLinhaSap = notaFiscalSap.Linhas.FirstOrDefault();
            var notaFiscalLinhaSapDoBanco = notaFiscalSapDoBanco.Linhas.FirstOrDefault() ?? new NotaFiscalLinhaSap();

            stringBuilder
                .Append("MainUsage", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.UtilizacaoCodigo)
                .Append("DocEntry", notaFiscalSap, notaFiscalSapDoBanco, x => x.DocumentoId)
                .Append("ImportOrExportType", "et_IpmortsOrExports", (string)null);
        }

        private void AppendInvoiceInstallments(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalBanco)
        {
            // Installments are written in the incoming list's order, with no sort.
            foreach (var notaFiscalParcelaSap in notaFiscalSap.Parcelas)
            {
                // A stored installment is matched on due date alone. When two stored installments
                // share a date, every incoming installment with that date pairs with the first
                // one.
                var notaFiscalParcelaSapBanco = notaFiscalBanco.Parcelas.FirstOrDefault(c => c.DataVencimento == notaFiscalParcelaSap.DataVencimento) ?? new NotaFiscalParcelaSap();
                stringBuilder.AppendRow(xb => AppendInvoiceInstallments(xb, notaFiscalParcelaSap, notaFiscalParcelaSapBanco));
            }
        }

        private void AppendInvoiceInstallments(StringBuilder stringBuilder, NotaFiscalParcelaSap notaFiscalParcelaSap, NotaFiscalParcelaSap notaFiscalParcelaSapBanco)
        {
            // Percentage and Total pass soDava: false, unlike DueDate.
            stringBuilder
                .Append("DueDate", notaFiscalParcelaSap, notaFiscalParcelaSapBanco, x => x.DataVencimento)
                .Append("Percentage", notaFiscalParcelaSap, notaFiscalParcelaSapBanco, x => x.Percentual, soDava: false)
                .Append("Total", notaFiscalParcelaSap, notaFiscalParcelaSapBanco, x => x.ValorParcela, soDava: false);

            // Each user field of the installment is added after the standard fields.
            foreach (var campoDeUsuario in notaFiscalParcelaSap.CamposDeUsuario)
            {
                // The same value goes in as both the new and the stored argument, with the flag
                // set to true, so no stored counterpart is consulted for user fields.
                stringBuilder.AppendUserField(campoDeUsuario.Key, (object)campoDeUsuario.Value, (object)campoDeUsuario.Value, true);
            }
        }

        private void AppendInvoiceLines(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapDoBanco)
        {
            foreach (var notaFiscalLinhaSap in notaFiscalSap.Linhas.OrderBy(c => c.LinhaId))
            {
                // The match needs the same DocumentoId and LinhaId. A new line with no stored twin
                // gets an empty NotaFiscalLinhaSap.
                var fiscalLinhaSapDoBanco = notaFiscalSapDoBanco.Linhas.FirstOrDefault(c => c.DocumentoId == notaFiscalLinhaSap.DocumentoId && c.LinhaId == notaFiscalLinhaSap.LinhaId) ?? new NotaFiscalLinhaSap();
                stringBuilder.AppendRow(xb => AppendInvoiceLine(xb, notaFiscalLinhaSap, fiscalLinhaSapDoBanco));
            }
        }

        /// <summary>
        /// Quantity, Price and LineTotal pass soDava: false. The remaining fields use the default.
        /// </summary>
        private void AppendInvoiceLine(StringBuilder stringBuilder, NotaFiscalLinhaSap notaFiscalLinhaSap, NotaFiscalLinhaSap notaFiscalLinhaSapDoBanco)
        {
            stringBuilder
                .Append("DocEntry", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.DocumentoId)
                .Append("LineNum", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.LinhaId)
                .Append("ItemCode", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.ItemCodigo)
                .Append("ItemDescription", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.ItemDescricao)
                .Append("Quantity", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.Quantidade, soDava: false)
                .Append("Price", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.Preco, soDava: false)
                .Append("AccountCode", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.ContaRazao)
                .Append("TaxCode", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.CodigoImposto)
                .Append("Usage", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.UtilizacaoCodigo)
                .Append("LineTotal", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.TotalLinha, soDava: false)
                .Append("WTLiable", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.SujeitoIrf);
        }

        private void AppendInvoiceExpanses(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapDoBanco)
        {
            // Expenses are written in ascending DespesaCodigo order and matched to stored ones by
            // that code alone.
            foreach (var notaFiscalDespesaSap in notaFiscalSap.Despesas.OrderBy(c => c.DespesaCodigo))
            {
                var notaFiscalDespesaSapDoBanco = notaFiscalSapDoBanco.Despesas.FirstOrDefault(c => c.DespesaCodigo == notaFiscalDespesaSap.DespesaCodigo) ?? new NotaFiscalDespesaSap();
                stringBuilder.AppendRow(xb => AppendInvoiceExpanse(xb, notaFiscalDespesaSap, notaFiscalDespesaSapDoBanco));
            }
        }

        private void AppendInvoiceExpanse(StringBuilder stringBuilder, NotaFiscalDespesaSap notaFiscalLinhaSap, NotaFiscalDespesaSap notaFiscalLinhaSapDoBanco)
        {
            stringBuilder
                .Append("ExpnsCode", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.DespesaCodigo)
                .Append("LineTotal", notaFiscalLinhaSap, notaFiscalLinhaSapDoBanco, x => x.TotalDaLinha, soDava: false);
        }

        /// <summary>
        /// Fills the single header row. DocType is computed from TipoDeNota and given a null stored
        /// value. DiscountPercent and JournalMemo use the overload that takes no stored note.
        /// </summary>
        private void AppendInvoices(StringBuilder stringBuilder, NotaFiscalSap notaFiscalSap, NotaFiscalSap notaFiscalSapDoBanco)
        {
            stringBuilder
                .Append("DocType", ObterDocType(notaFiscalSap.TipoDeNota), (string)null)
                .Append("DocDate", notaFiscalSap, notaFiscalSapDoBanco, x => x.DataDoDocumento)
                .Append("DocDueDate", notaFiscalSap, notaFiscalSapDoBanco, x => x.DataVencimento)
                .Append("CardCode", notaFiscalSap, notaFiscalSapDoBanco, x => x.ParceiroCodigo)
                .Append("CardName", notaFiscalSap, notaFiscalSapDoBanco, x => x.ParceiroNome)
                .Append("Comments", notaFiscalSap, notaFiscalSapDoBanco, x => x.Comentarios)
                .Append("DiscountPercent", notaFiscalSap, x => x.DescontoPercentual)
                .Append("JournalMemo", notaFiscalSap, x => x.ObservacaoDiario)
                .Append("SequenceCode", notaFiscalSap, notaFiscalSapDoBanco, x => x.SequenciaCodigo)
                .Append("BPL_IDAssignedToInvoice", notaFiscalSap, notaFiscalSapDoBanco, x => x.FilialId)
                .Append("PaymentGroupCode", notaFiscalSap, notaFiscalSapDoBanco, x => x.CondicaoDePagamento)
                .Append("PaymentMethod", notaFiscalSap, notaFiscalSapDoBanco, x => x.FormaDePagto)
                .Append("ControlAccount", notaFiscalSap, notaFiscalSapDoBanco, x => x.ContaControle)
                .Append("SalesPersonCode", notaFiscalSap, notaFiscalSapDoBanco, x => x.CodigoVendedor)
                .Append("DocCurrency", notaFiscalSap, notaFiscalSapDoBanco, x => x.Moeda);
        }

        /// <summary>
        /// Only the value equal to dDocument_Items yields "dDocument_Items". Every other integer,
        /// in or out of the enum range, yields "dDocument_Service".
        /// </summary>
        private string ObterDocType(int tipoDeNota)
        {
            switch ((BoDocumentTypes)tipoDeNota)
            {
                case BoDocumentTypes.dDocument_Items:
                    return "dDocument_Items";
                default:
                    return "dDocument_Service";
            }
        }
    }
}
