/*
 * Builds the ordered record list for a CNAB 240 payment remittance: one file header, then batches
 * of detail segments made from the current account's payments, then one file trailer.
 * CrieListaDeRegistros sets that order, and AdicionaLoteERegistros runs one batch builder per
 * family of payment modalities. Each builder filters ContaCorrente.ListaDePagamentos by modality
 * and groups the result, then writes a batch header, its segments and a batch trailer for each
 * group it keeps. Both batch header kinds draw numbers from one instance counter, so batch numbers
 * rise through the file in the order the builders run. Sequence numbers and record counts restart
 * in every batch, and the FileHelpers engine from CrieEngineDeGeracaoDoArquivo writes the finished
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc
{
	/// <summary>
	/// CrieEngineDeGeracaoDoArquivo and CrieListaDeRegistros override hooks declared by the base
	/// class. ContaCorrente and LayoutBancario are inherited members. Nearly every builder
	/// dereferences ContaCorrente, its Sacado and its account number without a null check, so these
	/// must be filled before CrieListaDeRegistros runs.
	/// </summary>
	public class RemessaBancoAbcPag240 : BaseGeradorDeArquivoDeRemessa
	{
		/// <summary>
		/// Separates the numeric purpose code from its complement in
		/// FinalidadeDocTedTransferenciaPorBanco, as in "10-CC". ObterFinalidadeDoc reads the part
		/// before it and ObterFinalidadeComplementar reads the part after it.
		/// </summary>
		private const char CaractereHifen = '-';
		/// <summary>
		/// Maximum length kept from the numeric purpose code before leading zeros are stripped.
		/// </summary>
		private const int TamanhoFinalidadeLayout = 5;
		/// <summary>
		/// Maximum length kept from the complementary purpose, which is the part after the hyphen.
		/// </summary>
		private const int TamanhoFinalidadeComplementar = 2;
		/// <summary>
		/// Holds the last batch number handed out and starts at the int default of 0. The V030 and
		/// Pix batch headers both take numbers from it, and every segment and batch trailer copies
		/// the number from its header instead of reading this field.
		/// </summary>
		private int _codigoSequencialParaLoteDeServico;
		/// <summary>
		/// The density sent in the file header. It is fixed for every file.
		/// </summary>
		private readonly string _densidadeDoArquivoMultiPagBancoAbc = "01600";

		/// <summary>
		/// Only the layout object is assigned here. The batch counter keeps its default of 0, so a
		/// fresh instance numbers its first batch 1.
		/// </summary>
		public RemessaBancoAbcPag240()
		{
			LayoutBancario = new BancoAbcPag240Layout();
		}
		
		/// <summary>
		/// Each record type written to the list must be registered here, or the engine cannot write
		/// it.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// The engine matches each object in the list to one of these record classes by its
			// type, so any record class that a builder creates must be listed here. The order of
			// this list has no effect on the order of lines in the output, which follows the list
			// from CrieListaDeRegistros.
			return new MultiRecordEngine(
				typeof (BancoAbcPag240HeaderArquivo),
				typeof (BancoAbcPag240TrailerDoArquivo),
				typeof (BancoAbcPag240TrailerDoLote),
				typeof (BancoAbcPag240HeaderDoLoteV030),
				typeof (BancoAbcPag240SegmentoA),
				typeof (BancoAbcPag240SegmentoJ),
				typeof (BancoAbcPag240SegmentoO),
				typeof (BancoAbcPag240SegmentoZ),
				typeof (BancoAbcPag240SegmentoBChavePix),
				typeof (BancoAbcPag240SegmentoAPix),
				typeof (BancoAbcPag240SegmentoOPix),
				typeof (BancoAbcPag240SegmentoJ52Pix),
				typeof (BancoAbcPag240SegmentoNGpsPix),
				typeof (BancoAbcPag240SegmentoNDarfPix),
				typeof (BancoAbcPag240SegmentoNDarjPix),
				typeof (BancoAbcPag240SegmentoNGareSpPix),
				typeof (BancoAbcPag240SegmentoNDarfSimpPix),
				typeof (BancoAbcPag240SegmentoNIpvaDpvatPix),
				typeof (BancoAbcPag240SegmentoWPix),
				typeof (BancoAbcPag240SegmentoW1Pix),
				typeof (BancoAbcPag240SegmentoNLicenciamentoPix),
				typeof (BancoAbcPag240HeaderDoLotePix),
				typeof (BancoAbcPag240HeaderArquivoPix),
				typeof (BancoAbcPag240TrailerDoLotePix),
				typeof (BancoAbcPag240TrailerDoLoteNPix),
				typeof (BancoAbcPag240TrailerDoArquivoPix)
				);
		}

		/// <summary>
		/// Batch numbers start at 1 for a new instance and are never reset here, so building the
		/// list twice on the same instance numbers the second file's batches after the first
		/// file's.
		/// </summary>
		private int ObterProximoNumeroDeLoteDeServico()
		{
			// Pre-increment returns the new value, so a counter at 0 yields 1, then 2, and so on.
			// It is called only while a batch header is being built, so batch numbers follow the
			// order in which headers are created.
			return ++_codigoSequencialParaLoteDeServico;
		}

		/// <summary>
		/// The file trailer has to be added last, because it counts the batch headers and all
		/// records already in the list.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			// One list of mixed record objects that every builder appends to in place. A record's
			// position in this list is its position in the file.
			var listaDeRegistros = new List<object>();
			// The header has to go in first, because the file trailer counts it through the size
			// of the list.
			AdicioneHeader(listaDeRegistros);
			// All batches are added here. Batch numbers are used up in the order of the builder
			// calls inside AdicionaLoteERegistros.
			AdicionaLoteERegistros(listaDeRegistros);
			AdicioneTrailler(listaDeRegistros);
			// The List is returned as the non-generic IEnumerable that the override signature
			// requires.
			return listaDeRegistros;
		}

		/// <summary>
		/// The fixed order of these calls sets batch numbering and file order. Credits, DOC and TED
		/// come first, then payment orders, bank titles, utilities, barcoded taxes, FGTS, Pix
		/// transfers, Pix QR codes, GPS, GARE and DARF. Reordering the calls renumbers batches, but
		/// counts and totals stay correct, because each builder computes its own. A payment whose
		/// modality appears in no builder's list is simply not written, and no error is raised.
		/// </summary>
		private void AdicionaLoteERegistros(List<object> listaDeRegistros)
		{
			AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
			AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
			AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
			AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
			AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
			AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
			AdicionaLoteERegistrosPixTransferencia(listaDeRegistros);
			AdicioneLoteERegistrosPixQrCode(listaDeRegistros);
			AdicioneLoteERegistrosTributosSemCodigoDeBarrasGps(listaDeRegistros);
			AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(listaDeRegistros);
			AdicioneLoteERegistrosTributosSemCodigoDeBarrasSegmentoN(listaDeRegistros);
		}

		/// <summary>
		/// Writes DarfNormal payments as segment N records under the Pix-style batch header. The
		/// grouping key has no date, so one batch can hold payments with different payment or due
		/// dates, and each segment carries its own dates.
		/// </summary>
		private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasSegmentoN(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.DarfNormal,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			// With no matching payments, no batch is written and no batch number is used.
			if (!transacoes.Any()) return;
			// The filter admits only DarfNormal, so groups can differ only by payment type and
			// consolidated form. One type and form give a single batch, whatever the number of
			// payments.
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado });

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				// Building the header uses up the next batch number. The segments and trailer
				// below copy CodigoDoLote from it, so it has to be built before them.
				var registroHeaderDoLote = ObterRegistroHeaderDoLotePix(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(registroHeaderDoLote);

				// The sequence starts at 1 inside each batch. The record count starts at 1 so that
				// it already includes the batch header.
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// The first payment gets sequence 1 and the count becomes 2. After three
					// payments the sequence is 4 and the count passed to the trailer is 4.
					var registroSegmentoN = ObterRegistroDeSegmentoNDarfNormal(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoN);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
				}
				// The segment N trailer gets its total from the list and not from a running sum,
				// so the list must already hold this batch's segments.
				var registroTrailerDoLote = ObterRegistroTrailerDoLoteSegmentoNDarf(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, listaDeRegistros);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Writes GARE segment N batches. They share the modality with GPS, but the key adds
		/// SegmentoDeBoleto, so one form paired with two different boleto segments gives two
		/// separate batches.
		/// </summary>
		private void AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado });

			// Within this modality, only forms listed here get a GARE batch.
			var tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
			{
				EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
				EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
				EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
			};

			// Groups with any other form are skipped without an error. Of this modality only
			// TributoGps is also picked up, by the GPS builder. Payments with other forms, such as
			// TributoDarj, therefore get no batch from either method.
			var tipoDeTransacoesTributosGare = tiposDeTransacoes.Where(c => tributosGare.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado));

			foreach (var tipoDeTransacao in tipoDeTransacoesTributosGare)
			{
				// The Pix-style header derives its service type with the segment fixed to
				// UsoExclusivoDoBanco. The group's SegmentoDeBoleto therefore only splits batches
				// and never reaches the header.
				var registroHeaderDoLote = ObterRegistroHeaderDoLotePix(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// Sequence numbering works as in the DARF builder: 1 for the first segment,
					// then one more per payment.
					var registroSegmentoN = ObterRegistroDeSegmentoNGare(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoN);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
				}
				// The trailer's total is summed from this batch's GARE segments, which are already
				// in the list. The count passed in is the header plus the segments, and the
				// trailer adds one for itself.
				var registroTrailerDoLote = ObterRegistroTrailerDoLoteSegmentoNGare(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, listaDeRegistros);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Maps one payment to a GARE segment N. The contributor's name and registration number
		/// come from the account holder (ContaCorrente.Sacado), while the registration type is
		/// taken from the payment's Cedente. Dates are formatted as day, month and year with eight
		/// characters.
		/// </summary>
		private BancoAbcPag240SegmentoNGareSpPix ObterRegistroDeSegmentoNGare(BancoAbcPag240HeaderDoLotePix headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var segmentoNGare = new BancoAbcPag240SegmentoNGareSpPix()
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				TipoDaInscricaoDoContribuinte = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
				NomeContribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
				DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
				SeuNumero = transacaoDePagamento.SeuNumero,
				CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy")

			};

			// This is set after the initializer. When the holder's CnpjCpf is null, the
			// null-conditional operator leaves the field null and does not throw.
			segmentoNGare.NumeroDaInscricaoDoContribuinte = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();
			// The reference date uses the full day-month-year format here. The GPS segment writes
			// only month and year.
			segmentoNGare.Referencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("ddMMyyyy");
			// ValorPrincipal fills the revenue field, which the GARE batch trailer sums.
			// ValorDoPagamento is written to its own field and plays no part in that total.
			segmentoNGare.ValorDaReceita = transacaoDePagamento.ValorPrincipal;
			segmentoNGare.ValorDoPagamento = transacaoDePagamento.ValorDoPagamento;
			segmentoNGare.ValorDaMulta = transacaoDePagamento.ValorDaMulta;
			segmentoNGare.ValorDosJuros = transacaoDePagamento.ValorDaMora;
			segmentoNGare.NumeroDaParcelaNotificacao = transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos();
			segmentoNGare.DividaAtiva = transacaoDePagamento.DividaAtivaEtiqueta.ToString();
			return segmentoNGare;
		}

		/// <summary>
		/// Writes GPS payments as segment N records under the Pix-style header. The key has no
		/// boleto segment and no date, so one batch can mix payment dates.
		/// </summary>
		private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasGps(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado });

			// Within the shared modality, only TributoGps gets a batch here. GARE is handled by
			// its own method, which uses the same filter.
			var tipoDeTransacoesGpsFiltrado = tiposDeTransacoes.Where(c => c.Key.FormaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps);
			foreach (var tipoDeTransacao in tipoDeTransacoesGpsFiltrado)
			{
				// GPS batches use the same Pix-style header as the DARF and GARE batches, and it
				// uses up one batch number per group.
				var registroHeaderDoLote = ObterRegistroHeaderDoLotePix(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// The value split between tax and other entities is done in
					// ObterRegistroDeSegmentoNGps. The trailer then sums the net tax from the
					// segments built here.
					var registroSegmentoN = ObterRegistroDeSegmentoNGps(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoN);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLoteSegmentoNGps(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, listaDeRegistros);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Maps one payment to a GPS segment N. The tax value is the principal minus the
		/// other-entity amount, and the payment value is copied as given. A principal of 1000.00
		/// with 150.00 for other entities writes 850.00 as tax and 150.00 as other-entity. The
		/// contributor identifier can throw, which stops the whole file.
		/// </summary>
		private BancoAbcPag240SegmentoNGpsPix ObterRegistroDeSegmentoNGps(BancoAbcPag240HeaderDoLotePix headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Competencia is formatted as month and year, six characters. The contributor's name
			// comes from the account holder, while the registration type is read from the
			// payment's Cedente.
			var segmentoN = new BancoAbcPag240SegmentoNGpsPix()
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
				SeuNumero = transacaoDePagamento.SeuNumero,
				CodigoReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
				IdentificadorDoContribuinte = ObterIdentificacaoDoContribuinte(transacaoDePagamento),
				NossoNumero = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
				TipoIdentificacaoContribuinte = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).ToString(),
				NomeContribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
				ValorDoTributo = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
				ValorOutraEntidade = transacaoDePagamento.ValorOutrasEntidade,
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				Competencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("MMyyyy")
			};

			return segmentoN;
		}

		/// <summary>
		/// Pix QR code payments are written as segment J and J52 pairs under a V030 header. Pix
		/// transfers use the Pix-style header instead.
		/// </summary>
		private void AdicioneLoteERegistrosPixQrCode(ICollection<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
				EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			// Grouping by payment date, among other keys, gives one batch per date, and the V030
			// header carries that date.
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				// The V030 header takes the group's date and segment. A Fornecedores group with an
				// energy, telecom or sanitation segment therefore gets the utility service type.
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				// The batch total adds the payment value once per transaction, so the J52 record
				// raises the count but never the total.
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				// Every transaction writes two records, segment J and then J52. The sequence and
				// the count go up by 2 each time. Two transactions give sequences 1, 2, 3 and 4, a
				// count of 1 + 4 = 5, and 6 in the trailer.
				foreach (var transacao in listTipoDeTransacao)
				{
					// Segment J takes its title value, discount and surcharge from the barcode
					// when one is present.
					var registroSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoJ);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;

					// J52 takes J's sequence plus one, which is equal to the number just
					// incremented, so the two sequences stay in step.
					var registroJ52Pix = ObterRegistroJ52ChavePix(transacao, registroSegmentoJ);
					listaDeRegistros.Add(registroJ52Pix);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
				}
				// A count of 1 plus 2 per transaction is passed in, and the trailer adds one for
				// itself.
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Writes one segment A per Pix transfer, followed by a segment B only when the payment has
		/// a Pix key.
		/// </summary>
		private void AdicionaLoteERegistrosPixTransferencia(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
				EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			// Pix transfers are not grouped by date, so a single batch can hold several payment
			// dates.
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				// One Pix-style header per group. The same header kind also serves the tax
				// batches, and both kinds share the batch counter.
				var registroHeaderDoLote = ObterRegistroHeaderDoLotePix(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// The call returns a segment A record without touching the list; it is added
					// on the next line.
					var registroSegmentoA = AdicionaLoteERegistrosTransferenciaPix(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoA);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					// The batch total adds only the segment A payment values. Segment B raises the
					// sequence and the count but not the total.
					valorTotalDoLote += transacao.ValorDoPagamento;

					// A null, empty or whitespace-only key skips segment B. For one payment with a
					// key and one without, the sequences are 1, 2 and 3, the count passed to the
					// trailer is 4, and the trailer writes 5.
					if (!string.IsNullOrEmpty(transacao.ChavePix?.Trim()))
					{
						var registroSegmentoB = ObterRegistroDeSegmentoBChavePix(registroHeaderDoLote, numeroSequencialDoLote, transacao);
						listaDeRegistros.Add(registroSegmentoB);
						quantidadesDeRegistros++;
						numeroSequencialDoLote++;
					}
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// FGTS payments become segment O records under a V030 header, with one batch per modality,
		/// payment type, segment, form and payment date.
		/// </summary>
		private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.Fgts
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// Segment O carries ValorDoDocumento as the amount due, while the batch total
					// adds ValorDoPagamento. The trailer total and the sum of segment amounts
					// therefore differ whenever those two payment fields differ.
					var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoO);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Same structure as the FGTS builder, for PagamentoDeConcessionarias.
		/// ConverterParaLancamento gives these the PagamentoConcessionaria posting form.
		/// </summary>
		private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[]
			{
				EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			// Because SegmentoDeBoleto is in the key, the V030 header can map Fornecedores groups
			// in energy, telecom or sanitation segments to the utility service type.
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoO);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// All of these modalities map to one posting form in ConverterParaLancamento. Each one
		/// still gets its own batch, because ModalidadeDePagamento is part of the grouping key.
		/// </summary>
		private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
				EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
				EnumModalidadesDePagamentoGenerico.DarfSimples,
				EnumModalidadesDePagamentoGenerico.Darj,
				EnumModalidadesDePagamentoGenerico.Dpvat,
				EnumModalidadesDePagamentoGenerico.DareIcmsSp,
				EnumModalidadesDePagamentoGenerico.Gare,
				EnumModalidadesDePagamentoGenerico.Gps,
				EnumModalidadesDePagamentoGenerico.Gnre,
				EnumModalidadesDePagamentoGenerico.Ipva,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			// Two DarfSimples payments that differ only in payment date fall into two groups and
			// so take two consecutive batch numbers.
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoO);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Bank titles, from the own bank or a third party, are written as segment J only, with no
		/// J52 record, in one batch per grouping key.
		/// </summary>
		private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
				EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
				EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
			};

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					var registroSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoJ);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// The third-party registration takes precedence over the payee's registration. A CNPJ is
		/// left-padded with zeros to 14 digits and anything else to 11, so "12345678901" stays 11
		/// digits.
		/// </summary>
		private static string ObterNumeroDeInscricaoDoBeneficiario(TransacaoDePagamento transacaoDePagamento)
		{
			// The third-party type sets the width only for the third-party value, and the payee's
			// own type sets it otherwise. PadLeft never shortens, so a 15-character value stays
			// 15. A null Cedente.CnpjCpf gives null through the null-conditional operator.
			if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
				return transacaoDePagamento.TipoInscricaoTerceiro == Bancos.EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(14, '0') : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0');

			return transacaoDePagamento.Cedente.TipoDeInscricao == Bancos.EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(14, '0') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0');
		}

		/// <summary>
		/// Builds segment J. When the title value exceeds the payment, the difference becomes the
		/// discount. When it is below the payment, the difference becomes the surcharge. A title of
		/// 100.00 paid with 95.00 gives a discount of 5.00, and paid with 103.00 gives a surcharge
		/// of 3.00. The title value comes from Substring(9, 10), which throws
		/// ArgumentOutOfRangeException for a non-empty barcode shorter than 19 characters.
		/// </summary>
		private BancoAbcPag240SegmentoJ ObterRegistroDeSegmentoJ(BancoAbcPag240HeaderDoLoteV030 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			//Valor do titulo
			var valorDoTitulo = !string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras)
				? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal()
				: transacaoDePagamento.ValorDoPagamento;

			// A zero or negative value read from the barcode is replaced by the payment value,
			// which makes both discount and surcharge zero.
			if (valorDoTitulo <= 0)
			{
				valorDoTitulo = transacaoDePagamento.ValorDoPagamento;
			}

			//Valor do desconto + abatimento
			var valorDoDescontoMaisAbatimento = valorDoTitulo > transacaoDePagamento.ValorDoPagamento
				? valorDoTitulo - transacaoDePagamento.ValorDoPagamento
				: 0;

			//Valor do acrescimo
			var valorDoAcrescimo = valorDoTitulo < transacaoDePagamento.ValorDoPagamento
				? transacaoDePagamento.ValorDoPagamento - valorDoTitulo
				: 0;

			// The favoured party's number comes from the padded lookup, where the third party
			// takes precedence. The registration type always comes from the Cedente, even when a
			// third-party number is used.
			var segmentoJ = new BancoAbcPag240SegmentoJ
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
				CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
				NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento,
				ValorDoTitulo = valorDoTitulo,
				ValorDoDescontoMaisAbatimento = valorDoDescontoMaisAbatimento,
				ValorDoAcrescimo = valorDoAcrescimo,
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
				NumeroInscricaoFavorecido = ObterNumeroDeInscricaoDoBeneficiario(transacaoDePagamento),
				TipoInscricaoFavorecido = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).To<string>(),
			};
			return segmentoJ;
		}

		/// <summary>
		/// Credits to current and savings accounts, DOC, both TED kinds, payment-order cheques,
		/// salary cards, adjustment orders and real-time credits all become segment A under a V030
		/// header. Real-time credit maps to the same posting form as a current-account credit, but
		/// it stays a separate batch because the modality is part of the key.
		/// </summary>
		private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] {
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

			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					// This segment A carries the formatted agency and account of the favoured
					// party and the purpose string unchanged in the TED purpose field.
					var registroSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoA);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Payment orders at disposal also become segment A records. The segment builder used here
		/// sets the favoured bank code but no agency and account field.
		/// </summary>
		private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
		{
			var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição };
			var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
			if (!transacoes.Any()) return;
			var tiposDeTransacoes = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado, c.DataDePagamento }).ToList();

			foreach (var tipoDeTransacao in tiposDeTransacoes)
			{
				var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao030(tipoDeTransacao.Key.ModalidadeDePagamento, tipoDeTransacao.Key.TipoDePagamento, tipoDeTransacao.Key.SegmentoDeBoleto, tipoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado, tipoDeTransacao.Key.DataDePagamento);
				listaDeRegistros.Add(registroHeaderDoLote);
				var numeroSequencialDoLote = 1;
				var quantidadesDeRegistros = 1;
				var valorTotalDoLote = 0m;

				var listTipoDeTransacao = tipoDeTransacao.ToList();
				foreach (var transacao in listTipoDeTransacao)
				{
					var registroSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(registroHeaderDoLote, numeroSequencialDoLote, transacao);
					listaDeRegistros.Add(registroSegmentoA);
					quantidadesDeRegistros++;
					numeroSequencialDoLote++;
					valorTotalDoLote += transacao.ValorDoPagamento;
				}
				var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, quantidadesDeRegistros, valorTotalDoLote);
				listaDeRegistros.Add(registroTrailerDoLote);
			}
		}

		/// <summary>
		/// Only Fornecedores looks at the segment. Energy, telecom and sanitation segments become
		/// the utility-bill service, and any other segment becomes Fornecedores. Unlisted payment types fall back
		/// to Fornecedores and do not throw.
		/// </summary>
		private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
		{
			// Rebuilt on every call, and only consulted in the Fornecedores case.
			var segmentosEspeciais = new List<EnumSegmentoDeBoletoGenerico>
			{
				EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
				EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
				EnumSegmentoDeBoletoGenerico.Saneamento,
			};
			switch (tipoDePagamentoGenerico)
			{
				case EnumTipoDePagamentoGenerico.Fornecedores:
					// Fornecedores with Telecomunicacoes gives the utility service. Fornecedores
					// with UsoExclusivoDoBanco, which the Pix-style header always passes, gives
					// Fornecedores.
					return segmentosEspeciais.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
				case EnumTipoDePagamentoGenerico.Salarios:
					return EnumTipoDeServico.Salarios;
				case EnumTipoDePagamentoGenerico.Beneficios:
					return EnumTipoDeServico.Beneficios;
				case EnumTipoDePagamentoGenerico.Tributos:
					return EnumTipoDeServico.Tributos;
				default:
					return EnumTipoDeServico.Fornecedores;
			}
		}

		/// <summary>
		/// The incoming count already includes the batch header and the details, so the +1 accounts
		/// for this trailer. Three details give 1 + 3 = 4 in, and 5 is written.
		/// </summary>
		private static BancoAbcPag240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
		{
			return new BancoAbcPag240TrailerDoLote
			{
				CodigoDoLote = loteDeServico,
				TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
				TotalValorPagos = somatorioDeRegistrosDoLote
			};
		}

		/// <summary>
		/// The total is taken again from the segments already in the list, matched by type and
		/// batch number. Because batch numbers are unique within the file, only this batch's
		/// segments are summed. This works only if the trailer is built after its segments have
		/// been added.
		/// </summary>
		private static BancoAbcPag240TrailerDoLoteNPix ObterRegistroTrailerDoLoteSegmentoNDarf(int loteDeServico, int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
		{
			// GetType equality matches the exact segment class only, so subclasses are not summed,
			// unlike the OfType counts in the file trailer.
			var listaSegmentoNDarf = listaDeRegistros.Where(r => r.GetType() == typeof(BancoAbcPag240SegmentoNDarfPix)).Cast<BancoAbcPag240SegmentoNDarfPix>().ToList();
			listaSegmentoNDarf = listaSegmentoNDarf.Where(l => l.CodigoDoLote == loteDeServico).ToList();

			// TotalValorPrincipal sums ValorPrincipal. It does not use the segment's payment
			// field, which holds ValorDoDocumento for DARF.
			var registroTrailerDoLoteSeguimentoN = new BancoAbcPag240TrailerDoLoteNPix
			{
				CodigoDoLote = loteDeServico,
				TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
				TotalValorPrincipal = listaSegmentoNDarf.Sum(l => l.ValorPrincipal)
			};

			return registroTrailerDoLoteSeguimentoN;
		}

		/// <summary>
		/// Same approach as the DARF trailer, but it sums ValorDaReceita of the GARE segments in
		/// this batch.
		/// </summary>
		private static BancoAbcPag240TrailerDoLoteNPix ObterRegistroTrailerDoLoteSegmentoNGare(int loteDeServico, int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
		{
			// Two GARE segments in batch 7 with revenues of 100.00 and 250.50 give a total of
			// 350.50. The count arrives as 3 (header plus two segments) and 4 is written.
			var listaSegmentoNGare = listaDeRegistros.Where(r => r.GetType() == typeof(BancoAbcPag240SegmentoNGareSpPix)).Cast<BancoAbcPag240SegmentoNGareSpPix>().ToList();
			listaSegmentoNGare = listaSegmentoNGare.Where(l => l.CodigoDoLote == loteDeServico).ToList();

			var registroTrailerDoLoteSeguimentoN = new BancoAbcPag240TrailerDoLoteNPix
			{
				CodigoDoLote = loteDeServico,
				TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
				TotalValorPrincipal = listaSegmentoNGare.Sum(l => l.ValorDaReceita)
			};
			return registroTrailerDoLoteSeguimentoN;
		}

		/// <summary>
		/// Same approach as the DARF trailer, but it sums ValorDoTributo, which already excludes
		/// the other-entity amount, so the total is the net tax.
		/// </summary>
		private static BancoAbcPag240TrailerDoLoteNPix ObterRegistroTrailerDoLoteSegmentoNGps(int loteDeServico, int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
		{
			// Two GPS segments, one with a principal of 1000.00 and 150.00 for other entities and
			// one with 500.00 and none, give 850.00 + 500.00 = 1350.00.
			var listaSegmentoNGps = listaDeRegistros.Where(r => r.GetType() == typeof(BancoAbcPag240SegmentoNGpsPix)).Cast<BancoAbcPag240SegmentoNGpsPix>().ToList();
			listaSegmentoNGps = listaSegmentoNGps.Where(l => l.CodigoDoLote == loteDeServico).ToList();

			var registroTrailerDoLoteSeguimentoN = new BancoAbcPag240TrailerDoLoteNPix
			{
				CodigoDoLote = loteDeServico,
				TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
				TotalValorPrincipal = listaSegmentoNGps.Sum(l => l.ValorDoTributo)
			};

			return registroTrailerDoLoteSeguimentoN;
		}

		/// <summary>
		/// Maps one payment to a DARF segment N. The payment field takes ValorDoDocumento, and the
		/// principal, fine and interest fields take ValorPrincipal, ValorDaMulta and ValorDaMora.
		/// Only the principal feeds the batch trailer.
		/// </summary>
		private BancoAbcPag240SegmentoNDarfPix ObterRegistroDeSegmentoNDarfNormal(BancoAbcPag240HeaderDoLotePix headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// The contributor's name is the account holder's, with accents removed and in upper
			// case. The GARE and GPS segments clean it with NoAccents and NoSimbols instead.
			var segmentoN = new BancoAbcPag240SegmentoNDarfPix
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				NomeContribuinte = this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
				ValorDoPagamento = transacaoDePagamento.ValorDoDocumento,
				DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
				SeuNumero = transacaoDePagamento.SeuNumero,
				CodigoDeReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
				NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
				PeriodoDeApuracao = transacaoDePagamento.DataReferencia.ConverteDataParaString("ddMMyyyy"),
				TipoDaInscricaoDoContribuinte = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
				ValorPrincipal = transacaoDePagamento.ValorPrincipal,
				ValorDaMulta = transacaoDePagamento.ValorDaMulta,
				ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora,
			};

			return segmentoN;
		}

		/// <summary>
		/// Builds the J52 Pix record that follows a segment J. It reuses J's batch number and takes
		/// the next sequence. The movement code is read back from J's text TipoDeMovimento, so the
		/// two records always carry the same movement. Debtor data comes from the account holder
		/// and favoured data from the payment, and the favoured number is not padded.
		/// </summary>
		private BancoAbcPag240SegmentoJ52Pix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, BancoAbcPag240SegmentoJ detalheSegmentoJ)
		{
			// ChavePagamento takes LinkUrlPix and TxId takes TxIdPix, both copied as given.
			var registroSegmentoJ52Pix = new BancoAbcPag240SegmentoJ52Pix
			{
				CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
				NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
				CodigoMovimento = detalheSegmentoJ.TipoDeMovimento.To<int>(),
				TipoDeInscricaoDoFavorecido = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
				NumeroDeInscricaoDoDevedor = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
				NomeDoDevedor = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
				TipoDeInscricaoDoDevedor = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
				NumeroDeInscricaoDoFavorecido = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
				NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemoverAcentos().EmMaisculo(),
				ChavePagamento = transacaoDePagamento.LinkUrlPix,
				TxId = transacaoDePagamento.TxIdPix
			};

			return registroSegmentoJ52Pix;
		}

		/// <summary>
		/// Builds the credit and DOC/TED segment A. The agency and account text comes from
		/// FormataAgenciaContaFavorecido, and the bank code is read straight from ContaFavorecido.
		/// </summary>
		private BancoAbcPag240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(
			BancoAbcPag240HeaderDoLoteV030 headerDoLote,
			int numeroSequencialDoLote,
			TransacaoDePagamento transacaoDePagamento
		)
		{
			// FinalidadeTed receives the whole purpose string, including any complement after the
			// hyphen.
			var segmentoA = new BancoAbcPag240SegmentoA
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				AgenciaEContaFavorecido = FormataAgenciaContaFavorecido(transacaoDePagamento.ContaFavorecido),
				NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemoverAcentos().EmMaisculo(),
				SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
				InscricaoFavorecido = ObterNumeroDeInscricaoDoBeneficiario(transacaoDePagamento),
				TipoInscricaoFavorecido = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).To<string>()
			};

			return segmentoA;
		}

		/// <summary>
		/// Builds the batch header used by the Pix transfer, GPS, GARE and DARF batches. Each call
		/// takes the next batch number at construction, so a header built but never added to the
		/// list would still use up a number. Most address and account fields use null-conditional
		/// calls, so a null part leaves a null field instead of throwing.
		/// </summary>
		private BancoAbcPag240HeaderDoLotePix ObterRegistroHeaderDoLotePix(
			EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
			EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
			EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// DigitoAgenciaEConta falls back to an empty string when null. The separate agency and
			// account digits are copied as they are.
			var registroHeaderDoLote = new BancoAbcPag240HeaderDoLotePix
			{
				CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
				TipoDeOperacao = "C",
				TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
				FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
				TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao).ToString(),
				NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
				Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia?.RemovaSimbolos(),
				AgenciaDv = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
				Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta?.RemovaSimbolos(),
				ContaDv = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
				DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta ?? string.Empty,
				NomeDaEmpresa = this.ContaCorrente.Sacado.Nome?.RemovaAcentos().EmMaisculo(),
				Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco?.RemovaAcentos().EmMaisculo(),
				Cep = this.ContaCorrente.Sacado.Cep?.RemovaSimbolos().RemovaEspacos(),
				Numero = this.ContaCorrente.Sacado.NumeroDoEndereco?.RemovaSimbolos(),
				Cidade = this.ContaCorrente.Sacado.Cidade?.RemovaAcentos().EmMaisculo(),
				Estado = this.ContaCorrente.Sacado.Uf?.RemovaSimbolos(),
				CodigoDoConvênio = this.ContaCorrente.NumeroDoConvenio
			};

			return registroHeaderDoLote;
		}

		/// <summary>
		/// Informacao11 holds the key type as two digits and Informacao12 holds the key itself.
		/// </summary>
		private BancoAbcPag240SegmentoBChavePix ObterRegistroDeSegmentoBChavePix(BancoAbcPag240HeaderDoLotePix headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// The registration type comes from the Cedente and the number from the lookup where
			// the third party comes first. Informacao11 is the key type's integer in two digits,
			// so 3 is written as "03".
			var segmentoB = new BancoAbcPag240SegmentoBChavePix
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
				NumerodaInscricaoDoFavorecido = ObterNumeroDeInscricaoDoBeneficiario(transacaoDePagamento),
				Informacao10 = transacaoDePagamento.TxIdPix,
				Informacao11 = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
				Informacao12 = transacaoDePagamento.ChavePix
			};

			// Phone and CPF/CNPJ keys have symbols and spaces removed. Other key types are sent as
			// given.
			if (transacaoDePagamento.TipoChavePix == Bancos.TipoChavePixEnum.ChaveTelefone ||
			    transacaoDePagamento.TipoChavePix == Bancos.TipoChavePixEnum.ChaveCpfCnpj)
				segmentoB.Informacao12 = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();

			// The rest applies only to a random key that is blank. Then the type becomes "05" and
			// Informacao12 carries the two-digit account type in place of a key.
			if (transacaoDePagamento.TipoChavePix != Bancos.TipoChavePixEnum.ChaveAleatoria ||
			    !string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim())) return segmentoB;
			segmentoB.Informacao11 = "05";
			// Legacy current accounts and addressing-key accounts are reported as a plain current
			// account.
			segmentoB.Informacao12 = transacaoDePagamento.ContaFavorecido.TipoConta == Bancos.TipoContaBancariaEnum.ContaCorrenteLegado ||
						 transacaoDePagamento.ContaFavorecido.TipoConta == Bancos.TipoContaBancariaEnum.ChaveDeEnderecamento
				? Bancos.TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00")
				: transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");
			return segmentoB;
		}

		/// <summary>
		/// Builds the Pix transfer segment A. The clearing code, DOC purpose, TED purpose,
		/// complement and Informacao2 each depend on the posting form. For a Pix transfer that
		/// gives clearing code "009", an empty DOC purpose and a filled Informacao2. Agency,
		/// account and digits are copied as given, without the formatting the credit segment A
		/// applies.
		/// </summary>
		private BancoAbcPag240SegmentoAPix AdicionaLoteERegistrosTransferenciaPix(BancoAbcPag240HeaderDoLotePix headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var segmentoA = new BancoAbcPag240SegmentoAPix
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
				CodigoInstrucaoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				Agencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
				AgenciaDv = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
				Conta = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
				ContaDv = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
				AgenciaContaDv = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
				NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
				SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
				DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				CamaraCentralizadora = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
				CodigoFinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
				CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
				CodigoFinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
				Informacao2 = ObterInformacao2ParaSegmentoAQuandoForPix(transacaoDePagamento)
			};
			return segmentoA;
		}

		/// <summary>
		/// Both inclusion and authorisation map to "00", and unscheduling and pending inclusion
		/// both map to "09". Any code not listed throws and stops the whole file.
		/// </summary>
		private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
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
					throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
			}
		}

		/// <summary>
		/// The order of precedence is notification/instalment number first, then the company's
		/// CNPJ/CPF when the identifier is 0, then the CEI when it is 4. Any other value throws.
		/// </summary>
		private string ObterIdentificacaoDoContribuinte(TransacaoDePagamento transacaoDePagamento)
		{
			// A non-empty instalment or notification number wins even when
			// IdentificacaoContribuite is set.
			if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao))
				return transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos();

			if (transacaoDePagamento.IdentificacaoContribuite == 0)
				return this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();

			// The switch has a single case: 4 returns the holder's CEI code without cleaning.
			// Every other value, such as 1, falls through to the exception.
			switch (transacaoDePagamento.IdentificacaoContribuite)
			{
				case 4:
					return this.ContaCorrente.Sacado.CodigoCei;
			}

			throw new Exception($"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
		}

		/// <summary>
		/// Returns empty unless the payment maps to DocTed. A numeric purpose is cut to 5
		/// characters, stripped of leading zeros and padded to 2, so "00005" gives "05" and "0"
		/// gives "00".
		/// </summary>
		private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
		{
			// ConverterParaLancamento throws for modalities it does not list, so a bad modality
			// fails here before the purpose is read.
			var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

			if (lancamento != EnumFormaDePagamentoBancoAbc.DocTed)
				return string.Empty;

			var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
			// "12345678" is cut to "12345", and "00000" trims to empty and pads back to "00".
			// PadLeft(2) never shortens, so codes longer than two digits stay longer.
			if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
			{
				var subStringFinalidade = finalidade.Length > TamanhoFinalidadeLayout ? finalidade.Substring(0, TamanhoFinalidadeLayout) : finalidade;
				return subStringFinalidade.TrimStart('0').PadLeft(2, '0');
			}
			// A purpose that is not all digits must have the form "code-complement", with a
			// numeric code. "10-CC" gives "10". Without a hyphen, or with a non-numeric code, it
			// throws.
			var finalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
			// Split on the hyphen: "10-CC-X" gives three parts, and only the first is used here.
			if (finalidades.Length <= 1)
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
									"] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

			if (!finalidades[0].EhSomenteNumeros())
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
									"] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

			// Same cut and trim as the numeric case, so "0010-CC" gives "10".
			var subString = finalidades[0].Length > TamanhoFinalidadeLayout ? finalidades[0].Substring(0, TamanhoFinalidadeLayout) : finalidades[0];
			return subString.TrimStart('0').PadLeft(2, '0');
		}

		/// <summary>
		/// The clearing code depends on the posting form: "700" for DocTed, "018" for either kind
		/// of TED, "009" for a Pix transfer, and empty otherwise.
		/// </summary>
		private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
		{
			var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

			switch (lancamento)
			{
				case EnumFormaDePagamentoBancoAbc.DocTed:
					return "700";
				case EnumFormaDePagamentoBancoAbc.TedOutraTitularidade:
				case EnumFormaDePagamentoBancoAbc.TedMesmaTitularidade:
					return "018";
				case EnumFormaDePagamentoBancoAbc.PixTransferencia:
					return "009";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Unlike the other registration lookup, this one is not padded and ignores the
		/// registration type.
		/// </summary>
		private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
		{
			return string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro) ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
		}

		/// <summary>
		/// Same-owner TED and current/savings credits send no complement. Otherwise the part after
		/// the first hyphen is used, cut to 2 characters, so "10-CCX" gives "CC".
		/// </summary>
		private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
		{
			var modalidadesDesnecessarias = new List<EnumFormaDePagamentoBancoAbc>
			{
				EnumFormaDePagamentoBancoAbc.TedMesmaTitularidade,
				EnumFormaDePagamentoBancoAbc.CreditoEmContaCorrente,
				EnumFormaDePagamentoBancoAbc.CreditoEmContaPoupanca
			};
			var modalidadeDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
			// ConverterParaLancamento either returns a value or throws, so Value never meets a
			// null here. Real-time credit maps to current-account credit and so also gets no
			// complement.
			if (modalidadesDesnecessarias.Contains(modalidadeDePagamento.Value))
				return string.Empty;

			// A null purpose gives a null array, the lifted comparison is then false, and the
			// result is empty. A purpose such as "10" with no hyphen also gives empty.
			var finalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco?.Split(CaractereHifen);
			if (finalidades?.Length > 1)
				return finalidades[1].Length > TamanhoFinalidadeComplementar ? finalidades[1].Substring(0, TamanhoFinalidadeComplementar) : finalidades[1];
			return string.Empty;
		}

		/// <summary>
		/// Filled only for Pix transfers. It is a 14-digit registration, an 8-digit ISPB and a
		/// 2-digit account type. An unknown bank code leaves the ISPB part empty, which shortens
		/// the field.
		/// </summary>
		private string ObterInformacao2ParaSegmentoAQuandoForPix(TransacaoDePagamento transacaoDePagamento)
		{
			if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco 
			    && transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco)
				return string.Empty;
			var numeroDeInscricao = ObterNumeroDeInscricaoDoBeneficiario(transacaoDePagamento);
			var tipoBancoIspb = Bancos.BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco);
			// Legacy and addressing-key accounts are reported as a current account, the same as in
			// segment B.
			var tipoConta = transacaoDePagamento.ContaFavorecido.TipoConta == Bancos.TipoContaBancariaEnum.ContaCorrenteLegado ||
			                transacaoDePagamento.ContaFavorecido.TipoConta == Bancos.TipoContaBancariaEnum.ChaveDeEnderecamento
				? Bancos.TipoContaBancariaEnum.ContaCorrente.To<int>()
				: transacaoDePagamento.ContaFavorecido.TipoConta.To<int>();
			// Registration "12345678901", ISPB "123" and account type 1 give "00012345678901",
			// then "00000123", then "01". The CPF is padded to 11 by the lookup and padded again
			// here to 14.
			return $"{numeroDeInscricao.RemovaSimbolos().PadLeft(14, '0')}{tipoBancoIspb?.CodigoIspb?.Trim().PadLeft(8, '0')}{tipoConta:00}";
		}

		/// <summary>
		/// A missing account, or an account number that is only zeros, yields a single space.
		/// </summary>
		private string FormataAgenciaContaFavorecido(Bancos.IdentificacaoDaContaCorrente contaFavorecido)
		{
			if (contaFavorecido == null)
			{
				return " ";
			}

			if (string.IsNullOrEmpty(contaFavorecido.NumeroDaConta?.TrimStart('0')))
			{
				return " ";
			}

			string numeroContaFavorecido;
			// For these two bank codes the layout is agency(5) space 000000 account(6) space DV.
			// Agency "123", account "4567" and DV "8" give "00123 000000004567 8".
			if (contaFavorecido.CodigoDoBanco == "341" || contaFavorecido.CodigoDoBanco == "409")
			{
				// For these two bank codes the agency is padded to 5, but PadLeft never cuts, so a
				// longer agency widens the field.
				numeroContaFavorecido = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
				numeroContaFavorecido += " ";
				// Padding "0" to six characters gives the fixed run "000000".
				numeroContaFavorecido += "0".PadLeft(6, "0".To<char>());
				// An account longer than six digits is kept whole and widens the field.
				numeroContaFavorecido += contaFavorecido.NumeroDaConta.PadLeft(6, "0".To<char>());
				numeroContaFavorecido += " ";
				numeroContaFavorecido += contaFavorecido.DigitoVerificadorDaConta;
				return numeroContaFavorecido;
			}
			
			// The general layout pads the account to 12. For accounts of up to 6 digits it matches
			// the branch above, and longer accounts differ. PadLeft does not cut, so longer values
			// widen the field.
			numeroContaFavorecido = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
			numeroContaFavorecido += " ";
			numeroContaFavorecido += contaFavorecido.NumeroDaConta.PadLeft(12, "0".To<char>());
			numeroContaFavorecido += " ";
			// PadLeft(1, '0') turns an empty check digit into "0" and leaves any other digit
			// alone; the branch above appends the digit raw. Agency "123", account "4567" and an
			// empty digit give "00123 000000004567 0".
			numeroContaFavorecido += contaFavorecido.DigitoVerificadorDaConta.PadLeft(1, "0".To<char>());
			return numeroContaFavorecido;
		}

		/// <summary>
		/// The segment A for payment orders sets the favoured bank code but no agency and account
		/// field. The registration number uses the same third-party-first lookup as the other A
		/// segments.
		/// </summary>
		private BancoAbcPag240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(BancoAbcPag240HeaderDoLoteV030 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			var segmentoA = new BancoAbcPag240SegmentoA
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
				NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
				SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				InscricaoFavorecido = ObterNumeroDeInscricaoDoBeneficiario(transacaoDePagamento),
				TipoInscricaoFavorecido = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).ToString()
			};

			return segmentoA;
		}

		/// <summary>
		/// Returns the purpose string unchanged, so "10-CC" is written whole in the TED purpose
		/// fields. The DOC purpose and the complement are split out of the same string elsewhere.
		/// </summary>
		private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
		{
			return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
		}
		/// <summary>
		/// Segment O is shared by the FGTS, utility and barcoded-tax batches. The barcode is
		/// cleaned and upper-cased, while SeuNumero is copied without cleaning, unlike in segments
		/// A and J.
		/// </summary>
		private BancoAbcPag240SegmentoO ObterRegistroDeSegmentoO(
			BancoAbcPag240HeaderDoLoteV030 headerDoLote,
			int numeroSequencialDoLote,
			TransacaoDePagamento transacaoDePagamento)
		{
			var segmentoO = new BancoAbcPag240SegmentoO
			{
				CodigoDoLote = headerDoLote.CodigoDoLote,
				NumeroSequencialDoRegistro = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
				CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
				NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
				DataDoVencimento = transacaoDePagamento.DataDeVencimento,
				ValorAPagar = transacaoDePagamento.ValorDoDocumento,
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				SeuNumero = transacaoDePagamento.SeuNumero
			};

			return segmentoO;
		}

		/// <summary>
		/// Alteration maps to 5, exclusion to 9 and inclusion to 0. Any other movement type throws.
		/// This method is virtual, so a subclass can change the codes.
		/// </summary>
		protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
		{
			// Returns an int. Segments A, J and O store it as text with ToString, while the
			// segment N records assign the int directly.
			switch (tipoDeMovimento)
			{
				case EnumTiposDeMovimentoGenerico.Alteracao:
					return 5;
				case EnumTiposDeMovimentoGenerico.Exclusao:
					return 9;
				case EnumTiposDeMovimentoGenerico.Inclusao:
					return 0;
				default:
					throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú");
			}
		}

		/// <summary>
		/// Builds the batch header for the credit, payment order, title, Pix QR code, utility, FGTS
		/// and barcoded-tax batches. Unlike the Pix-style header, it carries the company address
		/// and the group's payment date as day, month and year, and it passes the group's segment
		/// to the service mapping. Its account and address strings are cleaned without
		/// null-conditional operators.
		/// </summary>
		private BancoAbcPag240HeaderDoLoteV030 ObterRegistroHeaderDoLoteVersao030(
			EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
			EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
			EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico,
			EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado, DateTime dataDoPagamento)
		{
			// DigitoAgenciaEConta takes the account's own digit (DigitoVerificadorDaConta), not
			// the combined agency-and-account digit that the Pix-style header uses.
			var registroHeaderDoLote = new BancoAbcPag240HeaderDoLoteV030
			{
				CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
				TipoDeOperacao = "C",
				TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoletoGenerico).To<int>(),
				FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
				TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao).ToString(),
				NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
				Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
				Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
				DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
				NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
				EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
				Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
				Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
				Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemoverAcentos().RemovaSimbolos(),
				Cidade = this.ContaCorrente.Sacado.Cidade.RemoverAcentos().RemovaSimbolos().EmMaisculo(),
				Estado = this.ContaCorrente.Sacado.Uf.RemoverAcentos().RemovaSimbolos(),
				DataDoPagamento = dataDoPagamento.ToString("ddMMyyyy")
			};

			return registroHeaderDoLote;
		}

		/// <summary>
		/// Returns a value for every listed modality and throws for the rest. TED uses the
		/// consolidated form to choose between other-owner and same-owner.
		/// </summary>
		private EnumFormaDePagamentoBancoAbc? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			switch (modalidadesDePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
					return EnumFormaDePagamentoBancoAbc.CreditoEmContaCorrente;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
					return EnumFormaDePagamentoBancoAbc.CreditoEmContaCorrente;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
					return EnumFormaDePagamentoBancoAbc.CreditoEmContaPoupanca;
				case EnumModalidadesDePagamentoGenerico.DocCompe:
					return EnumFormaDePagamentoBancoAbc.DocTed;
				case EnumModalidadesDePagamentoGenerico.TedCip:
					// TedCip and TedStr behave alike. Only TedOutraTitularidade as the
					// consolidated form gives other-owner, and any other form gives same-owner.
					return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamentoBancoAbc.TedOutraTitularidade : EnumFormaDePagamentoBancoAbc.TedMesmaTitularidade;
				case EnumModalidadesDePagamentoGenerico.TedStr:
					return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamentoBancoAbc.TedOutraTitularidade : EnumFormaDePagamentoBancoAbc.TedMesmaTitularidade;
				case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
					return EnumFormaDePagamentoBancoAbc.PagamentoConcessionaria;
				case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
					return EnumFormaDePagamentoBancoAbc.OpDisposicao;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
					return EnumFormaDePagamentoBancoAbc.PagamentoDeTitulosDeOutrosBancos;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
					return EnumFormaDePagamentoBancoAbc.LiquidacaoTituloProprioBanco;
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
					// These eleven modalities share one posting form. The barcoded-tax and FGTS
					// builders still keep them in separate batches by modality.
					return EnumFormaDePagamentoBancoAbc.PagamentoTributosComCodigoDeBarras;
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
					return EnumFormaDePagamentoBancoAbc.PixTransferencia;
				case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
				case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
					return EnumFormaDePagamentoBancoAbc.PixQrCode;
				case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
					// Taxes without a barcode get their posting form from the consolidated form
					// through the numeric codes below.
					return (EnumFormaDePagamentoBancoAbc)ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
				default:
					throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
			}
		}

		/// <summary>
		/// Only the listed forms convert. Any other form of a barcode-less tax throws, and that
		/// stops the whole file.
		/// </summary>
		private int ConverterFormaDePagamentoTributoBanco(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			switch (formaDePagamentoBancoPadraoConsolidado)
			{
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
					return "17".To<int>();
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
					return "22".To<int>();
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
					return "23".To<int>();
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
					return "24".To<int>();
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarj:
					return "21".To<int>();
				default:
					throw new Exception($"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");
			}
		}

		/// <summary>
		/// Filters the account's payments by modality. The GPS and GARE methods both use the same
		/// modality and tell their payments apart only by the later form filter.
		/// </summary>
		private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
		{
			// Where keeps the account's order, and GroupBy keeps groups in order of first
			// appearance, so batches follow the order in which their first payment occurs in
			// ListaDePagamentos. ToList takes a snapshot, so Any and GroupBy do not run the filter
			// again.
			return this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
		}

		/// <summary>
		/// This runs after every batch has been written. It counts both kinds of batch header as
		/// batches. The record total is the list size plus one for this trailer. For example, a
		/// file header, one batch with a header, three details and a trailer, and this trailer give
		/// 1 + 5 + 1 = 7.
		/// </summary>
		private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
		{
			// OfType counts by type, so the file header and the batch trailers are never counted
			// as batches. Only the two batch header kinds are.
			var quantidadeDeLotesEfetivos = listaDeRegistros.OfType<BancoAbcPag240HeaderDoLoteV030>().Count();
			quantidadeDeLotesEfetivos += listaDeRegistros.OfType<BancoAbcPag240HeaderDoLotePix>().Count();
			// The list already holds the file header, so it is included in this count.
			var quantidadeDeRegistros = listaDeRegistros.Count();
			quantidadeDeRegistros += 1;
			// The record count is passed as an int and turned into text when the trailer is built.
			var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotesEfetivos, quantidadeDeRegistros);
			listaDeRegistros.Add(registroTrailerDoArquivo);
		}

		/// <summary>
		/// TotalDaQuantidadeDeRegistros is stored with a plain ToString, with no padding applied
		/// here.
		/// </summary>
		private static BancoAbcPag240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
		{
			return new BancoAbcPag240TrailerDoArquivo
			{
				TotalDaQuantidadeDeLotes = quantidadeDeLotes,
				TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
			};
		}

		/// <summary>
		/// Must run before any batch builder, because the file trailer counts the list and includes
		/// the header only if it is already there.
		/// </summary>
		private void AdicioneHeader(ICollection<object> listaDeRegistros)
		{
			var registroHeaderArquivo = ObterRegistroHeaderArquivo();
			listaDeRegistros.Add(registroHeaderArquivo);
		}

		/// <summary>
		/// The generation date and time both come from the account's remittance timestamp, so the
		/// header does not depend on the clock when the file is built.
		/// </summary>
		private BancoAbcPag240HeaderArquivo ObterRegistroHeaderArquivo()
		{
			// DataEHoraDaRemessa fills DataDeGeracao as given and HoraDaGeracao as HHmmss, so
			// 14:05:09 gives "140509". The company name only has its accents removed and is not
			// upper-cased, unlike in the batch headers. CodigoDoArquivoRemessaRetorno is the
			// integer of EnumTipoDeArquivo.Remessa written as text.
			return new BancoAbcPag240HeaderArquivo
			{
				TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao).To<string>(),
				NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
				Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
				Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
				DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
				NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
				CodigoDoArquivoRemessaRetorno = Arquivos.EnumTipoDeArquivo.Remessa.To<int>().ToString(),
				DataDeGeracao = this.ContaCorrente.DataEHoraDaRemessa,
				HoraDaGeracao = this.ContaCorrente.DataEHoraDaRemessa.ToString("HHmmss"),
				DesidadeDoArquivo = _densidadeDoArquivoMultiPagBancoAbc,
				TipoDeTratamento = "1",
				NomeDoBanco = "BCO ABC BRASIL",
			};
		}

		/// <summary>
		/// CPF maps to 1 and CNPJ to 2. Any other type throws ArgumentOutOfRangeException.
		/// </summary>
		private int ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico tipoDeInscricao)
		{
			switch (tipoDeInscricao)
			{
				case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
					return 1;
				case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
					return 2;
				default:
					throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
			}
		}

	}
}
