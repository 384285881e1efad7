// Stand-in for the DI API's deposits service (SAPbobsCOM IDepositsService, Deposit, DepositParams, DepositsParams): a
// plain host stand-in. The deposit holds what the code sets; adding or cancelling one answers as the DI API does when it
// refuses (a COMException with the error description), since there is no SAP Business One behind it; for the same
// reason GetDepositList starts empty (Add appends the parameters of one deposit).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SAPbobsCOM
{
    public enum DepositsServiceDataInterfaces { dsDeposit = 0, dsDepositParams = 1 }

    public interface IDepositsService
    {
        object GetDataInterface(DepositsServiceDataInterfaces Interface);
        DepositParams AddDeposit(Deposit pIDeposit);
        void CancelDeposit(DepositParams pIDepositParams);
        DepositsParams GetDepositList();
    }

    public class DepositsService : IDepositsService
    {
        readonly Company _company;
        public DepositsService(Company company) { _company = company; }

        public object GetDataInterface(DepositsServiceDataInterfaces Interface) =>
            Interface == DepositsServiceDataInterfaces.dsDeposit ? new Deposit() : new DepositParams();

        public DepositParams AddDeposit(Deposit pIDeposit) => throw Recusa(nameof(AddDeposit));

        public void CancelDeposit(DepositParams pIDepositParams) => throw Recusa(nameof(CancelDeposit));

        COMException Recusa(string operacao) => _company.Recusa(nameof(DepositsService), operacao);

        public DepositsParams GetDepositList() => new DepositsParams();
    }

    public partial class DepositParams
    {
        public int AbsEntry { get; set; }
    }

    public class DepositsParams : List<DepositParams>
    {
        public new DepositParams Add() { var parametros = new DepositParams(); base.Add(parametros); return parametros; }
    }

    public partial class Deposit
    {
        public int BPLID { get; set; }
        public double Commission { get; set; }
        public string CommissionAccount { get; set; } = "";
        public DateTime CommissionDate { get; set; }
        public string DepositAccount { get; set; } = "";
        public BoDepositAccountTypeEnum DepositAccountType { get; set; }
        public DateTime DepositDate { get; set; }
        public BoDepositTypeEnum DepositType { get; set; }
        public string DistributionRule { get; set; } = "";
        public string DistributionRule2 { get; set; } = "";
        public string DistributionRule3 { get; set; } = "";
        public string DistributionRule4 { get; set; } = "";
        public string DistributionRule5 { get; set; } = "";
        public string JournalRemarks { get; set; } = "";
        public string VoucherAccount { get; set; } = "";
        public CheckLines Checks { get; } = new CheckLines();
        public CreditLines Credits { get; } = new CreditLines();
    }

    public partial class CheckLines : List<CheckLine>
    {
        public new CheckLine Add() { var linha = new CheckLine(); base.Add(linha); return linha; }
    }

    public partial class CheckLine { public int CheckKey { get; set; } }

    public partial class CreditLines : List<CreditLine>
    {
        public new CreditLine Add() { var linha = new CreditLine(); base.Add(linha); return linha; }
    }

    public partial class CreditLine { public int AbsId { get; set; } }
}
