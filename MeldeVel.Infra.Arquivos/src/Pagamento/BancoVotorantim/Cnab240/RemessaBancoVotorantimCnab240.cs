/*
 * Builds the ordered record list for a CNAB 240 payment remittance file and the FileHelpers engine
 * that writes it. CrieListaDeRegistros adds the file header first, then lots in three groups:
 * credit/DOC/TED (segments A and B), bank titles (segments J and J52), and payment order at
 * disposal (segments A and B), and finally the file trailer. Each group filters
 * ContaCorrente.ListaDePagamentos by modality and groups the result into lots. Every lot header
 * takes the next value of the shared lot counter, so the order in which the groups run fixes the
 * lot numbers. The trailers count the records already in the list, so they must be built after
 * everything they count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro;
using MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240
{
	/// <summary>
	/// Supplies the engine and the record list to BaseGeradorDeArquivoDeRemessa; all payer and
	/// account data comes from its ContaCorrente, and each payment comes from
	/// ContaCorrente.ListaDePagamentos.
	/// </summary>
	public class RemessaBancoVotorantimCnab240 : BaseGeradorDeArquivoDeRemessa
	{
		/// <summary>
		/// Last lot number handed out. It is private and never reset in this class, so a second
		/// CrieListaDeRegistros call on the same instance continues numbering from where the first
		/// call stopped.
		/// </summary>
		private int _codigoSequencialParaLoteDeServico;
		/// <summary>
		/// Maximum length kept from the purpose field's first part; the Substring(0, 5) calls below
		/// use the same length as a literal.
		/// </summary>
		private const int TamanhoFinalidadeLayout = 5;
		/// <summary>
		/// Separator between the two parts of FinalidadeDocTedTransferenciaPorBanco, for example
		/// "10-01".
		/// </summary>
		private const char CaractereHifen = '-';
		/// <summary>
		/// Maximum length kept from the part after the hyphen; it matches the literal in
		/// Substring(0, 2).
		/// </summary>
		private const int TamanhoFinalidadeComplementar = 2;

		/// <summary>
		/// Sets the base class's LayoutBancario to the Votorantim CNAB 240 layout.
		/// </summary>
		public RemessaBancoVotorantimCnab240()
		{
			LayoutBancario = new VotorantimCnab240Layout();
		}

		/// <summary>
		/// The FileHelpers MultiRecordEngine must know each record type it can write, because the
		/// list mixes header, segment and trailer objects of different classes.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(
				typeof (Votorantim240HeaderDeArquivo),
				typeof (Votorantim240TrailerDoArquivo),
				typeof (Votorantim240oHeaderDeLote),
				typeof (Votorantim240TrailerDoLote),
				typeof (Votorantim240SegmentoA),
				typeof (Votorantim240SegmentoB),
				typeof (Votorantim240lheSegmentoJ),
				typeof (Votorantim240SegmentoJ52),
				typeof (Votorantim240lheSegmentoZ)
				);
		}

		/// <summary>
		/// The order of these three calls is required: AdicioneTrailler counts the records that the
		/// first two calls have already added.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			List<object> listaDeRegistros = new List<object>();

			AdicioneHeader(listaDeRegistros);

			AdicionaLoteERegistros(listaDeRegistros);

			AdicioneTrailler(listaDeRegistros);

			return listaDeRegistros;
		}

		/// <summary>
		/// Builds the file trailer from counts over the finished list. Example: one lot holding two
		/// transactions, each with A and B, gives 1 file header + 1 lot header + 4 segments + 1 lot
		/// trailer = 7. The +1 makes it 8, which counts this trailer, since it is added only
		/// afterwards.
		/// </summary>
		private void AdicioneTrailler(List<object> listaDeRegistros)
		{
			// Each lot has exactly one lot header, so the number of lot headers is the number of
			// lots.
			int quantidadeLotesArquivo = listaDeRegistros.OfType<Votorantim240oHeaderDeLote>().Count();

			// Sums the record types written here, except segment Z, which this class never
			// creates.
			int quantidadeRegistrosLote = listaDeRegistros.OfType<Votorantim240HeaderDeArquivo>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240oHeaderDeLote>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240SegmentoA>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240SegmentoB>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240lheSegmentoJ>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240SegmentoJ52>().Count();
            quantidadeRegistrosLote += listaDeRegistros.OfType<Votorantim240TrailerDoLote>().Count();
			// Adds one for the file trailer itself, which is not yet in the list.
			quantidadeRegistrosLote = quantidadeRegistrosLote + 1;

			// Counts only lot headers whose TipoOperacao is "E"; no header built here sets that
			// property.
			int quantidadeContasConciliacaoLotes = listaDeRegistros.OfType<Votorantim240oHeaderDeLote>().Count(c => c.TipoOperacao == "E");

			Votorantim240TrailerDoArquivo votorantimHeaderDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeLotesArquivo, quantidadeRegistrosLote, quantidadeContasConciliacaoLotes);
			listaDeRegistros.Add(votorantimHeaderDoArquivo);
		}

		/// <summary>
		/// Fills the file trailer fields; the compensation bank code is the fixed literal used by
		/// every lot and segment record here.
		/// </summary>
		private Votorantim240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeLotesArquivo, int quantidadeRegistrosLote, int quantidadeContasConciliacaoLotes)
		{
			return new Votorantim240TrailerDoArquivo()
				{
					CodigoBancoCompensacao = "655",
					QuantidadeContas = quantidadeContasConciliacaoLotes,
					QuantidadeLoteArquivo = quantidadeLotesArquivo,
					QuantidadeRegistroArquivo = quantidadeRegistrosLote
				};
		}

		/// <summary>
		/// This order decides lot numbering. Credit/DOC/TED lots get the lowest numbers, then bank
		/// titles, then payment orders at disposal. Modalities outside the three sets produce no
		/// records in this class.
		/// </summary>
		private void AdicionaLoteERegistros(List<object> listaDeRegistros)
		{
			AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);

			AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);

			AdicionaLoteERegistroOrdemDePagamentoADisposicao(listaDeRegistros);
		}

		/// <summary>
		/// Writes payment order at disposal lots. Each payment gives a segment A, plus a segment B
		/// unless NaoGerarSegmentoB is set.
		/// </summary>
		private void AdicionaLoteERegistroOrdemDePagamentoADisposicao(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[]
				{
					EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
				};

			// Returns an empty list when no payment has this modality, and in that case no lot
			// header is written.
			var listaDePagamentos = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!listaDePagamentos.Any())
				return;

			// One lot for each distinct combination of modality, payment type and consolidated
			// form. GroupBy keeps the order in which each key first appears.
			var listaDeLotes = listaDePagamentos.GroupBy(c => new
				{
					c.ModalidadeDePagamento,
					c.TipoDePagamento,
					c.FormaDePagamentoBancoPadraoConsolidado
				}).ToList();

			foreach (var itemLote in listaDeLotes)
			{
				// Passes "40" as the lot layout version. Creating the header also takes the next
				// lot number.
				var headerDoLote = ObterHeraderDoLote("40", itemLote.Key.ModalidadeDePagamento, itemLote.Key.TipoDePagamento, itemLote.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				// The sequence starts at 1 for the first detail record. The record count starts at
				// 1 to include the lot header.
				int numeroSequencialDoLote = 1;
				int quantidadeDeRegistrodNoLote = 1;

				decimal somatorioLote = 0;
				foreach (var itemTransacao in itemLote.ToList())
				{
					var registroDeSegmentoA = ObterRegistroDeSegmentoOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, itemTransacao);
					listaDeRegistros.Add(registroDeSegmentoA);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;
					somatorioLote += itemTransacao.ValorDoPagamento;

					// When the B segment is skipped, the next A segment takes the following
					// sequence number. The sum still counts each payment once.
					if (itemTransacao.NaoGerarSegmentoB)
						continue;

					var registroDeSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, itemTransacao);
					listaDeRegistros.Add(registroDeSegmentoB);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;
				}

				// The lot trailer adds one more to the count, for itself: for 2 payments with A
				// and B the count here is 5 and the trailer reports 6.
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, quantidadeDeRegistrodNoLote, somatorioLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Same as ObterRegistroDeSegmentoA except that the payee's account number and check digit
		/// are left unset.
		/// </summary>
		private Votorantim240SegmentoA ObterRegistroDeSegmentoOrdemDePagamentoADisposicao(Votorantim240oHeaderDeLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var registro = new Votorantim240SegmentoA()
				{
					CodigoBancoCompensacao = "655",
					BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
					LoteServico = headerDoLote.LoteServico,
					NumeroSequencialLote = numeroSequencialDoLote,
					TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
					CodigoMovimento = ObterCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					CodigoCamaraCentralizadora = ObterCodigoCamaraCentralizadora(transacaoDePagamento),
					CodigoAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
					DataPagamento = transacaoDePagamento.DataDePagamento,
					DataRealPagamento = transacaoDePagamento.DataDePagamento,
					ValorPagamento = transacaoDePagamento.ValorDoPagamento,
					ValorRealPagamento = transacaoDePagamento.ValorDoPagamento,
					CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
					NomeDoFavorecido = transacaoDePagamento.NomeDoFavorecido,
					SeuNumero = transacaoDePagamento.SeuNumero,
					TipoMoeda = "GALTAVEX",
					NossoNumero = transacaoDePagamento.NossoNumero,
					FinalidadePagto = ObterCodigoFinalidade(transacaoDePagamento),
					TipoServico = ObterCodigoFinalidade(transacaoDePagamento)
				};
			return registro;
		}

		/// <summary>
		/// Writes bank title lots, for titles of this bank and of other banks. Each payment gives a
		/// segment J, plus a J52 unless NaoGerarSegmentoJ52 is set.
		/// </summary>
		private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[]
				{
					EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
					EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
				};

			var listaDePagamentos = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!listaDePagamentos.Any())
				return;

			// Unlike the credit group, this key has no SegmentoDeBoleto.
			var listaDeLotes = listaDePagamentos.GroupBy(c => new
				{
					c.ModalidadeDePagamento,
					c.TipoDePagamento,
					c.FormaDePagamentoBancoPadraoConsolidado
				}).ToList();

			foreach (var itemLote in listaDeLotes)
			{
				// Title lots pass "030" as the lot layout version; the other groups pass "40".
				var headerDoLote = ObterHeraderDoLote("030", itemLote.Key.ModalidadeDePagamento, itemLote.Key.TipoDePagamento, itemLote.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int quantidadeDeRegistrodNoLote = 1;

				decimal somatorioLote = 0;
				foreach (var itemTransacao in itemLote.ToList())
				{
					var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, itemTransacao);
					listaDeRegistros.Add(registroDeSegmentoJ);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;
					somatorioLote += itemTransacao.ValorDoPagamento;

					// Skipping J52 keeps the sequence continuous: the next J takes the number
					// right after this J.
					if (itemTransacao.NaoGerarSegmentoJ52)
						continue;

					// ObterRegistroJ52 computes its sequence number as J's number + 1. That
					// matches numeroSequencialDoLote after the increment above, so both counters
					// stay aligned.
					var registroJ52 = ObterRegistroJ52(itemTransacao, registroDeSegmentoJ);

					listaDeRegistros.Add(registroJ52);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;
				}

				var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, quantidadeDeRegistrodNoLote, somatorioLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Builds the J52 companion of a J record. It copies the J record's lot and instruction
		/// code. The payer is the account holder (Sacado). When BeneficiarioTerceiro is set, the
		/// beneficiary is the third party and the Cedente moves to the sacador/avalista fields;
		/// otherwise those three fields are null.
		/// </summary>
		private Votorantim240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Votorantim240lheSegmentoJ detalheSegmentoJ)
		{
			var registro = new Votorantim240SegmentoJ52()
				{
					CodigoBancoCompensacao = "655",
					LoteServiço = detalheSegmentoJ.LoteServiço,
					NumeroSequencialLote = detalheSegmentoJ.NumeroSequencialLote + 1,
					CodigoInstrucaoMovimento = detalheSegmentoJ.CodigoInstrucaoMovimento,
					TipoInscricaoDoPagador = ObterTipoInscricaoEmpresa(ContaCorrente.Sacado.TipoDeInscricao),
					NumeroInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
					NomePagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
					TipoInscricaoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
					NumeroInscricaoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
					NomeBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
					TipoInscricaoSacadorAvalista = ObterTipoInscricaoSacador(transacaoDePagamento),
					NumeroInscricaoSacadorAvalista = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
					NomeSacadorAvalista = ObterNomeDoSacadorJ52(transacaoDePagamento),
				};
			return registro;
		}

		/// <summary>
		/// Uses the third party's inscription whenever InscricaoTerceiro is non-empty, whatever
		/// BeneficiarioTerceiro says; otherwise it uses the Cedente's. A non-CNPJ value is
		/// zero-padded to 11 and then space-padded to 14, so "1234567" becomes "00001234567"
		/// followed by three spaces. A CNPJ value is zero-padded to 15, so 14 digits gain one
		/// leading zero.
		/// </summary>
		private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
		{
			if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
			{
				return (transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj)
					       ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
					       : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
			}
			return (transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj)
				       ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
				       : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
		}

		/// <summary>
		/// With a third-party beneficiary, uses the trimmed third-party name, falling back to the
		/// Cedente name when that name is null or blank. The result is upper-cased and has accents
		/// removed by the extension methods.
		/// </summary>
		private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
		{
			if (transacaoDePagamento.BeneficiarioTerceiro)
			{
				return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
					       ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
					       : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
			}
			return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
		}

		/// <summary>
		/// Null when there is no third-party beneficiary, so the sacador/avalista type is filled
		/// only when the Cedente stands in that role.
		/// </summary>
		private string ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
		{
			return transacaoDePagamento.BeneficiarioTerceiro
				       ? ObterTipoInscricaoEmpresa(transacaoDePagamento.Cedente.TipoDeInscricao)
				       : null;
		}

		/// <summary>
		/// Null unless BeneficiarioTerceiro; then the Cedente name, with EmMaisculo applied before
		/// RemovaAcentos.
		/// </summary>
		private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
		{
			return !transacaoDePagamento.BeneficiarioTerceiro
				? null
				: transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();
		}

		/// <summary>
		/// Same padding rules as the beneficiary number (11 then 14 for non-CNPJ, 15 for CNPJ),
		/// applied to the Cedente only when BeneficiarioTerceiro is set.
		/// </summary>
		private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
		{
			return !transacaoDePagamento.BeneficiarioTerceiro
				? null
				: transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
					  ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
					  : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
		}

		/// <summary>
		/// Builds a segment J from the barcode and the payment. Discount and surcharge are derived
		/// from the difference between the title value and the amount paid.
		/// </summary>
		private Votorantim240lheSegmentoJ ObterRegistroDeSegmentoJ(Votorantim240oHeaderDeLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Takes the 10 characters starting at zero-based index 9 of the raw barcode, before
			// symbols are removed. A barcode shorter than 19 characters makes Substring throw
			// ArgumentOutOfRangeException.
			var valorDoTitulo = transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal();
			// Only one of discount and surcharge can be non-zero. Title 100.00 paid at 95.00 gives
			// a discount of 5.00. Paid at 110.00 it gives a surcharge of 10.00. Paid at 100.00
			// both are 0.
			var valorDesconto = valorDoTitulo > transacaoDePagamento.ValorDoPagamento
										? valorDoTitulo - transacaoDePagamento.ValorDoPagamento
										: 0;
			var valorEncontrado = valorDoTitulo < transacaoDePagamento.ValorDoPagamento
				? transacaoDePagamento.ValorDoPagamento - valorDoTitulo
				: 0;

			var registro = new Votorantim240lheSegmentoJ()
				{
					CodigoBancoCompensacao = "655",
					LoteServiço = headerDoLote.LoteServico,
					NumeroSequencialLote = numeroSequencialDoLote,
					TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
					CodigoInstrucaoMovimento = ObterCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
					NomeCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
					DataVencimento = transacaoDePagamento.DataDeVencimento,
					ValorDoTitulo = valorDoTitulo,
					ValorDescontoMaisAbatimento = valorDesconto,
					ValorAcrescimos = valorEncontrado,
					DataPagamento = transacaoDePagamento.DataDePagamento,
					ValorPagamento = transacaoDePagamento.ValorDoPagamento,
					NossoNumero = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
				};
			return registro;
		}

		/// <summary>
		/// Writes credit, DOC, TED, cheque, salary card, adjustment order and real-time credit
		/// lots. Each payment gives a segment A, plus a segment B unless NaoGerarSegmentoB is set.
		/// </summary>
		private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[]
				{
					EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
					EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
					EnumModalidadesDePagamentoGenerico.DocCompe,
					EnumModalidadesDePagamentoGenerico.TedCip,
					EnumModalidadesDePagamentoGenerico.TedStr,
					EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
					EnumModalidadesDePagamentoGenerico.CartaoSalario,
					EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
					EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime
				};

			var listaDePagamentos = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!listaDePagamentos.Any())
				return;

			// SegmentoDeBoleto is part of the key, so payments that differ only in it go into
			// separate lots. Those lots have identical headers apart from the lot number.
			var listaDeLotes = listaDePagamentos.GroupBy(c => new {
				c.ModalidadeDePagamento,
				c.TipoDePagamento,
				c.FormaDePagamentoBancoPadraoConsolidado,
				c.SegmentoDeBoleto
			}).ToList();

			foreach (var itemLote in listaDeLotes)
			{
				// Sequence example: payment 1 writes A=1 and B=2; payment 2, with
				// NaoGerarSegmentoB, writes A=3; payment 3 writes A=4 and B=5.
				int numeroSequencialDoLote = 1;
				int quantidadeDeRegistrodNoLote = 1;

                decimal somatorioLote = 0;

				var headerDoLote = ObterHeraderDoLote("40", itemLote.Key.ModalidadeDePagamento, itemLote.Key.TipoDePagamento, itemLote.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				var listaDeTransacaoDePagamento = itemLote.ToList();
				foreach (var itemTransacao in listaDeTransacaoDePagamento)
				{
					var registroDeSegmentoA = ObterRegistroDeSegmentoA(headerDoLote, numeroSequencialDoLote, itemTransacao);
					listaDeRegistros.Add(registroDeSegmentoA);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;

					somatorioLote += itemTransacao.ValorDoPagamento;

					// Continue skips only the B record; the value has already been added to the
					// sum.
					if (itemTransacao.NaoGerarSegmentoB)
						continue;

					var registroDeSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, itemTransacao);
					listaDeRegistros.Add(registroDeSegmentoB);
					quantidadeDeRegistrodNoLote++;
					numeroSequencialDoLote++;
				}

				// The sum holds ValorDoPagamento of each payment once, however many segments the
				// payment produced.
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, quantidadeDeRegistrodNoLote, somatorioLote);

				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Adds one to the received count so the lot trailer includes itself. The caller's count
		/// already includes the lot header.
		/// </summary>
		private Votorantim240TrailerDoLote ObterRegistroTrailerDoLote(int codigoDoLote, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
		{
			var registroTrailerDoLote = new Votorantim240TrailerDoLote()
				{
					CodigoBancoCompensacao = "655",
					LoteServiço = codigoDoLote,
					SomatoriaValores = somatorioDeRegistrosDoLote,
					QuantidadeRegistrosLote = quantidadeRegistrosNoLote + 1
				};
			return registroTrailerDoLote;
		}

		/// <summary>
		/// Fills the B segment's address from the Cedente, not from ContaFavorecido. Its
		/// inscription type follows the third-party rule in ObterTipoInscricaoFavorecido. The
		/// amounts are copied from the payment as they are.
		/// </summary>
		private Votorantim240SegmentoB ObterRegistroDeSegmentoB(Votorantim240oHeaderDeLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var registro = new Votorantim240SegmentoB()
			{
				CodigoBancoCompensacao = "655",
				LoteServico = headerDoLote.LoteServico,
				NumeroSequencialLote = numeroSequencialDoLote,
				TipoInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
				EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
				NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
				ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
				BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
				CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
				CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
				EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorMora = transacaoDePagamento.ValorDaMora,
                ValorMulta = transacaoDePagamento.ValorDaMulta,
                ValorDocumento = transacaoDePagamento.ValorDoDocumento,
            };
			return registro;
		}

		/// <summary>
		/// Uses TipoInscricaoTerceiro when BeneficiarioTerceiro is set, otherwise the Cedente's
		/// type. Either way it goes through ObterTipoInscricaoEmpresa, which throws on values it
		/// does not map.
		/// </summary>
		private string ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
		{
			return !transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoInscricaoEmpresa(transacaoDePagamento.Cedente.TipoDeInscricao) : ObterTipoInscricaoEmpresa(transacaoDePagamento.TipoInscricaoTerceiro);
		}

		/// <summary>
		/// Builds a credit segment A for the payee account. The payment and real payment date and
		/// value repeat the same transaction data. The TED purpose, clearing house and purpose
		/// codes all derive from the payment's modality and FinalidadeDocTedTransferenciaPorBanco.
		/// </summary>
		private Votorantim240SegmentoA ObterRegistroDeSegmentoA(Votorantim240oHeaderDeLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var registro = new Votorantim240SegmentoA()
				{
					CodigoBancoCompensacao = "655",
					BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
					LoteServico = headerDoLote.LoteServico,
					NumeroSequencialLote = numeroSequencialDoLote,
					TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
					CodigoMovimento = ObterCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					CodigoCamaraCentralizadora = ObterCodigoCamaraCentralizadora(transacaoDePagamento),
					CodigoAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
					NumeroContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
					DigitoVerificadorConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
					DataPagamento = transacaoDePagamento.DataDePagamento,
					DataRealPagamento = transacaoDePagamento.DataDePagamento,
					ValorPagamento = transacaoDePagamento.ValorDoPagamento,
					ValorRealPagamento = transacaoDePagamento.ValorDoPagamento,
					CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
					NomeDoFavorecido = transacaoDePagamento.NomeDoFavorecido,
					SeuNumero = transacaoDePagamento.SeuNumero,
					TipoMoeda = "GALTAVEX",
					NossoNumero = transacaoDePagamento.NossoNumero,
					FinalidadePagto = ObterCodigoFinalidade(transacaoDePagamento),
					TipoServico = ObterCodigoFinalidade(transacaoDePagamento)
				};
			return registro;
		}

		/// <summary>
		/// Returns an empty string for anything but the TED forms. For TED, it reads the first part
		/// of FinalidadeDocTedTransferenciaPorBanco and cuts it to 5 characters.
		/// </summary>
		private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
		{
			var formaBoleto = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

			if (formaBoleto != EnumFormaDePagamentoVotorantim.TedOutraTitularidade &&
				formaBoleto != EnumFormaDePagamentoVotorantim.TedMesmaTitularidade &&
				formaBoleto != EnumFormaDePagamentoVotorantim.TedParaTransferenciaDeConta)
				return string.Empty;

			var campoComTipoEValorDeTransferencia = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
			// The whole field is accepted when EhSomenteNumeros holds for it: "1234567" gives
			// "12345" and "123" stays "123".
			if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
				return campoComTipoEValorDeTransferencia.Length > TamanhoFinalidadeLayout
						   ? campoComTipoEValorDeTransferencia.Substring(0, 5)
						   : campoComTipoEValorDeTransferencia;

			// Otherwise the field must look like "code-complement". "10-01" splits into "10" and
			// "01", and "10" is returned.
			var arrayCamposTipoEValor = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

			// No hyphen, as in "ABC", leaves a single part, and the remittance fails with an
			// exception that names the value and SeuNumero.
			if (arrayCamposTipoEValor.Length <= 1)
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

			// A first part that is not numeric, as in "X1-01", also throws.
			if (!arrayCamposTipoEValor[0].EhSomenteNumeros())
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

			return arrayCamposTipoEValor[0].Length > TamanhoFinalidadeLayout
					   ? arrayCamposTipoEValor[0].Substring(0, 5)
					   : arrayCamposTipoEValor[0];
		}

		/// <summary>
		/// Reads the part after the first hyphen, cut to 2 characters: "10-0123" gives "01". A null
		/// field or a field with no hyphen gives an empty string. This applies to every modality,
		/// not only TED.
		/// </summary>
		private string ObterCodigoFinalidade(TransacaoDePagamento transacaoDePagamento)
		{
			var arrayCamposTipoEValor = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco?.Split(CaractereHifen);
			if (arrayCamposTipoEValor?.Length > 1)
				return arrayCamposTipoEValor[1].Length > TamanhoFinalidadeComplementar
						   ? arrayCamposTipoEValor[1].Substring(0, 2)
						   : arrayCamposTipoEValor[1];

			return string.Empty;
		}

		/// <summary>
		/// Maps the bank form to the clearing house literal: "700" for DOC/TED, "018" for the TED
		/// forms, and empty for any other form.
		/// </summary>
		private string ObterCodigoCamaraCentralizadora(TransacaoDePagamento transacaoDePagamento)
		{
			var formaPagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

			switch (formaPagamento)
			{
				case EnumFormaDePagamentoVotorantim.DocTed:
					return "700";
				case EnumFormaDePagamentoVotorantim.TedOutraTitularidade:
				case EnumFormaDePagamentoVotorantim.TedMesmaTitularidade:
				case EnumFormaDePagamentoVotorantim.TedParaTransferenciaDeConta:
					return "018";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inclusion and schedule authorization share one code, and so do schedule deauthorization
		/// and pending inclusion. Any other generic code stops generation with an exception.
		/// </summary>
		private string ObterCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
		{
			switch (codigoDeInstrucaoDeMovimento)
			{
				case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
					return "00";
				case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
					return "00";
				case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
					return "09";
				case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
					return "11";
				case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
					return "09";
				case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
					return "99";
				default:
					throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do banco {"BANCO VOTORANTIM S/A"}");
			}
		}

		/// <summary>
		/// Returns the numeric movement type for the three supported kinds; any other kind throws.
		/// </summary>
		private int ObterTipoDeMotvimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
		{
			switch (tipoDeMovimento)
			{
				case EnumTiposDeMovimentoGenerico.Alteracao:
					return 5;
				case EnumTiposDeMovimentoGenerico.Exclusao:
					return 9;
				case EnumTiposDeMovimentoGenerico.Inclusao:
					return 0;
				default:
					throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do {"BANCO VOTORANTIM S/A"}");
			}
		}

		/// <summary>
		/// Each call consumes a lot number, so it must run once per lot, in output order. The
		/// segments and the lot trailer read LoteServico from the header this method returns.
		/// </summary>
		private Votorantim240oHeaderDeLote ObterHeraderDoLote(string numeroVersaoLayout, EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			var registro = new Votorantim240oHeaderDeLote()
				{
					CodigoBancoCompensacao = "655",
					LoteServico = ObterProximoNumeroDeLoteDeServico(),
					TipoServico = ObterTipoDeServico(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
					FormaLancamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
					TipoInscricaoEmpresa = ObterTipoInscricaoEmpresa(ContaCorrente.Sacado.TipoDeInscricao),
					NumeroInscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
					CodigoAgencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
					NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
					DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
					NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
					Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
					Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
					Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
					Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
					Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
					Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
					VersaoLayoutLote = numeroVersaoLayout
				};
			return registro;
		}

		/// <summary>
		/// Maps a generic modality to the bank's launch form. TED CIP and TED STR both depend on
		/// the consolidated form: TedOutraTitularidade keeps that form, and any other value becomes
		/// TedParaTransferenciaDeConta. A modality with no case throws.
		/// </summary>
		private EnumFormaDePagamentoVotorantim ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			switch (modalidadesDePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
					return EnumFormaDePagamentoVotorantim.CreditoEmContaCorrente;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
					return EnumFormaDePagamentoVotorantim.CreditoEmContaCorrente;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
					return EnumFormaDePagamentoVotorantim.CreditoEmContaPoupanca;
				case EnumModalidadesDePagamentoGenerico.DocCompe:
					return EnumFormaDePagamentoVotorantim.DocTed;
				case EnumModalidadesDePagamentoGenerico.TedCip:
					return formaDePagamentoBancoPadraoConsolidado ==
						   EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
							   ? EnumFormaDePagamentoVotorantim.TedOutraTitularidade
							   : EnumFormaDePagamentoVotorantim.TedParaTransferenciaDeConta;
				case EnumModalidadesDePagamentoGenerico.TedStr:
					return formaDePagamentoBancoPadraoConsolidado ==
						   EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
							   ? EnumFormaDePagamentoVotorantim.TedOutraTitularidade
							   : EnumFormaDePagamentoVotorantim.TedParaTransferenciaDeConta;
				case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
					return EnumFormaDePagamentoVotorantim.PagamentoDeContasETributosComCodigoDeBarras;
				case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
					return EnumFormaDePagamentoVotorantim.ChequePagamentoAdministrativo;
				case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
					return EnumFormaDePagamentoVotorantim.OpDisposicao;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
					return EnumFormaDePagamentoVotorantim.PagamentoDeTitulosDeOutrosBancos;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
					return EnumFormaDePagamentoVotorantim.LiquidacaoTituloProprioBanco;
				case EnumModalidadesDePagamentoGenerico.DarfNormal:
					return EnumFormaDePagamentoVotorantim.TributoDarfNormal;
				case EnumModalidadesDePagamentoGenerico.Gps:
				case EnumModalidadesDePagamentoGenerico.DarfSimples:
				case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
				case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
				case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
				case EnumModalidadesDePagamentoGenerico.Darj:
				case EnumModalidadesDePagamentoGenerico.Gare:
				case EnumModalidadesDePagamentoGenerico.Ipva:
				case EnumModalidadesDePagamentoGenerico.Dpvat:
				case EnumModalidadesDePagamentoGenerico.Fgts:
				case EnumModalidadesDePagamentoGenerico.Gnre:
					return EnumFormaDePagamentoVotorantim.PagamentoDeContasETributosComCodigoDeBarras;
				default:
					throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
			}
		}

		/// <summary>
		/// The lot header always passes UsoExclusivoDoBanco, which is not in segmentoConvenio, so
		/// Fornecedores maps to Fornecedores there.
		/// </summary>
		private EnumTipoDeServico ObterTipoDeServico(EnumTipoDePagamentoGenerico tipoDePagamento, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
		{
			var segmentoConvenio = new List<EnumSegmentoDeBoletoGenerico>
				{
					EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
					EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
					EnumSegmentoDeBoletoGenerico.Saneamento,
				};

			switch (tipoDePagamento)
			{
				case EnumTipoDePagamentoGenerico.Fornecedores:
					return segmentoConvenio.Contains(segmentoDeBoletoGenerico)
							   ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes
							   : EnumTipoDeServico.Fornecedores;
				case EnumTipoDePagamentoGenerico.Salarios:
					return EnumTipoDeServico.Salarios;
				case EnumTipoDePagamentoGenerico.Beneficios:
					return EnumTipoDeServico.Beneficios;
				case EnumTipoDePagamentoGenerico.Tributos:
					return EnumTipoDeServico.Tributos;
			}
			// Any payment type without a case also falls back to Fornecedores.
			return EnumTipoDeServico.Fornecedores;
		}

		/// <summary>
		/// Keeps the original order of ListaDePagamentos and materializes the result, so Any and
		/// GroupBy do not each re-run the filter.
		/// </summary>
		private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
		{
			return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
		}

		/// <summary>
		/// Pre-increment: the first lot of a new instance gets 1, the next gets 2, and so on.
		/// </summary>
		private int ObterProximoNumeroDeLoteDeServico()
		{
			return ++_codigoSequencialParaLoteDeServico;
		}

		/// <summary>
		/// Fills the file header from the current account and payer. Unlike the other records, its
		/// bank code comes from the account, not from the literal.
		/// </summary>
		private void AdicioneHeader(List<object> listaDeRegistros)
		{
			var votorantimHeaderDoArquivo = new Votorantim240HeaderDeArquivo()
				{
					CodigoAgencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
					CodigoBancoCompensacao = ContaCorrente.NumeroDaConta.CodigoDoBanco,
					CodigoConvenioBanco = ContaCorrente.NumeroDoConvenio,
					CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
					NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta,
					TipoInscricaoEmpresa = ObterTipoInscricaoEmpresa(ContaCorrente.Sacado.TipoDeInscricao),
					NumeroInscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
					DataGeracaoArquivo = DateTime.Now,
					HoraGeracaoArquivo = DateTime.Now,
					NomeBanco = "BANCO VOTORANTIM S/A"
				};
			listaDeRegistros.Add(votorantimHeaderDoArquivo);
		}

		/// <summary>
		/// Translates the generic inscription type into the layout's constant. Values other than
		/// Cpf, Cnpj and Outros throw ArgumentOutOfRangeException, which stops generation of the
		/// whole file.
		/// </summary>
		private string ObterTipoInscricaoEmpresa(EnumTipoDeInscricaoGenerico tipoDeInscricao)
		{
			switch (tipoDeInscricao)
			{
				case EnumTipoDeInscricaoGenerico.Cpf:
					return TipoDeInscricaoEmpresa.Cpf;
				case EnumTipoDeInscricaoGenerico.Cnpj:
					return TipoDeInscricaoEmpresa.CgcCnpj;
				case EnumTipoDeInscricaoGenerico.Outros:
					return TipoDeInscricaoEmpresa.Outros;
				default:
					throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
			}
		}
	}
}
