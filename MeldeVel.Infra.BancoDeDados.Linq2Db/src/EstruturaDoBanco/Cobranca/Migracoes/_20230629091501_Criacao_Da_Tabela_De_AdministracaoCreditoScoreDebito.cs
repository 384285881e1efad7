/*
 * Defines a FluentMigrator migration that creates a debt table keyed by an identity integer, with
 * every column except Codigo and ScoreCodigo nullable. Down drops the table by the same name
 * field, so both directions always act on the same table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20230629091501,
"Criação tabela IV_IB_AdministracaoCreditoScoreDebito")]

public class _20230629091501_Criacao_Da_Tabela_De_AdministracaoCreditoScoreDebito : Migration
{
    /// <summary>
    /// Computed once per instance from PrefixoDaCobranca, so the table and its key constraint name
    /// stay in step.
    /// </summary>
    private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScoreDebito");

    public override void Up()
    {
        Create.Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
            .WithColumn("ScoreCodigo").AsInt32().NotNullable()
            .WithColumn("Contrato").AsString(100).Nullable()
            .WithColumn("TipoDebito").AsString(50).Nullable()
            .WithColumn("Valor").AsDecimal(18, 2).Nullable()
            .WithColumn("DataInclusao").AsDateTime().Nullable()
            .WithColumn("DataVencimento").AsDateTime().Nullable()
            .WithColumn("Uf").AsString(10).Nullable()
            .WithColumn("Cidade").AsString(50).Nullable()
            .WithColumn("Credor").AsString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
