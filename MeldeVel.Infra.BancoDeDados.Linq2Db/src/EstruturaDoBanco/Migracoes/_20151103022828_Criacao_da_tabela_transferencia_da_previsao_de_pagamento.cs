/*
 * Creates a table recording, for each payment, the transfer that settles it: kind, bank, account,
 * agency, contract, purpose, date and amount. Rollback drops the table through raw SQL instead of
 * Delete.Table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151103022828, TransactionBehavior.Default)]
    public class _20151103022828_Criacao_da_tabela_transferencia_da_previsao_de_pagamento : Migration
    {
        public override void Up()
        {
            // The table is keyed by CodigoDoPagamento alone, so a payment code appears in at most
            // one row. ValorDaTransferencia defaults to 0 and keeps six decimal places.
            Create.Table(TransferenciaDoPagamentoTable)
                .WithColumn("CodigoDoPagamento").AsInt64().PrimaryKey("PK_" + TransferenciaDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("CodigoDoTipoDeTransferencia").AsInt16()
                .WithColumn("CodigoDoBanco").AsString(5).Nullable()
                .WithColumn("CodigoDaContaDoFornecedor").AsInt32().NotNullable()
                .WithColumn("NumeroDaConta").AsString(30).Nullable()
                .WithColumn("NumeroDaAgencia").AsString(30).Nullable()
                .WithColumn("CodigoDoContrato").AsInt32().NotNullable()
                .WithColumn("FinalidadeDoDocOuTed").AsString(30).Nullable()
                .WithColumn("DataDaTransferencia").AsDateTime().NotNullable()
                .WithColumn("ValorDaTransferencia").AsDecimal(19, 6).WithDefaultValue((0m));
        }

        public override void Down()
        {
            // This runs only on the provider named by that constant, so on any other database Down
            // issues nothing. The existence check lets the drop succeed even when the table is
            // already gone.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql("if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = '" + TransferenciaDoPagamentoTable +
                             "' AND TABLE_SCHEMA = 'dbo') drop table dbo." + TransferenciaDoPagamentoTable + "; ");
        }

        private static readonly string TransferenciaDoPagamentoTable = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaDoPagamento");
    }
}
