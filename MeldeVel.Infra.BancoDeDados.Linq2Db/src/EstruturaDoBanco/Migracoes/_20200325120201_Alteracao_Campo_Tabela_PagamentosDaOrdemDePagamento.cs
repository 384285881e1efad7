/*
 * Migration that widens NumeroDoDocumento in PagamentosDaOrdemDePagamento to a nullable string of
 * 30 characters.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200325120201, "Alteração do Tamanho do Campo [NumeroDoDocumento] na Tabela PagamentosDaOrdemDePagamento")]
	public class _20200325120201_Alteracao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
	{

		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

		public override void Up()
		{
			// Alter.Column sets the column's whole definition again, so the type, the length of 30
			// and the nullability all have to be given here.
			Alter.Column("NumeroDoDocumento").OnTable(_nomeDaTabela).AsString(30).Nullable();
		}

		public override void Down()
		{
		}

	}
}
