/*
 * Defines a schema migration that creates a table of processing runs, keyed by an auto-increment
 * integer with every other column nullable, and drops it again on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator applies pending migrations in ascending version order and records each
    /// version it applies, so this number decides when the table is created and whether it counts
    /// as already applied.
    /// </summary>
    [Migration(20180215153815, "Criacao da Tabela ExtratoProcessamento")]
    public class _20180215153815_Criacao_da_Tabela_ExtratoProcessamento : Migration
    {
        /// <summary>
        /// The name is the literal passed through PrefixoDeTabela, and both Up and Down read this
        /// one field, so they always target the same table.
        /// </summary>
        private string _nomeDaTabela = "ExtratoProcessamento".PrefixoDeTabela();

        public override void Up()
        {
            // The primary key constraint name is built from the final table name, so it carries
            // the same result of PrefixoDeTabela as the table itself.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id")
                    .AsInt32()
                    .PrimaryKey("PK_" + _nomeDaTabela)
                    .Identity()
                .WithColumn("BancoCodigo")
                    .AsString(10)
                    .Nullable()
                .WithColumn("DataExtrato")
                    .AsDateTime()
                    .Nullable()
                .WithColumn("DataDeCriacao")
                    .AsDateTime()
                    .Nullable()
                .WithColumn("Descricao")
                    .AsString(100)
                    .Nullable()
                .WithColumn("UsuarioProcesso")
                    .AsString(30)
                    .Nullable()
                .WithColumn("Status")
                    .AsInt32()
                    .Nullable();
        }

        public override void Down()
        {
            // Dropping the table discards every row stored in it.
            Delete.Table(_nomeDaTabela);
        }
    }
}
