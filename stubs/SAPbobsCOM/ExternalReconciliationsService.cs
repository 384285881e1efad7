// Stand-in for the DI API's external (bank statement) reconciliation service (SAPbobsCOM
// ExternalReconciliationsService, ExternalReconciliation, ExternalReconciliationParams): a plain host stand-in. The
// data interfaces hold what the code sets; reconciling or cancelling answers as the DI API does when it refuses (a
// COMException with the error description), since there is no SAP Business One behind it.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SAPbobsCOM
{
    public enum ExternalReconciliationsServiceDataInterfaces { ersExternalReconciliation = 0, ersExternalReconciliationParams = 1 }

    public enum ReconciliationAccountTypeEnum { rat_GLAccount = 0, rat_BusinessPartner = 1 }

    public class ExternalReconciliationsService
    {
        readonly Company _company;
        public ExternalReconciliationsService(Company company) { _company = company; }

        public object GetDataInterface(ExternalReconciliationsServiceDataInterfaces Interface) =>
            Interface == ExternalReconciliationsServiceDataInterfaces.ersExternalReconciliation
                ? new ExternalReconciliation()
                : (object)new ExternalReconciliationParams();

        public void Reconcile(ExternalReconciliation externalReconciliation) => throw Recusa(nameof(Reconcile));

        public void CancelReconciliation(ExternalReconciliationParams externalReconciliationParams) =>
            throw Recusa(nameof(CancelReconciliation));

        COMException Recusa(string operacao) => _company.Recusa(nameof(ExternalReconciliationsService), operacao);
    }

    public class ExternalReconciliation
    {
        public ReconciliationAccountTypeEnum ReconciliationAccountType { get; set; }
        public int ReconciliationNo { get; set; }
        public ReconciliationBankStatementLines ReconciliationBankStatementLines { get; } = new ReconciliationBankStatementLines();
        public ReconciliationJournalEntryLines ReconciliationJournalEntryLines { get; } = new ReconciliationJournalEntryLines();
    }

    public class ExternalReconciliationParams
    {
        public string AccountCode { get; set; } = "";
        public int ReconciliationNo { get; set; }
    }

    public class ReconciliationBankStatementLines : List<ReconciliationBankStatementLine>
    {
        public new ReconciliationBankStatementLine Add() { var linha = new ReconciliationBankStatementLine(); base.Add(linha); return linha; }
    }

    public class ReconciliationBankStatementLine
    {
        public string BankStatementAccountCode { get; set; } = "";
        public int Sequence { get; set; }
    }

    public class ReconciliationJournalEntryLines : List<ReconciliationJournalEntryLine>
    {
        public new ReconciliationJournalEntryLine Add() { var linha = new ReconciliationJournalEntryLine(); base.Add(linha); return linha; }
    }

    public class ReconciliationJournalEntryLine
    {
        public int TransactionNumber { get; set; }
        public int LineNumber { get; set; }
    }
}
