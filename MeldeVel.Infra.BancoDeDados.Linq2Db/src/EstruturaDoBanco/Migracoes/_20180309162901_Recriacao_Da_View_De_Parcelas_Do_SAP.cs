/*
 * Rebuilds a view by dropping it and then running an embedded SQL script picked by database type,
 * one script for SQL Server and one for HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180309162901, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180309162901_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =
            "_20180309162901_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana =
            "_20180309162901_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs on every database, before either script, so the view must already
            // exist or the migration fails here; the matching script then creates it anew.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
