/*
 * Adds the nullable ComplementoDocumento text column to the prefixed ExtratoProcessamentoLinha
 * table, and removes it again on rollback.
 */
using FluentMigrator;
using FluentMigrator.Runner;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	/// <summary>
	/// FluentMigrator orders migrations by this number and runs Up only for numbers not yet
	/// applied.
	/// </summary>
	[Migration(20210128084610, "Criação dos Campos [ComplementoDocumento] na Tabela ExtratoProcessamentoLinha")]
	public class _20210128084610_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

		public override void Up()
		{
			// ANSI (non-Unicode) string of 150 characters, so characters outside the code page may
			// not be stored faithfully.
			Create.Column("ComplementoDocumento").OnTable(_nomeDaTabela).AsAnsiString(150).Nullable();
		}
		public override void Down()
		{
			Delete.Column("ComplementoDocumento").FromTable(_nomeDaTabela);
		}

	}
}
