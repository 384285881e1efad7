/*
 * Builds the ordered list of fixed-layout records for a Santander CNAB 240 payment remittance, and
 * supplies a FileHelpers MultiRecordEngine that accepts every record type the list can hold.
 * CrieListaDeRegistros adds the file header, then the lots, then the file trailer. The trailer
 * counts the lot headers and records already in the list, so it must be added last. Each lot
 * method filters ContaCorrente.ListaDePagamentos by payment modality and groups the payments by
 * modality, payment type and consolidated payment form. For each group it writes a lot header, the
 * detail segments of each payment and a lot trailer. Lot numbers come from one instance counter
 * that every lot-header builder advances, so lots are numbered in the order the lot methods run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240
{
	/// <summary>
	/// Overrides the two generation hooks of BaseGeradorDeArquivoDeRemessa. All other members are
	/// private helpers that read ContaCorrente, a member not declared in this class, and turn its
	/// company, account and payment data into record objects.
	/// </summary>
	public class RemessaSantanderPag240 : BaseGeradorDeArquivoDeRemessa
	{

		/// <summary>
		/// Holds the last lot number handed out. It starts at 0, so the first lot gets 1. Only
		/// ObterProximoNumeroDeLoteDeServico changes it and nothing in this class resets it, so a
		/// second build on the same instance continues from the last number of the first build.
		/// </summary>
		private int _codigoSequencialParaLoteDeServico;

		/// <summary>
		/// Separates the numeric finality code from the complementary code in
		/// FinalidadeDocTedTransferenciaPorBanco, as in "00005-CC".
		/// </summary>
		private const char CaractereHifen = '-';
		/// <summary>
		/// Length threshold for the numeric finality part. Five or more characters go to the TED
		/// field and fewer go to the DOC field, so a value fills only one of the two.
		/// </summary>
		private const int TamanhoFinalidadeLayout = 5;
		/// <summary>
		/// Maximum number of characters kept from the text after the hyphen, so "10-ABC" yields
		/// "AB".
		/// </summary>
		private const int TamanhoFinalidadeComplementar = 2;
		public RemessaSantanderPag240()
		{
			// Assigns the Santander 240 layout object to the inherited LayoutBancario member,
			// fixing the layout for every instance.
			LayoutBancario = new SantanderPag240Layout();
		}

		/// <summary>
		/// Cria engine de geração do arquivo
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// MultiRecordEngine must know up front every record class it may handle. Any object
			// placed in the list built by CrieListaDeRegistros must be an instance of one of these
			// types.
			return new MultiRecordEngine(
				typeof(SantanderPag240HeaderArquivo),
				typeof(SantanderPag240TrailerDoArquivo),
				typeof(SantanderPag240HeaderDoLoteV10),
				typeof(SantanderPag240HeaderDoLoteV30),
				typeof(SantanderPag240HeaderDoLoteV31),
				typeof(SantanderPag240TrailerDoLote),
				typeof(SantanderPag240SegmentoA),
				typeof(SantanderPag240SegmentoB),
				typeof(SantanderPag240SegmentoBChavePix),
				typeof(SantanderPag240SegmentoC),
				typeof(SantanderPag240SegmentoJ),
				typeof(SantanderPag240SegmentoJ52),
				typeof(SantanderPag240SegmentoJ52ChavePix),
				typeof(SantanderPag240SegmentoN1),
				typeof(SantanderPag240SegmentoN2),
				typeof(SantanderPag240SegmentoN3),
				typeof(SantanderPag240SegmentoN4),
				typeof(SantanderPag240SegmentoO),
				typeof(SantanderPag240SegmentoW1));
		}

		/// <summary>
		/// Cria lista de registros do arquivo
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			// One list of mixed record objects. The order of the additions below is the order of
			// the records in it.
			var listaDeRegistros = new List<object>();

			AdicioneHeader(listaDeRegistros);
			AdicioneRegistros(listaDeRegistros);
			// Must stay last. AdicioneTrailler counts the lot headers and all records present at
			// this moment, so anything added after it would be missing from the file totals.
			AdicioneTrailler(listaDeRegistros);

			return listaDeRegistros;
		}

		private void AdicioneRegistros(List<object> listaDeRegistros)
		{
			// This call order fixes lot numbering: credit lots get the lowest numbers and GARE
			// lots the highest. Each method returns without adding anything when no payment has
			// one of its modalities, so numbers stay contiguous across the lots that exist.
			AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(listaDeRegistros);
			AdicionaLoteERegistrosPixTransferencia(listaDeRegistros);
			AdicioneLoteERegistrosDeOrdemDePagamentoADisposicao(listaDeRegistros);
			AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
			AdicioneLoteERegistrosPixQrCode(listaDeRegistros);
			AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
			AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(listaDeRegistros);
			AdicioneLoteERegistrosTributosFgtsPorCodigoDeBarras(listaDeRegistros);
			AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(listaDeRegistros);
			AdicioneLoteERegistrosTributosGpsSemCodigoDeBarras(listaDeRegistros);
			AdicioneLoteERegistrosTributosGareSemCodigoDeBarras(listaDeRegistros);
		}

		private void AdicioneLoteERegistrosTributosGareSemCodigoDeBarras(List<object> listaDeRegistros)
		{
			// GPS and GARE payments share this one modality and are separated later by
			// FormaDePagamentoBancoPadraoConsolidado.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
			};

			// Holds every payment of that modality, GPS ones included. They are filtered out by
			// form further down.
			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			// The key fields are exactly what the lot header needs. LINQ GroupBy yields groups in
			// the order each key first appears, so lots follow the input order of the payments.
			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			// Keeps only the three GARE-SP forms. TributoGps groups are taken by the GPS method,
			// and a payment of this modality with any other form gets no lot from either method.
			var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
						{
							EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
							EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
							EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
						};

			foreach (var detalheEGrupo in
				transacoesAgrupadasPorFormaDePagamento.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
			{
				// Creating the header consumes the next lot number. Only GARE forms reach this
				// point, so ConverterFormaDePagamentoTributoBanco finds a mapping for
				// FormaDeLancamento instead of throwing.
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				// Details are numbered from 1 within each lot. The record counter also starts at 1
				// because it already includes the lot header.
				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					SantanderPag240SegmentoN4 registroDeSegmentoN4 = ObterRegistroDeSegmentoN4Gare(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoN4);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					// The lot total sums ValorDoPagamento, the same value written as
					// ValorTotalDoPagamento in each N4 record.
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
				}

				// Example: three payments leave the counter at 4 (header plus three N4), and the
				// trailer stores 5 after counting itself.
				SantanderPag240TrailerDoLote registroTraillerDoSaldo = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoSaldo);
			}
		}

		private SantanderPag240SegmentoN4 ObterRegistroDeSegmentoN4Gare(SantanderPag240HeaderDoLoteV10 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Builds one GARE detail. Contributor type, inscription, name and state registration
			// always come from ContaCorrente.Sacado, never from a third party on the transaction.
			// The bank document number is filled only for exclusions. ValorDaReceita is principal
			// minus other entities, e.g. 1000.00 - 150.00 = 850.00.
			// TipoDeIdentificacaoDoContribuinte is "1" or "2", and ObterTipoDeInscricao throws for
			// any other company inscription type.
			var detalheSegmentoN =
				new SantanderPag240SegmentoN4
				{
					LoteDeServico = headerDoLote.LoteDeServico,
					NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
					TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
					CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					DataDoPagamento = transacaoDePagamento.DataDePagamento,
					NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero,
					CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
					TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
					IdentificacaoDoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
					NumeroDoDocumentoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento),
					NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
					ValorTotalDoPagamento = transacaoDePagamento.ValorDoPagamento,
					ValorDaMulta = transacaoDePagamento.ValorDaMulta,
					ValorDosJurosMaisEncargos = transacaoDePagamento.ValorDaMora,
					ValorDaReceita = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
					Referencia = transacaoDePagamento.DataReferencia,
					NumeroDaParcelaENotificacao = transacaoDePagamento.NumeroParcelaNotificacao,
					DividaAtivaNumeroEtiqueta = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
					InscricaoEstadualOuCodigoMunicipal = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
					DataDeVencimento = transacaoDePagamento.DataDeVencimento
				};

			return detalheSegmentoN;
		}

		private void AdicioneLoteERegistrosTributosGpsSemCodigoDeBarras(List<object> listaDeRegistros)
		{
			// Uses the same modality filter as the GARE method. Here only groups whose
			// consolidated form is TributoGps produce lots.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado> { EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps };

			foreach (var detalheEGrupo in
				transacoesAgrupadasPorFormaDePagamento.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
			{
				// The header's FormaDeLancamento maps TributoGps through
				// ConverterFormaDePagamentoTributoBanco, which cannot throw for this form.
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					SantanderPag240SegmentoN1 registroDeSegmentoN1 = ObterRegistroDeSegmentoN1Gps(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoN1);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
				}

				// Example: one GPS payment gives a counter of 2 and a trailer count of 3: header,
				// N1 and trailer.
				SantanderPag240TrailerDoLote registroTraillerDoSaldo = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoSaldo);
			}
		}

		private SantanderPag240SegmentoN1 ObterRegistroDeSegmentoN1Gps(SantanderPag240HeaderDoLoteV10 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Unlike the GARE detail, the contributor type and identification come from the
			// helpers below. Those helpers honour IdentificacaoContribuite and
			// NumeroParcelaNotificacao on the transaction. ValorPrevistoInss is principal minus
			// other entities, and the late-payment value ValorDaMora is written as
			// AtualizacaoMonetaria. The contributor name is still the company's.
			var detalheSegmentoN =
				new SantanderPag240SegmentoN1
				{
					LoteDeServico = headerDoLote.LoteDeServico,
					NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
					TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
					CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					DataDoPagamento = transacaoDePagamento.DataDePagamento,
					NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero,
					CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
					TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuite(transacaoDePagamento),
					IdentificacaoDoContribuinte = ObterIdentificacaoDoContribuinte(transacaoDePagamento),
					NumeroDoDocumentoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento),
					NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
					CodigoDeIdentificacaoDoTributo = "17",
					ValorTotalDoPagamento = transacaoDePagamento.ValorDoPagamento,
					ValorOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
					AtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
					ValorPrevistoInss = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
					MesEAnoDeCompetencia = transacaoDePagamento.DataReferencia
				};

			return detalheSegmentoN;
		}

		/// <summary>
		/// Obtem a identificação do contribuinte
		/// </summary>
		private string ObterIdentificacaoDoContribuinte(TransacaoDePagamento transacaoDePagamento)
		{
			// A non-empty NumeroParcelaNotificacao is returned before IdentificacaoContribuite is
			// even checked, so an unsupported identification value does not throw here when it is
			// set. ObterTipoDeInscricaoContribuite ignores this field, so type and identification
			// are chosen independently.
			if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao))
				return transacaoDePagamento.NumeroParcelaNotificacao;

			// The value 0 selects the company's CNPJ/CPF with symbols and spaces removed. A null
			// CnpjCpf yields null.
			if (transacaoDePagamento.IdentificacaoContribuite == 0)
				return ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();

			switch (transacaoDePagamento.IdentificacaoContribuite)
			{
				// The value 4 selects the company's CodigoCei exactly as stored.
				case 4:
					return ContaCorrente.Sacado.CodigoCei;
			}

			// Any other value, e.g. 2, throws and aborts the whole remittance build.
			throw new Exception($"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
		}


		private string ObterTipoDeInscricaoContribuite(TransacaoDePagamento transacaoDePagamento)
		{
			// The value 0 gives "1" or "2" from the company's inscription type, and
			// ObterTipoDeInscricao throws for other types. The value 4 gives "4", paired with the
			// CEI returned by ObterIdentificacaoDoContribuinte. Any other value throws.
			if (transacaoDePagamento.IdentificacaoContribuite == 0)
				return ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao).ToString();

			switch (transacaoDePagamento.IdentificacaoContribuite)
			{
				case 4:
					return "4";
			}

			throw new Exception($"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
		}

		private int ObterProximoNumeroDeLoteDeServico()
		{
			// Pre-increment, so the first call returns 1 and the second returns 2. Every
			// lot-header builder calls this exactly once, and every header built is added to the
			// list, which keeps the numbers gap-free.
			return ++_codigoSequencialParaLoteDeServico;
		}

		/// <summary>
		/// Adiciona header do arquivo de remessa
		/// </summary>
		private void AdicioneHeader(ICollection<object> listaDeRegistros)
		{
			SantanderPag240HeaderArquivo headerArquivo = ObterRegistroHeaderArquivo();

			listaDeRegistros.Add(headerArquivo);
		}

		/// <summary>
		/// Cria header do arquivo de remessa
		/// </summary>
		private SantanderPag240HeaderArquivo ObterRegistroHeaderArquivo()
		{
			// The account, agency and convention values have symbols and spaces stripped. The
			// company name loses accents and symbols and is uppercased. DataDeGeracao and
			// HoraDaGeracao both receive the same DataEHoraDaRemessa value, and
			// CodigoDaRemessaOuRetorno is the integer value of EnumTipoDeArquivo.Remessa.
			var headerArquivo =
				new SantanderPag240HeaderArquivo
				{
					TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
					NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
					CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos().RemovaEspacos(),
					AgenciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
					DigitoVerificadoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
					NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
					DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
					NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
					CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
					DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
					HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
					NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
				};

			return headerArquivo;
		}

		/// <summary>
		/// Static because it depends only on the records already in the list.
		/// </summary>
		private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
		{
			// A lot is counted by its header. All three header versions are counted because
			// different lot methods use different versions, so a new header type would also have
			// to be added here.
			int quantidadeDeLotes = listaDeRegistros.OfType<SantanderPag240HeaderDoLoteV10>().Count();
			quantidadeDeLotes += listaDeRegistros.OfType<SantanderPag240HeaderDoLoteV30>().Count();
			quantidadeDeLotes += listaDeRegistros.OfType<SantanderPag240HeaderDoLoteV31>().Count();
			// Counts every record already in the list, including the file header and each lot
			// trailer. The increment adds the file trailer about to be appended. Example: a file
			// header plus one lot of header, two details and trailer is 5 records, so 6 is
			// reported.
			int quantidadeDeDetalhes = listaDeRegistros.Count();
			quantidadeDeDetalhes++;

			SantanderPag240TrailerDoArquivo registroTrailler = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
			listaDeRegistros.Add(registroTrailler);
		}

		private static SantanderPag240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
		{
			var registroTrailler =
				new SantanderPag240TrailerDoArquivo
				{
					QuantidadeDeLotesNoArquivo = quantidadeDeLotes,
					QuantidadeDeRegistrosNoArquivo = quantidadeDeDetalhes
				};

			return registroTrailler;
		}

		/// <summary>
		/// Handles current account, real-time, savings, DOC, both TED modalities and administrative
		/// checks. Each distinct modality/type/form combination becomes its own lot with a V31
		/// header.
		/// </summary>
		private void AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(ICollection<object> listaDeRegistros)
		{
			// Filtrar registros desse tipo na lista de detalhes
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
			{
				EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
				EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
				EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
				EnumModalidadesDePagamentoGenerico.DocCompe,
				EnumModalidadesDePagamentoGenerico.TedCip,
				EnumModalidadesDePagamentoGenerico.TedStr,
				EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV31 headerDoLote = ObterRegistroHeaderDoLoteV31(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> detalhesPorEstegrupoDeEmpresa = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in detalhesPorEstegrupoDeEmpresa)
				{
					// Each transaction gets segment A always, then B unless NaoGerarSegmentoB is
					// set, then C only for payment accounts. The sequence number advances after
					// each record actually added, so the records stay consecutive: A=1, B=2, C=3,
					// and the next transaction's A is 4.
					SantanderPag240SegmentoA registroDeSegmentoA = ObterRegistroDeSegmentoA(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoA);
					numeroSequencialDoLote++;
					contadorDeRegistrosNoLote++;
					// Only segment A adds value to the lot total. B and C add records but no
					// amount.
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					if (!transacaoDePagamento.NaoGerarSegmentoB)
					{
						SantanderPag240SegmentoB registroDeSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
						listaDeRegistros.Add(registroDeSegmentoB);
						contadorDeRegistrosNoLote++;
						numeroSequencialDoLote++;
					}

					// Returns null unless the payee account is a payment account. The counters
					// advance only when a record is actually added.
					SantanderPag240SegmentoC registroDeSegmentoC = ObterRegistroDeSegmentoC(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					if (registroDeSegmentoC != null)
					{
						listaDeRegistros.Add(registroDeSegmentoC);
						contadorDeRegistrosNoLote++;
						numeroSequencialDoLote++;
					}
				}

				// Example: two transactions with A and B and no C leave the counter at 5, and the
				// trailer reports 6.
				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);

				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		/// <summary>
		/// Same lot structure as the credit lots, including optional B and C. Segment A is built by
		/// the order-at-disposal builder, which omits the payee account and finality fields.
		/// </summary>
		private void AdicioneLoteERegistrosDeOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
		{
			// Filtrar registros desse tipo na lista de detalhes
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
			{
				EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV31 headerDoLote = ObterRegistroHeaderDoLoteV31(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> detalhesPorEstegrupoDeEmpresa = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in detalhesPorEstegrupoDeEmpresa)
				{
					// Uses ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao in place of
					// ObterRegistroDeSegmentoA. Everything else in this loop matches the credit
					// loop.
					SantanderPag240SegmentoA registroDeSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoA);
					numeroSequencialDoLote++;
					contadorDeRegistrosNoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					if (!transacaoDePagamento.NaoGerarSegmentoB)
					{
						SantanderPag240SegmentoB registroDeSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
						listaDeRegistros.Add(registroDeSegmentoB);
						contadorDeRegistrosNoLote++;
						numeroSequencialDoLote++;
					}

					SantanderPag240SegmentoC registroDeSegmentoC = ObterRegistroDeSegmentoC(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					if (registroDeSegmentoC != null)
					{
						listaDeRegistros.Add(registroDeSegmentoC);
						contadorDeRegistrosNoLote++;
						numeroSequencialDoLote++;
					}
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);

				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		/// <summary>
		/// Own-bank and other-bank Pix transfers end up in separate lots because modality is part
		/// of the grouping key. Each transaction always gets a Pix-key segment B, since
		/// NaoGerarSegmentoB is not consulted here.
		/// </summary>
		private void AdicionaLoteERegistrosPixTransferencia(ICollection<object> listaDeRegistros)
		{
			// Filtrar registros desse tipo na lista de detalhes
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
			{
				EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
				EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV31 headerDoLote = ObterRegistroHeaderDoLoteV31(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> detalhesPorEstegrupoDeEmpresa = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in detalhesPorEstegrupoDeEmpresa)
				{
					// The builder returns segment A typed as object, which the list accepts
					// without a cast.
					object registroDeSegmentoA = AdicionaLoteERegistrosTransferenciaPix(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoA);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					// Uses the sequence number after segment A, so the Pix-key B always directly
					// follows its A.
					SantanderPag240SegmentoBChavePix registroDeSegmentoB = ObterRegistroDeSegmentoBChavePix(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoB);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;

					SantanderPag240SegmentoC registroDeSegmentoC = ObterRegistroDeSegmentoC(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					if (registroDeSegmentoC != null)
					{
						listaDeRegistros.Add(registroDeSegmentoC);
						contadorDeRegistrosNoLote++;
						numeroSequencialDoLote++;
					}
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);

				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		private SantanderPag240SegmentoBChavePix ObterRegistroDeSegmentoBChavePix(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// TipoChavePix is written as its numeric enum value in two digits, e.g. 3 becomes
			// "03". The favoured-party type and number follow the BeneficiarioTerceiro rule of the
			// two helpers used.
			var registroDeSegmentoB = new SantanderPag240SegmentoBChavePix
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeInscricaooDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento).ToString(),
				CnpjPuCpfFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
				TipoChavePix = ((int)transacaoDePagamento.TipoChavePix).ToString("00"),
				ChavePix = transacaoDePagamento.ChavePix,
				TxIdPix = transacaoDePagamento.TxIdPix,
			};

			// Phone and CPF/CNPJ keys are stored without symbols and spaces. Keys of any other
			// type keep the text as given.
			if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone || transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
				registroDeSegmentoB.ChavePix = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();

			// Returns the record as built when either a key type or a non-blank key is present.
			// For example, type 0 with a key filled keeps type "00" and that key. Only when both
			// are missing does the code below build the account-based fallback.
			if ((int)transacaoDePagamento.TipoChavePix != 0 || !string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim()))
				return registroDeSegmentoB;

			// Tipo da chave: 5.2. Tipo da Chave Pix – Tipo da chave do favorecido – Fixo ‘05’ - Obrigatório caso a chave não seja informada.
			//5.3. Chave Pix – Chave Pix do Favorecido(Obrigatorio caso Tipo da chave Pix n = “00”)
			//Para Contas Poupança e Conta Pagamento, a chave será formada pela identificação do banco +  agência + conta + tipo da conta alocado das 06 posições para a esquerda.Para as poupanças deve ser utilizado o tipo de conta “03” e para conta pagamento “09”.
			var tipoConta = "05";
			registroDeSegmentoB.TipoChavePix = tipoConta;
			// In the fallback, ChavePix becomes the two-digit value of the payee account type, and
			// an unset type or ChaveDeEnderecamento is treated as ContaCorrente.
			registroDeSegmentoB.ChavePix = transacaoDePagamento.ContaFavorecido.TipoConta == default(TipoContaBancariaEnum) ||
											transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento
				? ((int)TipoContaBancariaEnum.ContaCorrente).ToString("00")
				: ((int)transacaoDePagamento.ContaFavorecido.TipoConta).ToString("00");

			return registroDeSegmentoB;
		}

		private SantanderPag240SegmentoC ObterRegistroDeSegmentoC(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Segment C exists only for payment accounts and carries the account number, which is
			// why segment A writes zeros in its account fields for the same accounts.
			if (transacaoDePagamento.ContaFavorecido.TipoConta != TipoContaBancariaEnum.ContaPagamento)
				return null;

			var registroDeSegmentoC = new SantanderPag240SegmentoC
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				ContaCreditada = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos()
			};

			return registroDeSegmentoC;
		}

		/// <summary>
		/// Cria registro do segmento A para transferência Pix
		/// </summary>
		private object AdicionaLoteERegistrosTransferenciaPix(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Same field rules as ObterRegistroDeSegmentoA, with OutrasInformacoes added from the
			// payee's inscription, ISPB and account type. Finality fields stay empty for Pix
			// because ConverterParaLancamento does not return the DOC/TED form for it. The
			// complementary code is still read, since that helper does not check the form.
			var registroDeSegmentoA = new SantanderPag240SegmentoA
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
				ContaCorrenteDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
				DigitoVerificadorDaContaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
				NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
				NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
				DataDePagto = transacaoDePagamento.DataDePagamento,
				ValorDoPagto = transacaoDePagamento.ValorDoPagamento,
				DataRealDoPagamento = transacaoDePagamento.DataRealDaEfetivacaoDoPagamento.ToString("ddMMyyyy"),
				ValorRealDoPagamento = transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento,
				FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento), // Até 5 posições
				FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
				CodigoComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
				OutrasInformacoes = ObterInformacao2ParaSegmentoAQuandoForPix(transacaoDePagamento),
				NumeroDoDocumentoNoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
			};

			// For payment accounts, agency and account become "0" (0M formatted with the invariant
			// culture) and both check digits are cleared. The real account number travels in
			// segment C, which is built for the same condition.
			if (transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaPagamento)
			{
				registroDeSegmentoA.AgenciaDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaAgenciaDoFavorecido = string.Empty;
				registroDeSegmentoA.ContaCorrenteDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaContaDoFavorecido = string.Empty;
			}

			return registroDeSegmentoA;
		}

		private string ObterNossoNumeroExclusaoPagamento(EnumTiposDeMovimentoGenerico tiposDeMovimentoGenerico, TransacaoDePagamento transacao)
		{
			// Only exclusions send the bank's NossoNumero back. Inclusions and changes leave the
			// field empty.
			if (tiposDeMovimentoGenerico == EnumTiposDeMovimentoGenerico.Exclusao)
			{
				return transacao.NossoNumero;
			}

			return string.Empty;
		}

		private string ObterInformacao2ParaSegmentoAQuandoForPix(TransacaoDePagamento transacaoDePagamento)
		{
			// The inscription is taken from the third party or the Cedente by the
			// BeneficiarioTerceiro rule. Example: inscription "12345678901" padded to
			// "00012345678901", ISPB "123" padded to "00000123" and an account type value of 3
			// give "000123456789010000012303".
			var inscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento);

			// If ObterPor yields null, or its CodigoIspb is null, the null-conditional chain
			// interpolates an empty string, and the result shrinks from 24 to 16 characters.
			BancoIspb codigoIspb = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco);
			// An unset type or ChaveDeEnderecamento falls back to ContaCorrente, the same rule as
			// the fallback in the Pix-key segment B.
			int tipoDaConta = transacaoDePagamento.ContaFavorecido.TipoConta == default(TipoContaBancariaEnum) ||
								transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento
					? ((int)TipoContaBancariaEnum.ContaCorrente)
					: ((int)transacaoDePagamento.ContaFavorecido.TipoConta);

			// Informar CNA+ CNPJ + ISPB(se CNPJ preenchido com bancos que possuem ISPB) + tipo da chave (2 posições).Caso não tenha CNPJ informar o valor da chave no formato definido no campo 17 (CAMPO 17 – TIPO DE CHAVE PIX - Controle de validação) além dos campos de ISPB e tipo da chave.
			//  Obs.: o ISPB de que informar é referente a instituição detentora da chave pixh
			var outrasInformacoes = $"{inscricaoDoFavorecido.RemovaSimbolos().PadLeft(14, '0')}{codigoIspb?.CodigoIspb?.Trim().PadLeft(8, '0')}{tipoDaConta:00}";

			return outrasInformacoes;
		}

		/// <summary>
		/// Cria trailer do lote de remessa
		/// </summary>
		private static SantanderPag240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatarioDeRegistrosDoLote)
		{
			// Adds one for this trailer to the caller's count, which already includes the lot
			// header. The sum is whatever the caller accumulated from the primary segments.
			var registroTraillerDoLote =
				new SantanderPag240TrailerDoLote
				{
					LoteDeServico = loteDeServico,
					QuantidadeDeRegistrosDeLote = quantidadeRegistrosNoLote + 1,
					SomatarioDeValores = somatarioDeRegistrosDoLote
				};

			return registroTraillerDoLote;
		}

		private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
		{
			// Third-party payments use TipoInscricaoTerceiro, all others the Cedente's type.
			// ObterTipoDeInscricao throws for anything other than CPF or CNPJ.
			return transacaoDePagamento.BeneficiarioTerceiro
						? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
						: ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
		}

		private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
		{
			// Chosen by BeneficiarioTerceiro like the type above, so type and number describe the
			// same party. Symbols are removed, and a null inscription yields null.
			return transacaoDePagamento.BeneficiarioTerceiro
						? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
						: transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
		}

		/// <summary>
		/// Cria registro do segmento B do lote de serviço
		/// </summary>
		private SantanderPag240SegmentoB ObterRegistroDeSegmentoB(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Inscription follows the third-party rule, but the address fields always come from
			// the Cedente, with accents removed and text uppercased. HoraEnvioTed receives the
			// whole DataDePagamento value. Document, discount, interest and fine amounts pass
			// through unchanged.
			var registroDeSegmentoB = new SantanderPag240SegmentoB
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeInscricaooDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
				CnpjPuCpfFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
				LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
				NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
				ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
				BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
				CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
				CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaSimbolos().EmMaisculo(),
				EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento,
				ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
				ValorDoAbatimento = transacaoDePagamento.ValorDoAbatimento,
				ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
				ValorDaMora = transacaoDePagamento.ValorDaMora,
				ValorDaMulta = transacaoDePagamento.ValorDaMulta,
				HoraEnvioTed = transacaoDePagamento.DataDePagamento,
				CodigoDeHistoricoParaCredito = transacaoDePagamento.CodigoHistoricoDoLancamento
			};

			return registroDeSegmentoB;
		}

		/// <summary>
		/// Cria registro do segmento A do lote de serviço
		/// </summary>
		private SantanderPag240SegmentoA ObterRegistroDeSegmentoA(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Bank, agency and account come from ContaFavorecido with symbols removed. The agency
			// check digit is set only in the payment-account branch below, where it is cleared.
			// The three finality helpers decide whether DOC, TED and complementary codes are
			// filled.
			var registroDeSegmentoA = new SantanderPag240SegmentoA
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
				ContaCorrenteDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
				DigitoVerificadorDaContaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
				NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
				NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
				DataDePagto = transacaoDePagamento.DataDePagamento,
				ValorDoPagto = transacaoDePagamento.ValorDoPagamento,
				DataRealDoPagamento = transacaoDePagamento.DataRealDaEfetivacaoDoPagamento.ToString("ddMMyyyy"),
				ValorRealDoPagamento = transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento,
				FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento), // Até 5 posições
				FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
				CodigoComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
				NumeroDoDocumentoNoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
			};

			if (transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaPagamento)
			{
				registroDeSegmentoA.AgenciaDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaAgenciaDoFavorecido = string.Empty;
				registroDeSegmentoA.ContaCorrenteDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaContaDoFavorecido = string.Empty;
			}

			return registroDeSegmentoA;
		}

		private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
		{
			// Spaces are removed before splitting. "00005 - CC" becomes "00005-CC" and splits into
			// "00005" and "CC". "10-ABC" yields "AB", and a value without a hyphen yields an empty
			// string. This runs for every segment A regardless of payment form.
			string[] arrayFinalidadeDocTed =
				 transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.RemovaEspacos().Split(CaractereHifen);

			if (arrayFinalidadeDocTed.Length > 1.0M)
			{
				return arrayFinalidadeDocTed[1].Length > TamanhoFinalidadeComplementar ? arrayFinalidadeDocTed[1].Substring(0, TamanhoFinalidadeComplementar) : arrayFinalidadeDocTed[1];

			}

			return string.Empty;
		}

		private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
		{
			// The TED finality is written only when the modality maps to the DOC/TED form
			// (DocCompe, TedCip or TedStr). Every other modality gets an empty string.
			if (ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado) != SantanderPag240EnumFormasPagamento.TransferenciasOutrosBancosTedDoc)
			{
				return string.Empty;
			}

			string[] arrayFinalidadeDocTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.RemovaEspacos().Split(CaractereHifen);

			// The part before the hyphen must be numeric. Otherwise generation fails, and the
			// message names the finality and SeuNumero.
			if (arrayFinalidadeDocTed.Length < 1.0M || !arrayFinalidadeDocTed[0].EhSomenteNumeros())
			{
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
									"] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");
			}

			// Codes of five or more characters are kept whole, e.g. "00005", without truncation.
			// Shorter codes return empty here because ObterFinalidadeDoc takes them.
			string numeroFinalidadeDocTed = arrayFinalidadeDocTed[0].Length >= TamanhoFinalidadeLayout ?
				arrayFinalidadeDocTed[0] : string.Empty;
			return numeroFinalidadeDocTed;
		}

		private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
		{
			if (ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado) != SantanderPag240EnumFormasPagamento.TransferenciasOutrosBancosTedDoc)
			{
				return string.Empty;
			}

			string[] arrayFinalidadeDocTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.RemovaEspacos().Split(CaractereHifen);

			if (arrayFinalidadeDocTed.Length < 1.0M || !arrayFinalidadeDocTed[0].EhSomenteNumeros())
			{
				throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
									"] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");
			}

			// The complement of the TED rule: short codes are kept and long ones become empty.
			// Leading zeros are then removed and the result is padded to two digits, so "1" and
			// "01" give "01", while "00005" and "0" both give "00".
			string codigoFinalidade = arrayFinalidadeDocTed[0].Length >= TamanhoFinalidadeLayout ? string.Empty : arrayFinalidadeDocTed[0];
			return codigoFinalidade.TrimStart('0').PadLeft(2, '0');
		}

		private string ObterNomeDoBeneficiarioFavorecido(TransacaoDePagamento transacaoDePagamento)
		{
			// Third-party payments use NomeDoTerceiro unless it is null or blank, and then fall
			// back to the Cedente's name. The result is trimmed, accent-free and uppercased. A
			// null Cedente name yields null.
			if (transacaoDePagamento.BeneficiarioTerceiro)
			{
				return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
						? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
						: transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
			}

			return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
		}

		/// <summary>
		/// Cria registro do segmento A para ordem de pagamento à disposição
		/// </summary>
		private SantanderPag240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(SantanderPag240HeaderDoLoteV31 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// The payee account number, its check digits and the finality fields are left out.
			// Only the payee bank and a five-character agency identify the destination. The
			// payment-account branch below still overwrites the agency with "0".
			var registroDeSegmentoA = new SantanderPag240SegmentoA
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
				NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
				NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
				DataDePagto = transacaoDePagamento.DataDePagamento,
				ValorDoPagto = transacaoDePagamento.ValorDoPagamento,
				DataRealDoPagamento = transacaoDePagamento.DataRealDaEfetivacaoDoPagamento.ToString("ddMMyyyy"),
				ValorRealDoPagamento = transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento,
				BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
				AgenciaDoFavorecido = ObterAgenciaParaOrdemADisposicao(transacaoDePagamento),
				NumeroDoDocumentoNoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
			};

			if (transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaPagamento)
			{
				registroDeSegmentoA.AgenciaDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaAgenciaDoFavorecido = string.Empty;
				registroDeSegmentoA.ContaCorrenteDoFavorecido = 0M.ToString(CultureInfo.InvariantCulture);
				registroDeSegmentoA.DigitoVerificadorDaContaDoFavorecido = string.Empty;
			}

			return registroDeSegmentoA;
		}
		private string ObterAgenciaParaOrdemADisposicao(TransacaoDePagamento transacaoDePagamento)
		{
			// Hyphens are removed, the value is left-padded to at least 5 characters, and it is
			// cut to its first 5 characters. So "12-3" gives "00123", "1234-5" gives "12345" and
			// "123456" gives "12345". A null account or agency yields null.
			var agencia = transacaoDePagamento.ContaFavorecido?.NumeroDaAgencia?.Replace("-", "").PadLeft(5, '0').Substring(0, 5).PadLeft(5, '0');

			return agencia;
		}
		private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
		{
			// Keeps payments whose modality is in the array, in their original order. An empty
			// result makes the calling lot method return without writing anything.
			return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
		}

		private SantanderPag240HeaderDoLoteV31 ObterRegistroHeaderDoLoteV31(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// Each call consumes a lot number. V31 headers are used for credit, Pix transfer and
			// order lots. FormaDeLancamento goes through ConverterParaLancamento, which throws for
			// an unmapped modality. Company data comes from ContaCorrente.Sacado, with symbols
			// stripped and text uppercased.
			var headerDoLote = new SantanderPag240HeaderDoLoteV31
			{
				LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
				TipoDeOperacao = "C",
				TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
				FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
				TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
				CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
				AgênciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
				DigitoVerificadoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
				NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
				DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
				DigitoVerificadorDaAgenciaConta = string.Empty,
				NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cep = ContaCorrente.Sacado.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos()
			};

			return headerDoLote;
		}

		private SantanderPag240HeaderDoLoteV30 ObterRegistroHeaderDoLoteV30(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// Same field rules as V31. This version is used for bank title and Pix QR code lots.
			var headerDoLote = new SantanderPag240HeaderDoLoteV30
			{
				LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
				TipoDeOperacao = "C",
				TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
				FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
				TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
				CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
				AgênciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
				DigitoVerificadoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
				NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
				DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
				DigitoVerificadorDaAgenciaConta = string.Empty,
				NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cep = ContaCorrente.Sacado.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos()
			};

			return headerDoLote;
		}

		private SantanderPag240HeaderDoLoteV10 ObterRegistroHeaderDoLoteV10(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// Same rules as the other versions, except that Uf also has accents removed and is
			// uppercased. Used for tax, FGTS and utility lots.
			var headerDoLote = new SantanderPag240HeaderDoLoteV10
			{
				LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
				TipoDeOperacao = "C",
				TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
				FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
				TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
				CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
				AgênciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
				DigitoVerificadoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
				NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
				DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
				DigitoVerificadorDaAgenciaConta = string.Empty,
				NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cep = ContaCorrente.Sacado.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				Uf = ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo()
			};

			return headerDoLote;
		}

		/// <summary>
		/// Title lots use V30 headers. Own-bank and other-bank titles land in separate lots, and so
		/// get different forms of lançamento.
		/// </summary>
		private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
		{
			// Filtrar registros desse tipo na lista de detalhes
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
			{
				EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
				EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV30 headerDoLote = ObterRegistroHeaderDoLoteV30(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> detalhesPorEstegrupoDeEmpresa = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in detalhesPorEstegrupoDeEmpresa)
				{
					// Segment J is always written. J52 follows unless NaoGerarSegmentoJ52 is set,
					// and continue moves to the next transaction after J's counters have already
					// advanced.
					SantanderPag240SegmentoJ registroDeSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoJ);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					if (transacaoDePagamento.NaoGerarSegmentoJ52)
						continue;

					// ObterRegistroJ52 numbers itself as J's sequence plus one. That equals
					// numeroSequencialDoLote after the increment above, so the two counters stay
					// in step.
					SantanderPag240SegmentoJ52 registroDeSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, registroDeSegmentoJ);
					listaDeRegistros.Add(registroDeSegmentoJ52);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);

				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		/// <summary>
		/// Pix QR code payments reuse the J/J52 pattern of title lots, but with the Pix variant of
		/// J52. Own-bank and other-bank QR codes form separate lots.
		/// </summary>
		private void AdicioneLoteERegistrosPixQrCode(ICollection<object> listaDeRegistros)
		{
			// Filtrar registros desse tipo na lista de detalhes
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
			{
				EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
				EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV30 headerDoLote = ObterRegistroHeaderDoLoteV30(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> detalhesPorEstegrupoDeEmpresa = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in detalhesPorEstegrupoDeEmpresa)
				{
					SantanderPag240SegmentoJ registroDeSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoJ);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					if (transacaoDePagamento.NaoGerarSegmentoJ52)
						continue;

					// Same numbering rule as the title lot: J's sequence plus one.
					SantanderPag240SegmentoJ52ChavePix registroDeSegmentoJ52 = ObterRegistroJ52ChavePix(transacaoDePagamento, registroDeSegmentoJ);
					listaDeRegistros.Add(registroDeSegmentoJ52);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);

				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		private SantanderPag240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, SantanderPag240SegmentoJ detalheSegmentoJ)
		{
			// Takes lot, sequence and movement type from the J record it follows. The payer is
			// always the company. The sacador fields are filled only for third-party payments and
			// are otherwise 0 or null.
			var registroJ52 = new SantanderPag240SegmentoJ52
			{
				CodigoDoLote = detalheSegmentoJ.LoteDeServico,
				NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
				TipoDeMovimento = detalheSegmentoJ.TipoDeMovimento,
				TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
				NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
				TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
				NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
				NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
				TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
				NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
				NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
			};

			return registroJ52;
		}

		private SantanderPag240SegmentoJ52ChavePix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, SantanderPag240SegmentoJ detalheSegmentoJ)
		{
			// The movement code is J's movement type converted to string. The payer name only
			// loses accents, and the beneficiary name follows the favoured-party rule. Adds the
			// Pix link and TxId from the transaction.
			var registroJ52 = new SantanderPag240SegmentoJ52ChavePix
			{
				CodigoDoLote = detalheSegmentoJ.LoteDeServico,
				NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
				CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento.To<string>(),
				TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
				NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
				TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
				NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
				NomeDoBeneficiario = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
				LinkUrlPix = transacaoDePagamento.LinkUrlPix,
				TxIdPix = transacaoDePagamento.TxIdPix
			};

			return registroJ52;
		}

		private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
		{
			// Any non-empty InscricaoTerceiro is used, whatever BeneficiarioTerceiro says, and its
			// formatting follows TipoInscricaoTerceiro. ObterInscricaoDoFavorecido instead decides
			// by the flag.
			if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
			{
				// Non-CNPJ numbers are zero-padded to 11 and space-padded to 14, so "12345678901"
				// gains three trailing spaces. A 14-digit CNPJ is zero-padded to 15 and gains one
				// leading zero.
				return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
					? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
					: transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
			}

			// With no third-party inscription, the Cedente's number is formatted by the same
			// rules, chosen by the Cedente's own type.
			return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
						? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
						: transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
		}

		private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
		{
			// Same rule as ObterNomeDoBeneficiarioFavorecido: the third-party name if non-blank,
			// otherwise the Cedente's.
			if (transacaoDePagamento.BeneficiarioTerceiro)
			{
				return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
							? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
							: transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
			}

			return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
		}

		private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
		{
			// When the payee is a third party, the Cedente becomes the sacador, so its type is
			// reported here. Otherwise the type is 0.
			return transacaoDePagamento.BeneficiarioTerceiro
						? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
						: 0;
		}

		private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
		{
			return transacaoDePagamento.BeneficiarioTerceiro
						? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
						: null;
		}

		private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
		{
			// Uses the same CPF/CNPJ padding as the beneficiary number, applied to the Cedente.
			// Null without a third party.
			return transacaoDePagamento.BeneficiarioTerceiro
						? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
							? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
							: transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
						: null;
		}

		private EnumTipoDeServico ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
		{
			// Any payment type not listed, including unexpected values, is sent as Fornecedores
			// instead of throwing.
			switch (transacaoTipoDePagamento)
			{
				case EnumTipoDePagamentoGenerico.Fornecedores:
					return EnumTipoDeServico.Fornecedores;

				case EnumTipoDePagamentoGenerico.Tributos:
					return EnumTipoDeServico.Tributos;

				case EnumTipoDePagamentoGenerico.Salarios:
					return EnumTipoDeServico.Salarios;

				case EnumTipoDePagamentoGenerico.Beneficios:
					return EnumTipoDeServico.Beneficios;
			}
			return EnumTipoDeServico.Fornecedores;
		}

		/// <summary>
		/// Cria registro do segmento J do lote de serviço
		/// </summary>
		private SantanderPag240SegmentoJ ObterRegistroDeSegmentoJ(SantanderPag240HeaderDoLoteV30 headerDoLote,
														int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// The nominal value is the ten characters at index 9 of the barcode, converted by
			// ConvertTo2Decimal. A null or empty barcode uses the payment value. A barcode shorter
			// than 19 characters makes Substring throw ArgumentOutOfRangeException.
			decimal valorNominalDoTitulo =
					!string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras)
						? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal()
						: transacaoDePagamento.ValorDoPagamento;

			// A zero or negative value read from the barcode also falls back to the payment value,
			// which makes both differences below zero.
			if (valorNominalDoTitulo <= 0)
			{
				valorNominalDoTitulo = transacaoDePagamento.ValorDoPagamento;
			}

			// The difference between nominal and paid value goes to exactly one field. Nominal
			// 100.00 paid 95.00 gives abatement 5.00 and addition 0. Paid 102.50 gives addition
			// 2.50. Equal values give 0 for both.
			decimal valorAbatimento = valorNominalDoTitulo > transacaoDePagamento.ValorDoPagamento ? valorNominalDoTitulo - transacaoDePagamento.ValorDoPagamento : 0M;
			decimal valorAcrescimo = valorNominalDoTitulo < transacaoDePagamento.ValorDoPagamento ? transacaoDePagamento.ValorDoPagamento - valorNominalDoTitulo : 0M;

			// SeuNumero is written here without symbols and uppercased, while segment A writes it
			// as given. The barcode gets the same cleaning.
			var registroDeSegmentoJ = new SantanderPag240SegmentoJ
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
				NomeDoCedente = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento,
				ValorNominalDoTitulo = valorNominalDoTitulo,
				ValorDescontoMaisAbatimento = valorAbatimento,
				ValorMultaMaisJuros = valorAcrescimo,
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
				NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
				CodigoDaMoeda = "09",
				NumeroDoDocumentoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
			};

			return registroDeSegmentoJ;
		}

		private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
		{
			// Maps CPF to 1 and CNPJ to 2. Any other type throws ArgumentOutOfRangeException,
			// which aborts the remittance wherever a company, payee or third-party type is read.
			switch (tipoDeInscricao)
			{
				case EnumTipoDeInscricaoGenerico.Cpf:
					return 1;

				case EnumTipoDeInscricaoGenerico.Cnpj:
					return 2;

				default:
					throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
			}
		}

		/// <summary>
		/// Converte a finalidade genérica de DOC/COMPE/TED para a finalidade do DOC
		/// </summary>
		public static EnumFinalidadeDoDoc ConvertaEnumeradorDeFinalidadesDoDocCompeTed(
			EnumFinalidadesDocCompeTedGenerico enumFinalidadesDocCompeTedGenerico)
		{
			// Maps generic DOC/COMPE/TED finalities to the DOC enum. Unlisted values fall back to
			// Outros instead of throwing.
			switch (enumFinalidadesDocCompeTedGenerico)
			{
				case EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente:
					return EnumFinalidadeDoDoc.CreditoEmConta;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeAluguelCondominios:
					return EnumFinalidadeDoDoc.PagamentoDeAluguelCondominio;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDuplicatasTitulos:
					return EnumFinalidadeDoDoc.PagamentoDeDuplicataTitulos;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDividendos:
					return EnumFinalidadeDoDoc.PagamentoDeDividendos;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeMensalidadesEscolares:
					return EnumFinalidadeDoDoc.PagamentoDeMensalidadeEscolar;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeSalario:
					return EnumFinalidadeDoDoc.PagamentoDeSalarios;

				case EnumFinalidadesDocCompeTedGenerico.PagamentoDeFornecHonor:
					return EnumFinalidadeDoDoc.PagamentoDeFornecedoresHonorarios;

				case EnumFinalidadesDocCompeTedGenerico.OperacoesDeCambioFundosBolsaDeValores:
					return EnumFinalidadeDoDoc.OperacoesDeCambioFundos;

				case EnumFinalidadesDocCompeTedGenerico.RepasseDeArrecPagtoDeTributos:
					return EnumFinalidadeDoDoc.RepasseDeArrecadacaoPagamentoDeTributos;

				case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca:
					return EnumFinalidadeDoDoc.DocParaPoupanca;

				case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaDepositoJudicial:
					return EnumFinalidadeDoDoc.DocParaDepositoJudicial;

				case EnumFinalidadesDocCompeTedGenerico.PensaoAlimenticia:
					return EnumFinalidadeDoDoc.PensaoAlimenticia;

				case EnumFinalidadesDocCompeTedGenerico.RestituicaoDeImpostoDeRenda:
					return EnumFinalidadeDoDoc.RestiruicaoDeImpostoDeRenda;
			}

			return EnumFinalidadeDoDoc.Outros;
		}

		private int ObterCodigoDaCamaraCompensacao(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
		{
			// Only credit, check, order, DOC, TED and Pix transfer modalities have a clearing
			// code. These are exactly the modalities of the lots that build segment A, so any
			// other modality reaching here throws.
			switch (modalidadeDePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
				case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
				case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
					return SantanderPag240EnumCodigoCamaraCompensacao.Cc.To<int>();

				case EnumModalidadesDePagamentoGenerico.DocCompe:
					return SantanderPag240EnumCodigoCamaraCompensacao.Doc.To<int>();

				case EnumModalidadesDePagamentoGenerico.TedCip:
					return SantanderPag240EnumCodigoCamaraCompensacao.TedCip.To<int>();

				case EnumModalidadesDePagamentoGenerico.TedStr:
					return SantanderPag240EnumCodigoCamaraCompensacao.TedStr.To<int>();

				case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
					return SantanderPag240EnumCodigoCamaraCompensacao.Pix.To<int>();
			}

			throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento, null);
		}

		private static string ConverterParaCodigoDeInstrucaoDeMovimento(
			EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
		{
			// Maps generic movement codes to two-character Santander instruction codes. An
			// unlisted code throws rather than writing an empty field.
			switch (codigoDeInstrucaoDeMovimento)
			{
				// Inclusão de pagamento
				case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
				{
					return "00";
				}

				// Autoriza agendamento de pagamento
				case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
				{
					return "14";
				}

				// Desautoriza agendamento de pagamento
				case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
				{
					return "10";
				}

				// Re-autoriza agendamento de pagamento
				case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
				{
					return "11";
				}

				// Inclusão de pagamento pendente
				case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
				{
					return "09";
				}

				// Exclusão de pagamento
				case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
				{
					return "99";
				}
			}
			throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Santander");
		}

		protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
		{
			// Virtual, so a derived generator can change the mapping. Segments A, J, N1, N2, N4
			// and O call it, and both J52 variants copy J's result.
			switch (tipoDeMovimento)
			{
				case EnumTiposDeMovimentoGenerico.Alteracao:
				{
					return SantanderPag240TipoDeMovimento.Alteracao;
				}
				case EnumTiposDeMovimentoGenerico.Exclusao:
				{
					return SantanderPag240TipoDeMovimento.Exclusao;
				}
				case EnumTiposDeMovimentoGenerico.Inclusao:
				{
					return SantanderPag240TipoDeMovimento.Inclusao;
				}
			}
			throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Santander");
		}

		private SantanderPag240EnumFormasPagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// Used for the lot header's FormaDeLancamento and to decide whether DOC/TED finality
			// fields are filled. Barcode taxes, utilities and FGTS share one form, while taxes
			// without barcode depend on the consolidated form. Unlisted modalities throw.
			switch (modalidadesDePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
					return SantanderPag240EnumFormasPagamento.CreditoEmContaCorrenteDoProprioBanco;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
					return SantanderPag240EnumFormasPagamento.CreditoEmContaPoupanca;
				case EnumModalidadesDePagamentoGenerico.DocCompe:
				case EnumModalidadesDePagamentoGenerico.TedCip:
				case EnumModalidadesDePagamentoGenerico.TedStr:
					return SantanderPag240EnumFormasPagamento.TransferenciasOutrosBancosTedDoc;
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
					return SantanderPag240EnumFormasPagamento.PixTransferencia;
				case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
					return SantanderPag240EnumFormasPagamento.ChequePagamentoAdministrativo;
				case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
					return SantanderPag240EnumFormasPagamento.OrdemDePagamento;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
					return SantanderPag240EnumFormasPagamento.LiquidacaoDeTitulosDeOutrosBancos;
				case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
					return SantanderPag240EnumFormasPagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
				case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
				case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
					return SantanderPag240EnumFormasPagamento.PixQrCode;
				case EnumModalidadesDePagamentoGenerico.DarfNormal:
					return SantanderPag240EnumFormasPagamento.DarfNormal;
				case EnumModalidadesDePagamentoGenerico.Gps:
				case EnumModalidadesDePagamentoGenerico.DarfSimples:
				case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
				case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
				case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
				case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
				case EnumModalidadesDePagamentoGenerico.Darj:
				case EnumModalidadesDePagamentoGenerico.Gare:
				case EnumModalidadesDePagamentoGenerico.Ipva:
				case EnumModalidadesDePagamentoGenerico.Dpvat:
				case EnumModalidadesDePagamentoGenerico.Fgts:
				case EnumModalidadesDePagamentoGenerico.Gnre:
					return SantanderPag240EnumFormasPagamento.PagamentoDeConcessionariasETributosComBarras;
				case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
					// The only branch that reads the second argument.
					return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
			}

			throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
		}

		private SantanderPag240EnumFormasPagamento? ConverterFormaDePagamentoTributoBanco(
			EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
		{
			// Maps only GPS and the three GARE-SP forms, and any other form throws. The GPS and
			// GARE lot methods build headers only for groups with these forms.
			switch (formaDePagamentoBancoPadraoConsolidado)
			{
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
					return SantanderPag240EnumFormasPagamento.Gps;
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
					return SantanderPag240EnumFormasPagamento.GareIcmsSp;
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
					return SantanderPag240EnumFormasPagamento.GareSpDr;
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
					return SantanderPag240EnumFormasPagamento.GareSpItcmd;
			}

			throw new Exception($"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");
		}


		/// <summary>
		/// Cria registro do segmento O do lote de serviço
		/// </summary>
		private SantanderPag240SegmentoO ObterRegistroDeSegmentoO(SantanderPag240HeaderDoLoteV10 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Segment O for barcode taxes, utilities and FGTS. The barcode loses accents and
			// symbols and is uppercased, and the name comes from the favoured-party rule. The bank
			// document number is filled only for exclusions.
			var registroDeSegmentoA =
				new SantanderPag240SegmentoO
				{
					LoteDeServico = headerDoLote.LoteDeServico,
					NumeroSequencialDoRegistroDoLote = numeroSequencialDoLote,
					TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
					CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
					CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
					NomeConcessionariaOuOrgaoPublico = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
					DataDeVencimento = transacaoDePagamento.DataDeVencimento,
					DataDoPagamento = transacaoDePagamento.DataDePagamento,
					ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
					NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
					NumeroDoDocumentoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
				};

			return registroDeSegmentoA;
		}

		private SantanderPag240SegmentoN2 ObterRegistroDeSegmentoN2DarfNormal(SantanderPag240HeaderDoLoteV10 headerDoLote,
																	int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// DARF normal detail. The revenue code loses its symbols, is zero-padded and is cut to
			// 4 characters, so "610" becomes "0610" and "12345" becomes "1234", while a null code
			// stays null. The contributor is always the company, and NumeroDeReferencia comes from
			// NumeroDoDocumento.
			var registroSegmentoN2 = new SantanderPag240SegmentoN2
			{
				LoteDeServico = headerDoLote.LoteDeServico,
				NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
				TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
				CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
				DataDoPagamento = transacaoDePagamento.DataDePagamento,
				NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero,
				CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita?.NoSimbols().PadLeft(4, '0').Substring(0, 4),
				DataDeVencimento = transacaoDePagamento.DataDeVencimento,
				TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
				IdentificacaoDoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
				PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
				NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
				NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
				CodigoDeIdentificacaoDoTributo = "16",
				ValorPrincipal = transacaoDePagamento.ValorPrincipal,
				ValorTotalDoPagamento = transacaoDePagamento.ValorDoPagamento,
				ValorDaMulta = transacaoDePagamento.ValorDaMulta,
				ValorDosJurosMaisEncargos = transacaoDePagamento.ValorDaMora,
				NumeroDoDocumentoBanco = ObterNossoNumeroExclusaoPagamento(transacaoDePagamento.TipoDeMovimento, transacaoDePagamento)
			};

			return registroSegmentoN2;
		}

		private SantanderPag240SegmentoW1 ObterRegistroDeSegmentoW1(SantanderPag240HeaderDoLoteV10 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
		{
			// Starts with the company as contributor. The branch below replaces type and
			// inscription with the third party's when BeneficiarioTerceiro is set. The revenue
			// code and FGTS identifier pass through unchanged.
			var registroDeSegmentoW1 =
				new SantanderPag240SegmentoW1
				{
					LoteDeServico = headerDoLote.LoteDeServico,
					NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
					TipoDeIdentificacaoDoContribuinte = ((int)ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao)).ToString(),
					IdentificacaoDoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaAcentos().RemovaEspacos().RemovaSimbolos(),
					CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita,
					IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts
				};


			if (transacaoDePagamento.BeneficiarioTerceiro)
			{
				registroDeSegmentoW1.TipoDeIdentificacaoDoContribuinte = ((int)ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)).ToString();
				registroDeSegmentoW1.IdentificacaoDoContribuinte = transacaoDePagamento.InscricaoTerceiro?.RemovaAcentos().RemovaEspacos().RemovaSimbolos();
			}

			return registroDeSegmentoW1;
		}

		private void AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(ICollection<object> listaDeRegistros)
		{
			// Barcode tax modalities, GPS and GARE paid by barcode included, each form their own
			// V10 lot with one segment O per payment.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
				EnumModalidadesDePagamentoGenerico.DarfSimples,
				EnumModalidadesDePagamentoGenerico.Darj,
				EnumModalidadesDePagamentoGenerico.Dpvat,
				EnumModalidadesDePagamentoGenerico.DareIcmsSp,
				EnumModalidadesDePagamentoGenerico.Gare,
				EnumModalidadesDePagamentoGenerico.Gnre,
				EnumModalidadesDePagamentoGenerico.Gps,
				EnumModalidadesDePagamentoGenerico.Ipva,
				EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
				EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					// Each payment yields a single O record, so a lot with n payments reports n +
					// 2 records in its trailer.
					SantanderPag240SegmentoO registroDeSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoO);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
				}

				SantanderPag240TrailerDoLote registroTraillerDoSaldo = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoSaldo);
			}
		}

		private void AdicioneLoteERegistrosPagamentoConcessionarias(ICollection<object> listaDeRegistros)
		{
			// Utility payments use the same single-segment-O lots as barcode taxes. They run in a
			// separate call, so they always get separate lots with their own numbers.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					SantanderPag240SegmentoO registroDeSegmentoB = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoB);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
				}

				SantanderPag240TrailerDoLote registroTraillerDoSaldo = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoSaldo);
			}
		}

		private void AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(ICollection<object> listaDeRegistros)
		{
			// DARF without barcode writes segment N2 instead of O. The lot total sums the same
			// ValorDoPagamento that N2 reports as its total.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.DarfNormal
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					SantanderPag240SegmentoN2 registroDeSegmentoN2 = ObterRegistroDeSegmentoN2DarfNormal(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

					listaDeRegistros.Add(registroDeSegmentoN2);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}

		private void AdicioneLoteERegistrosTributosFgtsPorCodigoDeBarras(ICollection<object> listaDeRegistros)
		{
			// Each FGTS payment gets a segment O followed by a segment W1 carrying the FGTS
			// identifier. Only the O value counts toward the lot total.
			EnumModalidadesDePagamentoGenerico[] modalidadesDeDarf =
			{
				EnumModalidadesDePagamentoGenerico.Fgts
			};

			List<TransacaoDePagamento> registroTrailler = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeDarf);

			if (!registroTrailler.Any())
				return;

			var transacoesAgrupadasPorFormaDePagamento = registroTrailler
				.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

			foreach (var detalheEGrupo in transacoesAgrupadasPorFormaDePagamento)
			{
				SantanderPag240HeaderDoLoteV10 headerDoLote = ObterRegistroHeaderDoLoteV10(detalheEGrupo.Key.ModalidadeDePagamento, detalheEGrupo.Key.TipoDePagamento, detalheEGrupo.Key.FormaDePagamentoBancoPadraoConsolidado);
				listaDeRegistros.Add(headerDoLote);

				int numeroSequencialDoLote = 1;
				int contadorDeRegistrosNoLote = 1;
				decimal somatarioDeRegistrosDoLote = default(decimal);
				List<TransacaoDePagamento> transacoesComTributos = detalheEGrupo.ToList();

				foreach (TransacaoDePagamento transacaoDePagamento in transacoesComTributos)
				{
					SantanderPag240SegmentoO registroDeSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoO);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
					somatarioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

					// W1 takes the sequence number after O: O=1, W1=2, next O=3. Two payments give
					// a counter of 5 and a trailer count of 6.
					SantanderPag240SegmentoW1 registroDeSegmentoW1 = ObterRegistroDeSegmentoW1(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
					listaDeRegistros.Add(registroDeSegmentoW1);
					contadorDeRegistrosNoLote++;
					numeroSequencialDoLote++;
				}

				SantanderPag240TrailerDoLote registroTraillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, contadorDeRegistrosNoLote, somatarioDeRegistrosDoLote);
				listaDeRegistros.Add(registroTraillerDoLote);
			}
		}
	}
}
