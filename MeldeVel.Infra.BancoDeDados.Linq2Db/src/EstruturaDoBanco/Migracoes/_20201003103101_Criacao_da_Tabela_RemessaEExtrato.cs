/*
 * Creates the prefixed RemessaEExtrato table, with an identity integer key and nullable columns
 * for status, branch, processing start and end times, file name, creation date, responsible user
 * and file id. Down drops the whole table, along with every row in it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201003103101, "Criação da Tabela RemessaEExtrato")]
    public class _20201003103101_Criacao_da_Tabela_RemessaEExtrato : FluentMigrator.Migration
    {
        private readonly string _nomeDaTabela = "RemessaEExtrato".PrefixoDeTabela();


        public override void Up()
        {
            // Only Id is non-nullable. Its primary key constraint is named "PK_" plus the prefixed
            // table name, so the constraint name changes together with the prefix.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("ProcessamentoInicio").AsDateTime().Nullable()
                .WithColumn("ProcessamentoFinal").AsDateTime().Nullable()
                .WithColumn("NomeDoArquivo").AsString(100).Nullable()
                .WithColumn("DataDeCriacao").AsDateTime().Nullable()
                .WithColumn("UsuarioResponsavel").AsString(50).Nullable()
                .WithColumn("ArquivoId").AsInt32().Nullable();
        }


        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
