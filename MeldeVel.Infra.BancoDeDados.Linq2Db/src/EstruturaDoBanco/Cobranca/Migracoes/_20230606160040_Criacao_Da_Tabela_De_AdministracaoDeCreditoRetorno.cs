/*
 * Creates the AdministracaoDeCreditoRetorno table under the name PrefixoDaCobranca builds, and
 * drops it again on rollback. Its columns hold a status, a convenio, a description and file date,
 * a processing error flag, a log and a user, an attempt count and a movement type.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160040, "Criação tabela AdministracaoDeCreditoRetorno")]
    public class _20230606160040_Criacao_Da_Tabela_De_AdministracaoDeCreditoRetorno : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCreditoRetorno");

        public override void Up()
        {
            // Codigo is the only non-nullable column: an auto-incremented int key whose constraint
            // is named PK_, then the prefixed table name, then _Id.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("ConvenioId").AsInt32().Nullable()
                .WithColumn("Descricao").AsString(100).Nullable()
                .WithColumn("DataArquivo").AsDateTime().Nullable()
                .WithColumn("ErroProcessamento").AsBoolean().Nullable()
                .WithColumn("LogDoProcessamento").AsAnsiString(150).Nullable()
                .WithColumn("UsuarioProcesso").AsString(50).Nullable()
                .WithColumn("NrTentativaProcessamento").AsInt32().Nullable()
                .WithColumn("TipoMovimento").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
