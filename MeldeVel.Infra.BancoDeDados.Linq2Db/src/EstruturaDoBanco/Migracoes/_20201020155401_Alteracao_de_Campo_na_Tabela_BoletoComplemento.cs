/*
 * Widens the nullable QrCodePix string column of the BoletoComplemento table from 1000 to 4000
 * characters, and narrows it back on rollback.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201020155401, "Alteração do Tamanho do campo [QrCodePix] na tabela BoletoComplemento")]
	public class _20201020155401_Alteracao_de_Campo_na_Tabela_BoletoComplemento : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabelaBoletoComplemento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
		
		public override void Up()
		{
			// The type and nullability are both restated because Alter.Column replaces the whole
			// column definition.
			Alter.Column("QrCodePix").OnTable(_nomeDaTabelaBoletoComplemento).AsString(4000)
			     .Nullable();
		}

		public override void Down()
		{
			// Restores the length of 1000, so longer values stored after Up no longer fit.
			Alter.Column("QrCodePix").OnTable(_nomeDaTabelaBoletoComplemento).AsString(1000)
			     .Nullable();
		}
	}
}
