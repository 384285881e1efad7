/*
 * Replaces IV_IB_View_ParcelaBaixadaDoSap again, by the same steps as the earlier migration for
 * this view. It drops the view, then runs the SQL Server or HANA embedded script according to the
 * active database. Because migrations run in ascending number order, the view this script creates
 * replaces the one created earlier.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180913101530L, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20180913101530_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        /// <summary>
        /// Each name must match an embedded resource. They differ from the earlier migration's
        /// names only by prefix.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180913101530_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180913101530_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

        public override void Up()
        {
            // Runs for every database before the dialect branches, and needs the view to exist.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");

            var sql = IfDatabase(ConstantesDoBancoDados.SqlServerForMigration);
            sql.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            var hana = IfDatabase(ConstantesDoBancoDados.HanaForMigration);
            hana.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
