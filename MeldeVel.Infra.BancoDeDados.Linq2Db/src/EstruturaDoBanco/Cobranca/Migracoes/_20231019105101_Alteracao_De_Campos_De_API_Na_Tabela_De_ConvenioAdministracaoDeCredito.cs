/*
 * Widens the TokenApi column of the ConvenioAdministracaoDeCredito table to an unbounded type, and
 * the statement used depends on the database engine. On SQL Server the column is altered in place
 * to nvarchar(MAX). On HANA it is dropped and added again as BLOB. Down is empty, so a rollback
 * keeps the new type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231019105101, "Alteração do Campo [TokenApi] da Tabela [ConvenioAdministracaoDeCredito] de 300 para o tamanho 8000")]
public class _20231019105101_Alteracao_De_Campos_De_API_Na_Tabela_De_ConvenioAdministracaoDeCredito : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ConvenioAdministracaoDeCredito");

    public override void Up()
    {
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Alter
            .Column("TokenApi")
            .OnTable(_nomeDaTabela)
            .AsCustom("nvarchar(MAX)")
            .Nullable();

        // On HANA the column is removed before it is added again, so stored tokens are not carried
        // over and every row starts out null.
        IfDatabase(ConstantesDoBancoDados.HanaForMigration).Delete
            .Column("TokenApi")
            .FromTable(_nomeDaTabela);

        IfDatabase(ConstantesDoBancoDados.HanaForMigration).Alter
            .Table(_nomeDaTabela)
            .AddColumn("TokenApi")
            .AsCustom("BLOB")
            .Nullable();
    }

    public override void Down()
    {
    }
}
