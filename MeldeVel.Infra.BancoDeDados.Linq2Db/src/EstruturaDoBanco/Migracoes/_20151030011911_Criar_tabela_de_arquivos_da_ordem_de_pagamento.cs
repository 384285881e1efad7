/*
 * Creates, through FluentMigrator, a table that stores files attached to payment orders, one row
 * per file with its name and binary content. Down drops the table again on rollback. Up and Down
 * both read the prefixed table name from the static field, so they act on the same table.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [FluentMigrator.Migration(20151030011911, FluentMigrator.TransactionBehavior.Default)]
    public class _20151030011911_Criar_tabela_de_arquivos_da_ordem_de_pagamento : FluentMigrator.Migration
    {
        private static readonly string TABELA_DE_ARQUIVOS_DE_ORDEM_DE_PAGAMENTO = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ArquivosDaOrdemDePagamento");

        public override void Up()
        {
            // Codigo is an identity column, so inserts leave it out and the database assigns it.
            // BinarioDoArquivo holds at most 5000 bytes.
            Create.Table(TABELA_DE_ARQUIVOS_DE_ORDEM_DE_PAGAMENTO)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + TABELA_DE_ARQUIVOS_DE_ORDEM_DE_PAGAMENTO + "_Codigo").Identity()
                .WithColumn("CodigoDaOrdemDePagamento").AsInt32()
                .WithColumn("DataDeCriacao").AsDateTime().NotNullable().WithDefault(FluentMigrator.SystemMethods.CurrentDateTimeOffset)
                .WithColumn("NomeDoArquivo").AsString(500).NotNullable()
                .WithColumn("BinarioDoArquivo").AsBinary(5000).NotNullable();
        }

        public override void Down()
        {
            Delete.Table(TABELA_DE_ARQUIVOS_DE_ORDEM_DE_PAGAMENTO);
        }
    }
}
