/*
 * Builds the ordered list of CNAB 240 payment remittance records for the Bank of America layout,
 * and supplies the FileHelpers engine that knows every record class in that list.
 * CrieListaDeRegistros writes the file header first. It then runs one builder per payment family;
 * each filters the account's payments by modality, groups them into batches and appends a batch
 * header, its detail segments and a batch trailer. The file trailer comes last and is computed
 * from what is already in the list. The only mutable state is the batch counter, which every batch
 * header advances, so batch numbers follow the order in which the builders run. Mapping helpers
 * turn generic enums into bank codes and throw on values they do not cover, which stops the whole
 * generation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240
{
    /// <summary>
    /// Every builder reads the inherited ContaCorrente, which supplies the paying account, the
    /// company (Sacado) data and ListaDePagamentos, the payment list that the batches are cut from.
    /// </summary>
    public class RemessaBankOfAmericaCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Holds the last batch number handed out. It is read and written only through
        /// ObterProximoNumeroDeLoteDeServico, which the three batch header builders (V012, V040 and
        /// V045) share. It starts at the int default of 0.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Written unchanged into TipoMoeda of the segment A built for credit, DOC, TED and cheque
        /// batches. The order-of-payment segment A leaves TipoMoeda unset.
        /// </summary>
        private const string MoedaReal = "GALTAVEX";
        private const char CaractereHifen = '-';
        private const int TamanhoFinalidadeLayout = 5;
        private const int TamanhoFinalidadeComplementar = 2;

        /// <summary>
        /// The layout object is assigned once per instance, before any list is built, and is kept
        /// in the inherited LayoutBancario property.
        /// </summary>
        public RemessaBankOfAmericaCnab240()
        {
            LayoutBancario = new BankOfAmericaCnab240Layout();
        }

        /// <summary>
        /// The order of the types passed to the engine has no effect on the order of lines in the
        /// file. That order comes only from the sequence of objects returned by
        /// CrieListaDeRegistros.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type this class adds to the list has to be registered with the engine,
            // or FileHelpers cannot write it.
            return new MultiRecordEngine(typeof(BankOfAmerica240HeaderDeArquivo),
                                         typeof(BankOfAmerica240TrailerDoArquivo),
                                         typeof(BankOfAmerica240TrailerDoLote),
                                         typeof(BankOfAmerica240HeaderDeLoteV045),
                                         typeof(BankOfAmerica240HeaderDeLoteV040),
                                         typeof(BankOfAmerica240HeaderDeLoteV012),
                                         typeof(BankOfAmerica240SegmentoA),
                                         typeof(BankOfAmerica240SegmentoB),
                                         typeof(BankOfAmerica240SegmentoJ),
                                         typeof(BankOfAmerica240SegmentoJ52),
                                         typeof(BankOfAmerica240SegmentoN1),
                                         typeof(BankOfAmerica240SegmentoN2),
                                         typeof(BankOfAmerica240SegmentoN4),
                                         typeof(BankOfAmerica240SegmentoO),
                                         typeof(BankOfAmerica240SegmentoW),
                                         typeof(BankOfAmerica240SegmentoW1));
        }

        /// <summary>
        /// Batch numbers keep rising across all batch types in the order they are generated,
        /// starting at 1 for the first batch. The counter is never reset, so a second generation on
        /// the same instance would continue from the last number.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The counter is incremented before it is returned, so the first three batch headers
            // built receive 1, 2 and 3. A header built and then discarded would still use up a
            // number.
            _codigoSequencialParaLoteDeServico = _codigoSequencialParaLoteDeServico + 1;
            return _codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The file header must come first and the trailer last, because the trailer counts
        /// everything already in the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The list is typed as object because the records belong to many unrelated classes.
            // The insertion order is exactly the line order of the file.
            var listaDeRegistros = new List<object>();
            // The file header takes no batch number and does not depend on any payment, so it can
            // be built before the batches.
            AdicioneHeader(listaDeRegistros);
            // The batch builders only append to the list and never remove or reorder entries.
            // AdicioneTrailler relies on this when it counts the list's contents.
            AdicionaLoteERegistros(listaDeRegistros);
            // At this point the list holds every other record. The trailer's record and batch
            // counts are taken from it, so nothing may be added after this call.
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        /// <summary>
        /// The call order here fixes the batch order in the file and the batch numbers each batch
        /// receives.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Credit, DOC, TED and cheque batches always come first and take the lowest batch
            // numbers. If that family has two batches, a title batch that follows gets number 3
            // even when no order-of-payment batch exists.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            // Builders whose filter matches no payment return before building a header, so they
            // use up no batch number and leave no gap in the numbering.
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            // The Gps and Gare modalities belong to this barcode builder and get segment O. The
            // GPS and GARE builders below instead take PagamentoDeTributosSemCodigoDeBarrasEFgts
            // and split it by consolidated form.
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
            // The GPS and GARE builders each filter the same modality on their own. All GPS
            // batches therefore come before all GARE batches, whatever order the payments had in
            // the input.
            AdicioneLoteERegistroTributosGps(listaDeRegistros);
            AdicioneLoteERegistroTributosGare(listaDeRegistros);
        }

        /// <summary>
        /// Each payment yields a segment A, optionally followed by a segment B, inside version 045
        /// batch headers. The header type matters, because the segment A and B builders take a
        /// BankOfAmerica240HeaderDeLoteV045.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // Only payments whose modality is in this array are taken. Each entry passes through
            // ConverterParaLancamento when its batch header is built, and that method throws for
            // any modality it has no case for.
            var modalidadesDeTransacoesCcTedDocOuCheque = new[]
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

            // FiltrarModalidadeDeTransacoesDePagamento returns a new list in input order, so the
            // grouping below sees the payments in the order ContaCorrente holds them.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeTransacoesCcTedDocOuCheque);
            // An empty selection leaves both the record list and the batch counter untouched.
            if (!transacoesDesseRegistro.Any()) return;

            // A new batch starts for every distinct combination of modality, payment type and
            // consolidated form, so one modality can yield several batches with their own headers
            // and trailers.
            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new {c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();
            // The key is an anonymous type, so two payments share a batch only when all three
            // properties are equal. GroupBy keeps groups in the order their keys first appear. For
            // payments TED1, Credit1, TED2 (same form and type), the batch holding TED1 and TED2
            // comes before the Credit1 batch.
            foreach (var lote in listaDeLotes)
            {
                // Each batch header takes the next service batch number from the class-wide
                // counter; details and trailer copy it from the header, so the header must be
                // built first.
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                // The header is added before any detail, because the details and the trailer copy
                // headerDoLote.LoteServico, and the file order must be header, details, trailer.
                listaDeRegistros.Add(headerDoLote);

                // Sequence numbers restart at 1 in every batch and advance once per detail
                // segment, including segment B, so they stay contiguous within the batch.
                var numeroDoPrimeiroLote = 1;

                // Starts at 1 because the batch header counts toward the trailer's record total;
                // each detail segment added below adds one more.
                var registroDoLote = 1;
                // The batch sum is a decimal that starts at zero. Payments of 100.50 and 200.25
                // give 300.75 in the batch trailer.
                decimal somatorioDoLote = default(decimal);
                // Materialises the group once, so iterating it does not enumerate the grouping
                // again.
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // The segment A takes its batch number from the header and its sequence number
                    // from the running counter. For the first payment of a batch that number is 1.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    // Segment A always precedes its segment B in the list, which is the order in
                    // which the two lines are written.
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    // Both counters start at 1 and always advance together, so
                    // numeroDoPrimeiroLote stays equal to registroDoLote throughout the loop.
                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // The batch sum adds only the payment value, once per transaction, whether or
                    // not a segment B follows.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;

                    // When segment B is skipped, neither counter advances, so the next
                    // transaction's segment A takes the following number with no gap.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    // The segment B receives the next sequence number. A payment whose segment A
                    // got 3 puts its segment B at 4.
                    var registroSegmentoBDoPrimeiroLote = ObterRegistroDeSegmentoB(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoBDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;
                }

                // The count passed in covers the batch header and every detail, and
                // ObterRegistroTrailerDoLote adds one for the trailer itself. Two payments that
                // each have a segment B give registroDoLote 5, and the trailer reports 6.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// This builder has the same batch shape as the credit builder, a V045 header, segment A
        /// and an optional segment B. The segment A comes from
        /// ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao, which leaves out the payee account
        /// and the currency.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            // The array holds a single modality, so every batch here differs only by payment type
            // or consolidated form.
            var modalidadesDeTransacoesCcTedDocOuCheque = new[]
                                                              {
                                                                  EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
                                                              };

            // The payment list is scanned again for this builder, independently of the credit
            // builder's filter.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeTransacoesCcTedDocOuCheque);
            // With no order-of-payment payments, no header is built, and the next builder's batch
            // takes the number this one would have used.
            if (!transacoesDesseRegistro.Any()) return;

            // The grouping key matches the credit builder's key. The boleto segment is not part of
            // it.
            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new {c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();
            foreach (var lote in listaDeLotes)
            {
                // The batch number is drawn here, after all credit batches, so these batches
                // always carry higher numbers than those batches.
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                // Sequence numbering restarts at 1, independent of the previous batch.
                var numeroDoPrimeiroLote = 1;

                // The batch header counts as the first record toward the trailer's total.
                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // This modality maps to OrdemDePagamento, so the DOC and TED purpose fields
                    // and the clearing house code built for this segment all come out empty.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // Each payment's value is added exactly once, regardless of how many segments
                    // it produced.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Without segment B, the next payment's segment A takes the next sequence
                    // number directly.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    // The segment B is built by the same method as in credit batches, so it also
                    // looks up the ISPB of the payee bank.
                    var registroSegmentoBDoPrimeiroLote = ObterRegistroDeSegmentoB(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoBDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;
                }

                // The batch trailer closes the group using the number taken from this group's own
                // header.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// Title payments get a V040 header, a segment J per title and, unless suppressed, a J52
        /// right after it. One title with J52 and one without make a batch of header, J, J52, J and
        /// trailer, with a trailer count of 5.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Titles from the bank itself and from other banks map to different posting forms, and
            // the modality is part of the grouping key, so they always end up in separate batches.
            var modalidadesDeTransacoesCcTedDocOuCheque = new[]
                                                              {
                                                                  EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                                                                  EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
                                                              };

            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeTransacoesCcTedDocOuCheque);
            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new {c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();
            foreach (var lote in listaDeLotes)
            {
                // This header version is the one ObterRegistroDeSegmentoJ accepts. It consumes the
                // next batch number in the same way as the other versions.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // The segment J carries the barcode and the title values. Its own sequence
                    // number is later used to derive the J52's number.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoJ(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // The sum adds ValorDoPagamento, not the segment J's ValorTitulo, so discounts
                    // and interest are already reflected in the trailer total.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;

                    // J52 is optional per title; skipping it leaves both counters untouched so
                    // numbering stays contiguous.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    // ObterRegistroJ52 takes its batch and sequence numbers from the segment J
                    // just built, not from the counters. The sequence number it produces is the
                    // J's plus 1, which equals numeroDoPrimeiroLote at this point.
                    var registroSegmentoAeBDoPrimeiroLote = ObterRegistroJ52(transacaoDePagamento, registroDetalheDoPrimeiroLote);
                    listaDeRegistros.Add(registroSegmentoAeBDoPrimeiroLote);

                    // The counters advance here so that the next title's segment J does not repeat
                    // the number the J52 took.
                    registroDoLote++;
                    numeroDoPrimeiroLote++;
                }

                // The trailer count includes every J52 written, because registroDoLote was
                // advanced for each one.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// Utility payments become one segment O each, with no optional companion segment, under
        /// V012 headers.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
                                                                           };

            // Only PagamentoDeConcessionarias is selected. ConverterParaLancamento maps it to the
            // barcode posting form.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            // With no utility payments, the counter does not move.
            if (!transacoesDesseRegistro.Any()) return;

            // Here the boleto segment is also part of the key, so payments differing only in that
            // segment go into separate batches.
            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();
            foreach (var lote in listaDeLotes)
            {
                // The V012 header also receives the boleto segment from the group key.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // Segment O needs a V012 header, which is why utility batches use this header
                    // version.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoO(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // One segment per payment, so a batch of n payments ends with registroDoLote n
                    // + 1 and a trailer count of n + 2.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // Three utility payments give a trailer count of 5: header, three O segments and
                // the trailer.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// Barcoded taxes share the segment O builder with utilities. Because the modality is in
        /// the grouping key, a Darj payment and an Ipva payment never share a batch, even though
        /// both map to the same posting form.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            // Gps and Gare appear here as barcode modalities. ConverterParaLancamento gives them
            // their own posting forms, Gps and Gare, rather than the barcode one.
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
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
                                                                               EnumModalidadesDePagamentoGenerico.Ipva,
                                                                           };

            // A payment is picked up by at most one builder, because the modality arrays of the
            // builders do not overlap, except for the shared GPS/GARE modality, which is then
            // split by form.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            // No barcode tax payments means no batch header and no number consumed.
            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();
            foreach (var lote in listaDeLotes)
            {
                // Each header takes the next number from the shared counter, after any utility
                // batches.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // Tax payments with a barcode use the same segment O as utilities: the
                    // barcode, the payee name as the concessionaire, the due date and the payment
                    // value.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoO(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // The batch sum is the total of ValorDoPagamento over the group.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer closes the group with the count of header plus O segments.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// FGTS payments always produce a pair of segments, O followed by W1, with no option to
        /// leave out the W1.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Only the Fgts modality is selected. ConverterParaLancamento maps it to the barcode
            // posting form, not to EnumFormaDePagamento.Fgts.
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.Fgts
                                                                           };

            // The selection keeps input order, so each payment's O/W1 pair appears in the order
            // the payments were listed.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();
            foreach (var lote in listaDeLotes)
            {
                // The W1 builder copies the company inscription type and number from this header,
                // so the header must exist before the W1 is built.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // The segment O takes the current sequence number, and its W1 takes the next
                    // one.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoO(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // Every FGTS payment always gets a W1 segment right after its segment O, so
                    // each transaction takes two sequence numbers and adds two records to the
                    // batch count.
                    var registroDetalheW1 = ObterComposicaoFgtsGfip(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    // Three FGTS payments give registroDoLote 7 (header plus six segments) and a
                    // trailer count of 8.
                    listaDeRegistros.Add(registroDetalheW1);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // Only the payment value enters the batch sum; the W1 segment carries no
                    // amount.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer total equals the sum of the O segments' payment values.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// DARF without a barcode becomes one segment N2 per payment under V012 headers.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            // DarfNormal maps to its own posting form. DarfSimples instead goes through the
            // barcode builder and its segment O.
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.DarfNormal
                                                                           };

            // The payments are filtered once and grouped by the same four-part key as the other
            // V012 batches.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();
            foreach (var lote in listaDeLotes)
            {
                // Consumes a batch number only when at least one DARF group exists.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // The contributor fields in N2 come from the paying company
                    // (ContaCorrente.Sacado), not from the payee.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoN2Darf(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // The sum uses ValorDoPagamento, while N2 also carries principal, fine and
                    // interest separately.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // Trailer count is header plus one N2 per payment.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// Handles only the groups of PagamentoDeTributosSemCodigoDeBarrasEFgts whose consolidated
        /// form is TributoGps, writing one segment N1 each.
        /// </summary>
        private void AdicioneLoteERegistroTributosGps(List<object> listaDeRegistros)
        {
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
                                                                           };

            // Filters the same modality the GARE builder filters again later.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            // If the modality is absent, both this builder and the GARE builder return without
            // building anything.
            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();

            // The GPS and GARE builders share the same modality and differ only by consolidated
            // form, so each keeps just its own groups. A group whose form is in neither list
            // produces no batch.
            var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
                                 {
                                     EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
                                 };

            // Groups that the Where clause drops build no header, so their payments consume no
            // batch number here.
            foreach (var lote in listaDeLotes.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The header's posting form comes from the modality, so every GPS batch header
                // carries the Fgts posting form from ConverterParaLancamento.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // Each payment becomes one N1, numbered from 1 within its batch.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoGps(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    // The batch total adds ValorDoPagamento, not the N1's ValorTributo.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // One N1 per payment, so two payments give a trailer count of 4.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// Handles only the groups of the shared tax modality whose consolidated form is one of the
        /// three GARE SP forms, writing one segment N4 each.
        /// </summary>
        private void AdicioneLoteERegistroTributosGare(List<object> listaDeRegistros)
        {
            var modalidadesDeBoletosDeTransacoesCreditoContaCorrente = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
                                                                           };

            // The payment list is scanned again, independently of the GPS builder.
            var transacoesDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeBoletosDeTransacoesCreditoContaCorrente);

            // With no payment of this modality, no GARE batch is built.
            if (!transacoesDesseRegistro.Any()) return;

            var listaDeLotes = transacoesDesseRegistro.GroupBy(c => new
                                                                        {
                                                                            c.ModalidadeDePagamento,
                                                                            c.TipoDePagamento,
                                                                            c.SegmentoDeBoleto,
                                                                            c.FormaDePagamentoBancoPadraoConsolidado
                                                                        }).ToList();

            // The three forms are separate values in the grouping key, so ICMS, DR and ITCMD
            // payments land in separate batches even when everything else matches.
            var tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>()
                                   {
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
                                   };

            // Only the three GARE SP forms get a GARE batch here; other forms of this modality are
            // written by the GPS builder only if they are TributoGps.
            foreach (var lote in listaDeLotes.Where(c => tributosGare.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The posting form comes from the modality, so it is the same for all three GARE
                // forms.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento, lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroDoPrimeiroLote = 1;

                var registroDoLote = 1;
                decimal somatorioDoLote = default(decimal);
                var transacoesDoLote = lote.ToList();
                foreach (var transacaoDePagamento in transacoesDoLote)
                {
                    // Each payment becomes one N4, numbered from 1 within its batch.
                    var registroDetalheDoPrimeiroLote = ObterRegistroDeSegmentoGare(headerDoLote, numeroDoPrimeiroLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoPrimeiroLote);

                    registroDoLote++;
                    numeroDoPrimeiroLote++;

                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer gets the same counts and sum as in the other single-segment batches.
                var registroTrailerDoPrimeiroLote = ObterRegistroTrailerDoLote(headerDoLote.LoteServico, registroDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerDoPrimeiroLote);
            }
        }

        /// <summary>
        /// The contributor data (inscription, name, and CodigoMunicipio taken from the state
        /// inscription) comes from the paying company. IdentificacaoTributo is always
        /// TributoGareSpDr, whatever GARE form the batch holds. TipoMovimento is passed as the
        /// converted integer, whereas segments A, J and O store it as text.
        /// </summary>
        private BankOfAmerica240SegmentoN4 ObterRegistroDeSegmentoGare(BankOfAmerica240HeaderDeLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoN4
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                          CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          SeuNumero = transacaoDePagamento.SeuNumero,
                                          CodigoReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                                          DataVencimento = transacaoDePagamento.DataDeVencimento,
                                          TipoInscricaoContribuinte = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                                          DataReferencia = transacaoDePagamento.DataReferencia,
                                          NomeContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                                          IdentificacaoTributo = EnumTributoBankOfAmerica.TributoGareSpDr.To<int>(),
                                          ValorReceita = transacaoDePagamento.ValorPrincipal,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          ValorMulta = transacaoDePagamento.ValorDaMulta,
                                          ValorJuros = transacaoDePagamento.ValorDaMora,
                                          ParcelaNotificacao = transacaoDePagamento.NumeroParcelaNotificacao,
                                          DividaAtiva = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
                                          CodigoMunicipio = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// The tax value excludes other entities' share. With ValorPrincipal 1000.00 and
        /// ValorOutrasEntidade 150.00, ValorTributo is 850.00 and ValorOutrasEntidades is 150.00.
        /// AtualizacaoMonetaria carries ValorDaMora, and DataCompetencia carries DataReferencia.
        /// </summary>
        private BankOfAmerica240SegmentoN1 ObterRegistroDeSegmentoGps(BankOfAmerica240HeaderDeLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoN1
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                          CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          SeuNumero = transacaoDePagamento.SeuNumero,
                                          CodigoReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                                          TipoInscricaoContribuinte = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                                          NossoNumero = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                                          NomeContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                                          ValorTributo = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                                          ValorOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
                                          AtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          DataCompetencia = transacaoDePagamento.DataReferencia,
                                          IdentificacaoTributo = EnumTributoBankOfAmerica.TributoGps.To<int>()
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// PeriodoApuracao comes from DataReferencia and NumeroReferencia from the document number
        /// with symbols removed. Unlike GPS and GARE, SeuNumero is cleaned of symbols and
        /// uppercased here.
        /// </summary>
        private BankOfAmerica240SegmentoN2 ObterRegistroDeSegmentoN2Darf(BankOfAmerica240HeaderDeLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoN2
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                          CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                          CodigoReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                                          DataVencimento = transacaoDePagamento.DataDeVencimento,
                                          TipoInscricaoContribuinte = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                                          PeriodoApuracao = transacaoDePagamento.DataReferencia,
                                          NumeroReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                                          NomeContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                                          IdentificacaoTributo = EnumTributoBankOfAmerica.TributoDarfNormal.To<int>(),
                                          ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          ValorMulta = transacaoDePagamento.ValorDaMulta,
                                          ValorJuros = transacaoDePagamento.ValorDaMora
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// The contributor is copied from the batch header rather than read again from
        /// ContaCorrente, so the W1 always matches its header. CodigoDaReceita is copied unchanged,
        /// without the symbol removal applied in the N segments. NumeroSequencialComplementar is
        /// the same constant for every W1.
        /// </summary>
        private BankOfAmerica240SegmentoW1 ObterComposicaoFgtsGfip(BankOfAmerica240HeaderDeLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoW1
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          IdentificadorFgts = transacaoDePagamento.IdentificadorFgts,
                                          TipoInscricaoContribuinte = headerDoLote.TipoInscricaoEmpresa,
                                          NumeroInscricaoContribuinte = headerDoLote.NumeroInscricaoEmpresa,
                                          IdentificadorDoTributo = EnumTributoBankOfAmerica.TributoFgts.To<int>(),
                                          CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                                          NumeroSequencialComplementar = 11
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// The converted movement type is stored as text, so an inclusion is written from "0". The
        /// concessionaire name is the payee's name without accents or symbols, in upper case.
        /// </summary>
        private BankOfAmerica240SegmentoO ObterRegistroDeSegmentoO(BankOfAmerica240HeaderDeLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoO
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                                          CodigoInstrucao = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                                          NomeConcessionaria = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          DataVencimento = transacaoDePagamento.DataDeVencimento,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// Discounts and charges are merged. Desconto 10.00 plus Abatimento 5.00 gives
        /// ValorDesconto 15.00, and Multa 2.00 plus Mora 1.50 gives ValorMoraMulta 3.50.
        /// ValorTitulo is the document value, while ValorPagamento is the amount actually paid.
        /// </summary>
        private BankOfAmerica240SegmentoJ ObterRegistroDeSegmentoJ(BankOfAmerica240HeaderDeLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoJ
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                                          CodigoInstrucao = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                                          NomeCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          DataVencimento = transacaoDePagamento.DataDeVencimento,
                                          ValorTitulo = transacaoDePagamento.ValorDoDocumento,
                                          ValorDesconto = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                                          ValorMoraMulta = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                          NossoNumero = transacaoDePagamento.NossoNumero
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// The return type is object because the result goes straight into the record list.
        /// CodigoMovimento is copied from the J segment's TipoMovimento text, and the payer fields
        /// come from the paying company, with the CPF/CNPJ stripped of symbols but not padded.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BankOfAmerica240SegmentoJ detalheSegmentoJ)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoJ52
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = detalheSegmentoJ.LoteServico,
                                          NumeroSequencialLote = detalheSegmentoJ.NumeroSequencialLote + 1,
                                          CodigoMovimento = detalheSegmentoJ.TipoMovimento,
                                          TipoInscricaoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                                          NomePagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          TipoInscricaoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                          NumeroInscricaoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                                          NomeBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                                          TipoInscricaoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                                          NumeroInscricaoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                                          NomeSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// This method is static because it reads only the transaction. The third-party inscription
        /// is chosen whenever it is non-empty, without checking BeneficiarioTerceiro.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A third-party inscription, when present, takes precedence over the payee's own one.
            // A CPF (any non-CNPJ type) is zero-padded to 11 digits and then space-padded to 14; a
            // CNPJ is zero-padded to 15. Example: CPF "123.456.789-01" becomes "12345678901"
            // followed by three spaces.
            var inscricaoDoBeneficiario = !string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro)
                                              ? transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                                                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                                                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0')
                                              : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                                                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                                                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
            // A null CnpjCpf or InscricaoTerceiro gives null through the ?. operator. PadLeft
            // never truncates, so a CNPJ string longer than 15 digits is passed on whole.
            return inscricaoDoBeneficiario;
        }

        /// <summary>
        /// This method checks BeneficiarioTerceiro, so a payment that is not marked as third party
        /// always uses the payee's name, even when NomeDoTerceiro is set.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // If the third party has no name, or only blanks, the payee's name is used instead.
            var beneficiario = transacaoDePagamento.BeneficiarioTerceiro
                                   ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                                         ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                                         : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                                   : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
            // Accents are removed and the name is uppercased, but symbols are kept, unlike the
            // payer name, where RemovaSimbolos is also applied.
            return beneficiario;
        }

        /// <summary>
        /// When there is no third-party beneficiary, the drawer type is 0 and the drawer number and
        /// name below are null.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // With a third-party beneficiary, the payee becomes the drawer, and its inscription
            // type goes through ObterTipoDeInscricao. That call throws for anything other than CPF
            // or CNPJ.
            var tipoInscricaoSacador = transacaoDePagamento.BeneficiarioTerceiro
                                   ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                                   : default(int);
            return tipoInscricaoSacador;
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Here the name is uppercased before accents are removed, the reverse of the
            // beneficiary name. Symbols are not removed.
            var nomeSacador = transacaoDePagamento.BeneficiarioTerceiro
                                   ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                                   : default(string);
            return nomeSacador;
        }

        /// <summary>
        /// The drawer is the payee itself, padded with the same CPF/CNPJ rule as the beneficiary.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A CNPJ "12.345.678/0001-90" becomes "12345678000190" and then "012345678000190". A
            // null CnpjCpf stays null.
            var numeroInscricaoSacador = transacaoDePagamento.BeneficiarioTerceiro
                                      ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                                            ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                                            : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')

                                      : default(string);
            return numeroInscricaoSacador;
        }

        /// <summary>
        /// This is the only header version that takes the boleto segment as a parameter, although
        /// the segment is not written to any field here. The company's address fields are cleaned
        /// of accents and symbols and uppercased, except Estado, which only loses symbols.
        /// </summary>
        private BankOfAmerica240HeaderDeLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                                                     EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
                                                                                     EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico,
                                                                                     EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroDetalhe = new BankOfAmerica240HeaderDeLoteV012
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = ObterProximoNumeroDeLoteDeServico(),
                                          TipoServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
                                          FormaLancamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                                          TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                                          CodigoAgencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                                          NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                          DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                                          NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                                          Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                          Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                                          CodigoConvenioBanco = ContaCorrente.NumeroDoConvenio
                                      };


            return registroDetalhe;
        }

        /// <summary>
        /// Unlike V012 and V045, this header also removes accents from Estado and uppercases it.
        /// </summary>
        private BankOfAmerica240HeaderDeLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroDetalhe = new BankOfAmerica240HeaderDeLoteV040
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = ObterProximoNumeroDeLoteDeServico(),
                                          TipoServico = ConverterParaTipoDePagamento(tipoDePagamento).To<int>(),
                                          FormaLancamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                                          TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                                          CodigoConvenioBanco = ContaCorrente.NumeroDoConvenio,
                                          CodigoAgencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                                          NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                          DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                                          NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                                          Estado = ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo()
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// Unlike the other two versions, this header keeps the account check digit as given, and
        /// it removes only accents, not symbols, from Endereco and Complemento.
        /// </summary>
        private BankOfAmerica240HeaderDeLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroDetalhe = new BankOfAmerica240HeaderDeLoteV045
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = ObterProximoNumeroDeLoteDeServico(),
                                          TipoServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
                                          FormaLancamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                                          TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                          NumeroInscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                                          CodigoConvenioBanco = ContaCorrente.NumeroDoConvenio,
                                          CodigoAgencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                                          NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                          DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                                          NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                                          Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                          Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                                          Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                                          Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos()
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// This maps a modality to the batch posting form. For TED CIP and STR, the consolidated
        /// form chooses between other-holder and same-holder TED. Any modality not listed throws,
        /// which aborts the whole file.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                              EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    // Any form other than TedOutraTitularidade, including forms unrelated to TED,
                    // yields the same-holder TED.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                               ? EnumFormaDePagamento.TedOutroTitular
                               : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                               ? EnumFormaDePagamento.TedOutroTitular
                               : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamento.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamento.DarfNormal;
                case EnumModalidadesDePagamentoGenerico.Gps:
                    return EnumFormaDePagamento.Gps;
                case EnumModalidadesDePagamentoGenerico.Gare:
                    return EnumFormaDePagamento.Gare;
                // This modality maps to the FGTS posting form, even though it is also the one
                // grouped into the GPS and GARE batches.
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    // Every GPS and GARE batch header therefore writes the Fgts posting form.
                    return EnumFormaDePagamento.Fgts;
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    // Ten modalities share the barcode posting form. They are still kept in
                    // separate batches because the modality is part of every grouping key.
                    return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                default:
                    // This exception propagates out of header and segment builders alike, so no
                    // partial list is returned.
                    throw new System.Exception(string.Format("Modalidade de Pagamento {0} não convertida para forma de lançamento", modalidadesDePagamento));
            }
        }

        /// <summary>
        /// Any payment type other than suppliers or taxes falls back to the miscellaneous service
        /// type.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // Only Fornecedores and Tributos have their own service type. Every other value,
            // including future enum members, gives Diversos without throwing.
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
                default:
                    return EnumTipoDeServico.Diversos;
            }
        }

        /// <summary>
        /// The file header is always the first entry, because CrieListaDeRegistros calls this
        /// method on the empty list.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// The check digit is padded to two characters and split. "7" becomes "07", so
        /// DigitoVerificador1 is "0" and DigitoVerificador2 is "7". "5X" gives "5" and "X", and
        /// "123" gives "1" and "2", dropping the rest. The DOC and TED purposes are mutually
        /// exclusive: at most one of them is non-empty for a given posting form.
        /// </summary>
        private BankOfAmerica240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BankOfAmerica240HeaderDeLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoA
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                                          CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          CodigoCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento),
                                          BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                                          CodigoAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                                          NumeroContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                                          DigitoVerificador1 = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.PadLeft(2, '0').Substring(0, 1),
                                          DigitoVerificador2 = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.PadLeft(2, '0').Substring(1, 1),
                                          NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          TipoMoeda = MoedaReal,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          CodigoFinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                                          CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                                          FinalidadePagto = ObterFinalidadeComplementar(transacaoDePagamento)
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// The payee's bank code is set, but its agency, account and check digits are not, and
        /// neither is TipoMoeda. Because this modality maps to OrdemDePagamento, the clearing house
        /// code and both purpose fields come out empty.
        /// </summary>
        private BankOfAmerica240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(BankOfAmerica240HeaderDeLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDetalhe = new BankOfAmerica240SegmentoA
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                                          CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                          NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                          DataPagamento = transacaoDePagamento.DataDePagamento,
                                          ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                          CodigoCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento),
                                          CodigoFinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                                          CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                                          FinalidadePagto = ObterFinalidadeComplementar(transacaoDePagamento)
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// Takes the text after the first hyphen in the purpose string, cut to 2 characters.
        /// Example: "00010-CC" gives "CC". With no hyphen, or a null value, it gives an empty
        /// string.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // Split keeps every part, so "00010-ABCD-X" splits into three parts and the second
            // part, "ABCD", is used.
            var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco?.Split('-');
            if (finalidade == null)
                return string.Empty;

            // Continuing the example, "ABCD" is cut to "AB". A second part of one character, as in
            // "00010-C", is returned as "C". An empty second part, as in "00010-", gives an empty
            // string.
            return finalidade.Length > 1 
                ? finalidade[1].Length > 2 ? finalidade[1].Substring(0, 2) : finalidade[1]
                : string.Empty;
        }

        /// <summary>
        /// Filled only for TED batches; a purpose that is all digits is used as is, otherwise the
        /// digits before the first hyphen. Anything longer than 5 is cut. Example: "00010-CC" gives
        /// "00010".
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The transfer kind is derived again from the payment, not read from the batch header.
            // For payments built here it matches the header's posting form, because the modality
            // and consolidated form are part of the batch key.
            var modalidadeDeTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (modalidadeDeTransferencia != EnumFormaDePagamento.TedOutroTitular && modalidadeDeTransferencia != EnumFormaDePagamento.TedMesmoTitutlar)
                return string.Empty;

            var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            if (finalidade == null)
                return string.Empty;

            // An all-digit purpose such as "123456" is cut to "12345". A shorter one such as "10"
            // is returned unchanged.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidade.Length > 5 ? finalidade.Substring(0, 5) : finalidade;
            }

            // Only the part before the first hyphen is checked and used. Anything after it is
            // handled by ObterFinalidadeComplementar.
            var listaDeFinalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');
            // A non-numeric purpose with no hyphen, or with non-digits before the hyphen, stops
            // the whole file with an exception instead of writing an invalid field.
            if (listaDeFinalidades.Length <= 1)
                throw new System.Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!listaDeFinalidades[0].EhSomenteNumeros())
                throw new System.Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // "000100-CC" gives "00010", and "12-X" gives "12".
            return listaDeFinalidades[0].Length > 5 ? listaDeFinalidades[0].Substring(0, 5) : listaDeFinalidades[0];
        }

        /// <summary>
        /// This uses the same purpose rules as the TED purpose, but only for DOC/COMPE transfers.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // Only TransferenciasOutrosBancos, the form that DocCompe maps to, fills this field.
            // TED payments get an empty DOC purpose.
            var modalidadeDeTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (modalidadeDeTransferencia != EnumFormaDePagamento.TransferenciasOutrosBancos)
                return string.Empty;

            var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            if (finalidade == null)
                return string.Empty;

            // The length rules match the TED purpose: at most five characters taken from the
            // start.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidade.Length > 5 ? finalidade.Substring(0, 5) : finalidade;
            }

            // A purpose such as "ABC", with no hyphen and not numeric, throws with the message
            // naming the purpose and the document's SeuNumero.
            var listaDeFinalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');
            if (listaDeFinalidades.Length <= 1)
                throw new System.Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!listaDeFinalidades[0].EhSomenteNumeros())
                throw new System.Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // "00005-XY" gives "00005" in the DOC field, while ObterFinalidadeComplementar returns
            // "XY" for the same value.
            return listaDeFinalidades[0].Length > 5 ? listaDeFinalidades[0].Substring(0, 5) : listaDeFinalidades[0];
        }

        /// <summary>
        /// This is virtual so a derived layout can change the movement type codes. Inclusion writes
        /// 0, alteration 5 and exclusion 9; any other value throws.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // The result is an int. Segments A, J and O store its text form, so Alteracao becomes
            // "5", while N1, N2 and N4 take the int as is.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 5;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 9;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
                default:
                    throw new System.Exception(string.Format("Tipo de Movimento {0} não convertida para Tipo de Movimento do Banco", tipoDeMovimento));
            }
        }

        /// <summary>
        /// Inclusion and authorization both map to "00", and deauthorization and pending inclusion
        /// both map to "09". Any code not listed throws and stops the file.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // This method is static and has no state. ReAutorizarAgendamento is the only code that
            // gives "11", and exclusion returns the constant defined in
            // CodigoDeInstrucaoDeMovimentoBankOfAmerica.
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
                    return CodigoDeInstrucaoDeMovimentoBankOfAmerica.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default:
                    throw new System.Exception(string.Format("Instrucao de Movimento {0} não convertida para Instrucao De Movimento do Bradesco", codigoDeInstrucaoDeMovimento));
            }
        }

        /// <summary>
        /// The clearing house code is 700 for a DOC/COMPE transfer, which ConverterParaLancamento
        /// maps to TransferenciasOutrosBancos, and 018 for either TED form.
        /// </summary>
        private string ObterCodigoDaCamaraCompensacao(TransacaoDePagamento transacaoDePagamento)
        {
            // The clearing house code depends only on the payment's modality and consolidated
            // form, through ConverterParaLancamento.
            var modalidadeDeTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            switch (modalidadeDeTransferencia)
            {
                case EnumFormaDePagamento.DocD:
                case EnumFormaDePagamento.TransferenciasOutrosBancos:
                    return "700";
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar:
                    return "018";
            }

            // Credit to account, savings, cheque and order-of-payment forms fall through to here
            // and get an empty code.
            return string.Empty;
        }

        /// <summary>
        /// All address fields come from the payee (Cedente) with accents and symbols removed and
        /// uppercased, except the complement, which only loses accents. The values repeat the
        /// payment's document, rebate, discount, interest and fine amounts individually, whereas
        /// segment J merges them.
        /// </summary>
        private BankOfAmerica240SegmentoB ObterRegistroDeSegmentoB(BankOfAmerica240HeaderDeLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The ISPB is looked up by the payee's bank code. If the bank is not found, the field
            // stays null; otherwise it is trimmed and zero-padded to 8 digits.
            var bancoIspb = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco);
            // An ISPB of " 1234" becomes "00001234".
            var registroDetalhe = new BankOfAmerica240SegmentoB
                                      {
                                          CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                          LoteServico = headerDoLote.LoteServico,
                                          NumeroSequencialLote = numeroSequencialDoLote,
                                          TipoInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                          NumeroInscricaoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                                          EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                                          BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                          DataVencimento = transacaoDePagamento.DataDeVencimento,
                                          ValorDocumento = transacaoDePagamento.ValorDoDocumento,
                                          ValorAbatimento = transacaoDePagamento.ValorDoAbatimento,
                                          ValorDesconto = transacaoDePagamento.ValorDoDesconto,
                                          ValorMora = transacaoDePagamento.ValorDaMora,
                                          ValorMulta = transacaoDePagamento.ValorDaMulta,
                                          CodigoIspb = bancoIspb?.CodigoIspb?.Trim().PadLeft(8, '0'),
                                      };

            return registroDetalhe;
        }

        /// <summary>
        /// This method is shared by segment B and J52. In both, the type follows
        /// BeneficiarioTerceiro, whereas the J52 number follows whether InscricaoTerceiro is empty.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // With a third-party beneficiary, the inscription type comes from the third party and
            // not from the payee.
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                       : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// A null inscription gives null through ?.. Symbols are removed, but spaces are kept.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Unlike J52, the segment B inscription is not padded here, and there is no fallback
            // to the payee when the third-party inscription is empty.
            return !transacaoDePagamento.BeneficiarioTerceiro
                       ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                       : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// The generation date and time both come from the same DataEHoraDaRemessa value, so they
        /// always describe one moment. The file sequence is NumeroDaRemessa as text. The bank name
        /// is uppercased and has accents removed, but symbols are kept.
        /// </summary>
        private BankOfAmerica240HeaderDeArquivo ObterRegistroHeaderArquivo()
        {
            var registroHeaderArquivo = new BankOfAmerica240HeaderDeArquivo
                                            {
                                                CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                                InscricaoEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                                                Convenio = ContaCorrente.NumeroDoConvenio,
                                                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                                                ContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                                                DigitoVerificador = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                                                TipoArquivo = 1,
                                                DataGeracaoArquivo = ContaCorrente.DataEHoraDaRemessa,
                                                HoraGeracaoArquivo = ContaCorrente.DataEHoraDaRemessa,
                                                SequencialArquivo = ContaCorrente.NumeroDaRemessa.ToString(),
                                                NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                                NomeBanco = ContaCorrente.NomeDoBanco.EmMaisculo().RemovaAcentos()
                                            };

            return registroHeaderArquivo;
        }

        /// <summary>
        /// This keeps the original order of the payment list, so the order of batches and of
        /// details inside each batch follows that input order.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// This method is called only after every batch builder has run, so the list holds the file
        /// header and every complete batch.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Batch count is taken from the batch headers already in the list, so every batch
            // header type the builders can emit (V012, V040, V045) must be counted here or the
            // file trailer undercounts.
            var quantidadeDeLotesDePagamentos = listaDeRegistros.OfType<BankOfAmerica240HeaderDeLoteV012>()
                                                                .Count();
            quantidadeDeLotesDePagamentos = quantidadeDeLotesDePagamentos + listaDeRegistros.OfType<BankOfAmerica240HeaderDeLoteV040>()
                                                                                            .Count();
            quantidadeDeLotesDePagamentos = quantidadeDeLotesDePagamentos + listaDeRegistros.OfType<BankOfAmerica240HeaderDeLoteV045>()
                                                                                            .Count();

            // Every list entry counts, including the file header and all batch headers and
            // trailers, not only detail segments.
            var quantidadeDeDetalhesDosLotes = listaDeRegistros.Count;
            // The file trailer counts itself: the list already holds the file header, every batch
            // header, detail and batch trailer, so one is added for the trailer about to be
            // appended. Example: one batch with two details gives 1 + 1 + 2 + 1 = 5 records so
            // far, reported as 6.
            quantidadeDeDetalhesDosLotes++;

            // Both counts are passed as ints and turned into text only when the trailer record is
            // filled.
            var registroTrailerArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotesDePagamentos, quantidadeDeDetalhesDosLotes);
            listaDeRegistros.Add(registroTrailerArquivo);
        }

        /// <summary>
        /// The count received covers the batch header and the details. The +1 adds this trailer, so
        /// a batch with one detail reports 3.
        /// </summary>
        private BankOfAmerica240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerLote = new BankOfAmerica240TrailerDoLote
                                          {
                                              CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                              LoteServiço = loteDeServico,
                                              QuantidadeRegistrosLote = quantidadeRegistrosNoLote + 1,
                                              SomatoriaValores = somatorioDeRegistrosDoLote
                                          };

            return registroTrailerLote;
        }

        /// <summary>
        /// The counts are stored as text, as the trailer record's fields are strings.
        /// </summary>
        private BankOfAmerica240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTrailerArquivo = new BankOfAmerica240TrailerDoArquivo
                                             {
                                                 CodigoBancoCompensacao = ContaCorrente.CodigoDoBanco,
                                                 QuantidadeLotes = quantidadeDeLotes.ToString(),
                                                 QuantidadeRegistros = quantidadeDeDetalhes.ToString()
                                             };

            return registroTrailerArquivo;
        }

        /// <summary>
        /// The bank expects 1 for CPF and 2 for CNPJ; any other inscription type throws.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Used by every header and by the segments that carry an inscription type. An
            // unexpected type raises ArgumentOutOfRangeException, which aborts the list being
            // built.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
                default:
                    throw new System.ArgumentOutOfRangeException("tipoDeInscricao", tipoDeInscricao, null);
            }
        }
    }
}
