// Stand-in for the DI API's incoming and outgoing payments (SAPbobsCOM Payments): Add keeps the payment, with what its
// XML (Browser.ReadXml) gave it or its caller set, in SAP's tables on the company database: the header in ORCT
// (incoming) or OVPM (outgoing) under the table's next DocEntry, which GetNewObjectKey then answers, and each invoice
// line, with its user fields, in RCT2 / VPM2, its sum added to the paid amount of the document instalment it names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAPbobsCOM
{
    public partial class Payments
    {
        public string TransferAccount { get; set; } = "";
        public double TransferSum { get; set; }
        public DateTime TransferDate { get; set; }
        public string TransferReference { get; set; } = "";

        public override int Add()
        {
            Browser.Aplicar(this);
            var saida = DocObjectCode == BoObjectTypes.oVendorPayments;
            DateTime? Data(DateTime data) => data == default ? (DateTime?)null : data;

            var resultado = Company.IncluirComChave(saida ? "OVPM" : "ORCT", "DocEntry", "CardCode", CardCode,
                "CardName", CardName, "DocDate", Data(DocDate), "DocDueDate", Data(DueDate),
                "TaxDate", Data(TaxDate), "BPLId", BPLID, "JrnlMemo", JournalRemarks,
                "TrsfrAcct", TransferAccount, "TrsfrSum", TransferSum,
                "TrsfrDate", Data(TransferDate), "TrsfrRef", TransferReference,
                "CashAcct", CashAccount, "CashSum", CashSum,
                "DocTotal", TransferSum + CashSum, "ObjType", saida ? "46" : "24", "Canceled", "N");
            if (resultado != 0)
                return resultado;

            try
            {
                var docEntry = Convert.ToInt32(Company.NewObjectKey);
                Company.Execute($"UPDATE {Company.Nome(saida ? "OVPM" : "ORCT")} SET \"DocNum\" = \"DocEntry\" WHERE \"DocEntry\" = @p0", docEntry);
                for (var i = 0; i < Invoices.Count; i++)
                {
                    Invoices.SetCurrentLine(i);
                    // A line the code added and left empty (the DI API's trailing Add) is no line.
                    if (Invoices.DocEntry == 0)
                        continue;
                    var colunas = new List<string> { "DocNum", "InvoiceId", "DocEntry", "InvType", "InstId", "SumApplied", "DcntSum", "DocLine" };
                    var valores = new List<object?> { docEntry, i, Invoices.DocEntry, (int)Invoices.InvoiceType,
                        Invoices.InstallmentId, Invoices.SumApplied, Invoices.TotalDiscount, Invoices.DocLine };
                    for (var j = 0; j < Invoices.UserFields.Fields.Count; j++)
                    {
                        colunas.Add(Invoices.UserFields.Fields.Item(j).Name);
                        valores.Add(Invoices.UserFields.Fields.Item(j).Value);
                    }
                    Company.Execute($"INSERT INTO {Company.Nome(saida ? "VPM2" : "RCT2")} ({string.Join(", ", colunas.Select(Company.Nome))}) " +
                                    $"VALUES ({string.Join(", ", colunas.Select((c, n) => "@p" + n))})", valores.ToArray());
                    if (Invoices.InvoiceType == BoRcptInvTypes.it_JournalEntry)
                        continue;
                    var parcelas = Documents.Tabela((BoObjectTypes)(int)Invoices.InvoiceType).Substring(1) + "6";
                    Company.Execute($"UPDATE {Company.Nome(parcelas)} SET \"PaidToDate\" = COALESCE(\"PaidToDate\", 0) + @p0 WHERE \"DocEntry\" = @p1 AND \"InstlmntID\" = @p2",
                        Invoices.SumApplied + Invoices.TotalDiscount, Invoices.DocEntry, Invoices.InstallmentId);
                }
                Company.NewObjectKey = docEntry.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }
    }
}
