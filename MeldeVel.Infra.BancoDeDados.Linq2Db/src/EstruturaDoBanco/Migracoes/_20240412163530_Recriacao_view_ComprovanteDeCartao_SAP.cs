/*
 * Replaces the SAP card receipt view by dropping it and then running the embedded create script
 * that matches the target database, SQL Server or HANA.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20240412163530, "Recriação da View View_ComprovanteDeCartaoSap")]
public class _20240412163530_Recriacao_view_ComprovanteDeCartao_SAP : Migration
{
    private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql  = "_20240412153130_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
    private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20240412153130_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";
    
    public override void Up ()
    {
        // Runs on every database and has no existence check, so Up fails if the view is not
        // already there.
        Execute.Sql($"DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");
        
        // Only the branch matching the current database runs its script.
        IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
            .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);

        IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
            .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
    }

    public override void Down ()
    {
    }
}
