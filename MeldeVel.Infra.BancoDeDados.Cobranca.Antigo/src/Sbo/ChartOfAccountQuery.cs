/*
 * Builds unexecuted queries for one company database: one over the chart of accounts, optionally
 * narrowed to accounts flagged Y for Postable and/or Finanse, and one over the house bank account
 * table with no filter.
 */
using Obberel.DI.B1.ChartOfAccounts;
using Obberel.DI.B1.Banks;
using Obberel.DI;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class ChartOfAccountQuery
    {
        public TableQuery GetChartOfAcctQuery( bool onlyPostable, bool onlyFinanse, string companyDb)
        {
            var chartAcctTable = new ChartOfAccount(companyDb);

            var chartAcct = new TableQuery(chartAcctTable, false);
            // With both flags false no condition is added, and the query covers every account.
            if (onlyPostable)
                chartAcct.Where.Add(new QueryParam(chartAcctTable.Collumns[ChartOfAccount.FieldsName.Postable], "Y"));

            if (onlyFinanse)
                chartAcct.Where.Add(new QueryParam(chartAcctTable.Collumns[ChartOfAccount.FieldsName.Finanse], "Y"));

            return chartAcct;
        }

        public TableQuery GetChartOfAcctQuery(string companyDb)
        {
            var chartAcctTable = new HouseBankAccount(companyDb);

            var chartAcct = new TableQuery(chartAcctTable, false);
            

            return chartAcct;
        }

    }
}
