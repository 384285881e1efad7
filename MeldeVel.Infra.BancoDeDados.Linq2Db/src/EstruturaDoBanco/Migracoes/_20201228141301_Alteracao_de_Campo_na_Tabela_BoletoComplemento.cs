/*
 * Widens the nullable NossoNumeroBanco string column in BoletoComplemento from 15 to 20
 * characters, and Down shrinks it back.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201228141301, "Alteração do Tamanho do campo [NossoNumeroBanco] na tabela BoletoComplemento")]
	public class _20201228141301_Alteracao_de_Campo_na_Tabela_BoletoComplemento : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabelaBoletoComplemento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
		
		public override void Up()
		{
			// Nullable is repeated because Alter.Column replaces the whole column definition.
			Alter.Column("NossoNumeroBanco").OnTable(_nomeDaTabelaBoletoComplemento).AsString(20)
			     .Nullable();
		}

		public override void Down()
		{
			// Values longer than 15 characters written after Up will not fit once this runs.
			Alter.Column("NossoNumeroBanco").OnTable(_nomeDaTabelaBoletoComplemento).AsString(15)
			     .Nullable();
		}
	}
}
