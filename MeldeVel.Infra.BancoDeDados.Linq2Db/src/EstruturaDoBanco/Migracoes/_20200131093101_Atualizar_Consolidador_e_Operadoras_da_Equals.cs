/*
 * Migration that rewrites the stored settings of consolidator 012, Equals, in
 * ConsolidadorDeCartao. Up runs one UPDATE for each dictionary entry, matching rows by Codigo.
 */
using System.Collections.Generic;

using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200131093101, "Atualizar o Consolidador [012 - Equals] de Cartao de Credito")]
	public class _20200131093101_Atualizar_Consolidador_e_Operadoras_da_Equals : Migration
	{
		private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

		/// <summary>
		/// These values replace the TipoDeComunicacao, TipoDeAutenticacao and TemLayout columns of
		/// the matched row.
		/// </summary>
		private readonly int _tipoDeComunicacaArquivoTexto = 0;
		private readonly int _tipoDeAutenticacaoNenhuma = 0;

		/// <summary>
		/// Tipo here is 2, not the 1 used for the LinxPay consolidator.
		/// </summary>
		private readonly int _tipoDeConsolidadorAdquirente = 2;
		private readonly int _temLayoutProprio = 1;

		readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
		{
			["012"] = "Equals",
		};

		public override void Up()
		{
			foreach (var keyValues in _listaDeConsolidadores)
			{
				// Codigo is set to the same key it is matched on, so the code stays the same. If
				// no row has Codigo 012, nothing is changed and no row is created.
				Update.Table(_nomeDaTabelaConsolidadorDeCartao)
					.Set(new { Codigo = keyValues.Key, Nome = keyValues.Value, Tipo = _tipoDeConsolidadorAdquirente, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaArquivoTexto, TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma })
					.Where(new { Codigo = keyValues.Key });
			}
		}

		public override void Down()
		{
		}
	}
}
