/*
 * Sets the CodigoBarras and LinhaDigitavel columns of BoletoComplemento to nullable strings of 254
 * characters.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201113120601, "Alteração do Tamanho dos campos [CodigoBarras,LinhaDigitavel] Na tabela BoletoComplemento")]
	public class _20201113120601_Alteracao_Tamanho_de_Campo_na_Tabela_BoletoComplemento : FluentMigrator.Migration
	{
		/// <summary>
		/// The table name is resolved once per instance and shared by both alterations.
		/// </summary>
		private readonly string _nomeDaTabelaBoletoComplemento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
		
		public override void Up()
		{
			// Each column is altered separately, and each keeps Nullable because Alter.Column
			// restates the full definition.
			Alter.Column("CodigoBarras").OnTable(_nomeDaTabelaBoletoComplemento).AsString(254).Nullable();
			Alter.Column("LinhaDigitavel").OnTable(_nomeDaTabelaBoletoComplemento).AsString(254).Nullable();
		}

		public override void Down() { }
	}
}
