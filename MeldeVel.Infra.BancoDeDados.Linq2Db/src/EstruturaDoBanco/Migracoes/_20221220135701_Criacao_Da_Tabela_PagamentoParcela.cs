/*
 * Creates the PagamentoParcela table of nullable installment columns (document, partner, dates,
 * amounts, fees, foreign-currency totals, dimensions, barcode data) and drops it on rollback. The
 * table name is built once and shared by Up, Down and the primary-key name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	/// <summary>
	/// This version number orders the migration before 20221227174401, which adds columns to this
	/// same table and so needs it to exist first.
	/// </summary>
	[Migration(20221220135701, "Criação da Tabela PagamentoParcela")]
	public class _20221220135701_Criacao_Da_Tabela_PagamentoParcela : Migration
	{
		/// <summary>
		/// Up, Down and the key name all read this one value, so Down always drops the table that
		/// Up created.
		/// </summary>
		private readonly string _nomeDaTabela = "PagamentoParcela".PrefixoDeTabela();

		public override void Up()
		{
			// Only Codigo is non-null. It is the identity primary key, so the database assigns it
			// on insert. AsDecimal with no arguments leaves precision and scale to the generator's
			// default for the target database.
			Create.Table(_nomeDaTabela)
				.WithColumn("Codigo").AsInt64().PrimaryKey("PK_" + _nomeDaTabela).Identity()
				.WithColumn("PagamentoCodigo").AsInt64().Nullable()
				.WithColumn("TipoDocumento").AsInt32().Nullable()
				.WithColumn("DocumentoId").AsInt32().Nullable()
				.WithColumn("ParcelaId").AsInt32().Nullable()
				.WithColumn("NumeroNota").AsString(30).Nullable()
				.WithColumn("SerieStr").AsString(10).Nullable()
				.WithColumn("ParceiroCodigo").AsString(30).Nullable()
				.WithColumn("ParceiroNome").AsString(100).Nullable()
				.WithColumn("DataDocumento").AsDateTime().Nullable()
				.WithColumn("DataLancamento").AsDateTime().Nullable()
				.WithColumn("DataVencimento").AsDateTime().Nullable()
				.WithColumn("FormaPagamento").AsString(100).Nullable()
				.WithColumn("CondicaoPagamento").AsString(100).Nullable()
				.WithColumn("PercentualParcela").AsDecimal().Nullable()
				.WithColumn("ValorParcela").AsDecimal().Nullable()
				.WithColumn("ValorPago").AsDecimal().Nullable()
				.WithColumn("FilialId").AsInt32().Nullable()
				.WithColumn("TotalAPagar").AsDecimal().Nullable()
				.WithColumn("ValorDoDesconto").AsDecimal().Nullable()
				.WithColumn("PorcentagemMulta").AsDecimal().Nullable()
				.WithColumn("ValorMulta").AsDecimal().Nullable()
				.WithColumn("PorcentagemJurosMora").AsDecimal().Nullable()
				.WithColumn("TipoJuros").AsInt32().Nullable()
				.WithColumn("ValorTotalJurosMora").AsDecimal().Nullable()
				.WithColumn("TotalDoPagamento").AsDecimal().Nullable()
				.WithColumn("ValorDoImpostoRetido").AsDecimal().Nullable()
				.WithColumn("PercentualDescontoMoedaEstrangeira").AsDecimal().Nullable()
				.WithColumn("ValorDescontoMoedaEstrangeira").AsDecimal().Nullable()
				.WithColumn("TotalMoedaEstrangeira").AsDecimal().Nullable()
				.WithColumn("Projeto").AsString(30).Nullable()
				.WithColumn("Dimensao1").AsString(30).Nullable()
				.WithColumn("Dimensao2").AsString(30).Nullable()
				.WithColumn("Dimensao3").AsString(30).Nullable()
				.WithColumn("Dimensao4").AsString(30).Nullable()
				.WithColumn("Dimensao5").AsString(30).Nullable()
				.WithColumn("ObervacoesDoDiario").AsString(250).Nullable()
				.WithColumn("ChaveDeAcesso").AsString(100).Nullable()
				.WithColumn("CodigoDeBarras").AsString(100).Nullable()
				.WithColumn("LinhaDigitavel").AsString(100).Nullable()
				.WithColumn("TipoImposto").AsInt32().Nullable()
			;
		}

		public override void Down()
		{
			// Dropping the table also discards its rows and any columns that later migrations
			// added.
			Delete.Table(_nomeDaTabela);
		}
	}
}
