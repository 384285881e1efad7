/*
 * Part of the SAP receivable-boleto repository; it reports whether the logged-in company's
 * database holds any boleto with status "G", using the table ExecutarComBancoETabela supplies.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using SAPbobsCOM;
using System;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    public partial class TodosOsBoletoReceberDoSapSl : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
    {
        public bool ExisteBoletosEmAberto()
        {
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // The int count is promoted to decimal for the comparison, so one or more matches
                // returns true.
                return table.Count(x => x.StatusId == "G") > decimal.Zero;
            });
        }

        private sealed class TransacaoBaixaBoletoSap
        {
            public int? TransactionNumber { get; set; }
        }
    }
}
