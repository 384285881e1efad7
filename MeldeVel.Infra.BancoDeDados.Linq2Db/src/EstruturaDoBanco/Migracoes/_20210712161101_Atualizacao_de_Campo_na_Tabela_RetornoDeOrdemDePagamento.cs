/*
 * Backfills AnoMesArquivo on RetornoDeOrdemDePagamento with the year and month of DataDeCriacao.
 * There is one SQL text per engine, and only the one matching the running database executes.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

[Migration(20210712161101, "Atualizacao do Campo [AnoMesArquivo] na tabela RetornoDeOrdemDePagamento")]
public class _20210712161101_Atualizacao_de_Campo_na_Tabela_RetornoDeOrdemDePagamento
    : Migration
{
    private readonly string _nomeDaTabela = nameof(RetornoDeOrdemDePagamento).PrefixoDeTabela();

    public override void Up()
    {
        // Style 112 gives yyyymmdd, and CHAR(6) keeps the first six characters. For example, a
        // DataDeCriacao of 2021-07-12 becomes 202107.
        var scriptSql = $"UPDATE {_nomeDaTabela} SET AnoMesArquivo = CONVERT(CHAR(6), DataDeCriacao, 112) ";
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
            .Execute.Sql(scriptSql);

        // HANA needs the quoted identifiers to keep mixed-case names. The YYYYMM format yields the
        // same six characters as the SQL Server branch.
        var scriptHana = $"UPDATE \"{_nomeDaTabela}\" SET \"AnoMesArquivo\" = TO_VARCHAR(\"DataDeCriacao\",'YYYYMM') ";
        IfDatabase(ConstantesDoBancoDados.HanaForMigration)
            .Execute.Sql(scriptHana);
    }

    /// <summary>
    /// Rollback leaves the backfilled values in place.
    /// </summary>
    public override void Down()
    {
    }
}
