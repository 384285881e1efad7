/*
 * Creates a contact table through FluentMigrator, each row holding a phone, e-mail and flags
 * linked by the required ScoreCodigo, and drops it in Down. Version 20230630170601 places it after
 * the debt and registration tables.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20230630170601, 
"Criação tabela IV_IB_AdministracaoCreditoScoreContato")]

public class _20230630170601_Criacao_Da_Tabela_De_AdministracaoCreditoScoreContato : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScoreContato");

    public override void Up()
    {
        Create.Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
            .WithColumn("ScoreCodigo").AsInt32().NotNullable()
            .WithColumn("Telefone").AsString(20).Nullable()
            .WithColumn("TipoContato").AsInt32().Nullable()
            .WithColumn("Relacao").AsString(20).Nullable()
            .WithColumn("NaoPertube").AsBoolean().Nullable()
            .WithColumn("UltimoContato").AsString(200).Nullable()
            .WithColumn("WhatsApp").AsBoolean().Nullable()
            .WithColumn("Email").AsString(200).Nullable();
    }

    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
