// Stand-in for the DI API's manual journal entries (SAPbobsCOM JournalEntries): Add keeps the entry, with what its XML (Browser.ReadXml)
// gave it, in SAP's OJDT
// (transaction type 30) with its lines in JDT1 under the table's next TransId, which GetNewObjectKey then answers.
namespace SAPbobsCOM
{
    public partial class JournalEntries
    {
        public override int Add()
        {
            Browser.Aplicar(this);
            var resultado = Company.IncluirComChave("OJDT", "TransId", "TransType", "30", "ObjType", "30", "RefDate", ReferenceDate,
                "DueDate", DueDate, "TaxDate", TaxDate, "Memo", Memo, "Ref1", Reference, "Project", ProjectCode);
            if (resultado != 0)
                return resultado;
            var chave = int.Parse(Company.GetNewObjectKey());
            try
            {
                Company.Execute($"UPDATE {Company.Nome("OJDT")} SET {Company.Nome("Number")} = @p0 WHERE {Company.Nome("TransId")} = @p0", chave);
                for (var i = 0; i < Lines.Count; i++)
                {
                    Lines.SetCurrentLine(i);
                    // A line the code added and left empty (the DI API's trailing Add) is no line.
                    if (string.IsNullOrEmpty(Lines.AccountCode) && Lines.Debit == 0 && Lines.Credit == 0)
                        continue;
                    Company.Execute($"INSERT INTO {Company.Nome("JDT1")} ({Company.Nome("TransId")}, {Company.Nome("Line_ID")}, {Company.Nome("TransType")}, {Company.Nome("ObjType")}, {Company.Nome("Account")}, {Company.Nome("ShortName")}, {Company.Nome("Debit")}, {Company.Nome("Credit")}, {Company.Nome("RefDate")}, {Company.Nome("DueDate")}, {Company.Nome("TaxDate")}, {Company.Nome("LineMemo")}, {Company.Nome("Ref1")}, {Company.Nome("Project")}, {Company.Nome("BPLId")}, {Company.Nome("ProfitCode")}) VALUES (@p0, @p1, '30', '30', @p2, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                        chave, i, Lines.AccountCode, Lines.Debit, Lines.Credit, Lines.ReferenceDate1, Lines.DueDate, Lines.TaxDate, Lines.LineMemo,
                        Lines.Reference1, Lines.ProjectCode, Lines.BPLID, Lines.CostingCode);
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
