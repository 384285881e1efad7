/*
 * Adds a nullable JsonDeRetorno column to the AdministracaoCreditoScore table with an unbounded
 * type for each engine, nvarchar(MAX) on SQL Server and BLOB on HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231109083400, "Criacao de Campo [JsonDeRetorno] na Tabela IV_IB_AdministracaoCreditoScore")]
public class _20231109083400_Criacao_de_Campo_na_Tabela_AdministracaoCreditoScore : Migration
{
    /// <summary>
    /// Unlike the neighbouring migrations, the name here comes from PrefixoDeTabela rather than
    /// PrefixoDaCobranca.
    /// </summary>
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoCreditoScore");
    public override void Up()
    {
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Create
            .Column("JsonDeRetorno")
            .OnTable(_nomeDaTabela)
            .AsCustom("nvarchar(MAX)").Nullable();

        IfDatabase(ConstantesDoBancoDados.HanaForMigration).Create
            .Column("JsonDeRetorno")
            .OnTable(_nomeDaTabela)
            .AsCustom("BLOB").Nullable();
    }

    public override void Down()
    {
        // The drop is not tied to an engine, so this single Delete undoes whichever column Up
        // created.
        Delete.Column("JsonDeRetorno").FromTable(_nomeDaTabela);
    }
}
