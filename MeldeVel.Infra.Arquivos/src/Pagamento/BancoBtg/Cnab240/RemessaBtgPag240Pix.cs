/*
 * Turns the payments in ContaCorrente.ListaDePagamentos into the ordered list of record objects
 * for a bank payment remittance file, which a FileHelpers MultiRecordEngine then writes.
 * CrieListaDeRegistros adds one file header, then the payment batches, then one file trailer. Each
 * batch builder keeps only the payments whose modality is in its own set and groups them. For each
 * group it emits a batch header, the detail segments and a batch trailer. All builders share the
 * private batch counter, so batch numbers follow the order of the calls in AdicionaLoteERegistros.
 * The file trailer must be added last because it counts the records already in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240
{
    /// <summary>
    /// Remittance generator built on BaseGeradorDeArquivoDeRemessa. It supplies the write engine
    /// and the list of records, and reads the account, payer data and payment list from the
    /// inherited ContaCorrente. Batch headers come in three record types, V046, V040 and V012,
    /// chosen by the kind of detail segment the batch carries: A/B, J or O/W/N2.
    /// </summary>
    public class RemessaBtgPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last batch number handed out. It starts at 0 and only ObterProximoNumeroDeLoteDeServico
        /// changes it, always by adding one, so the first batch header built gets 1. Nothing in
        /// this class resets it, so a second generation on the same instance continues from the
        /// previous number.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator between the numeric purpose code and the complementary code inside
        /// FinalidadeDocTedTransferenciaPorBanco, as in "12345-AB".
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Longest DOC/TED purpose code kept. A longer numeric part is cut to its first five
        /// characters, so "1234567" is written as "12345".
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Longest complementary purpose kept from the text after the hyphen, so "12345-ABC" yields
        /// "AB".
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;

        public RemessaBtgPag240Pix()
        {
            // Assigns the inherited LayoutBancario when the generator is constructed, so the
            // layout is already in place before any generation method runs.
            LayoutBancario = new BtgPag240PixLayout();
        }

        /// <summary>
        /// Registers every record type the list may hold. MultiRecordEngine writes each object with
        /// the layout of its own runtime type, so a record object of a type missing from this list
        /// could not be written.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            typeof(Registros.BtgPag240PixHeaderArquivo),
            typeof(Registros.BtgPag240PixTrailerDoArquivo),
            typeof(Registros.BtgPag240PixTrailerDoLote),
            typeof(Registros.Lote2.BtgPag240PixHeaderDoLoteV040),
            typeof(Registros.Lote1.BtgPag240PixHeaderDoLoteV046),
            typeof(Registros.Lote3.BtgPag240PixHeaderDoLoteV012),
            typeof(Registros.Lote1.BtgPag240PixSegmentoA),
            typeof(Registros.Lote1.BtgPag240PixSegmentoB),
            typeof(Registros.Lote1.BtgPag240PixSegmentoBChavePix),
            typeof(Registros.Lote1.BtgPag240PixSegmentoC),
            typeof(Registros.Lote2.BtgPag240PixSegmentoJ),
            typeof(Registros.Lote2.BtgPag240PixSegmentoJ52),
            typeof(Registros.Lote2.BtgPag240PixSegmentoJ52Pix),
            typeof(Registros.Lote3.BtgPag240PixSegmentoO),
            typeof(Registros.Lote4.BtgPag240PixSegmentoW),
            typeof(Registros.Lote4.BtgPag240PixSegmentoN1Gps),
            typeof(Registros.Lote4.BtgPag240PixSegmentoN2Darf),
            typeof(Registros.Lote4.BtgPag240PixSegmentoN3DarfSimples),
            typeof(Registros.Lote4.BtgPag240PixSegmentoN4GareSp),
            typeof(Registros.BtgPag240PixSegmentoZ));

        /// <summary>
        /// Hands out the next batch number. Each of the three batch header builders calls it once
        /// inside its initializer, so numbering is shared across all batch kinds. For example, two
        /// credit groups followed by one slip group become batches 1, 2 and 3.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The pre-increment returns the value after adding one, which is why the first batch
            // is 1 and not 0.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Builds the records in the exact order in which they are written. The header must come
        /// first, and the trailer must come last because its totals are taken from the count of
        /// everything already in the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            // The list goes back to the base class as a non-generic IEnumerable of mixed record
            // types, in final file order.
            return listaDeRegistros;
        }

        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Calls the batch builders in a fixed order, which sets both the position of each batch in
        /// the file and its number. The modality arrays of these builders do not overlap, so a
        /// payment lands in at most one batch. A payment whose modality appears in none of them is
        /// not written at all.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosQrCodePix(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Adds the file trailer from two totals: the number of batches and the number of records,
        /// the trailer included.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Counts batches by counting batch headers of the three header types. Every builder in
            // this class adds exactly one of these per batch, so the sum equals the number of
            // batches.
            var quantidadeDeLotes = listaDeRegistros.OfType<Registros.Lote3.BtgPag240PixHeaderDoLoteV012>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<Registros.Lote2.BtgPag240PixHeaderDoLoteV040>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<Registros.Lote1.BtgPag240PixHeaderDoLoteV046>().Count();

            // The list now holds the file header and every batch record. Adding one for the
            // trailer itself gives the total. For example, one batch with two segment A records is
            // header, batch header, two A records and a batch trailer, which is 5; the trailer
            // makes it 6.
            int quantidadeDetalhes = listaDeRegistros.Count;
            ++quantidadeDetalhes;

            var trailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDetalhes);
            listaDeRegistros.Add(trailerDoArquivo);
        }

        /// <summary>
        /// Builds batches for credits in current, savings or real-time accounts, DOC, TED and the
        /// cheque and settlement orders. Each uses the V046 header, with segment A per payment,
        /// optionally followed by segment B.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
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

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no matching payment no header is built, so no batch number is consumed and the
            // next kind of batch takes it.
            if (!transacoesFiltradas.Any()) return;

            // Splits the payments into one batch per distinct combination of modality, payment
            // type and consolidated form. The anonymous-type key compares by value, and GroupBy
            // yields groups in the order in which their first payment appears.
            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                // Building the header consumes the next batch number. Its CodigoDoLote is then
                // copied into every segment and into the trailer of this batch.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao046(tipo.Key.ModalidadeDePagamento, tipo.Key.TipoDePagamento, tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // codigoDoSegmento is the sequence number of the next detail record inside the
                // batch, starting at 1. qtdRegistrosDoLote starts at 1 because it already counts
                // the batch header.
                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                // Batch total of ValorDoPagamento. Each payment adds to it once, however many
                // segments it produces.
                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                // Payments keep their relative order from ListaDePagamentos inside the batch,
                // because both filtering and grouping preserve order.
                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoA = ObterRegistroDeSegmentoA(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoA);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;

                    // When segment B is skipped neither counter moves, so sequence numbers stay
                    // contiguous. For example, payment 1 with B and payment 2 without B give A=1,
                    // B=2, A=3, with a count of 4 including the header.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var segmentoB = ObterRegistroDeSegmentoB(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                }

                // The trailer adds one more for itself, so the example above reports 5 records
                // with the sum of both payments.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds Pix transfer batches with the V046 header. Every payment always gets segment A
        /// followed by the Pix key form of segment B, so each payment adds exactly two records.
        /// </summary>
        private void AdicionaLoteERegistrosTransferenciaPix(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao046(tipo.Key.ModalidadeDePagamento, tipo.Key.TipoDePagamento, tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoA = ObterRegistroDeSegmentoA(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoA);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;

                    // No NaoGerarSegmentoB check is made here; the key segment is written for
                    // every Pix transfer.
                    var segmentoBChavePix = ObterRegistroDeSegmentoBChavePix(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoBChavePix);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }
        /// <summary>
        /// Builds batches for orders of payment at disposal. Segment A comes from the variant that
        /// leaves out the favored bank, agency and account. Segment B follows unless
        /// NaoGerarSegmentoB is set.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao046(tipo.Key.ModalidadeDePagamento, tipo.Key.TipoDePagamento, tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoA);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var segmentoB = ObterRegistroDeSegmentoB(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds bank slip batches with the V040 header: one segment J per payment, optionally
        /// followed by segment J52.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV040(tipo.Key.ModalidadeDePagamento, tipo.Key.TipoDePagamento, tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoJ);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;

                    // J52 is skipped when the payment sets NaoGerarSegmentoJ52 or when the
                    // account's bank code is "084". In either case the counters do not move, so
                    // numbering stays contiguous.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;
                    if (ContaCorrente.CodigoDoBanco == "084") continue;

                    // ObterRegistroJ52 takes its sequence number from segment J plus one rather
                    // than from codigoDoSegmento. The two agree here because codigoDoSegmento has
                    // already moved past J.
                    var registroJ05 = ObterRegistroJ52(transacaoDePagamento, registroSegmentoJ);
                    listaDeRegistros.Add(registroJ05);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds Pix QR code batches with the V040 header: segment J, then the Pix form of J52
        /// unless NaoGerarSegmentoJ52 is set. This path does not check the account's bank code.
        /// </summary>
        private void AdicioneLoteERegistrosQrCodePix(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV040(tipo.Key.ModalidadeDePagamento, tipo.Key.TipoDePagamento, tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoJ);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    // This builder receives codigoDoSegmento, which already points one past
                    // segment J.
                    var registroJ05 = ObterRegistroDeSegmentoJPixQrCode(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ05);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds utility bill batches with the V012 header and one segment O per payment. The key
        /// also holds SegmentoDeBoleto because the V012 header derives its service type from it, so
        /// payments in different slip segments go to separate batches.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(tipo.Key.ModalidadeDePagamento,
                                                                               tipo.Key.TipoDePagamento,
                                                                               tipo.Key.SegmentoDeBoleto,
                                                                               tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    // Each payment writes a single segment O, so the batch count is the number of
                    // payments plus the header.
                    var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoO);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Same shape as the utility batches, for the barcode taxes listed in the array: one
        /// segment O per payment under a V012 header, grouped by modality, type, slip segment and
        /// consolidated form.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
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

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(tipo.Key.ModalidadeDePagamento,
                                                                               tipo.Key.TipoDePagamento,
                                                                               tipo.Key.SegmentoDeBoleto,
                                                                               tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoO);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// FGTS batches. Each payment writes segment O and then segment W, advancing both counters
        /// twice. Two payments thus give sequences 1 to 4 and a count of 5 before the trailer adds
        /// its own record.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts,
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(tipo.Key.ModalidadeDePagamento,
                                                                               tipo.Key.TipoDePagamento,
                                                                               tipo.Key.SegmentoDeBoleto,
                                                                               tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    var registroSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoO);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;

                    // Segment W takes the sequence number right after its segment O and repeats
                    // the company inscription from the batch header.
                    var registroSegmentoW = ObterComposicaoFgtsGfip(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoW);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;

                    // The value is added once per payment, after both segments, so segment W does
                    // not double the batch total.
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }


        /// <summary>
        /// DARF normal batches, for taxes paid without a barcode: one N2 segment per payment under
        /// a V012 header.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal,
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any()) return;

            var transacoesPorTipo = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                })
                .ToList();

            foreach (var tipo in transacoesPorTipo)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(tipo.Key.ModalidadeDePagamento,
                                                                               tipo.Key.TipoDePagamento,
                                                                               tipo.Key.SegmentoDeBoleto,
                                                                               tipo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var codigoDoSegmento = 1;
                var qtdRegistrosDoLote = 1;

                decimal somatorioDosRegistros = 0;

                var transacoesPorTipoNoLote = tipo.ToList();

                foreach (var transacaoDePagamento in transacoesPorTipoNoLote)
                {
                    // Each payment yields one N2 record, which carries its own principal, fine and
                    // interest amounts.
                    var registroSegmentoN2 = ObterRegistroDeSegmentoN2Darf(registroHeaderDoLote, codigoDoSegmento, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoN2);

                    qtdRegistrosDoLote++;
                    codigoDoSegmento++;
                    somatorioDosRegistros += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, qtdRegistrosDoLote, somatorioDosRegistros);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds the single file header from the account and payer. Names are uppercased with
        /// accents removed, and the agency, account, digits and inscription go through
        /// RemovaSimbolos and RemovaEspacos.
        /// </summary>
        private Registros.BtgPag240PixHeaderArquivo ObterRegistroHeaderArquivo()
        {
            // CodigoDoArquivoRemessaRetorno is the integer of EnumTipoDeArquivo.Remessa written as
            // text. DataDeGeracao and HoraDaGeracao both take DataEHoraDaRemessa, so date and time
            // come from one instant. The ?. on CnpjCpf turns a missing number into null instead of
            // throwing.
            var headerDoArquivo = new Registros.BtgPag240PixHeaderArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                NomeDoBanco = ContaCorrente.NomeDoBanco.EmMaisculo().RemovaAcentos(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            return headerDoArquivo;
        }

        /// <summary>
        /// Builds the V046 header used by the segment A batches. Its CodigoDoLote draws a new batch
        /// number, so calling this method has a side effect and must happen once per batch.
        /// TipoDeServico is derived with UsoExclusivoDoBanco as the segment, which is not a
        /// public-utility segment, so a Fornecedores type stays Fornecedores.
        /// </summary>
        private Registros.Lote1.BtgPag240PixHeaderDoLoteV046 ObterRegistroHeaderDoLoteVersao046(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                                                                               EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
                                                                                                               EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // FormaDePagamento comes from ConverterParaLancamento, which throws for a modality it
            // does not map. An unmapped modality therefore stops generation when its first batch
            // header is built.
            var registroHeaderDoLote = new Registros.Lote1.BtgPag240PixHeaderDoLoteV046
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio =  ContaCorrente.NumeroDoConvenio,
            };

            return registroHeaderDoLote;
        }

        /// <summary>
        /// Builds segment A for a credit, DOC or TED payment from the favored account as given and
        /// the Cedente name normalized. The clearing house and purpose fields are derived from the
        /// mapped payment form and come back empty for forms that are neither DOC nor TED.
        /// FinalidadeComplementar is the exception: it is read for every payment.
        /// </summary>
        private Registros.Lote1.BtgPag240PixSegmentoA ObterRegistroDeSegmentoA(
            Registros.Lote1.BtgPag240PixHeaderDoLoteV046 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // TipoDeMovimento is the integer from ConverterParaTipoDeMovimento written as text, so
            // an inclusion becomes "0".
            var registroSegmentoA = new Registros.Lote1.BtgPag240PixSegmentoA
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
            };

            return registroSegmentoA;
        }

        /// <summary>
        /// Builds segment B with the favored party's address and amounts. The inscription type and
        /// number come from the third party when BeneficiarioTerceiro is set, otherwise from
        /// Cedente. The due date is written here as text in ddMMyyyy form, with no separators.
        /// </summary>
        private Registros.Lote1.BtgPag240PixSegmentoB ObterRegistroDeSegmentoB(
            Registros.Lote1.BtgPag240PixHeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoB = new Registros.Lote1.BtgPag240PixSegmentoB
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
            };

            return registroSegmentoB;
        }

        /// <summary>
        /// Builds the Pix key form of segment B. TipoChavePix is the key type's integer padded to
        /// two digits, Informacao10 carries the TxId, and Informacao11 carries the key exactly as
        /// given.
        /// </summary>
        private Registros.Lote1.BtgPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(
            Registros.Lote1.BtgPag240PixHeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoB = new Registros.Lote1.BtgPag240PixSegmentoBChavePix
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                TipoChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
                Informacao10 = transacaoDePagamento.TxIdPix,
                Informacao11 = transacaoDePagamento.ChavePix
            };

            // For phone and CPF/CNPJ keys, a copy with symbols and spaces removed also goes into
            // Informacao12.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone || transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
                registroSegmentoB.Informacao12 = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();

            // Returns unless the key type is NaoInformar and the key is null, empty or only
            // spaces. A NaoInformar type with a non-blank key is returned as built above.
            if (transacaoDePagamento.TipoChavePix != TipoChavePixEnum.NaoInformar || !string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim())) return registroSegmentoB;

            // Fallback when neither a key type nor a key is given: the type and Informacao11 are
            // both set to "05", and Informacao12 receives the favored account type.
            registroSegmentoB.TipoChavePix = "05";
            registroSegmentoB.Informacao11 = "05";
            // NaoPreenchido and ChaveDeEnderecamento are replaced by the code of
            // TipoContaBancariaEnum.ContaCorrente. Either way the value is formatted with "00".
            registroSegmentoB.Informacao12 = transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.NaoPreenchido
                || transacaoDePagamento.ContaFavorecido.TipoConta ==
                TipoContaBancariaEnum.ChaveDeEnderecamento ? TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00") : transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");

            return registroSegmentoB;
        }
        /// <summary>
        /// Segment A for orders at disposal. It has the same movement, name, reference, amount and
        /// DOC/TED fields as ObterRegistroDeSegmentoA, but sets no favored bank, agency or account.
        /// </summary>
        private Registros.Lote1.BtgPag240PixSegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(
            Registros.Lote1.BtgPag240PixHeaderDoLoteV046 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new Registros.Lote1.BtgPag240PixSegmentoA
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
            };

            return registroSegmentoA;
        }

        /// <summary>
        /// Builds the V040 header for slip and Pix QR code batches. It fills the same company and
        /// address fields as the V046 header, also removing symbols from the digits and the
        /// address. It draws a new batch number like the other headers.
        /// </summary>
        private Registros.Lote2.BtgPag240PixHeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderDoLote = new Registros.Lote2.BtgPag240PixHeaderDoLoteV040
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenio =  ContaCorrente.NumeroDoConvenio
            };

            return registroHeaderDoLote;
        }

        /// <summary>
        /// Builds segment J from the payment's barcode and amounts. Discount plus abatement is
        /// written as one value, and fine plus late interest as another: discount 10, abatement 5,
        /// fine 2 and interest 1 give 15 and 3.
        /// </summary>
        private Registros.Lote2.BtgPag240PixSegmentoJ ObterRegistroDeSegmentoJ(
            Registros.Lote2.BtgPag240PixHeaderDoLoteV040 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoJ = new Registros.Lote2.BtgPag240PixSegmentoJ
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
            };

            return registroSegmentoJ;
        }

        /// <summary>
        /// Builds segment J52 right after a given segment J, copying its batch number, its sequence
        /// plus one and its movement code. Payer data always comes from the account's Sacado. The
        /// sacador fields are filled from Cedente only when BeneficiarioTerceiro is set, and are
        /// "0" and null otherwise.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
            Registros.Lote2.BtgPag240PixSegmentoJ detalheSegmentoJ)
        {
            var registroJ05 = new Registros.Lote2.BtgPag240PixSegmentoJ52
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento).ToString(),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

            return registroJ05;
        }

        /// <summary>
        /// Builds the Pix QR code form of J52 with the payer's inscription, the beneficiary
        /// resolved as for J52, and the payment's Pix link and TxId. Here TipoDeMovimento receives
        /// the integer movement code directly.
        /// </summary>
        private Registros.Lote2.BtgPag240PixSegmentoJ52Pix ObterRegistroDeSegmentoJPixQrCode(
            Registros.Lote2.BtgPag240PixHeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoJ5 = new Registros.Lote2.BtgPag240PixSegmentoJ52Pix
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxId = transacaoDePagamento.TxIdPix
            };

            return registroSegmentoJ5;
        }

        /// <summary>
        /// Builds the V012 header for the O, W and N2 batches. Unlike the other headers it passes
        /// the group's SegmentoDeBoleto to ConverterParaTipoDePagamento. A Fornecedores group in
        /// the energy and gas, telecom or sanitation segment therefore gets the utility service
        /// type.
        /// </summary>
        private Registros.Lote3.BtgPag240PixHeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderDoLote = new Registros.Lote3.BtgPag240PixHeaderDoLoteV012
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoletoGenerico).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio =  ContaCorrente.NumeroDoConvenio
            };

            return registroHeaderDoLote;
        }
        /// <summary>
        /// Builds segment O from the barcode, the Cedente name as payee, and the due and payment
        /// dates. ValorAPagar takes ValorDoDocumento and the company reference takes SeuNumero.
        /// </summary>
        private Registros.Lote3.BtgPag240PixSegmentoO ObterRegistroDeSegmentoO(
            Registros.Lote3.BtgPag240PixHeaderDoLoteV012 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoO = new Registros.Lote3.BtgPag240PixSegmentoO
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
            };

            return registroSegmentoO;
        }

        /// <summary>
        /// Builds segment N2 for DARF normal. The taxpayer is the account's Sacado, not the payee.
        /// The receipt code and reference number have symbols removed, PeriodoDeApuracao takes
        /// DataReferencia, and ValorDeJuros takes ValorDaMora.
        /// </summary>
        private Registros.Lote4.BtgPag240PixSegmentoN2Darf ObterRegistroDeSegmentoN2Darf(
            Registros.Lote3.BtgPag240PixHeaderDoLoteV012 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoN2 = new Registros.Lote4.BtgPag240PixSegmentoN2Darf
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                Tributo = EnumTributoBtg.TributoDarfNormal.To<int>(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora
            };

            return registroSegmentoN2;
        }

        /// <summary>
        /// Builds segment W, the FGTS complement of the segment O just before it. The company
        /// inscription is copied from the batch header, so both records carry the same values. The
        /// receipt code is passed through unchanged.
        /// </summary>
        private Registros.Lote4.BtgPag240PixSegmentoW ObterComposicaoFgtsGfip(
            Registros.Lote3.BtgPag240PixHeaderDoLoteV012 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoW = new Registros.Lote4.BtgPag240PixSegmentoW
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoBtg.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoBtg.EmpresaBancoNaoValida.To<int>().ToString(),
            };

            return registroSegmentoW;
        }

        /// <summary>
        /// Builds a batch trailer. The caller's count covers the batch header and the details, and
        /// one is added here for the trailer. The total is formatted with "N2", giving two decimals
        /// with separators that depend on the culture, and then passed through RemovaSimbolos.
        /// Under a culture with comma grouping and point decimals, 1234.5 is "1,234.50" before that
        /// step.
        /// </summary>
        private Registros.BtgPag240PixTrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerDoLote = new Registros.BtgPag240PixTrailerDoLote
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = (quantidadeRegistrosNoLote + 1).ToString(),
                TotalValorPagos = somatorioDeRegistrosDoLote.ToString("N2").RemovaSimbolos(),
            };
            return registroTrailerDoLote;
        }

        /// <summary>
        /// Builds the file trailer from the totals that AdicioneTrailler computes; the record count
        /// already includes this trailer.
        /// </summary>
        private Registros.BtgPag240PixTrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTrailerDoArquivoPagamento = new Registros.BtgPag240PixTrailerDoArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };

            return registroTrailerDoArquivoPagamento;
        }

        /// <summary>
        /// Maps the generic movement instruction to this layout's code. Inclusion and authorization
        /// give "00", unauthorization and pending inclusion give "09", reauthorization gives "11",
        /// and exclusion uses the CodigoDeInstrucaoDeMovimentoBtg constant. Any other value throws
        /// and halts the whole file.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(
            EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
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
                    return CodigoDeInstrucaoDeMovimentoBtg.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default:
                    throw new Exception(
                        $"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }
        /// <summary>
        /// Inscription type of the favored party, taken from TipoInscricaoTerceiro when
        /// BeneficiarioTerceiro is set and from Cedente otherwise. Both paths go through
        /// ObterTipoDeInscricao, so any type other than CPF or CNPJ throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Inscription number of the favored party, chosen by the same BeneficiarioTerceiro flag as
        /// its type. The ?. yields null when the chosen number is null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos() : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        /// <summary>
        /// Beneficiary name for J52 records. For a third-party beneficiary, NomeDoTerceiro is used
        /// unless it is null, empty or only spaces, in which case the Cedente name is used. Names
        /// are trimmed, stripped of accents and uppercased, but symbols are kept.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();

            return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }
        /// <summary>
        /// Sacador type for J52: the Cedente's code, 1 for CPF or 2 for CNPJ, when the beneficiary
        /// is a third party, and 0 otherwise.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }
        /// <summary>
        /// The sacador name is the uppercased, accent-free Cedente name only for third-party
        /// beneficiaries, and null otherwise.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;
        }

        /// <summary>
        /// Sacador number, null unless BeneficiarioTerceiro is set. A non-CNPJ number is
        /// zero-padded on the left to 11 and space-padded on the right to 14, so "123456789"
        /// becomes "00123456789" plus three spaces. A CNPJ is zero-padded to 15, so
        /// "12345678000190" becomes "012345678000190".
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!transacaoDePagamento.BeneficiarioTerceiro) return null;
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }
        /// <summary>
        /// Beneficiary number for J52, padded like the sacador number. The choice depends on
        /// whether InscricaoTerceiro has text, not on BeneficiarioTerceiro. Padding follows
        /// TipoInscricaoTerceiro for the third-party number and the Cedente's type otherwise.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro)) return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Maps the generic payment type to the service type of a batch header. Only Fornecedores
        /// looks at the segment: energy and gas, telecom and sanitation give the utility service
        /// type, and any other segment gives Fornecedores. Salaries, benefits and taxes map one to
        /// one, and every other type falls back to Fornecedores instead of throwing.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            var segmentosPublicos = new List<EnumSegmentoDeBoletoGenerico>()
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores: return segmentosPublicos.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Salarios: return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios: return EnumTipoDeServico.Beneficios;
                case EnumTipoDePagamentoGenerico.Tributos: return EnumTipoDeServico.Tributos;
                default:
                    return EnumTipoDeServico.Fornecedores;
            }
        }

        /// <summary>
        /// Complementary purpose: the text after the first hyphen, cut to two characters.
        /// "12345-AB" and "12345-ABC" both give "AB", and a value without a hyphen gives an empty
        /// string. It is computed for every segment A, whatever the payment form.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var finalidade =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidade.Length > 1)
                return finalidade[1].Length > TamanhoFinalidadeComplementar
                    ? finalidade[1].Substring(0, TamanhoFinalidadeComplementar)
                    : finalidade[1];

            return string.Empty;
        }

        /// <summary>
        /// TED purpose, filled only when the mapped form is TedOutroTitular or TedMesmoTitutlar;
        /// every other form gets an empty string.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var lancamento =
                ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (lancamento != EnumFormaDePagamento.TedOutroTitular
                && lancamento != EnumFormaDePagamento.TedMesmoTitutlar)
                return string.Empty;

            var finalidadeStr = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // A purely numeric value is used as it is, cut to five characters: "00010" stays the
            // same and "1234567" becomes "12345".
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                string finalidadeTed = finalidadeStr.Length > TamanhoFinalidadeLayout
                    ? finalidadeStr.Substring(0, TamanhoFinalidadeLayout)
                    : finalidadeStr;

                return finalidadeTed;
            }

            // Otherwise the value needs a numeric part before a hyphen, so "12345-AB" gives
            // "12345". "AB-12", or any non-numeric value without a hyphen, throws with the value
            // and the payment's SeuNumero in the message.
            var finalidade =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidade.Length <= 1)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            if (!finalidade[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            var finalidadeTedConvert = finalidade[0].Length > TamanhoFinalidadeLayout
                ? finalidade[0].Substring(0, TamanhoFinalidadeLayout)
                : finalidade[0];

            return finalidadeTedConvert;
        }

        /// <summary>
        /// DOC purpose, parsed with the same rules and errors as ObterFinalidadeTed. It applies
        /// only when the mapped form is TransferenciasOutrosBancos, which DocCompe maps to.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var lancamento =
                ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (lancamento != EnumFormaDePagamento.TransferenciasOutrosBancos)
                return string.Empty;

            var finalidadeStr = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                string finalidadeDoc = finalidadeStr.Length > TamanhoFinalidadeLayout
                    ? finalidadeStr.Substring(0, TamanhoFinalidadeLayout)
                    : finalidadeStr;

                return finalidadeDoc;
            }

            var finalidade =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidade.Length <= 1)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            if (!finalidade[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            var finalidadeDocConvert = finalidade[0].Length > TamanhoFinalidadeLayout
                ? finalidade[0].Substring(0, TamanhoFinalidadeLayout)
                : finalidade[0];

            return finalidadeDocConvert;
        }

        /// <summary>
        /// The clearing house is decided by the mapped payment form: DocD and a DOC to other banks
        /// (TransferenciasOutrosBancos) give "700", either TED
        /// form gives "018", and every other form is left blank.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            var modalidade =
                ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            switch (modalidade)
            {
                case EnumFormaDePagamento.DocD:
                case EnumFormaDePagamento.TransferenciasOutrosBancos: return "700";
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar: return "018";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Maps the generic movement type: inclusion gives 0, change gives 5, exclusion gives 9,
        /// and any other value throws. It is virtual, so a derived generator can supply other codes
        /// for the A, J, O, N2 and J52 Pix segments that call it.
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
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco");
            }
        }

        /// <summary>
        /// Maps a payment modality to the layout's payment form, using the consolidated form only
        /// for TED. Every barcode tax, FGTS and utility bills share one form. Any modality not
        /// listed throws, and both the batch headers and the DOC/TED fields of segment A call this
        /// method.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDePagamento.PixTransferencia;
                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDePagamento.PixQrCode;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    // TedCip and TedStr become TedOutroTitular only when the consolidated form is
                    // TedOutraTitularidade; any other consolidated form gives TedMesmoTitutlar.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamento.ChequePagamentoAdministrativo;

                // Orders at disposal map to OrdemDePagamento, which is also the FormaDePagamento
                // written in their V046 header.
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamento.DarfNormal;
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
                    return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;

                default:
                    throw new Exception(
                        $"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Selects the account's payments whose modality is in the given array, keeping their
        /// original order. The result is a new list, so grouping it leaves ListaDePagamentos
        /// untouched.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
            => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// Inscription type code: CPF gives 1 and CNPJ gives 2. Any other value throws
        /// ArgumentOutOfRangeException, which stops generation wherever a header or segment asks
        /// for it.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cpf => 1,
                EnumTipoDeInscricaoGenerico.Cnpj => 2,
                _ => throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null),
            };
        }
    }
}
