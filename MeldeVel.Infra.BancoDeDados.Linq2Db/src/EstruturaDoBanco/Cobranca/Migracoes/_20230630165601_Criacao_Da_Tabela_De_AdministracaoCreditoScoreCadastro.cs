/*
 * Creates, through FluentMigrator, a table of person and company attributes tied to a required
 * ScoreCodigo, and drops it on rollback. The runner orders migrations by the attribute's version
 * number, so this one runs after 20230629091501 and before 20230630170601; the number must stay
 * unique among migrations.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20230630165601,
"Criação tabela IV_IB_AdministracaoCreditoScoreCadastro")]

public class _20230630165601_Criacao_Da_Tabela_De_AdministracaoCreditoScoreCadastro : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScoreCadastro");

    public override void Up()
    {
        Create.Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
            .WithColumn("ScoreCodigo").AsInt32().NotNullable()
            .WithColumn("NomeFantasia").AsString(100).Nullable()
            .WithColumn("DataNascimento").AsDateTime().Nullable()
            .WithColumn("Idade").AsInt32().Nullable()
            .WithColumn("Sexo").AsString(30).Nullable()
            .WithColumn("ObitoProvavel").AsBoolean().Nullable()
            .WithColumn("Rg").AsString(30).Nullable()
            .WithColumn("UfRg").AsString(10).Nullable()
            .WithColumn("SituacaoCadastral").AsString(20).Nullable()
            .WithColumn("DataSituacaoCadastral").AsDateTime().Nullable()
            .WithColumn("PorteEmpresa").AsString(50).Nullable()
            .WithColumn("NaturezaJuridica").AsString(100).Nullable()
            .WithColumn("Site").AsString(200).Nullable()
            .WithColumn("QuantidadeFuncionarios").AsInt32().Nullable()
            .WithColumn("NomeMae").AsString(100).Nullable()
            .WithColumn("CpfMae").AsString(30).Nullable();
    }

    /// <summary>
    /// Dropping the table discards all of its rows.
    /// </summary>
    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
