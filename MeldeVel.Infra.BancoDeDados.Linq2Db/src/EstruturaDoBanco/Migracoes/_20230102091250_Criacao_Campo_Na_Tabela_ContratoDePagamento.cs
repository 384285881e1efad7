/*
 * Adds a nullable boolean NaoExibirPdfComprovanteAoEmitir to ContratoDePagamento, with a default
 * chosen by database type; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20230102091250, "Criação do Campo [NaoExibirPdfComprovanteAoEmitir] na Tabela ContratoDePagamento")]
	public class _20230102091250_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
	{

		private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();
		public override void Up()
		{
			var tiposDeConexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();
			// When EhHana is true, the default is the unquoted SQL literal false via
			// RawSql.Insert; otherwise it is the number 0. Either way the default is false.
			object valorPadrao = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

			Create.Column("NaoExibirPdfComprovanteAoEmitir").OnTable(_nomeDaTabela)
				.AsBoolean()
				.WithDefaultValue(valorPadrao)
				.Nullable()
				;
		}
		public override void Down()
		{
			Delete.Column("NaoExibirPdfComprovanteAoEmitir").FromTable(_nomeDaTabela);
		}
	}
}
