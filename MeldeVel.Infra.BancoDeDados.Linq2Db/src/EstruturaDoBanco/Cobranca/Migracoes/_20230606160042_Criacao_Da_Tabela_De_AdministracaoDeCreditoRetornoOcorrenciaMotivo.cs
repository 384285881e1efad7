/*
 * Creates the AdministracaoDeCreditoRetornoOcorrenciaMotivo table, with an identity key Codigo and
 * nullable Motivo and Descricao texts tied to an occurrence through OcorrenciaId. Down drops it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160042, "Criação tabela AdministracaoDeCreditoRetornoOcorrenciaMotivo")]
    public class _20230606160042_Criacao_Da_Tabela_De_AdministracaoDeCreditoRetornoOcorrenciaMotivo : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCreditoRetornoOcorrenciaMotivo");

        public override void Up()
        {
            // OcorrenciaId is a plain nullable int with no foreign key declared, so the database
            // does not enforce the link to an occurrence.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("OcorrenciaId").AsInt32().Nullable()
                .WithColumn("Motivo").AsAnsiString(150).Nullable()
                .WithColumn("Descricao").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
