/*
 * Migration that adds a nullable boolean column to ExtratoConfiguracao. Its default depends on the
 * provider, and Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200325170001, "Criacao de Campo [PermitirAlteracaoNoProcessamento] na Tabela ExtratoConfiguracao")]
	public class _20200325170001_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao : Migration
	{
		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

		public override void Up()
		{
			var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
			// HANA gets false, and other providers get 0.
			var fieldValue = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;
			// The column actually created is PermitirAlterarOperacaoNoProcessamento, not the name
			// in the attribute text. Down must use this same literal to remove it.
			Create.Column("PermitirAlterarOperacaoNoProcessamento").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(fieldValue);
		}

		public override void Down()
		{
			Delete.Column("PermitirAlterarOperacaoNoProcessamento").FromTable(_nomeDaTabela);
		}

	}
}
