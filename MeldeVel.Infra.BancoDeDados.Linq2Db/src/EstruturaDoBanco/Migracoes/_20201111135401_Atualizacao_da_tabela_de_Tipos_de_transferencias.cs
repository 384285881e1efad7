/*
 * Rewrites the descriptions of two existing transfer-type rows, matching each row by its Codigo
 * and setting the text held in the dictionary below. Up walks the dictionary and queues one update
 * per entry. Rows whose code is absent are left untouched, and no row is inserted.
 */
using System.Collections.Generic;
using FluentMigrator;

using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201111135401, "Atualização de dados na Tabela [TiposDeTransferencia]")]
	public class _20201111135401_Atualizacao_da_tabela_de_Tipos_de_transferencias : FluentMigrator.Migration
	{
		/// <summary>
		/// The table name is built once through the shared prefix helper, so the update targets the
		/// same prefixed table as the rest of the schema.
		/// </summary>
		public static string NomeDaTabelaTiposDeTransferencias = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransferencia");
		/// <summary>
		/// Keys are enum values cast to short to match Codigo, so changing the enum
		/// values changes which rows get updated.
		/// </summary>
		private readonly Dictionary<short, string> _listaDeTransferencias = new Dictionary<short, string>
		                                                         {
			                                                         {
				                                                         (short)TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco
			                                                       , "PIX Transf. Próprio Banco"
		                                                         },
			                                                         {
				                                                         (short)TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco
			                                                       , "PIX Transf. Outro Banco"
		                                                         }
		                                                         };
		
		public override void Up()
		{
			// Codigo is also written in Set, to the same value it is matched on, so only Descricao
			// actually changes on each matched row.
			foreach (var novo in _listaDeTransferencias)
				Update.Table(NomeDaTabelaTiposDeTransferencias).Set(new {Codigo = novo.Key, Descricao = novo.Value}).Where(new {Codigo = novo.Key});
		}
		/// <summary>
		/// Rollback does nothing, so the new descriptions remain.
		/// </summary>
		public override void Down() {}
	}
}
