/*
 * Creates, through FluentMigrator, a cobrança-prefixed table with one row per renegotiated
 * installment, holding partner, document, amount, percentage, date and payment-slip columns. The
 * runner calls Up when this migration's version is not yet recorded and calls Down when rolling
 * back past it. Both methods read the same table-name field, so Down drops the table that Up
 * created. Only the identity key is required; every other column accepts null. No foreign key is
 * declared, so the database does not check RenegociacaoId or ParcelaId.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190827172130, description: "Criação da tabela de RenegociacaoParcela")]
    public class _20190827172130_Criacao_Da_Tabela_De_Renegociacao_Parcela : Migration
    {
        /// <summary>
        /// The name is computed once per instance from the prefix helper. Change it here rather
        /// than in Up or Down, so that the two keep acting on the same table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParcela");

        public override void Up()
        {
            // No decimal column gives a precision or scale, so the generator's default applies.
            // The AnsiString columns are non-Unicode with the lengths shown.
            Create
               .Table(_nomeDaTabela)
               .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
               .WithColumn("FilialId").AsInt32().Nullable()
               .WithColumn("CodigoParceiro").AsAnsiString(100).Nullable()
               .WithColumn("NomeParceiro").AsAnsiString(150).Nullable()
               .WithColumn("TipoDocumento").AsInt32().Nullable()
               .WithColumn("DocumentoId").AsInt32().Nullable()
               .WithColumn("SerialDaNf").AsInt32().Nullable()
               .WithColumn("ValorParcela").AsDecimal().Nullable()
               .WithColumn("ValorTaxa").AsDecimal().Nullable()
               .WithColumn("ValorMulta").AsDecimal().Nullable()
               .WithColumn("ValorJuros").AsDecimal().Nullable()
               .WithColumn("ValorTotal").AsDecimal().Nullable()
               .WithColumn("ValorDesconto").AsDecimal().Nullable()
               .WithColumn("PercentualTaxa").AsDecimal().Nullable()
               .WithColumn("PercentualMulta").AsDecimal().Nullable()
               .WithColumn("PercentualJuros").AsDecimal().Nullable()
               .WithColumn("PercentualDesconto").AsDecimal().Nullable()
               .WithColumn("ParcelaId").AsInt32().Nullable()
               .WithColumn("DataDocumento").AsDateTime().Nullable()
               .WithColumn("DataVencimento").AsDateTime().Nullable()
               .WithColumn("QuantidadeDiasAtraso").AsInt32().Nullable()
               .WithColumn("FormaDePagamento").AsAnsiString(15).Nullable()
               .WithColumn("EmpresaId").AsInt32().Nullable()
               .WithColumn("ContratoId").AsInt32().Nullable()
               .WithColumn("NossoNumero").AsAnsiString(200).Nullable()
               .WithColumn("LinhaDigitavel").AsAnsiString(254).Nullable()
               .WithColumn("RenegociacaoId").AsInt32().Nullable()
               ;
        }

        public override void Down()
        {
            // Dropping the table also discards every renegotiated installment stored in it.
            Delete.Table(_nomeDaTabela);
        }
    }
}
