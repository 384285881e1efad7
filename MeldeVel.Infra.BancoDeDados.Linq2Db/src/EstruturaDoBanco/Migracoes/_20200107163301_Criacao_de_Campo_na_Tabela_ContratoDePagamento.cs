/*
 * Migration that adds the boolean column NaoGerarSegmentoB to ContratoDePagamento, and Down
 * removes it again. The default value is written in the dialect of the connected database.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200107163301, "Criação do Campo [NaoGerarSegmentoB] na Tabela ContratoDePagamento")]
	public class _20200107163301_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
	{
		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

		public override void Up()
		{
			// The connection type is looked up at run time, because the default literal depends on
			// whether the target is HANA.
			var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
			// HANA gets the raw, unquoted keyword false, and any other provider gets the integer
			// 0. Unlike the Parametro and ExtratoConfiguracao columns, this column does not call
			// Nullable().
			var fieldValue = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;
			Create.Column("NaoGerarSegmentoB").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(fieldValue);
		}

		public override void Down()
		{
			Delete.Column("NaoGerarSegmentoB").FromTable(_nomeDaTabela);
		}

	}
}
