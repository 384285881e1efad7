// Stand-in for the DI API's deposits service (SAPbobsCOM): GetDepositList and the DepositsParams
// collection that 004's cheque-deposit cancellation uses. There is no SAP Business One behind the
// stand-in, so the list starts empty; Add appends the parameters of one deposit.
using System.Collections.Generic;

namespace SAPbobsCOM
{
    public partial interface IDepositsService
    {
        DepositsParams GetDepositList();
    }

    public partial class DepositsService
    {
        public DepositsParams GetDepositList() => new DepositsParams();
    }

    public partial class DepositsParams : List<DepositParams>
    {
        public new DepositParams Add() { var parametros = new DepositParams(); base.Add(parametros); return parametros; }
    }
}
