/*
 * Adds the nullable boolean column ConcatenarDescricaoHistoricoComplamentoExtrato to
 * ExtratoConfiguracao with a database-specific false default, and drops it on rollback.
 */
using FluentMigrator;
using FluentMigrator.Runner;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20210126122720, "Criacao de Campo [ConcatenarDescricaoHistoricoComplamentoExtrato] na Tabela ExtratoConfiguracao")]
	public class _20210126122720_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

		public override void Up()
		{
			// Resolved at run time so that the default literal matches the target database.
			var tipoDeBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
			// HANA receives the unquoted SQL literal false through RawSql.Insert, and other
			// databases receive 0.
			var valorDefault = tipoDeBanco.EhHana ? (object)RawSql.Insert("false") : 0;

			Create.Column("ConcatenarDescricaoHistoricoComplamentoExtrato").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorDefault);
		}

		public override void Down()
		{
			// Removes the column together with its stored values.
			Delete.Column("ConcatenarDescricaoHistoricoComplamentoExtrato").FromTable(_nomeDaTabela);
		}

	}
}
