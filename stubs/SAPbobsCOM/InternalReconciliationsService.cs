// Stand-in for the DI API's internal reconciliation service (SAPbobsCOM InternalReconciliationsService,
// InternalReconciliationOpenTransParams, InternalReconciliationOpenTrans, InternalReconciliationParams): a plain host
// stand-in. The data interfaces hold what the code sets; reading the open transactions, adding or cancelling a
// reconciliation answers as the DI API does when it refuses (a COMException with the error description), since there
// is no SAP Business One behind it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SAPbobsCOM
{
    public enum InternalReconciliationsServiceDataInterfaces { irsInternalReconciliationOpenTransParams = 0, irsInternalReconciliationParams = 1 }

    public enum CardOrAccountEnum { coaCard = 0, coaAccount = 1 }

    public class InternalReconciliationsService
    {
        readonly Company _company;
        public InternalReconciliationsService(Company company) { _company = company; }

        public object GetDataInterface(InternalReconciliationsServiceDataInterfaces Interface) =>
            Interface == InternalReconciliationsServiceDataInterfaces.irsInternalReconciliationOpenTransParams
                ? new InternalReconciliationOpenTransParams()
                : (object)new InternalReconciliationParams();

        public InternalReconciliationOpenTrans GetOpenTransactions(InternalReconciliationOpenTransParams openTransParams) =>
            throw Recusa(nameof(GetOpenTransactions));

        public InternalReconciliationParams Add(InternalReconciliationOpenTrans openTrans) => throw Recusa(nameof(Add));

        public void Cancel(InternalReconciliationParams reconciliationParams) => throw Recusa(nameof(Cancel));

        COMException Recusa(string operacao) => _company.Recusa(nameof(InternalReconciliationsService), operacao);
    }

    public class InternalReconciliationOpenTransParams
    {
        public DateTime ReconDate { get; set; }
        public CardOrAccountEnum CardOrAccount { get; set; }
        public string AccountNo { get; set; } = "";
        public InternalReconciliationBPs InternalReconciliationBPs { get; } = new InternalReconciliationBPs();
    }

    public class InternalReconciliationBPs : List<InternalReconciliationBP>
    {
        public new InternalReconciliationBP Add() { var linha = new InternalReconciliationBP(); base.Add(linha); return linha; }
    }

    public class InternalReconciliationBP { public string BPCode { get; set; } = ""; }

    public class InternalReconciliationOpenTrans
    {
        public InternalReconciliationOpenTransRows InternalReconciliationOpenTransRows { get; } = new InternalReconciliationOpenTransRows();
    }

    public class InternalReconciliationOpenTransRows : List<InternalReconciliationOpenTransRow>
    {
        public InternalReconciliationOpenTransRow Item(object index) => this[Convert.ToInt32(index)];
    }

    public class InternalReconciliationOpenTransRow
    {
        public BoYesNoEnum Selected { get; set; }
        public int TransId { get; set; }
        public int TransRowId { get; set; }
        public double ReconcileAmount { get; set; }
    }

    public class InternalReconciliationParams { public int ReconNum { get; set; } }
}
