// Stand-in for the DI API's reconciliation services (SAPbobsCOM InternalReconciliationsService,
// ExternalReconciliationsService and their data interfaces): a plain host stand-in. The open transactions of an account
// or business partner are read from the company's journal lines (JDT1); reconciling or cancelling answers as the DI
// API does when it refuses (a COMException with the error description), since there is no SAP Business One behind it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SAPbobsCOM
{
    public enum CardOrAccountEnum { coaCard = 0, coaAccount = 1 }

    public enum ReconciliationAccountTypeEnum { rat_GLAccount = 0, rat_BusinessPartner = 1 }

    public enum InternalReconciliationsServiceDataInterfaces { irsInternalReconciliationOpenTransParams = 0, irsInternalReconciliationParams = 1 }

    public enum ExternalReconciliationsServiceDataInterfaces { ersExternalReconciliation = 0, ersExternalReconciliationParams = 1 }

    public partial class InternalReconciliationsService
    {
        readonly Company _company;
        public InternalReconciliationsService(Company company) { _company = company; }

        public object GetDataInterface(InternalReconciliationsServiceDataInterfaces Interface) =>
            Interface == InternalReconciliationsServiceDataInterfaces.irsInternalReconciliationOpenTransParams
                ? new InternalReconciliationOpenTransParams()
                : (object)new InternalReconciliationParams();

        /// <summary>The journal lines of the account (or of the business partners asked for) that still hold a balance.</summary>
        public InternalReconciliationOpenTrans GetOpenTransactions(InternalReconciliationOpenTransParams parametros)
        {
            var resultado = new InternalReconciliationOpenTrans();
            var codigos = new List<string>();
            if (parametros.CardOrAccount == CardOrAccountEnum.coaAccount)
                codigos.Add(parametros.AccountNo);
            else
                parametros.InternalReconciliationBPs.ForEach(bp => codigos.Add(bp.BPCode));
            var coluna = parametros.CardOrAccount == CardOrAccountEnum.coaAccount ? "Account" : "ShortName";
            foreach (var codigo in codigos)
            {
                using var cmd = _company.CreateCommand($"SELECT \"TransId\", \"Line_ID\" FROM JDT1 WHERE \"{coluna}\" = @codigo AND (\"BalDueDeb\" <> 0 OR \"BalDueCred\" <> 0) ORDER BY \"TransId\", \"Line_ID\"");
                var parametro = cmd.CreateParameter();
                parametro.ParameterName = "@codigo";
                parametro.Value = codigo ?? "";
                cmd.Parameters.Add(parametro);
                using var leitor = cmd.ExecuteReader();
                while (leitor.Read())
                    resultado.InternalReconciliationOpenTransRows.Add(new InternalReconciliationOpenTransRow { TransId = Convert.ToInt32(leitor[0]), TransRowId = Convert.ToInt32(leitor[1]) });
            }
            return resultado;
        }

        public InternalReconciliationParams Add(InternalReconciliationOpenTrans openTrans) => throw Recusa(_company, "InternalReconciliationsService.Add");

        public void Cancel(InternalReconciliationParams parametros) => throw Recusa(_company, "InternalReconciliationsService.Cancel");

        internal static COMException Recusa(Company company, string operacao)
        {
            var descricao = $"{operacao}: not available in the SAP Business One stand-in";
            company.SetError(-5002, descricao);
            return new COMException(descricao, -5002);
        }
    }

    public partial class InternalReconciliationOpenTransParams
    {
        public DateTime ReconDate { get; set; }
        public CardOrAccountEnum CardOrAccount { get; set; }
        public string AccountNo { get; set; } = "";
        public InternalReconciliationBPs InternalReconciliationBPs { get; } = new InternalReconciliationBPs();
    }

    public partial class InternalReconciliationBPs : List<InternalReconciliationBP>
    {
        public new InternalReconciliationBP Add() { var bp = new InternalReconciliationBP(); base.Add(bp); return bp; }
    }

    public partial class InternalReconciliationBP { public string BPCode { get; set; } = ""; }

    public partial class InternalReconciliationOpenTrans
    {
        public InternalReconciliationOpenTransRows InternalReconciliationOpenTransRows { get; } = new InternalReconciliationOpenTransRows();
    }

    public partial class InternalReconciliationOpenTransRows : List<InternalReconciliationOpenTransRow>
    {
        public InternalReconciliationOpenTransRow Item(int index) => this[index];
    }

    public partial class InternalReconciliationOpenTransRow
    {
        public BoYesNoEnum Selected { get; set; }
        public int TransId { get; set; }
        public int TransRowId { get; set; }
        public double ReconcileAmount { get; set; }
    }

    public partial class InternalReconciliationParams { public int ReconNum { get; set; } }

    public partial class ExternalReconciliationsService
    {
        readonly Company _company;
        public ExternalReconciliationsService(Company company) { _company = company; }

        public object GetDataInterface(ExternalReconciliationsServiceDataInterfaces Interface) =>
            Interface == ExternalReconciliationsServiceDataInterfaces.ersExternalReconciliation
                ? new ExternalReconciliation()
                : (object)new ExternalReconciliationParams();

        public void Reconcile(ExternalReconciliation reconciliation) => throw InternalReconciliationsService.Recusa(_company, "ExternalReconciliationsService.Reconcile");

        public void CancelReconciliation(ExternalReconciliationParams parametros) => throw InternalReconciliationsService.Recusa(_company, "ExternalReconciliationsService.CancelReconciliation");
    }

    public partial class ExternalReconciliation
    {
        public ReconciliationAccountTypeEnum ReconciliationAccountType { get; set; }
        public int ReconciliationNo { get; set; }
        public ReconciliationBankStatementLines ReconciliationBankStatementLines { get; } = new ReconciliationBankStatementLines();
        public ReconciliationJournalEntryLines ReconciliationJournalEntryLines { get; } = new ReconciliationJournalEntryLines();
    }

    public partial class ReconciliationBankStatementLines : List<ReconciliationBankStatementLine>
    {
        public new ReconciliationBankStatementLine Add() { var linha = new ReconciliationBankStatementLine(); base.Add(linha); return linha; }
    }

    public partial class ReconciliationBankStatementLine
    {
        public string BankStatementAccountCode { get; set; } = "";
        public int Sequence { get; set; }
    }

    public partial class ReconciliationJournalEntryLines : List<ReconciliationJournalEntryLine>
    {
        public new ReconciliationJournalEntryLine Add() { var linha = new ReconciliationJournalEntryLine(); base.Add(linha); return linha; }
    }

    public partial class ReconciliationJournalEntryLine
    {
        public int TransactionNumber { get; set; }
        public int LineNumber { get; set; }
    }

    public partial class ExternalReconciliationParams
    {
        public string AccountCode { get; set; } = "";
        public int ReconciliationNo { get; set; }
    }
}
