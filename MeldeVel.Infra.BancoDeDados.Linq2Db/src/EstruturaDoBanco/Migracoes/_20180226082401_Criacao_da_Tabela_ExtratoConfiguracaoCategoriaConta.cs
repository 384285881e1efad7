/*
 * Creates a table with an identity integer primary key, a nullable integer category id and nine
 * nullable string columns, and drops it again on rollback. FluentMigrator runs Up or Down in the
 * order given by the number in the Migration attribute.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180226082401, "Criação da Tabela Extrato Configuracao Categoria Conta")]
    public class _20180226082401_Criacao_da_Tabela_ExtratoConfiguracaoCategoriaConta : Migration
    {
        /// <summary>
        /// Computed once through the PrefixoDeTabela extension, so Up, the primary key name and
        /// Down all use the same table name.
        /// </summary>
        private readonly string _nomeDaTabela = "ExtratoConfiguracaoCategoriaConta".PrefixoDeTabela();

        public override void Up()
        {
            Create
                .Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("CategoriaId").AsInt32().Nullable()
                .WithColumn("ContaContabil").AsString(50).Nullable()
                .WithColumn("ContaBancaria").AsString(20).Nullable()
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
