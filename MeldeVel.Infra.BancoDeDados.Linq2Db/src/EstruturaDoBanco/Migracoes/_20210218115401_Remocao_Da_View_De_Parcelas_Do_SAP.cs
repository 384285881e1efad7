/*
 * Drops the view IV_IB_View_ParcelaDoSap, quoting its name to keep the exact case; the statement
 * errors if the view no longer exists.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210218115401, "Remoção da View Parcelas SAP")]
    public class _20210218115401_Remocao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");
        }

        public override void Down()
        {
        }
    }
}
