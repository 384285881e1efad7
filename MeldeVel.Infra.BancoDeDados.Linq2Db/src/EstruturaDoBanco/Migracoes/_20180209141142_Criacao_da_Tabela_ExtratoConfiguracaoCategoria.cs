/*
 * Creates the prefixed ExtratoConfiguracaoCategoria table, whose columns hold category, account,
 * project and five dimension values, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180209141142, "Criação da Tabela Extrato Configuracao Categoria")]
    public class _20180209141142_Criacao_da_Tabela_ExtratoConfiguracaoCategoria : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoria");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("ConfiguracaoId").AsInt32().Nullable()
                .WithColumn("CategoriaCodigo").AsString(10).Nullable()
                .WithColumn("CategoriaDescricao").AsString(100).Nullable()
                .WithColumn("TipoOperacao").AsInt32().Nullable()
                .WithColumn("OrigemContaContabil").AsInt32().Nullable()
                .WithColumn("ContaContabil").AsString(50).Nullable()
                .WithColumn("ContaContabilDescricao").AsString(100).Nullable()
                .WithColumn("TipoLancamento").AsInt32().Nullable()
                .WithColumn("CriterioDeConcilicao").AsInt32().Nullable()
                .WithColumn("Projeto").AsString(20).Nullable()
                .WithColumn("Dimensao1").AsString(20).Nullable()
                .WithColumn("Dimensao2").AsString(20).Nullable()
                .WithColumn("Dimensao3").AsString(20).Nullable()
                .WithColumn("Dimensao4").AsString(20).Nullable()
                .WithColumn("Dimensao5").AsString(20).Nullable();
        }
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
