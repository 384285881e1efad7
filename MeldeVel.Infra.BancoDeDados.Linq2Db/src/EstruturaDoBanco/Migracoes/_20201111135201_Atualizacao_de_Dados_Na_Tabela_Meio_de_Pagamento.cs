/*
 * Rewrites the descriptions of the two PIX payment methods in the MeiosDePagamento table, matching
 * each row by its code. Down does nothing.
 */
using System.Collections.Generic;
using FluentMigrator;

using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	/// <summary>
	/// The version number identifies this migration in FluentMigrator's version table. Changing it
	/// causes the updates to run again.
	/// </summary>
	[Migration(20201111135201, "Atualizacao de Meios de Pagamento [Pix Transferencia,Pix Qr Code] na Tabela MeiosDePagamento")]
	public class _20201111135201_Atualizacao_de_Dados_Na_Tabela_Meio_de_Pagamento : FluentMigrator.Migration
	{
		/// <summary>
		/// This name goes through PrefixoDeTabela, so the update targets the prefixed table.
		/// </summary>
		private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");
		/// <summary>
		/// Keys are enum values cast to int, so renumbering TiposDeMeioPagamento would point these
		/// updates at different rows.
		/// </summary>
		private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento = new Dictionary<int, string>
		                                                                         {
			                                                                         {
				                                                                         (int)TiposDeMeioPagamento.PixTransferencia
			                                                                       , "PIX Transferência"
		                                                                         },
			                                                                         {
				                                                                         (int)TiposDeMeioPagamento.PixQrCode
			                                                                       , "PIX Qr Code"
		                                                                         }
		                                                                         };
		
		public override void Up()
		{
			// Codigo is set to the same value the Where filters on, so only Descricao changes. If
			// no row with that code exists, the update affects nothing and no row is added.
			foreach (var novo in _listaDeNovosMeiosDePagamento)
				Update.Table(_nomeDaTabela).Set(new {Codigo = novo.Key, Descricao = novo.Value}).Where(new {Codigo = novo.Key});
		}
		/// <summary>
		/// Left empty, so a rollback keeps the descriptions that Up wrote.
		/// </summary>
		public override void Down() {}
	}
}
