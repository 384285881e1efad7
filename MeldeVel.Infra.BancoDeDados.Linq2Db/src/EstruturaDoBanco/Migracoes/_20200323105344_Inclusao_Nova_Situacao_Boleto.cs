/*
 * Migration that inserts status 8, Estorno, into the BoletoSituacao table. Each dictionary key is
 * written as an explicit Id next to its description.
 */
using System.Collections.Generic;
using FluentMigrator;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200323105344, "Inclusão da Situação [Estrono] na Tabela de Situção de Boleto")]
	public class _20200323105344_Inclusao_Nova_Situacao_Boleto : Migration
	{
		/// <summary>
		/// The field is internal and static, so other code in the assembly can read the prefixed
		/// table name without creating this migration.
		/// </summary>
		internal static readonly string TabelaDeBoletoSituacao = PrefixoDeTabela("BoletoSituacao");
		private readonly Dictionary<int, string> _situacoes = new Dictionary<int, string>
		{
			[8] = "Estorno"
		};

		public override void Up()
		{
			// One row is inserted for each dictionary entry, with Id 8 and Descricao "Estorno". If
			// the table already holds Id 8, the insert fails.
			foreach (var kvp in _situacoes)
			{
				Insert.IntoTable(TabelaDeBoletoSituacao)
					.Row(new { Id = kvp.Key, Descricao = kvp.Value });
			}
		}

		public override void Down()
		{
		}

	}
}
