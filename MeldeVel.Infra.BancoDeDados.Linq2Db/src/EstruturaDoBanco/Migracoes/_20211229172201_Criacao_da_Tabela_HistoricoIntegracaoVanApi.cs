/*
 * Creates the HistoricoIntegracaoVanApi table through FluentMigrator: Up builds it with an
 * identity integer key and nullable data columns, and Down drops it so the migration can be rolled
 * back.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229172201, "Criação da Tabela HistoricoIntegracaoVanApi")]
    public class _20211229172201_Criacao_da_Tabela_HistoricoIntegracaoVanApi : Migration
    {
        /// <summary>
        /// Computed once per instance and read by both Up and Down, so creation and removal always
        /// target the same table name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("HistoricoIntegracaoVanApi");

        public override void Up()
        {
            // Only Id is required, and being an identity it fills itself, so a row may carry null
            // in every other column.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("CodigoApi").AsString(100).Nullable()
                .WithColumn("Banco").AsString(10).Nullable()
                .WithColumn("Agencia").AsString(20).Nullable()
                .WithColumn("Contabancaria").AsString(30).Nullable()
                .WithColumn("DataProcesso").AsDateTime().Nullable()
                .WithColumn("DataArquivo").AsDateTime().Nullable()
                .WithColumn("Usuario").AsString(50).Nullable()
                .WithColumn("ProcessoVan").AsInt32().Nullable()
                .WithColumn("ArquivoId").AsInt32().Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("NomeDoArquivo").AsString(200).Nullable()
                .WithColumn("DiretorioDoArquivo").AsString(1000).Nullable()
                .WithColumn("ErroProcessamento").AsBoolean().Nullable()
                .WithColumn("LogProcessamento").AsString(1000).Nullable();
        }

        /// <summary>
        /// Dropping the table discards every history row it holds.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
