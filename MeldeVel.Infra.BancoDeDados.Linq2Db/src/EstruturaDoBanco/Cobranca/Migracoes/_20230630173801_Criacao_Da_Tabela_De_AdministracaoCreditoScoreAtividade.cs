/*
 * Creates a table of activity rows linked to a score record, each with an activity code, a flag
 * for whether it is the main one, a description and a group, and removes the table on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230630173801, "Criação tabela IV_IB_AdministracaoCreditoScoreAtividade")]
    public class _20230630173801_Criacao_Da_Tabela_De_AdministracaoCreditoScoreAtividade : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreAtividade");

        public override void Up()
        {
            // Principal is a nullable boolean, so besides true and false it can be left unknown.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("Cnae").AsString(20).Nullable()
                .WithColumn("Principal").AsBoolean().Nullable()
                .WithColumn("Descricao").AsString(200).Nullable()
                .WithColumn("Grupo").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
