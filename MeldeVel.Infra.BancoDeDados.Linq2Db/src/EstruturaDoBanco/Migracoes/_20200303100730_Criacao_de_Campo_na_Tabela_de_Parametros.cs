/*
 * Migration that adds the nullable boolean column SugerirDescontoPorInstrucao to the Parametro
 * table, and Down removes it. Up gives the column a default that fits the provider.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200303100730, "Criação de Campo [SugerirDescontoPorInstrucao] na Tabela Parâmetros Gerais")]
	public class _20200303100730_Criacao_de_Campo_na_Tabela_de_Parametros : Migration
	{
		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

		public override void Up()
		{
			var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
			// For HANA the default is the raw keyword false, and for other providers it is 0. The
			// check is made when the migration runs, not when the class is built.
			var fieldValue = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;
			Create.Column("SugerirDescontoPorInstrucao").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(fieldValue);
		}

		public override void Down()
		{
			Delete.Column("SugerirDescontoPorInstrucao").FromTable(_nomeDaTabela);
		}

	}
}
