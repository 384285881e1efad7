/*
 * Widens CodigoDoBanco in ConfiguracaoDeBanco to a string column of length 5.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20230103085733, "Alteração do Tamanho do campo CodigoDoBanco de 3 para 5 na tabela ConfiguracaoDeBanco")]
	public class _20230103085733_Alteracao_Tamanho_campo_na_tabela_de_configuracao_de_banco : Migration 
	{
		public static string _nomeDaTabela = "ConfiguracaoDeBanco".PrefixoDeTabela();

		public override void Up()
		{
			Alter.Column("CodigoDoBanco").OnTable(_nomeDaTabela).AsString(5);
		}
		/// <summary>
		/// Down makes no change, so rolling back past this version leaves the column at length 5.
		/// </summary>
		public override void Down()
		{

		}
	}
}
