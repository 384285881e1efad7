/*
 * Builds the ordered record list for a 240-position payment remittance file: one file header, then
 * the batches, then one file trailer. It also lists every record class for the FileHelpers
 * MultiRecordEngine it creates. CrieListaDeRegistros drives the flow. Each batch method filters
 * ContaCorrente.ListaDePagamentos by its own set of modalities and groups the matches. For every
 * group it appends a batch header, the detail segments of each payment and a batch trailer. Inside
 * a batch, local counters track the record sequence, the record count and the sum of payment
 * amounts, which the batch trailer reports, while the _codigoSequencialParaLoteDeServico field
 * numbers headers in the order they are built. Converter helpers turn each payment's generic enums
 * and texts into layout codes, and several of them throw on an unmapped value, which aborts the
 * whole list rather than skipping one payment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240
{
    /// <summary>
    /// The batch counter is the class's only mutable state. The payer, its bank account and the
    /// payment list are all read from ContaCorrente at the moment each record is built. Every
    /// segment of a batch takes its batch number from the header object created for that batch,
    /// never from the counter directly.
    /// </summary>
    public class RemessaBradescoPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Incremented once per batch header and never reset in this class, so it holds the last
        /// batch number issued. Generating twice on one instance continues the numbering.
        /// </summary>
        int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Separates the numeric purpose code from its complement in
        /// FinalidadeDocTedTransferenciaPorBanco, as in "10-CC". ObterFinalidadeTed and
        /// ObterFinalidadeDoc read the part before it, and ObterFinalidadeComplementar reads the
        /// part after it.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Longest numeric purpose code kept for DOC and TED. Only the first five characters
        /// survive, so "1234567" keeps "12345". Shorter codes are not widened to this size, only
        /// left-padded to two characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Longest complement taken from the text after the hyphen: "10-CCX" keeps "CC", while
        /// "10-C" keeps just "C".
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;

        /// <summary>
        /// These three TED purpose codes add a functional-situation digit to the Pix Informacao2.
        /// They are compared as exact five-character strings against the purpose already written on
        /// segment A.
        /// </summary>
        private const string FinalidaBeneficioPensao = "00516";
        private const string FinalidaoBeneficioAposentadoria = "00517";
        private const string FinalidaDepositosJudiciais = "00100";

        /// <summary>
        /// Written unchanged into the DesidadeDoArquivo field of the file header; nothing else in
        /// the class reads it.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagBradesco = "01600";

        /// <summary>
        /// Only assigns LayoutBancario. The batch counter starts at 0 from field initialization, so
        /// the first header built on a new instance gets batch number 1.
        /// </summary>
        public RemessaBradescoPag240Pix()
        {
            LayoutBancario = new BradescoPag240PixLayout();
        }

        /// <summary>
        /// Types are registered by class, so the V040, V045 and V012 batch headers, and the plain
        /// and ChavePix variants of segments B and J52, each need their own entry even where they
        /// share field names.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type written to the list must be registered here, or the engine cannot
            // write it.
            return new MultiRecordEngine(typeof(BradescoPag240PixHeaderArquivo), typeof(BradescoPag240PixTrailerDoArquivo), typeof(BradescoPag240PixTrailerDoLote), typeof(BradescoPag240PixHeaderDoLoteV040), typeof(BradescoPag240PixHeaderDoLoteV045), typeof(BradescoPag240PixHeaderDoLoteV012), typeof(BradescoPag240PixSegmentoA), typeof(BradescoPag240PixSegmentoB), typeof(BradescoPag240PixSegmentoBChavePix), typeof(BradescoPag240PixSegmentoC), typeof(BradescoPag240PixSegmentoJ), typeof(BradescoPag240PixSegmentoJ52), typeof(BradescoPag240PixSegmentoJ52ChavePix), typeof(BradescoPag240PixSegmentoO), typeof(BradescoPag240PixSegmentoW), typeof(BradescoPag240PixSegmentoN1Gps), typeof(BradescoPag240PixSegmentoN2Darf), typeof(BradescoPag240PixSegmentoN3DarfSimples), typeof(BradescoPag240PixSegmentoN4GareSp), typeof(BradescoPag240PixSegmento5), typeof(BradescoPag240PixSegmentoZ));
        }

        /// <summary>
        /// Only the three batch-header builders call this, once per header. Batch numbers therefore
        /// follow the order in which headers are built across all batch kinds: the first header
        /// built is 1, the next one anywhere is 2, and so on. Segments copy CodigoDoLote from their
        /// header instead of calling this again.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // Pre-increment, so the first batch is 1.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Builds the three parts in a fixed order: the file header first, then every batch, then
        /// the file trailer, which counts the records already in the list. With no payments at all,
        /// the list holds only the file header and a trailer reporting 0 batches and 2 records.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Typed as object because headers, segments and trailers of many unrelated classes
            // share this one list.
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicionaLoteERegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// The call order fixes the batch numbers, since each header takes the next value from the
        /// shared counter. Moving a call renumbers every later batch.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            // Judicial deposits get their own batches right after the credit batches. They also
            // use version 045 headers and build segment A the same way, apart from Informacao2.
            AdicionaLoteERegistrosTedJudicial(listaDeRegistros);
            AdicionaLoteERegistrosPixTransferencia(listaDeRegistros);
            AdicionaLoteERegistroOrdemDePagamentoADisposicao(listaDeRegistros);
            // Title and Pix QR code batches use version 040 headers. Every batch from here on uses
            // a version 012 header, the only version whose service type reads the group's bill
            // segment.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPixQrCode(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
            // GPS runs before GARE, so when both forms occur, the GPS batches receive the lower
            // batch numbers.
            AdicioneLoteERegistroTributosGps(listaDeRegistros);
            AdicioneLoteERegistroTributosGare(listaDeRegistros);

        }

        /// <summary>
        /// Writes one version 045 batch for each distinct modality, payment type and consolidated
        /// form among judicial deposits in current or savings accounts. Each payment gives a
        /// segment A carrying the judicial identification, then a segment B, then a segment 5 when
        /// drawee risk applies and invoices exist.
        /// </summary>
        private void AdicionaLoteERegistrosTedJudicial(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.DepositoJudicialEmContaCorrente, EnumModalidadesDePagamentoGenerico.DepositoJudicialEmPoupanca };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // Returning before any header is built leaves the batch counter untouched. A batch
            // kind with no payments therefore leaves no gap in the batch numbers; every batch
            // method returns early this way.
            if (!transacoesDoRegistroAtual.Any()) return;

            // Grouping has no bill segment here because the version 045 header always uses
            // UsoExclusivoDoBanco for the service type.
            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            // Groups come out in the order their first payment appears in ListaDePagamentos, and
            // payments keep their list order inside a group, as LINQ GroupBy guarantees. Batch
            // numbers and record order therefore follow the input list.
            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                // Building the header takes the next batch number. Every segment below copies it
                // through headerDoLote.CodigoDoLote, so the header must exist before any segment
                // of the batch.
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);


                // The header goes into the list before any of its segments, which keeps the
                // header, details, trailer order of the batch in the output.
                listaDeRegistros.Add(headerDoLote);

                // The sequence restarts at 1 in every batch, while the count starts at 1 to
                // include the batch header. Every segment added must bump both, or the trailer
                // total and the record numbering drift apart.
                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                // Only ValorDoPagamento of each payment is summed. Segments B and 5 add records to
                // the count but add nothing to this total.
                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // For the first payment the sequence is 1, because the header is not numbered
                    // in this sequence. The count, by contrast, already holds 1 for the header.
                    var registroMultiPagSegmentoA = ObterRegistroDeSegmentoDepositoJundicial(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoA);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    // Segment B takes the sequence right after its segment A, so each payment's
                    // records stay contiguous and numbered in order.
                    var registroMultiPagSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoB);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    // The segment 5 for invoices is added only when drawee risk is allowed and
                    // there is at least one invoice. A null NotasFiscais throws here, so it must
                    // be an empty list rather than null.
                    if (!transacaoRemessa.PermitirRiscoSacado || !transacaoRemessa.NotasFiscais.Any()) continue;

                    // Segment 5 receives the batch number as an int rather than the header object,
                    // so the same builder serves batches under any header version.
                    var registroIMultiPagSegmentoF5p = ObterRegistroDeSegmento5(headerDoLote.CodigoDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroIMultiPagSegmentoF5p);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;
                }

                // The count passed here excludes the trailer, and ObterRegistroTrailerDoLote adds
                // 1 for it. For two deposits without segment 5 the count is 1 + 4 = 5, and the
                // trailer reports 6 records: header, A, B, A, B, trailer.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Fills segment A with the same fields as ObterRegistroDeSegmentoCreditoContaCorrente,
        /// plus Informacao2 from IdentificacaoJudicial. For the two judicial forms,
        /// ObterFinalidadeTed requires a purpose. The clearing code, the DOC purpose and the
        /// complement all come back empty, because those forms are not in their lists.
        /// </summary>
        private BradescoPag240PixSegmentoA ObterRegistroDeSegmentoDepositoJundicial(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new BradescoPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
                Informacao2 = transacaoDePagamento.IdentificacaoJudicial
            };

            return registroSegmentoA;
        }

        /// <summary>
        /// Writes one version 012 batch per group of GARE-SP tax payments without barcode. Each
        /// payment gives one N4 segment, with no segment B or 5.
        /// </summary>
        private void AdicioneLoteERegistroTributosGare(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            // Batches are split by modality, payment type, bill segment and consolidated form.
            // Each distinct combination gets its own header and trailer.
            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            var tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
            };

            // GARE and GPS share one modality and differ only in the consolidated form. Each
            // method keeps only its own forms, so a group in this modality with any other form is
            // written by neither.
            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica.Where(c => tributosGare.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The header's form comes from ConverterParaLancamento, which for this modality
                // defers to ConverterFormaDePagamentoTributoBanco. The filter above ensures it
                // meets one of the three GARE forms there and does not throw.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // Each payment adds exactly one record, so a batch of n payments holds 1 + n
                    // records before its trailer.
                    var registroMultiPagSegmentoN4Gare = ObterRegistroDeSegmentoGare(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);


                    listaDeRegistros.Add(registroMultiPagSegmentoN4Gare);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }

                // For three GARE payments of 10.00, 20.00 and 30.50, the count passed is 4, and
                // the trailer reports 5 records and a total of 60.50.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Builds the N4 segment with every company field taken from the payer: its registration
        /// type in tax codes, its CNPJ/CPF, its name and its state registration. Unlike the GPS and
        /// DARF segments, it never consults the contributor identification or the contributor's own
        /// registration.
        /// </summary>
        private BradescoPag240PixSegmentoN4GareSp ObterRegistroDeSegmentoGare(BradescoPag240PixHeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // CodigoDaReceita keeps only the first four characters after NoSimbols, so "12345" is
            // sent as "1234"; a shorter result makes Substring throw. Tributo holds the bank form
            // converted to its int value, one of the three GARE forms in this batch.
            var bradescoPag240PixSegmentoN4GareSp = new BradescoPag240PixSegmentoN4GareSp
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,

                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols().Substring(0, 4),
                Vencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricaoParaTributos(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Referencia = transacaoDePagamento.DataReferencia,
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                Tributo = ConverterFormaDePagamentoTributoBanco(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado).To<int>(),
                ValorDaReceita = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
                NumeroDaParcela = transacaoDePagamento.NumeroParcelaNotificacao,
                DividaAtivaEtiqueta = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
                IeCodMunicipioNumeroDeclaracao = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos()
            };

            return bradescoPag240PixSegmentoN4GareSp;
        }

        /// <summary>
        /// Same flow as the GARE method, for the TributoGps form: one version 012 batch per group
        /// and one N1 segment per payment.
        /// </summary>
        private void AdicioneLoteERegistroTributosGps(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
            };

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // ObterRegistroDeSegmentoGps derives the company registration through the
                    // contributor rules, so a GPS payment can carry a registration other than the
                    // payer's.
                    var registroMultiPagSegmentoN1Gps = ObterRegistroDeSegmentoGps(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);


                    listaDeRegistros.Add(registroMultiPagSegmentoN1Gps);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }

                // Two GPS payments of 500.00 and 250.00 give a count of 3, and the trailer reports
                // 4 records and 750.00 as the amount.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Splits the principal into a tax part and an other-entities part. A principal of 1000.00
        /// with 150.00 for other entities sends 850.00 as ValorDoTributo and 150.00 as
        /// ValorOutraEntidade. Interest comes from ValorDaMora. The contributor name is the
        /// payer's, uppercased here, while the GARE and DARF segments leave its case unchanged.
        /// </summary>
        private BradescoPag240PixSegmentoN1Gps ObterRegistroDeSegmentoGps(BradescoPag240PixHeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var bradescoPag240PixSegmentoN1Gps = new BradescoPag240PixSegmentoN1Gps
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,

                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols().Substring(0, 4),
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).RemovaEspacos(),

                NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                ValorDoTributo = transacaoDePagamento.ValorPrincipal  - transacaoDePagamento.ValorOutrasEntidade,
                ValorOutraEntidade = transacaoDePagamento.ValorOutrasEntidade,
                ValorAtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Competencia = transacaoDePagamento.DataReferencia
            };

            return bradescoPag240PixSegmentoN1Gps;
        }

        /// <summary>
        /// Chooses the registration sent by the GPS and DARF segments from four sources, in this
        /// order: the installment/notification number, the payer's CEI, the contributor's own
        /// registration and finally the payer's CNPJ/CPF. The first source present wins, so a
        /// notification number overrides all the others, even when the identification is 4.
        /// </summary>
        private string ObterInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            // When a notice/installment number is present, it replaces the registration entirely.
            // It is zero-padded on the left when the contributor identification is non-zero, and
            // space-padded on the right to 14 otherwise. For example, "123" becomes
            // "00000000000123" or "123" followed by 11 spaces.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao?.Trim()))
                return transacaoDePagamento.IdentificacaoContribuite != 0
                    ? transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                    : transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');


            // Identification 4 sends the payer's CEI as stored, without stripping or padding.
            if (transacaoDePagamento.IdentificacaoContribuite == 4)
            {
                // The CEI comes from the payer, ContaCorrente.Sacado, not from the transaction.
                // Every GPS or DARF payment of one file that reaches this branch therefore carries
                // the same number.
                return ContaCorrente.Sacado.CodigoCei;
            }


            // The contributor's own registration is preferred over the payer's. The same padding
            // rule applies, chosen by the contributor's registration type.
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos()))
                return (int)transacaoDePagamento.TipoInscricaoContribuinte != 0
                    ? transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                    : transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');

            // Last fallback: the payer's CNPJ/CPF, padded by the payer's registration type. A null
            // CNPJ/CPF returns null, and the caller's RemovaEspacos then receives null.
            return (int)ContaCorrente.Sacado.TipoDeInscricao != 0
                ? ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                : ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
        }

        /// <summary>
        /// Returns the one-character registration-type code for tax segments. The contributor
        /// identification wins unless it is -1 or -2. Then the contributor's registration type is
        /// used when it is set. Otherwise the code is derived from the payer's registration.
        /// </summary>
        private string ObterTipoInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            // Trata o caso do "IFF transacaoDePagamento.IdentificacaoContribuite == -1" como codigo da "GFIP Descontínuo(-2), que por enquanto são incompatíveis"
            if (transacaoDePagamento.IdentificacaoContribuite != -1 &&  
                transacaoDePagamento.IdentificacaoContribuite != -2)
                return ObterTipoDeInscricaoContribuite(transacaoDePagamento.IdentificacaoContribuite);

            // Reached only for identification -1 or -2. The contributor's type is passed as its
            // int value and cast back inside ObterTipoDeInscricaoContribuite, so both sides use
            // the same enum. The payer fallback accepts only CPF or CNPJ and throws on any other
            // payer type.
            return transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.NaoInformado &&
                   transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.Padrao
                      ? ObterTipoDeInscricaoContribuite(transacaoDePagamento.TipoInscricaoContribuinte.To<int>())
                      : ObterTipoDeInscricaoParaTributos(ContaCorrente.Sacado.TipoDeInscricao).ToString();
        }

        /// <summary>
        /// These codes follow the tax layout, where CNPJ is "1" and CPF is "2". Any type not
        /// listed, including NaoInformado, throws, so callers must filter unset types first.
        /// </summary>
        private string ObterTipoDeInscricaoContribuite(int tipoInscricaoContribuinte)
        {
            // The int is read as an EnumTipoDeInscricaoGenerico without any range check. A
            // contributor identification taken from the transaction must therefore equal one of
            // the seven listed values, or the default branch throws.
            switch ((EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte)
            {
                case (EnumTipoDeInscricaoGenerico.Cei):
                    return "4";
                case (EnumTipoDeInscricaoGenerico.Cnpj):
                    return "1";
                case (EnumTipoDeInscricaoGenerico.Cpf):
                    return "2";
                case (EnumTipoDeInscricaoGenerico.Nb):
                    return "6";
                case (EnumTipoDeInscricaoGenerico.NTitulo):
                    return "7";
                case (EnumTipoDeInscricaoGenerico.PisPasep):
                    return "3";
                case (EnumTipoDeInscricaoGenerico.Referencia):
                    return "9";
                default:
                    // The message text comes from GetDescription of the unmatched value rather
                    // than from its number.
                    throw new ArgumentOutOfRangeException("tipoInscricao", ((EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte).GetDescription(), null);
            }
        }

        /// <summary>
        /// Returns header-style codes, 1 for CPF and 2 for CNPJ. Segment B, segment B ChavePix and
        /// both J52 variants use it for the beneficiary type.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // With a third-party beneficiary, the favored party is the third party and the payee
            // becomes the drawer (see ObterTipoInscricaoSacador). An unset third-party type throws
            // in ObterTipoDeInscricao.
            return transacaoDePagamento.BeneficiarioTerceiro
             ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Returns 0 when there is no third party, a value ObterTipoDeInscricao never produces, so
        /// the J52 drawer type reads as unset. With a third party, the payee's own type is coded as
        /// 1 for CPF and 2 for CNPJ.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }
        /// <summary>
        /// Unlike ObterNomeDoBeneficiarioFavorecido, the name is not trimmed and has no fallback; a
        /// null payee name stays null.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            var nomeCedente = transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                : null;

            return nomeCedente;
        }

        /// <summary>
        /// With digits only as input, an 11-digit CPF becomes those 11 digits followed by three
        /// spaces, and a 14-digit CNPJ gains one leading zero to reach 15 characters.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A third-party drawer with a CPF (any non-CNPJ type) is zero-padded to 11 and then
            // space-padded to 14. A CNPJ is zero-padded to 15. Without a third party no drawer is
            // sent, and the drawer name and type are also empty and 0.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                : null;
        }

        /// <summary>
        /// Returns the registration after RemovaSimbolos but without padding. Segment B and segment
        /// B ChavePix send it this way, while the Pix Informacao2 pads it to 14 with zeros. A third
        /// party gives InscricaoTerceiro, otherwise the payee's CnpjCpf is used, and a null source
        /// stays null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Writes version 012 batches for FGTS payments, grouped by modality, payment type, bill
        /// segment and form. Each payment becomes a segment O with its barcode followed by a
        /// segment W with the FGTS composition.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.Fgts };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    var registroMultiPagSegmentoGare = ObterRegistroDeSegmentoO(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoGare);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    // Each FGTS payment is a segment O followed by its segment W. Both advance the
                    // sequence and the count.
                    var registroMultiPagSegmentoJ = ObterComposicaoFgtsGfip(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoJ);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }
                // Each FGTS payment adds two records, so two payments give a count of 1 + 4 = 5
                // and a trailer total of 6.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 012 batches for normal DARF payments with one N2 segment per payment, so
        /// n payments give n + 2 records once the header and trailer are included.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.DarfNormal };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // The N2 segment takes its registration and registration type through the
                    // contributor rules, the same way the GPS segment does.
                    var registroMultiPagSegmentoN2Darf = ObterRegistroDeSegmentoN2Darf(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);

                    listaDeRegistros.Add(registroMultiPagSegmentoN2Darf);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 012 batches for utility payments with one segment O per payment. The bill
        /// segment is part of the key because the header's service type depends on it. A supplier
        /// payment in the energy and gas segment gets the utility service type, while a supplier
        /// payment in an unlisted segment gets the supplier type.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    var registroMultiPagSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoO);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Inclusion and schedule authorization both send "00". Removing authorization and pending
        /// inclusion send "09". Re-authorization sends "11" and exclusion sends "99". Anything else
        /// throws.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {


            // The codes are returned as two-character strings, so "00" and "09" keep their leading
            // zero.
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "00";

                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    return "09";

                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11";

                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";

                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }

        /// <summary>
        /// Writes version 012 batches for the ten barcode tax modalities, one segment O per
        /// payment. All ten map to the same bank form, but the grouping key includes the modality,
        /// so each modality still gets its own batch and header.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
            {
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.DarfSimples,
                EnumModalidadesDePagamentoGenerico.Darj,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                EnumModalidadesDePagamentoGenerico.Gare,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Ipva
            };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                // For a supplier payment type, a DARF Simples group gets the tax service type in
                // its header, and the other modalities get the supplier or utility type according
                // to the bill segment. A Tributos payment type gives the tax service type for
                // every modality.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.SegmentoDeBoleto,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    var registroMultiPagSegmentoGare = ObterRegistroDeSegmentoO(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoGare);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;
                }
                // Three barcode tax payments in one group give a count of 4 and a trailer total of
                // 5 records.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 040 batches for bank titles, both of this bank and of other banks. Each
        /// payment gives a segment J. Unless NaoGerarSegmentoJ52 is set, a J52 follows, and after
        /// it possibly a segment 5.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            // The bill segment is left out of the key because the version 040 header ignores it
            // and always computes the service type with UsoExclusivoDoBanco.
            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // The J record is kept in a variable because ObterRegistroJ52 reads its batch
                    // number, its sequence and its movement code.
                    var registroMultiPagSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoJ);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    // The payment amount is added to the batch total before this check, so
                    // skipping the J52 never leaves the payment out of the total.
                    if (transacaoRemessa.NaoGerarSegmentoJ52)
                    {
                        continue;
                    }

                    // ObterRegistroJ52 numbers itself as the J's sequence plus 1, which equals
                    // sequencialDoLoteAtual at this point. Inserting a record between J and J52
                    // would make the two numberings disagree.
                    var registroMultiPagSegmentoMultiPagSegmentoJ52 = ObterRegistroJ52(transacaoRemessa, registroMultiPagSegmentoJ);
                    listaDeRegistros.Add(registroMultiPagSegmentoMultiPagSegmentoJ52);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    // In title batches the segment 5 can only follow a J52. A transaction that
                    // skips its J52 never gets a segment 5, even with drawee risk and invoices.
                    if (!transacaoRemessa.PermitirRiscoSacado || !transacaoRemessa.NotasFiscais.Any()) continue;
                    var registroIMultiPagSegmentoF5p = ObterRegistroDeSegmento5(headerDoLote.CodigoDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroIMultiPagSegmentoF5p);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                }
                // For one title with a J52 and a segment 5, and one title with NaoGerarSegmentoJ52
                // set, the count is 1 + 3 + 1 = 5 and the trailer reports 6 records.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 040 batches for Pix QR code payments: one segment J and one J52 with the
        /// Pix link and transaction id per payment. Here the J52 is never skipped and no segment 5
        /// is written.
        /// </summary>
        private void AdicioneLoteERegistrosPixQrCode(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = {
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco
            };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    var registroMultiPagSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoJ);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    var registroMultiPagSegmentoMultiPagSegmentoJ52 = ObterRegistroJ52ChavePix(transacaoRemessa, registroMultiPagSegmentoJ);
                    listaDeRegistros.Add(registroMultiPagSegmentoMultiPagSegmentoJ52);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;
                }
                // Each QR code payment adds two records, so two payments give a count of 5 and a
                // trailer total of 6.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }


        /// <summary>
        /// Builds the version 040 header used by title and Pix QR code batches from the payer
        /// account, taking the next batch number.
        /// </summary>
        private BradescoPag240PixHeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Pix forms set the indicator to "01"; other forms leave it empty. The form is
            // computed once for this test and again for FormaDePagamento.
            var formasDePagamentosPix = new List<EnumFormaDePagamentoBradesco>
            {
                EnumFormaDePagamentoBradesco.PixQrCode,
                EnumFormaDePagamentoBradesco.PixTransferencia
            };

            // For example, TituloBancarioTerceiros maps to PagamentoDeTitulosDeOutrosBancos and
            // leaves the indicator empty, while either Pix QR code modality maps to PixQrCode and
            // sets "01".
            var formaLancamento =
                ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado);

            // TipoDeOperacao is the fixed "C" in every header version. TipoDeServico passes
            // UsoExclusivoDoBanco as the bill segment, so here the service type depends only on
            // the payment type and the modality.
            var registro = new BradescoPag240PixHeaderDoLoteV040
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco, modalidadeDePagamento).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                IndicativoDeFormaDePagamento = formasDePagamentosPix.Contains(formaLancamento) ? "01" : string.Empty
            };

            return registro;
        }

        /// <summary>
        /// Copies the batch number and the movement code from the J it follows and numbers itself
        /// one after it. Payer fields come from the account's payer with header codes. Beneficiary
        /// and drawer fields depend on BeneficiarioTerceiro: without a third party, the drawer's
        /// type is 0 and its number and name are null.
        /// </summary>
        private BradescoPag240PixSegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BradescoPag240PixSegmentoJ detalheSegmentoJ)
        {
            var registroSegmentoJ52 = new BradescoPag240PixSegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

            return registroSegmentoJ52;
        }


        /// <summary>
        /// Sends the same payer and beneficiary fields as ObterRegistroJ52 but no drawer.
        /// LinkUrlPix and TxIdPix are passed through as stored on the payment.
        /// </summary>
        private BradescoPag240PixSegmentoJ52ChavePix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, BradescoPag240PixSegmentoJ detalheSegmentoJ)
        {
            var registroSegmentoJ52 = new BradescoPag240PixSegmentoJ52ChavePix
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),

                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxIdPix = transacaoDePagamento.TxIdPix
            };

            return registroSegmentoJ52;
        }

        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // The J52 beneficiary registration is always zero-padded to 15, whether CPF or CNPJ.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        private BradescoPag240PixSegmentoJ ObterRegistroDeSegmentoJ(BradescoPag240PixHeaderDoLoteV040 headerDoLoteV040, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Positions 9 to 18 of the barcode hold the amount with two implied decimals. For
            // example, "0000012345" becomes 123.45. A non-empty barcode shorter than 19 characters
            // makes Substring throw.
            var valorPrincipalFatura = !string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras)
                    ? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal()
                    : decimal.Zero;


            var valorDoTituloOuPrincipalDaFatura = valorPrincipalFatura;

            // With no barcode, or a zero amount in it, the payment amount is used as the
            // reference. Then both the discount and the increase below come out as zero.
            if (valorPrincipalFatura <= 0)
            {
                valorDoTituloOuPrincipalDaFatura = transacaoDePagamento.ValorDoPagamento;
            }

            // Only one of discount or increase can be non-zero. For example, a reference of 100.00
            // paid with 95.00 gives a discount of 5.00 and no increase; paid with 103.00, it gives
            // an increase of 3.00 and no discount.
            var valorDescontoMaisAbatimento = valorDoTituloOuPrincipalDaFatura > transacaoDePagamento.ValorDoPagamento
                ? valorDoTituloOuPrincipalDaFatura - transacaoDePagamento.ValorDoPagamento
                : decimal.Zero;

            var valorAcrescimo = valorDoTituloOuPrincipalDaFatura < transacaoDePagamento.ValorDoPagamento
                ? transacaoDePagamento.ValorDoPagamento - valorDoTituloOuPrincipalDaFatura
                : decimal.Zero;

            // TipoDeMovimento is stored as text here, and both J52 builders copy that text as
            // their movement code. ValorDoTitulo takes the barcode amount itself, not the fallback
            // reference, so a title without a barcode amount sends 0 there.
            var registro = new BradescoPag240PixSegmentoJ
            {
                CodigoDoLote = headerDoLoteV040.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = valorPrincipalFatura,
                ValorDoDescontoMaisAbatimento = valorDescontoMaisAbatimento,
                ValorDoAcrescimo = valorAcrescimo,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };

            return registro;
        }

        /// <summary>
        /// Builds the FGTS composition segment that follows segment O. The company registration
        /// starts as the batch header's copy of the payer's CNPJ/CPF, so the two match, while its
        /// type uses the tax codes. The revenue code keeps its first four characters, so a non-null
        /// code shorter than that makes Substring throw.
        /// </summary>
        private BradescoPag240PixSegmentoW ObterComposicaoFgtsGfip(BradescoPag240PixHeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoW = new BradescoPag240PixSegmentoW
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricaoParaTributos(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoBradesco.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita?.Substring(0, 4),
                IdentificaUsoDaInformacao = TipoDeInformacaoBradesco.EmpresaBancoNaoValida.To<int>().ToString()
            };

            // Without a third party, segment W keeps the payer's registration, copied from the
            // batch header, with tax-type codes for the kind.
            if (!transacaoDePagamento.BeneficiarioTerceiro) return segmentoW;

            // A third party replaces the registration and its type, using the tax code order (CNPJ
            // 1, CPF 2).
            segmentoW.TipoDaInscricaoDaEmpresa = ObterTipoDeInscricaoParaTributos(transacaoDePagamento.TipoInscricaoTerceiro).To<int>().ToString();
            // The third party's registration is cleaned by the three calls but is not padded.
            segmentoW.NumeroDaInscricaoDaEmpresa = transacaoDePagamento.InscricaoTerceiro?.RemovaAcentos().RemovaEspacos().RemovaSimbolos();

            return segmentoW;
        }

        /// <summary>
        /// Writes version 045 batches for account credits, DOC, TED, administrative cheques and the
        /// other listed transfer kinds. Each payment gives a segment A, then a segment B, then a
        /// segment 5 when drawee risk applies and invoices exist.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente, EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca, EnumModalidadesDePagamentoGenerico.DocCompe, EnumModalidadesDePagamentoGenerico.TedCip, EnumModalidadesDePagamentoGenerico.TedStr, EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento, EnumModalidadesDePagamentoGenerico.CartaoSalario,EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto, EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);


                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // The form decides which purpose fields and which clearing code are filled. A
                    // TED with other ownership sends clearing code "018", a TED purpose and a
                    // complement, while a current-account credit leaves all four empty.
                    var registroMultiPagSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoA);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    var registroMultiPagSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoB);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    if (!transacaoRemessa.PermitirRiscoSacado || !transacaoRemessa.NotasFiscais.Any())
                    {
                        continue;
                    }

                    {
                        var registroIMultiPagSegmentoF5P = ObterRegistroDeSegmento5(headerDoLote.CodigoDoLote, sequencialDoLoteAtual, transacaoRemessa);
                        listaDeRegistros.Add(registroIMultiPagSegmentoF5P);
                        quantidadesDeRegistrosNoLote++;
                        sequencialDoLoteAtual++;
                    }
                }

                // Three credits with a segment 5 on one of them give a count of 1 + 6 + 1 = 8 and
                // a trailer total of 9.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 045 batches for Pix transfers to this bank or another bank. Each payment
        /// gives a segment A, with Informacao2 filled and its bank data blanked when a key type is
        /// set, followed by a segment B ChavePix. No segment 5 is written.
        /// </summary>
        private void AdicionaLoteERegistrosPixTransferencia(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);


                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // AdicionaLoteERegistrosTransferenciaPix returns segment A without touching
                    // the list; the caller adds it here and advances both counters.
                    var registroMultiPagSegmentoA = AdicionaLoteERegistrosTransferenciaPix(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoA);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    var registroMultiPagSegmentoB = ObterRegistroDeSegmentoBChavePix(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoB);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;
                }

                // Each Pix transfer adds two records, so n transfers give a count of 1 + 2n and a
                // trailer total of 2n + 2.
                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Writes version 045 batches for payment orders held at disposal. Each payment gives a
        /// segment A, then a segment B, then a segment 5 when drawee risk applies and invoices
        /// exist.
        /// </summary>
        private void AdicionaLoteERegistroOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };

            var transacoesDoRegistroAtual = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDoRegistroAtual.Any()) return;

            var transacoesAtuaisAgrupadasPorCedenteUnica = transacoesDoRegistroAtual.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupoDeTransacoes in transacoesAtuaisAgrupadasPorCedenteUnica)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(grupoDeTransacoes.Key.ModalidadeDePagamento,
                                                                      grupoDeTransacoes.Key.TipoDePagamento,
                                                                      grupoDeTransacoes.Key.FormaDePagamentoBancoPadraoConsolidado);


                listaDeRegistros.Add(headerDoLote);

                var sequencialDoLoteAtual = 1;

                var quantidadesDeRegistrosNoLote = 1;

                decimal somatorioTransacoesDoLote = 0;

                var listaDeTransacoesAgrupada = grupoDeTransacoes.ToList();

                foreach (var transacaoRemessa in listaDeTransacoesAgrupada)
                {
                    // This segment A carries the payee's bank and branch but no account number or
                    // account digits.
                    var registroMultiPagSegmentoA = ObterRegistroDeSegmentoOrdemDePagamentoADisposicao(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoA);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    somatorioTransacoesDoLote += transacaoRemessa.ValorDoPagamento;

                    var registroMultiPagSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroMultiPagSegmentoB);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;

                    if (!transacaoRemessa.PermitirRiscoSacado || !transacaoRemessa.NotasFiscais.Any()) continue;

                    var registroIMultiPagSegmentoF5E = ObterRegistroDeSegmento5(headerDoLote.CodigoDoLote, sequencialDoLoteAtual, transacaoRemessa);
                    listaDeRegistros.Add(registroIMultiPagSegmentoF5E);
                    quantidadesDeRegistrosNoLote++;
                    sequencialDoLoteAtual++;
                }

                var registroMultiPagSegmentoZ = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadesDeRegistrosNoLote, somatorioTransacoesDoLote);
                listaDeRegistros.Add(registroMultiPagSegmentoZ);
            }
        }

        /// <summary>
        /// Maps the generic payment type to the header's service type. Salarios, Beneficios and
        /// Tributos map one to one, and Fornecedores depends on the modality and the bill segment.
        /// Any other type falls back to Fornecedores instead of throwing.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico, EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            var segmentosParaVerificarEmTipoDePagamentoFornecedores = new List<EnumSegmentoDeBoletoGenerico>
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    // For suppliers, DARF Simples is reported as a tax service. Energy, telecom
                    // and sanitation bill segments are reported as utility service. Everything
                    // else is reported as Fornecedores. Callers that pass
                    // UsoExclusivoDoBanco therefore always get the last branch for suppliers,
                    // except DARF Simples.
                    return modalidadesDePagamento == EnumModalidadesDePagamentoGenerico.DarfSimples
                        ? EnumTipoDeServico.Tributos
                        : segmentosParaVerificarEmTipoDePagamentoFornecedores.Contains(segmentoDeBoletoGenerico)
                           ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes
                           : EnumTipoDeServico.Fornecedores;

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
        /// Static and stateless: it relies on the caller's count and sum and adds only 1 for the
        /// trailer record itself.
        /// </summary>
        private static BradescoPag240PixTrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerDoLote = new BradescoPag240PixTrailerDoLote
            {
                CodigoDoLote = loteDeServico,

                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

            return registroTrailerDoLote;
        }

        /// <summary>
        /// Both shapes fill the registration through the third-party-aware helpers. The full shape
        /// reads the address from Cedente even when a third party is the favored party.
        /// </summary>
        private BradescoPag240PixSegmentoB ObterRegistroDeSegmentoB(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // When the flag is set, segment B is written without the payee's address block;
            // registration, dates and amounts are still sent. Otherwise the address fields of the
            // payee must be non-null, because they are transformed without null checks.
            return transacaoDePagamento.NaoGerarSegmentoB ? new BradescoPag240PixSegmentoB
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,

                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento
            } : new BradescoPag240PixSegmentoB
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento
            };
        }

        /// <summary>
        /// Builds segment B for Pix transfers. TipoChavePix is sent as the enum's int value in two
        /// digits, so a value of 3 becomes "03". The key and TxIdPix start as stored on the
        /// payment.
        /// </summary>
        private BradescoPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoBChavePix = new BradescoPag240PixSegmentoBChavePix
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                TipoChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
                ChavePix = transacaoDePagamento.ChavePix,
                TxIdPix = transacaoDePagamento.TxIdPix
            };

            // Phone and CPF/CNPJ keys are sent with punctuation and spaces removed. E-mail and
            // random keys pass through unchanged because symbol removal would corrupt them.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone ||
                transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
            {
                registroSegmentoBChavePix.ChavePix = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();
            }


            // A record with either a defined key type or a non-blank key is returned as built.
            // Only a transfer with no key type and no key falls through to the account-data
            // fallback below.
            if (transacaoDePagamento.TipoChavePix != TipoChavePixEnum.NaoDefinido || !string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim()))
                return registroSegmentoBChavePix;

            // "05" marks a transfer without a key. The key field then carries the two-digit
            // account type instead of a key. Key-addressed accounts collapse to the
            // current-account code, the same as in Informacao2.
            const string tipoChaveSemDefinicao = "05";

            registroSegmentoBChavePix.TipoChavePix = tipoChaveSemDefinicao;
            registroSegmentoBChavePix.ChavePix = transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaCorrente || transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento
                ? TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00")
                : transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");

            return registroSegmentoBChavePix;
        }

        /// <summary>
        /// Builds segment A for credit, DOC and TED batches from the payee account and the purpose
        /// helpers; Informacao2 is left unset here.
        /// </summary>
        private BradescoPag240PixSegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new BradescoPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };

            return registroSegmentoA;
        }

        private string ObterNomeDoBeneficiarioFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // A third party with a blank name falls back to the payee's name, so the favored name
            // is only empty when both are blank.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// Builds segment A for Pix transfers in three steps: the same fields as a credit segment
        /// A, then Informacao2, then the optional blanking of bank data. For the Pix transfer form,
        /// the clearing code is "009", and the DOC purpose, the TED purpose and the complement are
        /// all empty.
        /// </summary>
        private BradescoPag240PixSegmentoA AdicionaLoteERegistrosTransferenciaPix(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new BradescoPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };

            // Informacao2 is filled before the bank data is blanked.
            // ObterSituacaoFuncionalCasoNecessario reads the TED purpose already set on the
            // record, so this call must come after the initializer.
            PreencherInformacao2ParaSegmentoAQuandoForPix(transacaoDePagamento, registroSegmentoA);

            RemoverDadosBancariosSeForTransferenciaComChavePix(transacaoDePagamento, registroSegmentoA);

            return registroSegmentoA;
        }

        private void RemoverDadosBancariosSeForTransferenciaComChavePix(TransacaoDePagamento transacaoDePagamento, BradescoPag240PixSegmentoA segmentoAPix)
        {
            // When a Pix key is given, the bank, branch and account fields of segment A are
            // blanked so that the key alone identifies the payee. With no key type, the account
            // data stays and is used for the transfer.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.NaoDefinido) return;

            segmentoAPix.BancoFavorecido = string.Empty;
            segmentoAPix.AgenciaFavorecido = string.Empty;
            segmentoAPix.AgenciaFavorecidoDigito = string.Empty;
            segmentoAPix.ContaFavorecido = string.Empty;
            segmentoAPix.ContaFavorecidoDigito = string.Empty;

        }

        /// <summary>
        /// Only three TED purposes carry a functional-situation digit: judicial deposits give "1",
        /// retirement benefit gives "3" and pension benefit gives "5". Any other purpose adds
        /// nothing to Informacao2.
        /// </summary>
        private string ObterSituacaoFuncionalCasoNecessario(BradescoPag240PixSegmentoA segmentoA)
        {
            var finalidadeInformacaoComplementar = new List<string>
            {
                FinalidaBeneficioPensao, FinalidaoBeneficioAposentadoria, FinalidaDepositosJudiciais
            };

            if (!finalidadeInformacaoComplementar.Contains(segmentoA.FinalidadeTed))
                return string.Empty;

            // FinalidadeTed holds the value produced by ObterFinalidadeTed, which keeps leading
            // zeros. A purpose given as "00100" matches here, while one given as "100" stays "100"
            // and does not.
            switch (segmentoA.FinalidadeTed)
            {
                case FinalidaDepositosJudiciais:
                    return "1";
                case FinalidaoBeneficioAposentadoria:
                    return "3";
                case FinalidaBeneficioPensao:
                    return "5";
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the payee's bank code and account type from the payment, not from the segment, so
        /// the later blanking of segment A's bank fields does not affect what is written here.
        /// </summary>
        private void PreencherInformacao2ParaSegmentoAQuandoForPix(TransacaoDePagamento transacaoDePagamento, BradescoPag240PixSegmentoA segmentoAPix)
        {
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco &&
                transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco)
                return;

            // This is the third party's registration when BeneficiarioTerceiro is set and the
            // payee's otherwise, still unpadded until the interpolation below.
            var inscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento);
            // The bank code is padded to 3 digits because the ISPB lookup is keyed that way. For
            // example, "237" stays "237" and "1" becomes "001".
            var codigoDoBancoDestino = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3, '0'));

            // A key-addressed account is reported with the current-account code, so only two-digit
            // codes reach Informacao2.
            var tipoConta = transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaCorrente
                                || transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento
                ? TipoContaBancariaEnum.ContaCorrente.To<int>()
                : transacaoDePagamento.ContaFavorecido.TipoConta.To<int>();

            var informacaoFuncionalNecessario = ObterSituacaoFuncionalCasoNecessario(segmentoAPix);

            // Informacao2 is built by position. It is 14 digits of the payee's registration,
            // zero-padded; then the 8-digit ISPB of the destination bank; then 2 digits of account
            // type; then the optional one-character functional situation. For example, a CPF of 11
            // digits becomes "000" + CPF, the ISPB follows, then "01" for a current account. If
            // the bank code has no ISPB entry, the ISPB part is empty and every later position
            // shifts left.
            segmentoAPix.Informacao2 = $"{inscricaoDoFavorecido.RemovaSimbolos().PadLeft(14, '0')}{codigoDoBancoDestino?.CodigoIspb?.Trim().PadLeft(8, '0')}{tipoConta:00}{informacaoFuncionalNecessario}";
        }

        /// <summary>
        /// Builds segment A for payment orders at disposal. The payee's bank, branch and branch
        /// digit are filled, but the account number and its digits are not, and Informacao2 is left
        /// unset. The clearing code comes back empty for the OpDisposicao form.
        /// </summary>
        private BradescoPag240PixSegmentoA ObterRegistroDeSegmentoOrdemDePagamentoADisposicao(BradescoPag240PixHeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new BradescoPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,

                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,

                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,

                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)

            };

            return registroSegmentoA;
        }

        /// <summary>
        /// Returns the two-character complement of the purpose, for the three TED forms only. A
        /// hyphenated complement in the purpose text wins. Otherwise, the payee's account type
        /// gives "CC" or "PP".
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var formasParaVerificacaoDaRegraRetornaVazio = new List<EnumFormaDePagamentoBradesco>()
            {
                EnumFormaDePagamentoBradesco.TedMesmaTitularidade,
                EnumFormaDePagamentoBradesco.TedOutraTitularidade,
                EnumFormaDePagamentoBradesco.TedParaTransferenciaDeConta
            };

            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            // The complement is only sent for the three TED forms. Every other form returns empty
            // before the purpose text is even read, so a null purpose is harmless there.
            if (!formasParaVerificacaoDaRegraRetornaVazio.Contains(formaLancamento))
            {
                return string.Empty;
            }

            // A purpose written as "code-complement" is split on the hyphen. The part after it
            // becomes the complement, cut to 2 characters. For example, "10-CCX" gives "CC". Only
            // the first two parts are read; anything after a second hyphen is ignored.
            var finalidadeSeparada = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco?.Split(CaractereHifen);

            //Array é maior que um é que existem caracteres especiais na finalidade
            if (finalidadeSeparada?.Length > 1)
                return finalidadeSeparada[1].Length > TamanhoFinalidadeComplementar ? finalidadeSeparada[1].Substring(0, TamanhoFinalidadeComplementar) : finalidadeSeparada[1];

            // For a TED whose purpose is "10", with no hyphen, a savings account gives "PP" and a
            // current account gives "CC".
            var tiposDeContaParaVerificarNaRegra = new List<TipoContaBancariaEnum>
            {
                TipoContaBancariaEnum.ContaPoupanca,
                TipoContaBancariaEnum.ContaCorrente
            };

            // Without a hyphenated complement, the complement is taken from the payee's account
            // type: "CC" for current, "PP" for savings. Any other account type leaves it empty.
            if (!tiposDeContaParaVerificarNaRegra.Contains(transacaoDePagamento.ContaFavorecido.TipoConta))
                return string.Empty;

            var informacaoSeContaCorrente = "CC";
            var informacaoSeContaPoupanca = "PP";

            return transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ContaCorrente ? informacaoSeContaCorrente : informacaoSeContaPoupanca;
        }

        /// <summary>
        /// Returns the TED purpose code for the TED and judicial-deposit forms. A numeric purpose,
        /// or the numeric part before a hyphen, is kept up to five characters and padded to two:
        /// "10-CC" gives "10" and "123456-X" gives "12345". Any other text throws and ends
        /// generation.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formasParaVerificacaoDaRegraRetornaVazio = new List<EnumFormaDePagamentoBradesco>
            {
                EnumFormaDePagamentoBradesco.TedOutraTitularidade,
                EnumFormaDePagamentoBradesco.TedMesmaTitularidade,
                EnumFormaDePagamentoBradesco.TedParaTransferenciaDeConta,
                EnumFormaDePagamentoBradesco.DepositoJudicialEmContaCorrente,
                EnumFormaDePagamentoBradesco.DepositoJudicialEmPoupanca
            };
            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            // Only TED and judicial-deposit forms carry a TED purpose. For those, a null purpose
            // makes the Split below throw, so these transactions must always have one.
            if (!formasParaVerificacaoDaRegraRetornaVazio.Contains(formaLancamento))
                return string.Empty;

            string finalidadeTedSubstring;

            var finalidadeDocTedTransferenciaPorBanco = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // A purely numeric purpose is cut to at most 5 characters and padded to at least 2.
            // For example, "5" becomes "05", "00010" stays "00010" and "1234567" becomes "12345".
            // Leading zeros are kept here, unlike the DOC purpose.
            if (finalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidadeTedSubstring = finalidadeDocTedTransferenciaPorBanco.Length > TamanhoFinalidadeLayout ? finalidadeDocTedTransferenciaPorBanco.Substring(0, TamanhoFinalidadeLayout) : finalidadeDocTedTransferenciaPorBanco;
                return finalidadeTedSubstring.PadLeft(2, '0');
            }

            var finalidadeSeparada = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // A non-numeric purpose must have the form "digits-text". Without a hyphen, or with
            // non-digits before it, generation stops with an exception naming the document, so the
            // whole file fails, not just that payment.
            if (finalidadeSeparada.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!finalidadeSeparada[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            finalidadeTedSubstring = finalidadeSeparada[0].Length > TamanhoFinalidadeLayout ? finalidadeSeparada[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeSeparada[0];
            return finalidadeTedSubstring.PadLeft(2, '0');
        }

        /// <summary>
        /// Parses the DOC purpose like the TED purpose, but strips leading zeros before padding to
        /// two characters. For example, "007-XY" splits to "007", trims to "7" and is sent as "07",
        /// while "10-AB" gives "10".
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            // Only the DOC form carries a DOC purpose; every other form returns empty.
            if (formaLancamento != EnumFormaDePagamentoBradesco.DocTed)
            {
                return string.Empty;
            }

            string finalidadeDocSubstring;

            var finalidadeDocTedTransferenciaPorBanco = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (finalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidadeDocSubstring = finalidadeDocTedTransferenciaPorBanco.Length > TamanhoFinalidadeLayout ? finalidadeDocTedTransferenciaPorBanco.Substring(0, TamanhoFinalidadeLayout) : finalidadeDocTedTransferenciaPorBanco;
                // The DOC purpose drops leading zeros before padding to 2. For example, "00005"
                // becomes "05", "0" becomes "00" and "123" stays "123".
                return finalidadeDocSubstring.TrimStart(new[] { '0' }).PadLeft(2, '0');
            }

            var finalidadeSeparada = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidadeSeparada.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!finalidadeSeparada[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            finalidadeDocSubstring = finalidadeSeparada[0].Length > TamanhoFinalidadeLayout ? finalidadeSeparada[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeSeparada[0];
            return finalidadeDocSubstring.TrimStart(new[] { '0' }).PadLeft(2, '0');
        }

        /// <summary>
        /// The clearing code depends on the form: "700" for DOC, "018" for any TED form and "009"
        /// for Pix transfer. Every other form, including judicial deposits, gets an empty value.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formasDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            switch (formasDePagamento)
            {
                case EnumFormaDePagamentoBradesco.DocTed:
                    return "700";
                case EnumFormaDePagamentoBradesco.TedOutraTitularidade:
                case EnumFormaDePagamentoBradesco.TedMesmaTitularidade:
                case EnumFormaDePagamentoBradesco.TedParaTransferenciaDeConta:
                    return "018";
                case EnumFormaDePagamentoBradesco.PixTransferencia:
                    return "009";
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds segment O for utilities, barcode taxes and FGTS. It sends ValorDoDocumento as the
        /// amount to pay, and SeuNumero exactly as stored, without the symbol removal and
        /// uppercasing that segments A and J apply.
        /// </summary>
        private BradescoPag240PixSegmentoO ObterRegistroDeSegmentoO(BradescoPag240PixHeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoO = new BradescoPag240PixSegmentoO
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero
            };

            return registroSegmentoO;
        }

        /// <summary>
        /// Builds the N2 segment for normal DARF. The due date and the reference period are
        /// formatted here as ddMMyyyy text: two digits of day, two of month, four of year. The tax
        /// code is fixed to TributoDarfNormal's int value, and the revenue code keeps its first
        /// four characters.
        /// </summary>
        private BradescoPag240PixSegmentoN2Darf ObterRegistroDeSegmentoN2Darf(BradescoPag240PixHeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoN2Darf = new BradescoPag240PixSegmentoN2Darf
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,

                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols().Substring(0, 4),
                DataVencimento = transacaoDePagamento.DataDeVencimento.ToString("ddMMyyyy"),
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia.ToString("ddMMyyyy"),
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),

                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                Tributo = EnumTributoBradesco.TributoDarfNormal.To<int>().ToString(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora
            };

            return registroSegmentoN2Darf;
        }

        /// <summary>
        /// Inclusion is 0, change is 5 and exclusion is 9. Any other generic type throws, which
        /// stops the whole file. Subclasses may override this mapping.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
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
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú");
            }
        }

        /// <summary>
        /// Builds the version 012 header for tax, utility and FGTS batches. It is the only header
        /// version that passes the group's real bill segment into ConverterParaTipoDePagamento,
        /// which is why those batch methods include the bill segment in their grouping key.
        /// </summary>
        private BradescoPag240PixHeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registro = new BradescoPag240PixHeaderDoLoteV012
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoletoGenerico, modalidadesDePagamento).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia?.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia?.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta?.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta?.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta?.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco?.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco?.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            };

            return registro;
        }

        /// <summary>
        /// Builds the version 045 header for credit, judicial, Pix transfer and payment-order
        /// batches. The agency and account digits are copied as stored, without RemovaSimbolos, and
        /// a null agency-and-account digit becomes an empty string.
        /// </summary>
        private BradescoPag240PixHeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registro = new BradescoPag240PixHeaderDoLoteV045
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco, modalidadesDePagamento).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia?.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta?.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta ?? string.Empty,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome?.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco?.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco?.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep?.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco?.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade?.RemovaAcentos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf?.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            };

            return registro;
        }

        /// <summary>
        /// Maps each modality to the bank's form of payment. The headers, the Pix indicator, both
        /// purposes, the complement and the clearing code all call it again for the same payment,
        /// so one modality and form give the same answer across all those fields.
        /// </summary>
        private EnumFormaDePagamentoBradesco ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamentoBradesco.CreditoEmContaCorrente;
                // Real-time credits share the current-account form, so their header carries the
                // same form code. They still form separate batches because the grouping key
                // includes the modality.
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamentoBradesco.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.DepositoJudicialEmContaCorrente:
                    return EnumFormaDePagamentoBradesco.DepositoJudicialEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.DepositoJudicialEmPoupanca:
                    return EnumFormaDePagamentoBradesco.DepositoJudicialEmPoupanca;
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDePagamentoBradesco.PixTransferencia;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamentoBradesco.CreditoEmContaPoupanca;
                // DocCompe is the only modality that yields DocTed, so it alone gets a DOC purpose
                // and the clearing code "700".
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamentoBradesco.DocTed;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    // Both TED kinds map the same way: only an explicit other-ownership form gives
                    // TedOutraTitularidade. Any other consolidated form, including same ownership,
                    // becomes a transfer between accounts.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamentoBradesco.TedOutraTitularidade : EnumFormaDePagamentoBradesco.TedParaTransferenciaDeConta;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamentoBradesco.TedOutraTitularidade : EnumFormaDePagamentoBradesco.TedParaTransferenciaDeConta;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamentoBradesco.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamentoBradesco.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamentoBradesco.OpDisposicao;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamentoBradesco.PagamentoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamentoBradesco.LiquidacaoTituloProprioBanco;
                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDePagamentoBradesco.PixQrCode;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamentoBradesco.TributoDarfNormal;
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
                    // FGTS shares this form, so an FGTS batch header carries the same form code as
                    // a utility or barcode-tax header.
                    return EnumFormaDePagamentoBradesco.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    // Tax payments without a barcode take their form from the consolidated form.
                    // Only GPS and the three GARE-SP variants are mapped; anything else throws.
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
            }

            // A modality missing from the switch stops generation with an exception. A new
            // modality accepted by one of the batch methods must be mapped here, because the
            // header, the purposes and the clearing code all go through this method.
            throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
        }

        /// <summary>
        /// Used both for the headers of tax batches without barcode and for the Tributo field of
        /// the GARE segment, so a form added here affects both places.
        /// </summary>
        private EnumFormaDePagamentoBradesco ConverterFormaDePagamentoTributoBanco(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumFormaDePagamentoBradesco.TributoGps;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                    return EnumFormaDePagamentoBradesco.TributoGareSpIcms;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
                    return EnumFormaDePagamentoBradesco.TributoGareSpDr;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
                    return EnumFormaDePagamentoBradesco.TributoGareSpItcmd;
            }

            throw new Exception($"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");
        }

        /// <summary>
        /// Returns a new list that keeps ListaDePagamentos order. Each batch kind calls it with its
        /// own modality array. The only modality listed in two arrays,
        /// PagamentoDeTributosSemCodigoDeBarrasEFgts, is then split by form between the GPS and
        /// GARE methods.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // A payment whose modality is in none of the batch methods' lists is silently left out
            // of the file.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// The trailer counts records already in the list, so it must be added after every batch.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Each batch has exactly one header, so the batches are counted by counting headers of
            // the three header versions. A new header type used for a batch must be added here, or
            // the file trailer will under-report the batches.
            var quantidadeDeLotes = listaDeRegistros.OfType<BradescoPag240PixHeaderDoLoteV012>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<BradescoPag240PixHeaderDoLoteV040>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<BradescoPag240PixHeaderDoLoteV045>().Count();
            // At this point the list holds the file header, every batch header, every detail
            // segment and every batch trailer. The ++ below counts the file trailer that is about
            // to be appended. This method must therefore run last, after all batches are in the
            // list; otherwise the total would leave out records added afterwards.
            var quantidadeDeDetalhes = listaDeRegistros.Count;
            quantidadeDeDetalhes++;

            // For a file with one credit batch holding a single payment without segment 5, the
            // list holds the file header, batch header, A, B and batch trailer. That gives 5 + 1 =
            // 6 records and 1 batch.
            var registro = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(registro);
        }

        /// <summary>
        /// The record count is passed as text through ToString, while the batch count stays an int.
        /// </summary>
        private static BradescoPag240PixTrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registro = new BradescoPag240PixTrailerDoArquivo
            {
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString(),
            };

            return registro;
        }

        /// <summary>
        /// Builds the file header and sets its Pix mark before adding it. Being the first record,
        /// the header is included in the count that AdicioneTrailler takes later.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var headerDoArquivo = ObterRegistroHeaderArquivo();

            List<EnumModalidadesDePagamentoGenerico> modalidadesDoPix = new List<EnumModalidadesDePagamentoGenerico>
            {
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            // The file header is marked "PIX" when any payment, in any batch, is a Pix transfer or
            // QR code. This is decided from the whole payment list, not from the batches built.
            var contemTransacaoDoPix = ContaCorrente.ListaDePagamentos.Count(x => modalidadesDoPix.Contains(x.ModalidadeDePagamento)) > 0;
            // The check covers all four Pix modalities, transfers and QR codes alike, so a file
            // whose only Pix payments are QR codes is marked too.
            headerDoArquivo.HeaderIdPix = contemTransacaoDoPix ? "PIX" : string.Empty;

            listaDeRegistros.Add(headerDoArquivo);
        }

        /// <summary>
        /// Fills the file header from the payer account. It takes the remittance number as the
        /// sequence, the same DataEHoraDaRemessa value for both the date and time fields, the
        /// density constant, the remittance file code from EnumTipoDeArquivo.Remessa and the fixed
        /// bank name.
        /// </summary>
        private BradescoPag240PixHeaderArquivo ObterRegistroHeaderArquivo()
        {
            var registro = new BradescoPag240PixHeaderArquivo
            {
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagBradesco,
                NomeDoBanco = "BANCO BRADESCO S.A"
            };

            return registro;
        }

        /// <summary>
        /// Builds segment 5 for a payment with invoices. Only the series of the first invoice is
        /// sent, or an empty string when there is none.
        /// </summary>
        private BradescoPag240PixSegmento5 ObterRegistroDeSegmento5(int codigoDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentof5p = new BradescoPag240PixSegmento5
            {
                CodigoDoLote = codigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeDocumento = ConverterTipoDeDocumento(transacaoDePagamento.TipoDeDocumento),
                NumeroDoDocumento = transacaoDePagamento.NumeroDoDocumento,
                SerieDoDocumento = transacaoDePagamento.NotasFiscais?.FirstOrDefault()?.SerieStr ?? "",
                DataDeEmissao = ExtensoesDeString.ConverteDataParaString(transacaoDePagamento.DataDePagamento, "ddMMyyyy")
            };

            return registroSegmentof5p;
        }

        public string ConverterTipoDeDocumento(EnumTiposDeDocumentoGenerico tipoDeDocumento)
        {
            return 1.ToString();
        }

        /// <summary>
        /// Codes for headers and the J52 payer/beneficiary: CPF is 1 and CNPJ is 2. The tax variant
        /// below uses the opposite order. Any other registration type throws.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
                default:
                    // Reached for NaoInformado, CEI or any other type besides CPF and CNPJ. The
                    // file header passes the payer's type here first, so such a payer stops
                    // generation before any batch is built.
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// Tax-segment codes: CNPJ is 1 and CPF is 2, the reverse of ObterTipoDeInscricao. The two
        /// must not be swapped.
        /// </summary>
        private int ObterTipoDeInscricaoParaTributos(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 2;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 1;
                default:
                    // Segment W, the GARE segment and the payer fallback of the tax registration
                    // type all use this mapping, and any type other than CPF or CNPJ throws there.
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
