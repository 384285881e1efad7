/*
 * Migration that registers the LinxPay card consolidator and its card operators. Up first inserts
 * one ConsolidadorDeCartao row for each entry of _listaDeConsolidadores. It then inserts one
 * OperadorasDeCartao row for each inner entry of _listaDeConsolidadoresComOperadoras, tagged with
 * the outer consolidator code. Down walks the same two dictionaries and deletes rows whose column
 * values match the ones inserted.
 */
using System.Collections.Generic;

using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200128140501, "Cadastro do Novo Consolidador [013 - LinxPay] de Cartao de Credito")]
	public class _20200128140501_Cadastrar_Consolidador_e_Operadoras_da_LinxPay : Migration
	{
		private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
		private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

		/// <summary>
		/// These four integer fields go unchanged into every consolidator row, both when inserting
		/// it and when matching it for deletion.
		/// </summary>
		private readonly int _tipoDeComunicacaArquivoTexto = 0;
		private readonly int _tipoDeAutenticacaoNenhuma = 0;

		private readonly int _tipoDeConsolidadorAdquirente = 1;
		private readonly int _temLayoutProprio = 1;

		readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
		{
			["013"] = "LinxPay"
		};


		/// <summary>
		/// The outer key is the consolidator code, and it must match a key in
		/// _listaDeConsolidadores. Each inner entry maps an operator code to its padded name. With
		/// the data shown, one row is inserted: ConsolidadorCodigo "013", Codigo "013", Nome
		/// "LinxPay" padded with spaces.
		/// </summary>
		readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
		{
			["013"] = new Dictionary<string, string>
				{
					// Codigo Operadora Cartao, Codigo Adquirente, Nome Operadora Cartao (Deve ter 25 Caracteres | Fixo)
					["013"] = "LinxPay                  ",
				}
		};

		public override void Up()
		{
			foreach (var keyValues in _listaDeConsolidadores)
			{
				Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
					.Row(new { Codigo = keyValues.Key, Nome = keyValues.Value, Tipo = _tipoDeConsolidadorAdquirente, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaArquivoTexto, TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma });
			}

			// The operator rows are inserted after the consolidator rows, so that the consolidator
			// code they refer to already exists.
			foreach (var keyValuesConsolidadores in _listaDeConsolidadoresComOperadoras)
			{
				foreach (var keyValuesOperadores in keyValuesConsolidadores.Value)
				{
					Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
						.Row(new { ConsolidadorCodigo = keyValuesConsolidadores.Key, Codigo = keyValuesOperadores.Key, Nome = keyValuesOperadores.Value });
				}
			}
		}

		public override void Down()
		{
			foreach (var keyValues in _listaDeConsolidadores)
			{
				// Delete.Row matches on every listed property. A row whose Nome, Tipo or other
				// column has changed since Up ran is not removed.
				Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
					.Row(new { Codigo = keyValues.Key, Nome = keyValues.Value, Tipo = _tipoDeConsolidadorAdquirente, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaArquivoTexto, TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma });
			}

			foreach (var keyValuesConsolidadores in _listaDeConsolidadoresComOperadoras)
			{
				foreach (var keyValuesOperadores in keyValuesConsolidadores.Value)
				{
					Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
						.Row(new { ConsolidadorCodigo = keyValuesConsolidadores.Key, Codigo = keyValuesOperadores.Key, Nome = keyValuesOperadores.Value });
				}
			}
		}
	}
}
