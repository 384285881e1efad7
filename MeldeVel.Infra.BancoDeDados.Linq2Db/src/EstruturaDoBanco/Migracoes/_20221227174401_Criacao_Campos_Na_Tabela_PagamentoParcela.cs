/*
 * Adds the nullable columns PorcentagemDesconto (decimal) and ItemDeFormulario (integer) to
 * PagamentoParcela, so existing rows get null in both; Down removes the same two columns.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20221227174401, "Criação de Campos [PorcentagemDesconto,ItemDeFormulario] na Tabela PagamentoParcela")]
	public class _20221227174401_Criacao_Campos_Na_Tabela_PagamentoParcela : Migration
	{
		private readonly string _nomeDaTabela = "PagamentoParcela".PrefixoDeTabela();
		public override void Up()
		{
			Alter.Table(_nomeDaTabela)
				 .AddColumn("PorcentagemDesconto").AsDecimal().Nullable();

			Alter.Table(_nomeDaTabela)
				 .AddColumn("ItemDeFormulario").AsInt32().Nullable();
		}
		public override void Down()
		{
			// Both deletes use the same prefixed name that Up altered.
			Delete.Column("PorcentagemDesconto").FromTable(_nomeDaTabela);
			Delete.Column("ItemDeFormulario").FromTable(_nomeDaTabela);
		}
	}
}
