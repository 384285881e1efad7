/*
 * Rewrites the description of existing rows in the prefixed MeiosDePagamento table. A dictionary
 * pairs each payment-method code with its new text, and Up issues one UPDATE per entry, matched on
 * Codigo. Rows are only updated, never inserted.
 */
using System.Collections.Generic;
using FluentMigrator;

using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	/// <summary>
	/// The description mentions TiposDeTransferencia, but this migration updates the
	/// MeiosDePagamento table.
	/// </summary>
	[Migration(20210121165622, "Atualização de dados na Tabela [TiposDeTransferencia]")]
	public class _20210121165622_Atualizacao_da_tabela_de_Tipos_de_Meio_de_Pagamento : FluentMigrator.Migration
	{
		private readonly string _nomeDaTabelaDeTipoDeMeioDePagamento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");

		/// <summary>
		/// Keys are the enum members cast to short, so each entry targets the row whose Codigo
		/// equals that enum value; every added entry yields one more update.
		/// </summary>
		private readonly Dictionary<short, string> _listaDeTransferencias = new Dictionary<short, string>
		                                                                    {
			                                                                    {
				                                                                    (short) TiposDeMeioPagamento.TributoSemCodigoDeBarras
			                                                                  , "Tributos sem Código de Barras"
		                                                                    },
		                                                                    };
		
		public override void Up()
		{
			// Codigo is written back with its own value, so only Descricao actually changes; if no
			// row has the code, the update matches nothing and no row is created.
			foreach (var novo in _listaDeTransferencias)
				Update.Table(_nomeDaTabelaDeTipoDeMeioDePagamento).Set(new {Codigo = novo.Key, Descricao = novo.Value}).Where(new {Codigo = novo.Key});
		}
		/// <summary>
		/// Rollback leaves the description in place.
		/// </summary>
		public override void Down() {}
	}
}
