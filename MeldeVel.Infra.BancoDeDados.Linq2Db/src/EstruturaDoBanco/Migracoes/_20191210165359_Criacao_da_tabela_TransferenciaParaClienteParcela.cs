/*
 * Migration that adds the TransferenciaParaClienteParcela table under the table prefix. Up builds
 * it with an identity integer Id as primary key and every other column nullable. Down drops the
 * whole table, so rolling back loses any rows stored in it. Both methods use the same prefixed
 * name from _nomeDaTabela, so the table they act on is always the same.
 */
#region Articulações

using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

#endregion Articulações

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20191210165359, "Criacao da Tabela TransferenciaParaClienteParcela")]
	public class _20191210165359_Criacao_da_tabela_TransferenciaParaClienteParcela : Migration
	{
		/// <summary>
		/// The prefix comes from PrefixoDeTabela, and the primary key name is built from it too:
		/// for a prefixed name T the key is PK_T.
		/// </summary>
		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaParaClienteParcela");

		public override void Up()
		{
			// Observacao is the only column made with AsAnsiString, up to 4000 characters; the
			// other text columns use AsString with their own lengths.
			Create.Table(_nomeDaTabela)
				.WithColumn("Id").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}").Identity()
				.WithColumn("NumeroInterno").AsInt32().Nullable()
				.WithColumn("NumeroManual").AsInt32().Nullable()
				.WithColumn("NumeroNota").AsInt32().Nullable()
				.WithColumn("CodigoDoTipoDeDocumento").AsInt32().Nullable()

				.WithColumn("DescricaoTipoDeDocumento").AsString(20).Nullable()
				.WithColumn("CodigoCliente").AsString(25).Nullable()
				.WithColumn("NomeCliente").AsString(150).Nullable()
				.WithColumn("DataLancamento").AsDateTime().Nullable()
				.WithColumn("DataVencimento").AsDateTime().Nullable()
				.WithColumn("DataDocumento").AsDateTime().Nullable()

				.WithColumn("TotalNota").AsDecimal().Nullable()
				.WithColumn("NumeroDaParcela").AsInt32().Nullable()
				.WithColumn("ValorParcela").AsDecimal().Nullable()
				.WithColumn("SaldoParcela").AsDecimal().Nullable()
				.WithColumn("TotalAPagar").AsDecimal().Nullable()
				.WithColumn("CodigoDaFilial").AsInt32().Nullable()

				.WithColumn("CodigoDoStatusDaParcela").AsString(15).Nullable()
				.WithColumn("Observacao").AsAnsiString(4000).Nullable()
				.WithColumn("Projeto").AsString(25).Nullable()
				.WithColumn("TaxaMoeda").AsDecimal().Nullable()
				.WithColumn("Moeda").AsString(25).Nullable()
				.WithColumn("TransferenciaId").AsInt32().Nullable();
		}

		public override void Down()
		{
			Delete.Table(_nomeDaTabela);
		}
	}
}
