/*
 * Reads a payment return file for layout 04 and turns its records into card transactions for
 * reconciliation. FileHelpers' MultiRecordEngine passes each line to a selector that maps the
 * leading character to a header, summary (type 1), sales detail (type 2) or trailer record, and
 * rejects any other line. Conversion numbers the type 1 and 2 records in file order, fills the
 * reconciliation header, then builds transactions. Sales details become one transaction each or
 * one per branch-and-NSU group, and type 04 summaries are added after them as adjustments. Detail
 * amounts are split into fee and net using the linked summary's admin-fee percentage.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12._04Pagamento
{
	public class Retorno04RalnodexPagamentos : BaseLeitorDeArquivosConciliacaoDeCartao
	{
		private const int NumeroUm = 1;
		/// <summary>
		/// Running counter written into Sequencia. It starts at 1 and is not reset between calls,
		/// so a reused instance keeps numbering from where the previous file stopped.
		/// </summary>
		private int sequencia = 1;
		public Retorno04RalnodexPagamentos()
		{
			LayoutDeConciliacaoDeCartao = new LayoutRalnodex04Pagamento();
		}

		/// <summary>
		/// Registers the four record classes that CustomRecordSelector can return.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(CustomRecordSelector, typeof(Registro0HeaderDoArquivo), typeof(Registro1DetalheRo), typeof(Registro2DetalheCv), typeof(Registro9TrailerDoArquivo));
		}


		/// <summary>
		/// Checks are tried in the order header, detail, trailer, and the first match wins. A line
		/// that fits none of them stops the read with an exception naming this layout, which is how
		/// a file of another layout is rejected.
		/// </summary>
		private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
		{
			if (ValidaHeaders(recordString, out var typeOfHeader))
				return typeOfHeader;

			if (ValidaDetalhes(recordString, out var typeOfDetalhe))
				return typeOfDetalhe;

			if (ValidaTrailer(recordString, out var typeOfTrailer))
				return typeOfTrailer;

			throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
		}

		private bool ValidaHeaders(string recordString, out Type type)
		{
			if (SeFor0HeaderDoArquivo(recordString))
			{
				type = typeof(Registro0HeaderDoArquivo);
				return true;
			}
			type = null;
			return false;
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (SeFor1DetalheResumoDeVenda(recordString))
			{
				type1 = typeof(Registro1DetalheRo);
				return true;
			}
			if (SeFor2DetalheComprovanteDeVenda(recordString))
			{
				type1 = typeof(Registro2DetalheCv);
				return true;
			}
			type1 = null;
			return false;
		}

		private bool ValidaTrailer(string recordString, out Type typef)
		{
			if (SeFor9TrailerDoArquivo(recordString))
			{
				typef = typeof(Registro9TrailerDoArquivo);
				return true;
			}
			typef = null;
			return false;
		}

		/// <summary>
		/// Requires "04" at offsets 47-48, so a line starting with "0" must be at least 49
		/// characters long or Substring throws. A "0" line carrying another code matches nothing,
		/// and the file is rejected.
		/// </summary>
		private static bool SeFor0HeaderDoArquivo(string recordString)
		{
			return recordString.StartsWith("0") && recordString.Substring(47, 2).Equals("04");
		}

		/// <summary>
		/// Type 1, 2 and 9 records are recognized by their first character alone.
		/// </summary>
		private static bool SeFor1DetalheResumoDeVenda(string recordString)
		{
			return recordString.StartsWith("1");
		}

		private static bool SeFor2DetalheComprovanteDeVenda(string recordString)
		{
			return recordString.StartsWith("2");
		}

		private static bool SeFor9TrailerDoArquivo(string recordString)
		{
			return recordString.StartsWith("9");
		}

		protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Cleared first so that the result holds only this file's transactions.
			ConciliacaoDeCartao.TransacaoDeCartao.Clear();

			// Sequence numbers record each line's position in the file. The ungrouped detail path
			// compares them to find the summary before each detail, so this loop must run before
			// ObtemTransacoesDaConciliacao.
			foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
			{
				if (registro is Registro1DetalheRo registro1DetalheRo)
				{
					registro1DetalheRo.Sequencia = sequencia;
					sequencia++;
				}
				else if (registro is Registro2DetalheCv registro2DetalheCv)
				{
					registro2DetalheCv.Sequencia = sequencia;
					sequencia++;
				}
			}

			// The header step runs first because the transaction builders copy
			// ConciliacaoDeCartao.Operadora, and that value is set here.
			ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
			ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

			return ConciliacaoDeCartao;
		}

		private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Sales details are added before the type 04 adjustments, so they come first in the
			// output list.
			ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
			ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
		}

		private void PreencherTransacoesLiquidacaoAgrupadas(List<Registro2DetalheCv> listaDeDetalhesDeVenda, object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Produces one transaction per pair of branch and NSU, and each detail in a group
			// counts as one instalment.
			var comprovantesAgrupados = listaDeDetalhesDeVenda.GroupBy(x => new { x.NumeroDaFilial, x.NumeroDoDocNsu }).ToList();
			var resumosDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo)).Cast<Registro1DetalheRo>().ToList();

			foreach (var comprovante in comprovantesAgrupados)
			{
				var primerioDetalhe = comprovante.FirstOrDefault() ?? new Registro2DetalheCv();
				// Takes the first summary in file order with the same 15-character id prefix and
				// branch. This differs from the ungrouped path, which takes the nearest earlier
				// summary. When nothing matches, an empty summary supplies the rate, dates and
				// bank fields.
				var registroResumoDeVenda = resumosDeVendas.FirstOrDefault(x => x.NumeroIdRo.Substring(0, 15) == primerioDetalhe.IdTransacao.Substring(0, 15) && x.NumeroDaFilial == primerioDetalhe.NumeroDaFilial) ?? new Registro1DetalheRo();

				// valorLiquido is the gross sum of the group. Of the two values below,
				// valorTaxaDeDesconto ends up holding the net and valorLiquidoComDesconto the fee,
				// and they are assigned crosswise to ValorLiquido and ValorTaxaDeDesconto.
				var valorLiquido = comprovante.Sum(x => x.ValorVendaOuParcela);
				// Example: instalments of 100.00 and 200.00 at a rate of 2.5 sum to 300.00, which
				// gives a fee of 7.50 and a net of 292.50.
				var valorTaxaDeDesconto = valorLiquido - (registroResumoDeVenda.PercentualTaxaAdmin * valorLiquido) / 100;
				valorTaxaDeDesconto = decimal.Round(valorTaxaDeDesconto, 2);
				var valorLiquidoComDesconto = decimal.Round((registroResumoDeVenda.PercentualTaxaAdmin * valorLiquido) / 100, 2);

				// The parcel number is fixed at "01", NumeroDeParcelas is the group size and
				// ValorLiquidoParcela1 carries the whole net. ResumoId and TransacaoId come from
				// the first detail, so its IdTransacao must be at least 26 characters long.
				var transacoes = new TransacaoDeCartao
				{
					TipoDeConciliacao = TipoDeConciliacao.OperacaoBorderoEletronico,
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
					ValorVenda = valorLiquido,
					ValorTaxaDeDesconto = valorLiquidoComDesconto,
					PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
					ValorLiquido = valorTaxaDeDesconto,
					StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
					MotivoRejeicao = primerioDetalhe.MotivoRejeicao,
					MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
					NumeroAutorizacao = primerioDetalhe.NumeroAutorizacao,
					NumeroDoCartao = primerioDetalhe.NumeroDoCartao,
					Produto = registroResumoDeVenda.Produto,
					NumeroFilial = primerioDetalhe.NumeroDaFilial,
					TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
					TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
					NumeroDaParacelaRv = 1.ToString("00"),
					HoraDaTransacaoCv = primerioDetalhe.HoraDaTransacao,
					NumeroDoTerminalCv = primerioDetalhe.NumeroDoTerminal,
					ResumoId = primerioDetalhe.IdTransacao.Substring(0, 15),
					TransacaoId = ObterTransacaoId(primerioDetalhe.IdTransacao),
					NumeroPedido = primerioDetalhe.NumeroReferenciaOuPedido,
					Tid = primerioDetalhe.Tid,
					NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
					IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoDeVenda,
					NumeroDeParcelas = comprovante.Count(),
					ValorLiquidoParcela1 = valorTaxaDeDesconto
				};
				ConciliacaoDeCartao.TransacaoDeCartao.Add(transacoes);
			}
		}

		/// <summary>
		/// Only summaries with transaction type "04" become transactions here. They use the
		/// summary's own gross, fee and net amounts instead of values derived from details.
		/// </summary>
		private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var resumosDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo))
						.Cast<Registro1DetalheRo>().ToList();

			var ajustes = resumosDeVendas.Where(x => x.TipoDeTransacao == "04").ToList();

			foreach (var registro1 in ajustes)
			{


				// Unlike sales details, these carry ConciliacaoViaArqEBorderoEletronico and are
				// identified by ComprovanteDeVenda. Their debit/credit date is converted from
				// DataEnvioAoBanco with the format yyMMdd, and NumeroOrdemAntecipacao is stored in
				// NumeroDoPvAjustado.
				var transacoes = new TransacaoDeCartao
				{
					TipoDeConciliacao = TipoDeConciliacao.ConciliacaoViaArqEBorderoEletronico,
					TipoDeOperacao = ObterTipoDeOperacao(registro1),
					Operadora = ConciliacaoDeCartao.Operadora,
					Bandeira = registro1.Bandeira,
					NumeroRvRo = registro1.NumeroRo,
					DataRvRo = registro1.DataEmissaoRo,
					AgenciaCredito = registro1.AgenciaCredito,
					BancoCredito = registro1.BancoCredito,
					ContaCredito = registro1.ContaCorrenteCredito,
					DataVencimento = registro1.DataPrevisaoDePagamento,
					DataDebitoCredito = registro1.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
					DataProcessamento = registro1.DataEmissaoRo,
					ValorVenda = registro1.ValorBruto,
					ValorTaxaDeDesconto = registro1.ValorTaxaAdministracao,
					PercentualTaxaDeDesconto = registro1.PercentualTaxaAdmin,
					ValorLiquido = registro1.ValorLiquido,
					StatusTransacao = registro1.StatusDoPagamento,
					MotivoAjuste = registro1.MotivoAjuste,
					Produto = registro1.Produto,
					NumeroFilial = registro1.NumeroDaFilial,
					TipoDeCaptura = registro1.MeiodeCaptura,
					TipoDeTransacao = registro1.TipoDeTransacao,
					NumeroDoTerminalCv = registro1.NumeroDoTerminal,
					ResumoId = registro1.NumeroIdRo.Substring(0, 15),
					NumeroDoPvAjustado = registro1.NumeroOrdemAntecipacao,
					IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ComprovanteDeVenda
				};

				ConciliacaoDeCartao.TransacaoDeCartao.Add(transacoes);
			}
		}

		private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var comprovantes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheCv))
			.Cast<Registro2DetalheCv>().ToList();

			// This flag on the reconciliation object chooses between one transaction per
			// branch-and-NSU group and one transaction per detail.
			if (ConciliacaoDeCartao.AgruparParcelaLiquidada)
			{
				PreencherTransacoesLiquidacaoAgrupadas(comprovantes, listaDeRegistrosDoArquivoDeRetorno);
			}
			else
			{
				foreach (var transacao in comprovantes)
				{
					// The summary list is rebuilt for every detail. The lookup below depends on
					// the Sequencia values assigned earlier in
					// ConvertaListaDeRegistrosEmTransacaoCartao.
					var todosOsRegistrosDoArquivo = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo))
						.Cast<Registro1DetalheRo>().ToList();

					// Picks the nearest summary earlier in the file with the same 15-character id
					// prefix and branch. With no match, an empty summary is used, so rate, dates
					// and bank fields keep their defaults.
					var registro1DetalheRo = todosOsRegistrosDoArquivo
					.OrderByDescending(l => l.Sequencia)
					.FirstOrDefault(l => l.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) && l.NumeroDaFilial == transacao.NumeroDaFilial && l.Sequencia < transacao.Sequencia) ?? new Registro1DetalheRo();

					var comprovanteDeVenda = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, registro1DetalheRo);
					ConciliacaoDeCartao.TransacaoDeCartao.Add(comprovanteDeVenda);
				}
			}
		}

		/// <summary>
		/// Maps one detail and its summary to a transaction. The gross is the detail's own amount,
		/// while the fee and net come from the summary's percentage.
		/// </summary>
		private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
		{
			// A blank parcel number becomes "01". ResumoId and TransacaoId need an IdTransacao of
			// at least 26 characters.
			var ret = new TransacaoDeCartao
			{
				TipoDeConciliacao = TipoDeConciliacao.OperacaoBorderoEletronico,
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
				NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? 1.ToString("00") : transacao.NumeroDaParcela,
				HoraDaTransacaoCv = transacao.HoraDaTransacao,
				NumeroDoTerminalCv = transacao.NumeroDoTerminal,
				ResumoId = transacao.IdTransacao.Substring(0, 15),
				TransacaoId = ObterTransacaoId(transacao.IdTransacao),
				NumeroPedido = transacao.NumeroReferenciaOuPedido,
				Tid = transacao.Tid,
				NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
				IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoDeVenda
			};

			return ret;
		}

		/// <summary>
		/// Joins the first 15 characters with the four characters at offsets 22-25 into a
		/// 19-character id. Shorter input makes Substring throw.
		/// </summary>
		private string ObterTransacaoId(string transacaoIdTransacao)
		{
			return transacaoIdTransacao.Substring(0, 15) + transacaoIdTransacao.Substring(22, 4);
		}

		/// <summary>
		/// The net is the amount minus the summary's percentage of it, rounded to 2 places with
		/// decimal.Round's default midpoint-to-even rule. Example: 150.00 at a rate of 3 gives
		/// 150.00 - 4.50 = 145.50.
		/// </summary>
		private static decimal ObterValorValorLiquidoDaVenda(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
		{
			var valorLiquido = transacao.ValorVendaOuParcela - (registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela) / 100;
			return decimal.Round(valorLiquido, 2);
		}

		/// <summary>
		/// The fee is rate × amount / 100, rounded to 2 places separately from the net. For
		/// example, 150.00 at 3 gives 4.50, and 10.05 at 2.5 gives 0.25125, which rounds to 0.25.
		/// </summary>
		private static decimal ObterValorTaxaDeDesconto(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
		{
			var valoTaxaDeDesconto = (registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela) / 100;
			return decimal.Round(valoTaxaDeDesconto, 2);
		}

		/// <summary>
		/// Acceleration is checked first and anticipation second, and a non-zero result from either
		/// one decides the kind. Otherwise the transaction type code picks the kind, and unknown
		/// codes are treated as a normal sale.
		/// </summary>
		private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRo registroResumoDeVenda)
		{
			var ret = ObterAceleracaoDeParcela(registroResumoDeVenda);
			if (ret != 0) return ret;

			ret = ObterAntecipacaoDeParcela(registroResumoDeVenda);
			if (ret != 0) return ret;

			switch (registroResumoDeVenda.TipoDeTransacao)
			{
				case "01":
					// For type 01, a summary number starting with 5 marks exceptions or
					// rejections. Otherwise, payment status 01 means a normal sale and any other
					// status means a rejected parcel.
					if (registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5")
						return TipoDeOperacao.ExecoesOuRejeicoes;
					else
						return registroResumoDeVenda.StatusDoPagamento == "01" ? TipoDeOperacao.VendaNormal : TipoDeOperacao.ParcelaRejeitada;
				case "02":
					return TipoDeOperacao.DebitoEmVendaCancelada;
				case "03":
					return TipoDeOperacao.CreditoEmContaPorValorAMenor;
				case "04":
					return TipoDeOperacao.OutrosDebitos;
				case "05":
					return TipoDeOperacao.OutrosCreditos;
				default:
					return TipoDeOperacao.VendaNormal;
			}
		}

		/// <summary>
		/// Codes A and C map to the same kind, and any other value, including blank, yields Nenhum.
		/// </summary>
		private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRo registroResumoDeVenda)
		{
			switch (registroResumoDeVenda.TipoAntecipacao)
			{
				case "A":
					return TipoDeOperacao.CreditoEmContaPorAntecipacaoDeVenda;
				case "C":
					return TipoDeOperacao.CreditoEmContaPorAntecipacaoDeVenda;
				default:
					return TipoDeOperacao.Nenhum;
			}
		}

		/// <summary>
		/// Codes A and R both map to acceleration, and any other value yields Nenhum.
		/// </summary>
		private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRo registroResumoDeVenda)
		{
			switch (registroResumoDeVenda.IdentificaAceleracao)
			{
				case "A":
					return TipoDeOperacao.CreditoEmContaPorAceleracaoDeVenda;
				case "R":
					return TipoDeOperacao.CreditoEmContaPorAceleracaoDeVenda;
				default:
					return TipoDeOperacao.Nenhum;
			}
		}

		/// <summary>
		/// Fills the reconciliation metadata from the layout and the file name. The file date comes
		/// from the first header record and is left unchanged when the file has no header.
		/// </summary>
		private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
		{
			ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
			ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
			ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
			ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
			var headerDaConciliacao = (Registro0HeaderDoArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivo));
			if (headerDaConciliacao != null)
				ConciliacaoDeCartao.DataEHoraDoArquivo = headerDaConciliacao.DataDoProcessamento;
			ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Arquivo;
		}
	}
}
