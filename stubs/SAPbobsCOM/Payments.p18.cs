// Stand-in for the DI API's incoming and outgoing payments (SAPbobsCOM Payments): Add keeps the payment in SAP's ORCT
// (incoming) or OVPM (outgoing), with what its XML (Browser.ReadXml) gave it, with its invoice lines in RCT2 / VPM2 under the table's next DocEntry, which
// GetNewObjectKey then answers, and adds each line's sum to the paid amount of the document instalment it names.
namespace SAPbobsCOM
{
    public partial class Payments
    {
        public override int Add()
        {
            Browser.Aplicar(this);
            var saida = DocObjectCode == BoObjectTypes.oVendorPayments;
            var resultado = Company.IncluirComChave(saida ? "OVPM" : "ORCT", "DocEntry", "DocType", DocType.ToString(), "CardCode", CardCode,
                "CardName", CardName, "DocDate", DocDate, "DocDueDate", DueDate, "TaxDate", TaxDate, "CashAcct", CashAccount,
                "CashSum", CashSum, "TrsfrAcct", TransferAccount, "TrsfrSum", TransferSum, "TrsfrDate", TransferDate,
                "TrsfrRef", TransferReference, "JrnlMemo", JournalRemarks, "Comments", Remarks, "PrjCode", ProjectCode, "BPLId", BPLID);
            if (resultado != 0)
                return resultado;
            var chave = int.Parse(Company.GetNewObjectKey());
            try
            {
                Company.Execute($"UPDATE {Company.Nome(saida ? "OVPM" : "ORCT")} SET {Company.Nome("DocNum")} = @p0 WHERE {Company.Nome("DocEntry")} = @p0", chave);
                for (var i = 0; i < Invoices.Count; i++)
                {
                    Invoices.SetCurrentLine(i);
                    var linha = Invoices;
                    // A line the code added and left empty (the DI API's trailing Add) is no line.
                    if (linha.DocEntry == 0)
                        continue;
                    Company.Execute($"INSERT INTO {Company.Nome(saida ? "VPM2" : "RCT2")} ({Company.Nome("DocNum")}, {Company.Nome("InvoiceId")}, {Company.Nome("InvType")}, {Company.Nome("DocEntry")}, {Company.Nome("InstId")}, {Company.Nome("SumApplied")}, {Company.Nome("DcntSum")}) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        chave, i, (int)linha.InvoiceType, linha.DocEntry, linha.InstallmentId, linha.SumApplied, linha.TotalDiscount);
                    if (linha.InvoiceType == BoRcptInvTypes.it_JournalEntry)
                        continue;
                    var parcelas = Documents.Tabela((BoObjectTypes)(int)linha.InvoiceType).Substring(1) + "6";
                    Company.Execute($"UPDATE {Company.Nome(parcelas)} SET {Company.Nome("PaidToDate")} = COALESCE({Company.Nome("PaidToDate")}, 0) + @p0 WHERE {Company.Nome("DocEntry")} = @p1 AND {Company.Nome("InstlmntID")} = @p2",
                        linha.SumApplied + linha.TotalDiscount, linha.DocEntry, linha.InstallmentId);
                }
                Company.NewObjectKey = chave.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }
    }
}
