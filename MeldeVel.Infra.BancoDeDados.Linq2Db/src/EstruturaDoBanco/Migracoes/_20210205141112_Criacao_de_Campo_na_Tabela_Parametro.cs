/*
 * Adds the boolean column NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras to Parametro only when
 * it is absent, and on rollback drops it only when present, so both directions tolerate a schema
 * already in the target state.
 */
using FluentMigrator;
using FluentMigrator.Runner;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{	
	[Migration(20210205141112, "Criação do Campo [NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras] na tabela Parametro")]
	public class _20210205141112_Criacao_de_Campo_na_Tabela_Parametro : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
		public override void Up()
		{
			var tipoDeBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
			// The default is false as a raw literal for HANA and 0 elsewhere, as in the other
			// boolean columns.
			var valorDefault = tipoDeBanco.EhHana ? (object)RawSql.Insert("false") : 0;
			if (!Schema.Table(_nomeDaTabela).Column("NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras").Exists())
				Create.Column("NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorDefault);
		}
		public override void Down()
		{
			// This mirrors the check in Up: rollback skips the delete when the column is already
			// gone.
			if (Schema.Table(_nomeDaTabela).Column("NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras").Exists())
				Delete.Column("NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras").FromTable(_nomeDaTabela);
		}
	}
}
