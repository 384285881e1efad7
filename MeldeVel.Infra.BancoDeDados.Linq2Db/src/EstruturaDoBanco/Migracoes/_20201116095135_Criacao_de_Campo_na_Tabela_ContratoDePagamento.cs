/*
 * Adds the nullable boolean column NaoImportarLotesDdaDeFiliaisNaoCadastradas to
 * ContratoDePagamento, picks the default literal by database type, and removes the column on
 * rollback.
 */
using FluentMigrator;
using FluentMigrator.Runner;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201116095135, "Criacao do Campo [NaoImportarLotesDdaDeFiliaisNaoCadastradas] na TabelaContratoDePagamento")]
	public class _20201116095135_Criacao_de_Campo_na_Tabela_ContratoDePagamento : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

		public override void Up()
		{

			// The connection type is resolved at run time from DefaultKernelBaseForDb, with this
			// migration passed in.
			var tipoDeBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
			// On HANA the default is the raw SQL literal false, emitted unquoted, and every other
			// database gets the number 0.
			var valorDefault = tipoDeBanco.EhHana ? (object)RawSql.Insert("false") : 0;

			Alter.Table(_nomeDaTabela)
				.AddColumn("NaoImportarLotesDdaDeFiliaisNaoCadastradas").AsBoolean()
				.Nullable().WithDefaultValue(valorDefault);
		}

		public override void Down()
		{
			Delete.Column("NaoImportarLotesDdaDeFiliaisNaoCadastradas").FromTable(_nomeDaTabela);
		}
	}
}
