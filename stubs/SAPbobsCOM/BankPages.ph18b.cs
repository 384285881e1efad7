// Stand-in for the DI API's bank statement pages (SAPbobsCOM BankPages): Add keeps the page in SAP's external bank
// statement table OBNK on the company database, under the table's next Sequence, which GetNewObjectKey then answers.
namespace SAPbobsCOM
{
    public partial class BankPages
    {
        public override int Add() =>
            Company.IncluirComChave("OBNK", "Sequence", "AcctCode", AccountCode, "Ref", Reference, "DueDate", DueDate, "Memo", Memo,
                "DebAmount", DebitAmount, "CredAmnt", CreditAmount, "ExternCode", ExternalCode, "StatemNo", StatementNumber,
                "InvNmbrEx", InvoiceNumberEx, "BankMatch", BankMatch);
    }
}
