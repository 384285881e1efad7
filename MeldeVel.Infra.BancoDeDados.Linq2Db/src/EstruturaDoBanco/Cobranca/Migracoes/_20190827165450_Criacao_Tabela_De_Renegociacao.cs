/*
 * Defines a FluentMigrator migration that creates the renegotiation table when applied and drops
 * it when rolled back. Up and Down both use the same table name, which is held in one field and
 * built by applying PrefixoDaCobranca to "Renegociacao".
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number and records the ones already
    /// applied, so changing it would make this migration run again or in a different order.
    /// </summary>
    [Migration(20190827165450, "Criação tabela Renegociacao")]
    public class _20190827165450_Criacao_Tabela_De_Renegociacao : Migration
    {
        /// <summary>
        /// Computed once per instance so that Up and Down act on exactly the same table name.
        /// </summary>
        private readonly string _nomeDaTabela = "Renegociacao".PrefixoDaCobranca();

        public _20190827165450_Criacao_Tabela_De_Renegociacao()
        {
        }

        public override void Up()
        {
            // Codigo is the only non-nullable column: an auto-increment primary key whose
            // constraint is named "PK_", then the table name, then "_Id". Every other column
            // accepts null.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("EmpresaId").AsInt32().Nullable()
                .WithColumn("CodigoParceiro").AsAnsiString(80).Nullable()
                .WithColumn("NomeParceiro").AsAnsiString(150).Nullable()
                .WithColumn("Data").AsDateTime().Nullable()
                .WithColumn("DataVencimentoProposta").AsDateTime().Nullable()
                .WithColumn("FormaDePagamento").AsAnsiString(100).Nullable()
                .WithColumn("DocumentoId").AsInt32().Nullable()

                .WithColumn("ValorTotalParcelas").AsDecimal().Nullable()
                .WithColumn("ValorTotalRenegociado").AsDecimal().Nullable()
                .WithColumn("QuantidadeParcela").AsInt32().Nullable()

                .WithColumn("PercentualTaxa").AsDecimal().Nullable()
                .WithColumn("PercentualMulta").AsDecimal().Nullable()
                .WithColumn("PercentualJuros").AsDecimal().Nullable()
                .WithColumn("PercentualDesconto").AsDecimal().Nullable()

                .WithColumn("ValorTotalTaxa").AsDecimal().Nullable()
                .WithColumn("ValorTotalMulta").AsDecimal().Nullable()
                .WithColumn("ValorTotalJuros").AsDecimal().Nullable()
                .WithColumn("ValorTotalDesconto").AsDecimal().Nullable()

                .WithColumn("Observacao").AsAnsiString(4000).Nullable()

                .WithColumn("QuantidadeAssinaturas").AsInt32().Nullable()

                .WithColumn("CodigoContaAReceber").AsInt32().Nullable()

                .WithColumn("StatusId").AsInt32().Nullable()

                .WithColumn("ReconciliacaoId").AsInt32().Nullable()
                ;
        }

        /// <summary>
        /// Drops the whole table, so any rows it holds are lost when this migration is rolled back.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
