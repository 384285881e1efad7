/*
 * Creates, at a higher version than the other score tables here, a table of past-query rows for a
 * score record, each with an occurrence date and a Consultante text, and drops it in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230704101501, "Criação tabela IV_IB_AdministracaoCreditoScoreUltimaConsulta")]
    public class _20230704101501_Criacao_Da_Tabela_De_AdministracaoCreditoScoreUltimaConsulta : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreUltimaConsulta");

        public override void Up()
        {
            // DataOcorrencia and Consultante may both be null, leaving the generated key and the
            // ScoreCodigo link as the only required values.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("DataOcorrencia").AsDateTime().Nullable()
                .WithColumn("Consultante").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
