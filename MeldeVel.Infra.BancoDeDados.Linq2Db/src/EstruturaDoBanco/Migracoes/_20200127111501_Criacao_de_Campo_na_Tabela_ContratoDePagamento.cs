/*
 * Migration that adds the boolean column PermitirPagamentoRetroativo to ContratoDePagamento, and
 * Down removes it. The default is chosen for each provider in the same way as for
 * NaoGerarSegmentoB.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200127111501, "Criação do Campo [PermitirPagamentoRetroativo] na Tabela ContratoDePagamento")]
	public class _20200127111501_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
	{
		private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

		public override void Up()
		{
			var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
			// RawSql.Insert puts the word false into the SQL as it stands for HANA. Other
			// providers get 0 as an ordinary parameter value.
			var fieldValue = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;
			Create.Column("PermitirPagamentoRetroativo").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(fieldValue);
		}

		public override void Down()
		{
			Delete.Column("PermitirPagamentoRetroativo").FromTable(_nomeDaTabela);
		}

	}
}
