/*
 * Creates two prefixed tables, Pagamento and ParcelasDoPagamento; the second holds decimal amounts
 * and five optional dimension codes under a four-column key. Up builds both on whichever database
 * the runner targets. Down removes them only on SQL Server, and drops each table only if it exists
 * in the dbo schema.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(201503161402, TransactionBehavior.None)]
    public class _201503161402_Criacao_da_Tabela_de_Pagamento : Migration
    {
        public static readonly string PagamentoTable = "Pagamento".PrefixoDeTabela();
        private static readonly string ParcelasDoPagamentoTable = "ParcelasDoPagamento".PrefixoDeTabela();

        public override void Up()
        {
            Create.Table(PagamentoTable)
                .WithColumn("CodigoDoPagamento").AsInt64()
                .WithColumn("CodigoDoMeioPagamento").AsInt16()
                .WithColumn("CodigoDoParceiro").AsString(40).NotNullable()
                .WithColumn("CodigoDoUsuario").AsInt32().NotNullable()
                .WithColumn("DataDeCriacao").AsDateTime().NotNullable()
                .WithColumn("DataDePagamento").AsDateTime().NotNullable();

            Create.Table(ParcelasDoPagamentoTable)
                .WithColumn("CodigoDoPagamento").AsInt64().PrimaryKey("PK_" + ParcelasDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("NumeroInterno").AsInt64().PrimaryKey("PK_" + ParcelasDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("NumeroDaParcela").AsInt64().PrimaryKey("PK_" + ParcelasDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("TipoDeDocumento").AsInt16().PrimaryKey("PK_" + ParcelasDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("TotalAPagar").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("ValorDoDesconto").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("PorcentagemDesconto").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("ValorMulta").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("PorcentagemMulta").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("ValorDoJurosMora").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("PorcentagemJurosMora").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("ValorDoImpostoRetido").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("TotalDoPagamento").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("Dimensao1").AsString(8).Nullable()
                .WithColumn("Dimensao2").AsString(8).Nullable()
                .WithColumn("Dimensao3").AsString(8).Nullable()
                .WithColumn("Dimensao4").AsString(8).Nullable()
                .WithColumn("Dimensao5").AsString(8).Nullable();



        }

        public override void Down()
        {
            // Drops ParcelasDoPagamento before Pagamento, the reverse of the creation order. The
            // INFORMATION_SCHEMA check keeps a repeated or partial rollback from failing on a
            // table that is already gone. On other databases IfDatabase skips both statements, so
            // the tables remain.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = '" + ParcelasDoPagamentoTable + "' AND TABLE_SCHEMA = 'dbo') drop table dbo." + ParcelasDoPagamentoTable + "; ");
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = '" + PagamentoTable + "' AND TABLE_SCHEMA = 'dbo') drop table dbo." + PagamentoTable + "; ");


        }
    }
}
