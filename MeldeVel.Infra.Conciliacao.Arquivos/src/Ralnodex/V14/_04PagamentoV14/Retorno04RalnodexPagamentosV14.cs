/*
 * Parses a fixed-width payment return file with FileHelpers, choosing a record class for each line
 * from its leading character, and converts the records into the shared ConciliacaoDeCartao result.
 * Conversion first fills the header fields, because every transaction copies the operator set
 * there. Summary records (type 1) and detail records (type 2) are then numbered in file order.
 * Each detail is tied to its summary by those numbers, or details are grouped by branch and
 * authorization when AgruparParcelaLiquidada is on. Summaries with transaction type "04" become
 * separate adjustment transactions.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._04PagamentoV14;
using System;
using System.Collections.Generic;
using System.Linq;
using F = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using Cc = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._04PagamentoV14
{
	public class Retorno04RalnodexPagamentosV14 : BaseLeitorDeArquivosConciliacaoDeCartao
	{
		/// <summary>
		/// Version the header must carry at offset 70 for the file to be accepted.
		/// </summary>
		private readonly static string _versao014 = "014";
		private const int NumeroUm = 1;
		private const int NumeroZero = 0;

		public Retorno04RalnodexPagamentosV14()
		{
			// The layout supplies the code and description used in the incompatible-file error and
			// the operator code copied into the result.
			LayoutDeConciliacaoDeCartao = new LayoutRalnodex04PagamentoV14();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// The engine can build five record classes, and CustomRecordSelector picks one for
			// each line.
			MultiRecordEngine engine =
				new MultiRecordEngine(
					new RecordTypeSelector(this.CustomRecordSelector),
					typeof(Registro0HeaderDoArquivoV14),
					typeof(Registro1DetalheRoV14),
					typeof(Registro2DetalheCvV14),
					typeof(Registro3DetalheRcV14),
					typeof(Registro9TrailerDoArquivoV14));

			return engine;
		}

		/// <summary>
		/// Tests run in order header, details, trailer, and the first match wins. A line matching
		/// none of them, including a "0" line with the wrong file code or version, stops parsing
		/// with an exception that names the layout.
		/// </summary>
		private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
		{
			Type type;
			if (this.ValidaHeaders(recordString, out type))
				return type;
			if (ValidaDetalhes(recordString, out type))
				return type;
			if (ValidaTrailer(recordString, out type))
				return type;
			throw new Exception($"Arquivo incompatível com o Layout [{this.LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {this.LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
		}

		private bool ValidaHeaders(string recordString, out Type type)
		{
			if (SeFor0HeaderDoArquivo(recordString))
			{
				type = typeof(Registro0HeaderDoArquivoV14);
				return true;
			}
			type = null;
			return false;
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			type1 = null;
			if (SeFor1DetalheResumoDeVenda(recordString))
			{
				type1 = typeof(Registro1DetalheRoV14);
				return true;
			}

			if (SeFor2DetalheComprovanteDeVenda(recordString))
			{
				type1 = typeof(Registro2DetalheCvV14);
				return true;
			}

			if (SeFor3OperacaoRecebiveis(recordString))
			{
				type1 = typeof(Registro3DetalheRcV14);
				return true;
			}

			return false;
		}

		private bool ValidaTrailer(string recordString, out Type typef)
		{
			if (SeFor9TrailerDoArquivo(recordString))
			{
				typef = typeof(Registro9TrailerDoArquivoV14);
				return true;
			}
			typef = null;
			return false;
		}

		/// <summary>
		/// A header needs "0" at the start, "04" at zero-based offsets 47–48 and "014" at offsets
		/// 70–72. A line starting with "0" must therefore be at least 73 characters long, or
		/// Substring throws.
		/// </summary>
		private static bool SeFor0HeaderDoArquivo(string recordString)
		{
			return recordString.StartsWith("0") &&
				recordString.Substring(47, 2).Equals("04") &&
				recordString.Substring(70, 3).Equals(_versao014);
		}

		/// <summary>
		/// Detail and trailer types are recognised by their first character alone.
		/// </summary>
		private static bool SeFor1DetalheResumoDeVenda(string recordString)
		{
			return recordString.StartsWith("1");
		}

		private static bool SeFor2DetalheComprovanteDeVenda(string recordString)
		{
			return recordString.StartsWith("2");
		}

		private static bool SeFor3OperacaoRecebiveis(string recordString)
		{
			return recordString.StartsWith("3");
		}

		private static bool SeFor9TrailerDoArquivo(string recordString)
		{
			return recordString.StartsWith("9");
		}

		/// <summary>
		/// Clearing first keeps transactions from an earlier conversion on the same object out of
		/// the result. The header must be read before the transactions, because they copy
		/// ConciliacaoDeCartao.Operadora from it.
		/// </summary>
		protected override Cc.IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			ConciliacaoDeCartao.TransacaoDeCartao.Clear();
			ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
			ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
			return ConciliacaoDeCartao;
		}

		private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Sequencing must run before both builders, because summary-to-detail matching
			// compares Sequencia values.
			PreencherSequencia(listaDeRegistrosDoArquivoDeRetorno);
			ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
			ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
		}

		/// <summary>
		/// Type 1 and type 2 records share one counter, so Sequencia reflects their relative
		/// position in the file, while other record types do not advance it. For example, the
		/// record types 0,1,2,2,1,2,9 give sequences 1,2,3,4,5 to the five detail records.
		/// </summary>
		private void PreencherSequencia(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var contador = NumeroUm;
			foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
			{
				var valor1 = registro as Registro1DetalheRoV14;
				if (valor1 != null)
				{
					valor1.Sequencia = (contador);
					contador++;
					continue;
				}

				var valor2 = registro as Registro2DetalheCvV14;
				if (valor2 != null)
				{
					valor2.Sequencia = contador;
					contador++;
				}
			}
		}

		/// <summary>
		/// Builds one transaction for each summary whose TipoDeTransacao is "04", without looking
		/// at details. The adjustment value equals the net value, and DataEnvioAoBanco is parsed as
		/// yyMMdd. The exact type comparison leaves out subclasses of the summary record.
		/// </summary>
		private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var listaDeRegistrosResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV14)).Cast<Registro1DetalheRoV14>().ToList();

			var listaDeResumoDeVendaComTipoDeTransacao04 = listaDeRegistrosResumoDeVenda.Where(x => x.TipoDeTransacao == "04").ToList();

			foreach (var registroResumoDeVenda in listaDeResumoDeVendaComTipoDeTransacao04)
			{
				var transacaoDeCartao = new Cc.TransacaoDeCartao
				{
					TipoDeConciliacao = F.TipoDeConciliacao.Carteira,
					TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
					Operadora = ConciliacaoDeCartao.Operadora,

					Bandeira = registroResumoDeVenda.Bandeira,
					NumeroRvRo = registroResumoDeVenda.NumeroRo,
					DataRvRo = registroResumoDeVenda.DataEmissaoRo,
					AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
					BancoCredito = registroResumoDeVenda.BancoCredito,
					ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
					DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
					DataDebitoCredito = registroResumoDeVenda.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
					DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
					ValorVenda = registroResumoDeVenda.ValorBruto,
					ValorTaxaDeDesconto = registroResumoDeVenda.ValorTaxaAdministracao,
					PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
					ValorLiquido = registroResumoDeVenda.ValorLiquido,
					ValorAjuste = registroResumoDeVenda.ValorLiquido,
					StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
					MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
					Produto = registroResumoDeVenda.Produto,

					NumeroFilial = registroResumoDeVenda.NumeroDaFilial,
					TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
					TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
					NumeroDoTerminalCv = registroResumoDeVenda.NumeroDoTerminal,
					ResumoId = registroResumoDeVenda.NumeroIdRo.Substring(0, 15),
					NumeroDoPvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,

					IdentificadoNaBaixaPor = Cc.Enums.TipoAgrupadorNaBaixaEnum.Nenhum
				};
				ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
			}
		}

		private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Holds the Sequencia of the last summary claimed by a detail, so a later summary is
			// picked up only after the details of the earlier one.
			var sequenciaDetalheAnterior = NumeroZero;

			var listaDeDetalhesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheCvV14)).Cast<Registro2DetalheCvV14>().ToList();

			// With grouping on, the per-detail path below is skipped entirely.
			if (ConciliacaoDeCartao.AgruparParcelaLiquidada)
			{
				PreencherTransacoesLiquidacaoAgrupadas(listaDeDetalhesDeVenda, listaDeRegistrosDoArquivoDeRetorno);
				return;
			}

			foreach (var transacao in listaDeDetalhesDeVenda)
			{
				var listaDeRegistrosResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV14)).Cast<Registro1DetalheRoV14>().ToList();

				// Looks for the first summary with the same 15-character id prefix and branch that
				// lies between the last claimed summary and this detail. For example, with a
				// summary at 1 and details at 2 and 3, detail 2 claims the summary and sets the
				// marker to 1. Detail 3 then finds nothing above 1, so the fallback below gives it
				// summary 1 again.
				var registroResumoDeVenda = listaDeRegistrosResumoDeVenda.FirstOrDefault(x =>
					x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) &&
					x.NumeroDaFilial == transacao.NumeroDaFilial &&
					x.Sequencia < transacao.Sequencia &&
					x.Sequencia > sequenciaDetalheAnterior);
				// When no new summary qualifies, the nearest preceding summary with the same id and
				// branch is reused, which covers several details under one summary. A detail with
				// no such summary is skipped.
				if (registroResumoDeVenda != null)
				{
					sequenciaDetalheAnterior = registroResumoDeVenda.Sequencia;
				}
				else
					registroResumoDeVenda = listaDeRegistrosResumoDeVenda.LastOrDefault(x =>
						x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) &&
						x.NumeroDaFilial == transacao.NumeroDaFilial &&
						x.Sequencia < transacao.Sequencia);
				if (registroResumoDeVenda == null)
					continue;

				var transacaoDeCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, registroResumoDeVenda);
				ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
			}
		}

		/// <summary>
		/// Produces one transaction for each branch and authorization-number pair, summing the
		/// parcel values of that group. The summary is matched by exact equality between NumeroIdRo
		/// and the first 22 characters of the group's lowest IdTransacao, together with the branch.
		/// A group with no matching summary is dropped.
		/// </summary>
		private void PreencherTransacoesLiquidacaoAgrupadas(List<Registro2DetalheCvV14> listaDeDetalhesDeVenda, object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var listaAgrupadaDetalheDaVenda = listaDeDetalhesDeVenda
				.GroupBy(x => new { Filial = x.NumeroDaFilial, Nsu = x.NumeroAutorizacao }).ToList();

			var listaDeRegistrosResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno
				.Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
				.Cast<Registro1DetalheRoV14>().ToList();

			foreach (var item in listaAgrupadaDetalheDaVenda)
			{
				// The detail with the smallest IdTransacao supplies all per-sale fields of the
				// grouped transaction.
				var primerioDetalhe = item.OrderBy(c => c.IdTransacao).FirstOrDefault() ?? new Registro2DetalheCvV14();

				var registroResumoDeVenda = listaDeRegistrosResumoDeVenda.FirstOrDefault(x =>
					x.NumeroIdRo == primerioDetalhe.IdTransacao.Substring(0, 22) &&
					x.NumeroDaFilial == primerioDetalhe.NumeroDaFilial);
				if (registroResumoDeVenda == null)
					continue;

				// The net value is computed from the unrounded discount and then rounded, and the
				// discount is rounded on its own. For example, 100.00 + 100.00 at 2.5% gives a
				// total of 200.00, a discount of 5.00 and a net value of 195.00. decimal.Round
				// uses banker's rounding, so 0.025 becomes 0.02.
				var valorVendaTotal = item.Sum(x => x.ValorVendaOuParcela);
				var valorTotalLiquido = valorVendaTotal - (registroResumoDeVenda.PercentualTaxaAdmin * valorVendaTotal) / 100;
				valorTotalLiquido = decimal.Round(valorTotalLiquido, 2);
				var valorTotalDescontado = decimal.Round((registroResumoDeVenda.PercentualTaxaAdmin * valorVendaTotal) / 100, 2);

				// The grouped sale is reported as parcel "01", with NumeroDeParcelas set to the
				// group size and the whole net value placed in ValorLiquidoParcela1.
				var transacaoDeCartao = new Cc.TransacaoDeCartao
				{
					TipoDeConciliacao = F.TipoDeConciliacao.DetalheDeVenda,
					TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
					Operadora = ConciliacaoDeCartao.Operadora,

					Bandeira = registroResumoDeVenda.Bandeira,
					NumeroRvRo = primerioDetalhe.NumeroRo,
					DataRvRo = registroResumoDeVenda.DataEmissaoRo,
					AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
					BancoCredito = registroResumoDeVenda.BancoCredito,
					ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
					DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
					DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
					DataTransacaoCv = primerioDetalhe.DataVendaAjuste,
					NumeroCv = primerioDetalhe.NumeroDoDocNsu,
					NumeroDocNsu = primerioDetalhe.NumeroDoDocNsu,
					DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
					ValorVenda = valorVendaTotal,
					ValorTaxaDeDesconto = valorTotalDescontado,
					PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
					ValorLiquido = valorTotalLiquido,
					StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
					MotivoRejeicao = primerioDetalhe.MotivoRejeicao,
					MotivoAjuste = registroResumoDeVenda.MotivoAjuste,

					NumeroAutorizacao = primerioDetalhe.NumeroAutorizacao,
					NumeroDoCartao = primerioDetalhe.NumeroDoCartao,
					Produto = registroResumoDeVenda.Produto,

					NumeroFilial = primerioDetalhe.NumeroDaFilial,
					TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
					TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
					NumeroDaParacelaRv = (NumeroUm).ToString("00"),
					HoraDaTransacaoCv = primerioDetalhe.HoraDaTransacao,

					NumeroDoTerminalCv = primerioDetalhe.NumeroDoTerminal,
					ResumoId = primerioDetalhe.IdTransacao.Substring(0, 15),
					TransacaoId = primerioDetalhe.IdTransacao,
					NumeroPedido = primerioDetalhe.NumeroReferenciaOuPedido,
					Tid = primerioDetalhe.Tid,
					NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
					IdentificadoNaBaixaPor = Cc.Enums.TipoAgrupadorNaBaixaEnum.DetalheDaVenda,

					NumeroDeParcelas = item.Count(),
					ValorLiquidoParcela1 = valorTotalLiquido
				};
				ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
			}
		}

		/// <summary>
		/// Maps a single detail and its summary, taking the sale fields from the detail and the
		/// payment, bank and rate fields from the summary. A blank parcel number becomes "01".
		/// </summary>
		private Cc.TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheCvV14 transacao, Registro1DetalheRoV14 registroResumoDeVenda)
		{
			var transacaoDeCartao = new Cc.TransacaoDeCartao
			{
				TipoDeConciliacao = F.TipoDeConciliacao.DetalheDeVenda,
				TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
				Operadora = ConciliacaoDeCartao.Operadora,

				Bandeira = registroResumoDeVenda.Bandeira,
				NumeroRvRo = transacao.NumeroRo,
				DataRvRo = registroResumoDeVenda.DataEmissaoRo,

				AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
				BancoCredito = registroResumoDeVenda.BancoCredito,
				ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
				DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
				DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
				DataTransacaoCv = transacao.DataVendaAjuste,

				NumeroCv = transacao.NumeroDoDocNsu,
				NumeroDocNsu = transacao.NumeroDoDocNsu,
				DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
				ValorVenda = transacao.ValorVendaOuParcela,
				ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(transacao, registroResumoDeVenda),
				PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
				ValorLiquido = ObterValorValorLiquidoDaVenda(transacao, registroResumoDeVenda),
				StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
				MotivoRejeicao = transacao.MotivoRejeicao,
				MotivoAjuste = registroResumoDeVenda.MotivoAjuste,

				NumeroAutorizacao = transacao.NumeroAutorizacao,
				NumeroDoCartao = transacao.NumeroDoCartao,
				Produto = registroResumoDeVenda.Produto,

				NumeroFilial = transacao.NumeroDaFilial,
				TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
				TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
				NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? (NumeroUm).ToString("00") : transacao.NumeroDaParcela,
				HoraDaTransacaoCv = transacao.HoraDaTransacao,

				NumeroDoTerminalCv = transacao.NumeroDoTerminal,
				ResumoId = transacao.IdTransacao.Substring(0, 15),
				TransacaoId = ObterTransacaoId(transacao.IdTransacao),
				NumeroPedido = transacao.NumeroReferenciaOuPedido,
				Tid = transacao.Tid,
				NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
				IdentificadoNaBaixaPor = Cc.Enums.TipoAgrupadorNaBaixaEnum.DetalheDaVenda
			};
			return transacaoDeCartao;
		}

		/// <summary>
		/// Joins the first 15 characters with the 4 characters at offsets 22–25, giving a
		/// 19-character id; the input must have at least 26 characters.
		/// </summary>
		private string ObterTransacaoId(string transacaoIdTransacao)
		{
			return string.Concat(transacaoIdTransacao.Substring(0, 15), transacaoIdTransacao.Substring(22, 4));
		}

		/// <summary>
		/// Worked example: 150.00 at 3% gives a discount of 4.50, so the net value is 145.50,
		/// rounded to 2 places.
		/// </summary>
		private static decimal ObterValorValorLiquidoDaVenda(Registro2DetalheCvV14 transacao, Registro1DetalheRoV14 registroResumoDeVenda)
		{
			var valorLiquido = transacao.ValorVendaOuParcela - (registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela) / 100;
			return decimal.Round(valorLiquido, 2);
		}

		private static decimal ObterValorTaxaDeDesconto(Registro2DetalheCvV14 transacao, Registro1DetalheRoV14 registroResumoDeVenda)
		{
			return decimal.Round((registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela) / 100, 2);
		}

		/// <summary>
		/// Priority goes to the acceleration flag, then the anticipation flag, then the transaction
		/// type. Each helper returns the enum's default (zero) when its flag does not apply, which
		/// here means moving on to the next check.
		/// </summary>
		private static Cc.Enums.TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV14 registroResumoDeVenda)
		{
			var resultadoValidacao = ObterAceleracaoDeParcela(registroResumoDeVenda);
			if (resultadoValidacao != 0)
				return resultadoValidacao;

			resultadoValidacao = ObterAntecipacaoDeParcela(registroResumoDeVenda);
			if (resultadoValidacao != 0)
				return resultadoValidacao;

			switch (registroResumoDeVenda.TipoDeTransacao)
			{
				case "01":
					// For "01", an RO number starting with "5" means a future transaction.
					// Otherwise status "01" gives DebitoComercio and any other status gives
					// SaqueAgenciaBB.
					return registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5" ? Cc.Enums.TipoDeOperacao.TransacaoAEfetuarFutura : registroResumoDeVenda.StatusDoPagamento == "01" ? Cc.Enums.TipoDeOperacao.DebitoComercio : Cc.Enums.TipoDeOperacao.SaqueAgenciaBB;
				case "02":
					return Cc.Enums.TipoDeOperacao.Antecipacao;
				case "03":
					return Cc.Enums.TipoDeOperacao.AjusteACredito;
				case "04":
					return Cc.Enums.TipoDeOperacao.AjusteADebito;
				case "05":
					return Cc.Enums.TipoDeOperacao.Ressarcimento;
				// Unrecognised transaction types fall back to DebitoComercio.
				default:
					return Cc.Enums.TipoDeOperacao.DebitoComercio;
			}
		}

		/// <summary>
		/// Anticipation is flagged by "A" or "C" in TipoAntecipacao.
		/// </summary>
		private static Cc.Enums.TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
		{
			switch (registroResumoDeVenda.TipoAntecipacao)
			{
				case "A":
				case "C":
					return Cc.Enums.TipoDeOperacao.AntecipacaoDeParcela;
				default:
					return default(Cc.Enums.TipoDeOperacao);
			}
		}

		/// <summary>
		/// Acceleration is flagged by "A" or "R" in IdentificaAceleracao.
		/// </summary>
		private static Cc.Enums.TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
		{
			switch (registroResumoDeVenda.IdentificaAceleracao)
			{
				case "A":
				case "R":
					return Cc.Enums.TipoDeOperacao.Aceleracao;
				default:
					return default(Cc.Enums.TipoDeOperacao);
			}
		}

		/// <summary>
		/// Copies the layout code, operator, file name and reconciliation type from the layout, and
		/// always marks processing as synchronous.
		/// </summary>
		private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
		{
			ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
			ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
			ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
			ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

			// The cast holds because the filter matches the exact header type. With no header,
			// DataEHoraDoArquivo keeps its previous value.
			var header = (Registro0HeaderDoArquivoV14)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV14));
			if (header != null)
				ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoProcessamento;

			ConciliacaoDeCartao.TipoDeProcessamentoEnum = Cc.Enums.TipoDeProcessamentoEnum.Sincrono;
		}
	}
}
