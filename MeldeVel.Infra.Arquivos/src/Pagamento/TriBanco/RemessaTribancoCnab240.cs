/*
 * Builds the ordered list of fixed-width records for a 240-column payment remittance, which the
 * FileHelpers MultiRecordEngine from CrieEngineDeGeracaoDoArquivo then writes.
 * CrieListaDeRegistros adds a file header and calls seven batch builders in a fixed order. Each
 * builder filters ContaCorrente.ListaDePagamentos by modality, groups the matches by a key and
 * emits a batch header, detail segments and a batch trailer for each group. Batch numbers come
 * from one instance counter that only grows, while sequence numbers, record counts and value
 * totals are local to each batch. The file trailer is computed last from what the list already
 * holds, and the conversion helpers throw on enum values they do not map, which stops the list
 * from being built.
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
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco
{
    /// <summary>
    /// This builds the 240-column remittance in a fixed order: the file header, then the batches of
    /// each payment kind, then the file trailer. Batch numbers and record counts are computed while
    /// the records are appended.
    /// </summary>
    public class RemessaTribancoCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// This holds the last batch number handed out. It only grows while the records are built,
        /// and every batch header takes its number from it.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// This separates the purpose code from its complementary part in
        /// FinalidadeDocTedTransferenciaPorBanco.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// The DOC/TED purpose codes are cut to at most this many characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// The complementary purpose after the hyphen is cut to at most this many characters.
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;
        /// <summary>
        /// This is the density sent in the file header. It is kept as text, so its leading zero is
        /// preserved.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagTribanco = "01600";

        /// <summary>
        /// Assigns the layout object to the inherited LayoutBancario property as soon as the
        /// instance is created. Nothing else in this class reads or replaces it, so each instance
        /// keeps the same layout for its whole life.
        /// </summary>
        public RemessaTribancoCnab240()
        {
            LayoutBancario = new TribancoCnab240Layout();
        }

        /// <summary>
        /// Every record type that can appear in the list must be registered here, or the engine
        /// cannot write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine matches each object in the record list to one of these types by its
            // runtime type. That is why the list is a List<object>: headers, segments and trailers
            // of different classes sit side by side in one sequence, and the engine writes each
            // with its own layout.
            return new MultiRecordEngine(
                typeof(Tribanco240HeaderArquivo),
                typeof(Tribanco240TrailerDoArquivo),
                typeof(Tribanco240TrailerDoLote),
                typeof(Tribanco240HeaderDoLoteV040),
                typeof(Tribanco240HeaderDoLoteV045),
                typeof(Tribanco240HeaderDoLoteV012),
                typeof(Tribanco240SegmentoA),
                typeof(Tribanco240SegmentoB),
                typeof(Tribanco240SegmentoC),
                typeof(Tribanco240SegmentoJ),
                typeof(Tribanco240SegmentoJ52),
                typeof(Tribanco240SegmentoO),
                typeof(Tribanco240SegmentoW),
                typeof(Tribanco240SegmentoN1Gps),
                typeof(Tribanco240SegmentoN2Darf),
                typeof(Tribanco240SegmentoN3DarfSimples),
                typeof(Tribanco240SegmentoN4GareSp),
                typeof(Tribanco240Segmento5),
                typeof(Tribanco240SegmentoZ));
        }

        /// <summary>
        /// Each of the three batch-header builders (V012, V040, V045) calls this while it creates
        /// its header object. A builder only creates headers after its filter has found at least
        /// one transaction, so batch numbers stay consecutive across batch kinds, in the order
        /// AdicionaLoteERegistros runs the builders.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The batch number is pre-incremented, so the first batch gets 1 and each new header
            // gets the next value. The counter is never reset, so the same instance keeps counting
            // across later calls.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Returns the records as a List&lt;object&gt; so that headers, detail segments and
        /// trailers of every registered type can sit in one ordered sequence for the engine.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The file header goes first and the file trailer last. AdicioneTrailler counts what
            // is already in this list, so it must run after all the batches have been added.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            // Every builder appends straight into this same list and draws batch numbers from the
            // shared counter. The order of the builder calls therefore fixes both where each batch
            // appears and which number it gets.
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        /// <summary>
        /// Runs the seven batch builders one after another against the same list. A builder whose
        /// modality filter matches nothing adds no records, so a remittance holding only one kind
        /// of payment contains only that kind of batch.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Credit and DOC/TED batches run first. When any exist, the first of them receives
            // batch number 1.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            // DARF without barcode runs last. For example, with one credit batch and one FGTS
            // batch and nothing else, its batch gets number 3, because the counter already handed
            // out 1 and 2.
            AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Writes one N2 segment for each DarfNormal transaction, under a V012 batch header for
        /// each grouping key.
        /// </summary>
        private void AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            // Only DarfNormal is in this filter, so no other modality ever reaches the N2 segment
            // builder. DarfSimples, for instance, is written as an O segment by the barcode tax
            // builder.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal,
            };
            var transacoesDeDarfNormalSemCodigoDeBarras = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // When there are no matching transactions, no batch is written and no batch number is
            // used.
            if (!transacoesDeDarfNormalSemCodigoDeBarras.Any()) return;
            // There is one batch for each distinct combination of modality, payment type, boleto
            // segment and consolidated payment form. The batch header takes its service type and
            // payment form from this key, so transactions that share a batch must agree on all
            // four.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumSegmentoDeBoletoGenerico SegmentoDeBoleto,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDeTributosDarfNormalSemCodigoDeBarras =
               transacoesDeDarfNormalSemCodigoDeBarras.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDeTributosDarfNormalSemCodigoDeBarras)
            {
                // Creating the header also takes the next batch number. It must come before the
                // details, since each detail copies CodigoDoLote from this header object.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.SegmentoDeBoleto,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                // The sequence numbers of the detail records start at 1 in each batch and restart
                // for every new batch.
                var numeroSequenciaDoRegistroNoLote = 1;
                // The record count starts at 1 because it already includes the batch header.
                // ObterRegistroTrailerDoLote adds one more for the trailer.
                var numeroDeRegistrosNoLote = 1;
                // The total starts at zero. It can't stay zero because of an empty group: GroupBy
                // never yields an empty group, so every batch gets at least one detail.
                decimal somatorioDeRegistrosDoLote = default;
                // The group is copied in the order of the filtered transactions, because GroupBy
                // keeps the source order within each group. That order becomes the order the
                // details are written.
                var agrupamentosDosTributos = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDosTributos)
                {
                    // The N2 record takes its batch number from the header and its sequence number
                    // from the local counter, which is 1 for the first transaction of each batch.
                    var registroDoSegmentoN2DarfNormal = ObterRegistroDeSegmentoN2DarfNormal(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoN2DarfNormal);
                    // Worked example: for two DARFs of 100.00 and 50.00, the loop ends with
                    // sequence 3, record count 3 and total 150.00. The trailer then reports 4
                    // records: header, two details and itself.
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The batch trailer reuses the header's batch number, so the two always match.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes an O segment and a W segment for each FGTS transaction, under V012 batch headers.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts,
            };
            // Only Fgts is selected here. The other barcode taxes go through
            // AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO, which writes only O
            // segments.
            var transacoesDeTributosGeral = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDeTributosGeral.Any()) return;
            // FGTS uses the same four-part key as the other V012 batches. Each distinct
            // combination becomes its own batch with its own number and its own trailer.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumSegmentoDeBoletoGenerico SegmentoDeBoleto,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDeTributosFgts =
                transacoesDeTributosGeral.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDeTributosFgts)
            {
                // The boleto segment reaches ConverterParaTipoDePagamento through this call. A
                // Fornecedores FGTS group with a utility segment would therefore get the utility
                // service type, as in the other V012 batches.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.SegmentoDeBoleto,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                // Worked example: two FGTS payments add four records, so the count reaches 5 and
                // the trailer reports 6. The last sequence number used is 4 (O=1, W=2, O=3, W=4).
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDosTributos = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDosTributos)
                {
                    // This is the same O builder that the utility and tax batches use. FGTS
                    // differs from them only by the W segment written after it.
                    var registroDoSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoO);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    // Each FGTS payment writes two details: the O segment carries the barcode, and
                    // the W segment right after it carries the FGTS/GFIP composition. The sequence
                    // number is advanced between them so that W follows O.
                    var registroDaComposicaoDoFgtsGfip = ObterComposicaoFgtsGfip(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDaComposicaoDoFgtsGfip);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    // Only the payment value is added to the batch total. The W segment adds
                    // records but no value.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The batch total counts ValorDoPagamento once per transaction, not once per
                // segment. Two FGTS payments of 10.00 give a total of 20.00, even though four
                // details were written.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes one O segment for each PagamentoDeConcessionarias transaction, under V012 batch
        /// headers.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
            };
            var transacoesDoCodigoDeBarras = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDoCodigoDeBarras.Any()) return;
            // The boleto segment is part of this key, so bills from different segments land in
            // separate batches. This matters because each batch header's service type is chosen
            // from its segment.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumSegmentoDeBoletoGenerico SegmentoDeBoleto,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDePagamentoDeConcessionarias =
                transacoesDoCodigoDeBarras.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDePagamentoDeConcessionarias)
            {
                // For a Fornecedores payment type with segment Saneamento, this header's
                // TipoDeServico becomes the utility service type. With a segment outside the
                // utility list it stays Fornecedores.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.SegmentoDeBoleto,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                // The sequence starts at 1 again for every utility batch, even when earlier
                // batches of other kinds have already been written.
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDasConcessionarias = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDasConcessionarias)
                {
                    var registroDoSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoO);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    // The value summed is the same ValorDoPagamento that the O segment writes as
                    // ValorAPagar, so the trailer total matches the sum of the detail amounts.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// This is static because the mapping depends only on its argument. The A, J, O and N2
        /// builders call it for their instruction field, while B, W and J52 do not.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // Generic movement instructions are mapped to the two-character codes this layout
            // expects. Several generic values share a code. Any value not listed throws, which
            // stops the whole file from being generated.
            switch (codigoDeInstrucaoDeMovimento)
            {
                // Inclusion and scheduling authorisation both give "00", while desauthorisation
                // and pending inclusion both give "09". The generic value can't be recovered from
                // the code written to the file.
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
                    // The base System.Exception is thrown, so callers can tell this failure from
                    // the other converters' failures only by its message, which names the unmapped
                    // value.
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Tribanco");
            }
        }

        /// <summary>
        /// Writes one O segment for each transaction of the barcode tax modalities listed below,
        /// under V012 batch headers.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            // Gps and DarfSimples are in this list, so they are written as O segments that carry a
            // barcode. Fgts and DarfNormal are absent because they have their own builders.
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
            var transacoesDeTributosGeral = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDeTributosGeral.Any()) return;
            // Modality is part of the key, so an IPVA payment and a GNRE payment go into two
            // batches, even though ConverterParaLancamento gives both the same payment form.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumSegmentoDeBoletoGenerico SegmentoDeBoleto,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDeTributos =
               transacoesDeTributosGeral.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDeTributos)
            {
                // Each tax batch gets its own header and batch number. The header's payment form
                // comes from the modality, and the service type comes from the payment type and
                // the boleto segment.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.SegmentoDeBoleto,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDosTributos = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDosTributos)
                {
                    var registroDoSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoO);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes bank-title batches under V040 headers. Each transaction gives a J segment and,
        /// unless NaoGerarSegmentoJ52 is set, a J52 segment right after it.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
            };
            var transacoesDeTitulos = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDeTitulos.Any()) return;
            // SegmentoDeBoleto stays in this key even though the V040 header does not receive it.
            // Titles that differ only by segment therefore form separate batches whose headers
            // carry the same service type.
            List<IGrouping<(
                    EnumModalidadesDePagamentoGenerico Modalidade,
                    EnumTipoDePagamentoGenerico Tipo,
                    EnumSegmentoDeBoletoGenerico SegmentoDeBoleto,
                    EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDeTitulos =
                transacoesDeTitulos.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDeTitulos)
            {
                // Only modality, type and form are passed. The V040 builder derives the service
                // type itself, using the UsoExclusivoDoBanco segment.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDosTitulosLiquidados = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDosTitulosLiquidados)
                {
                    // The J record is kept in a variable because the J52 built below copies its
                    // batch number, sequence number and movement type.
                    var registroDoSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoJ);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    // The J segment and its value are always written. The J52 that follows it is
                    // optional, and when it is skipped neither counter advances, so the numbering
                    // stays gapless.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;
                    // ObterRegistroJ52 computes its own sequence number as the J's number plus
                    // one. At this point that equals numeroSequenciaDoRegistroNoLote, because the
                    // counter was advanced exactly once after the J.
                    var detalheSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, registroDoSegmentoJ);
                    listaDeRegistros.Add(detalheSegmentoJ52);
                    // Worked example: two titles, the second with NaoGerarSegmentoJ52 set, give
                    // J(1), J52(2), J(3). The count reaches 4 and the trailer reports 5.
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// This header is used only for the bank title (boleto) batches.
        /// </summary>
        private Tribanco240HeaderDoLoteV040
            ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento,
                EnumTipoDePagamentoGenerico tipoDePagamento,
                EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Creating this object takes the next batch number through
            // ObterProximoNumeroDeLoteDeServico, so each call opens a new batch number even if the
            // header ends up unused.
            var headerDoLote = new Tribanco240HeaderDoLoteV040
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao)
            };
            // The null-conditional lets a missing registration number go out as null rather than
            // throw. The other company fields are not guarded this way.
            headerDoLote.NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo();
            // This header strips symbols from the agency, the account and every check digit, as
            // the V012 header does. The V045 header strips only the agency and account numbers.
            headerDoLote.Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos();
            headerDoLote.DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos();
            headerDoLote.Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos();
            headerDoLote.DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos();
            headerDoLote.DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos();
            // Name, address and complement lose their accents and are upper-cased. CEP, number,
            // city and state lose their symbols instead, and CEP and city also lose their spaces.
            headerDoLote.NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo();
            headerDoLote.EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo();
            headerDoLote.Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo();
            headerDoLote.Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos();
            headerDoLote.Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos();
            headerDoLote.Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo();
            headerDoLote.Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos();
            // The agreement number is copied with no cleanup, the same way in all three batch
            // headers and the file header.
            headerDoLote.CodigoDoConvenio = ContaCorrente.NumeroDoConvenio;

            return headerDoLote;
        }

        /// <summary>
        /// Builds the J52 complement of a J segment. Payer data come from ContaCorrente.Sacado, and
        /// beneficiary and drawer data come from the transaction through the helpers below.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Tribanco240SegmentoJ detalheSegmentoJ)
        {
            // Both the payer and the beneficiary registration types are written as strings, so
            // ObterTipoDeInscricao's 1 or 2 becomes "1" or "2". The drawer type gets the int from
            // ObterTipoInscricaoSacador, which is 0 when there is no third party.
            var segmentoJ52 = new Tribanco240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento).ToString(),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento),
            };
            return segmentoJ52;
        }

        /// <summary>
        /// The beneficiary registration type follows the same third-party rule as the registration
        /// number.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Used for both the J52 beneficiary type and the B segment's TipoDaInscricaoDaEmpresa.
            // Both branches go through ObterTipoDeInscricao, so an unexpected third-party type
            // throws.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// This returns the third party's registration when BeneficiarioTerceiro is set, and the
        /// Cedente's otherwise, with symbols removed. A null source gives null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Used only by the B segment. The J52 uses ObterNumeroDeInscricaoDoBeneficiarioJ52
            // instead, which pads the value and picks its source by a different rule.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        /// <summary>
        /// Returns null when no third-party registration is present and the Cedente's CnpjCpf is
        /// null, because both null-conditional chains stop there.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // When a third-party registration exists, it takes priority here even if
            // BeneficiarioTerceiro is false. Elsewhere that flag decides between third party and
            // Cedente.
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                // A non-CNPJ registration is left-padded with zeros to 11 characters and then
                // right-padded with spaces to 14. A CNPJ is left-padded with zeros to 15. For
                // example, CPF "123.456.789-01" becomes "12345678901" followed by 3 spaces.
                // PadLeft never shortens, so longer values pass through at their full length.
                var inscricaoDoFavoreidoTerceiro = transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
                return inscricaoDoFavoreidoTerceiro;
            }

            // Worked example: a CNPJ with 14 digits after symbol removal gains one leading zero to
            // reach 15 characters. A CPF with 11 digits gains three trailing spaces to reach 14.
            var inscricaoDoFavoreido = transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
            return inscricaoDoFavoreido;
        }

        /// <summary>
        /// Unlike the registration number, the name follows the BeneficiarioTerceiro flag. When
        /// that flag is false, a filled NomeDoTerceiro is ignored and the Cedente's name is used.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                // A third-party beneficiary with a blank or whitespace name falls back to the
                // Cedente's name.
                var nomeDoBeneficiario = !string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ?
                    transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
                return nomeDoBeneficiario;
            }
            // The name is trimmed, its accents removed and it is upper-cased. It is null when the
            // Cedente name is null.
            var nome = transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
            return nome;
        }


        /// <summary>
        /// The drawer fields are filled only for third-party beneficiaries, in which case the
        /// drawer is the Cedente. Otherwise the type is 0 and the number and name are null.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return (transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0);
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // The Cedente is reported as drawer only when a third party is the beneficiary.
            // Otherwise the J52 drawer name is left null.
            if (!transacaoDePagamento.BeneficiarioTerceiro) return null;
            // Here upper-casing comes before accent removal, the reverse of the beneficiary name,
            // and the name is not trimmed.
            var nome = transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();
            return nome;
        }

        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // The padding matches the beneficiary number. A CPF or other non-CNPJ value is
            // zero-padded on the left to 11 and space-padded on the right to 14, and a CNPJ is
            // zero-padded on the left to 15.
            if (!transacaoDePagamento.BeneficiarioTerceiro) return null;
            if (transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj)
                return transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ');
            return transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// The movement type is converted to int and then to string for this record. The A, O and
        /// N2 segments take the int directly.
        /// </summary>
        private Tribanco240SegmentoJ ObterRegistroDeSegmentoJ(Tribanco240HeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Discount and rebate are summed into one field, and fine and late interest into
            // another. For example, a discount of 5.00 plus a rebate of 2.00 gives 7.00, and a
            // fine of 1.00 plus interest of 0.50 gives 1.50.
            var detalheSegmentoJ = new Tribanco240SegmentoJ()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).To<string>(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };
            return detalheSegmentoJ;
        }

        /// <summary>
        /// Builds the W segment that follows an FGTS O segment. It copies the company registration
        /// type and number from the batch header, so they match the header's cleaned values.
        /// </summary>
        private Tribanco240SegmentoW
        ObterComposicaoFgtsGfip(Tribanco240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The tribute identification and the information-use fields come from fixed enum
            // members. The second is converted to int and then to its decimal string.
            var segmentoW = new Tribanco240SegmentoW()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoTribanco.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = (TipoDeInformacaoTribanco.EmpresaBancoNaoValida).To<int>().ToString()
            };
            return segmentoW;
        }

        /// <summary>
        /// Writes batches under V045 headers. Each transaction gives an A segment with the favoured
        /// account and, unless NaoGerarSegmentoB is set, a B segment.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // CreditoEmContaRealTime maps to the same payment form as CreditoEmContaCorrente in
            // ConverterParaLancamento. It still forms its own batch, because modality is part of
            // the grouping key.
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
            var transacoesDeCreditoEmContaCorrente = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDeCreditoEmContaCorrente.Any()) return;

            // The boleto segment is left out of this key because V045 headers always take the
            // service type from the UsoExclusivoDoBanco segment.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDasContasDosFavoritos =
                transacoesDeCreditoEmContaCorrente.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDasContasDosFavoritos)
            {
                // The V045 header is built without a segment argument. Its service type depends
                // only on the payment type, so Fornecedores always stays Fornecedores here.
                var header = ObterRegistroHeaderDoLoteVersao045(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(header);
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDosFavoritos = grupo.ToList();
                foreach (var transacaoDePagamento in agrupamentosDosFavoritos)
                {
                    // This A variant fills the favoured bank, agency and account from
                    // ContaFavorecido. The payment-order builder uses a variant without them.
                    var registroDeCredito = ObterRegistroDeSegmentoCreditoContaCorrente(header, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeCredito);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    // The B segment is optional. The payment value was already added with the A
                    // segment, so skipping B changes the record count but not the batch total.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;
                    // B takes the sequence number already advanced past its A, so each B directly
                    // follows its own A in the numbering.
                    var registroDoSegmentoB = ObterRegistroDeSegmentoB(header, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoB);
                    // Worked example: three credits, all with B segments, give A1 B2 A3 B4 A5 B6.
                    // The count reaches 7 and the trailer reports 8.
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(header.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds the same batch shape as the credit builder, but only for
        /// OrdemDePagamentoADisposição, and it uses the A variant that has no favoured account.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
            };
            var transacoesDeCreditoEmContaCorrente = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesDeCreditoEmContaCorrente.Any()) return;

            // This uses the same three-part key as the credit batches. Each combination of type
            // and consolidated form gets its own batch with its own number.
            List<IGrouping<(
                EnumModalidadesDePagamentoGenerico Modalidade,
                EnumTipoDePagamentoGenerico Tipo,
                EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado),
                TransacaoDePagamento>> agrupamentosDasContasDosFavoritos =
                transacoesDeCreditoEmContaCorrente.GroupBy(c => (c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado)).ToList();
            foreach (var grupo in agrupamentosDasContasDosFavoritos)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(grupo.Key.Modalidade,
                    grupo.Key.Tipo,
                    grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                var numeroSequenciaDoRegistroNoLote = 1;
                var numeroDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;
                var agrupamentosDosFavoritos = grupo.ToList();

                foreach (var transacaoDePagamento in agrupamentosDosFavoritos)
                {
                    // Camara and the DOC/TED purposes come out empty for these records, because
                    // ConverterParaLancamento gives OpDisposicao. FinalidadeComplementar still
                    // splits the purpose string.
                    var registroDeCredito = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeCredito);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;
                    var registroDoSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequenciaDoRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDoSegmentoB);
                    numeroDeRegistrosNoLote++;
                    numeroSequenciaDoRegistroNoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Only the V012 header passes a real boleto segment. V040 and V045 pass
        /// UsoExclusivoDoBanco, which is not in the utility list, so for them Fornecedores always
        /// maps to Fornecedores.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            // These segments are the only ones that turn a supplier payment into the utility
            // service type.
            var segmentosDeConcessionarias = new List<EnumSegmentoDeBoletoGenerico>
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    // For suppliers, a boleto from an energy/gas, telecom or sanitation segment is
                    // reported as a utility payment service. Any other segment, and any unlisted
                    // payment type, falls back to Fornecedores.
                    return segmentosDeConcessionarias.Contains(segmentoDeBoletoGenerico)
                        ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes
                        : EnumTipoDeServico.Fornecedores;
                // Salarios, Beneficios and Tributos map one to one and ignore the segment.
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
        /// The +1 counts this trailer itself. Callers pass a count that already includes the batch
        /// header, so for a header and two details the caller passes 3 and the trailer reports 4.
        /// </summary>
        private static Tribanco240TrailerDoLote
            ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerDolote = new Tribanco240TrailerDoLote()
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

            return registroTrailerDolote;
        }

        /// <summary>
        /// Builds the B segment. The beneficiary registration type and number come from the
        /// third-party-aware helpers, but the address fields always come from the Cedente.
        /// </summary>
        private Tribanco240SegmentoB
            ObterRegistroDeSegmentoB(Tribanco240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // CEP and state go through RemovaAcentos rather than RemovaSimbolos here. Discount,
            // rebate, interest and fine are written separately, unlike the J segment, which sums
            // them in pairs.
            var detalheSegmentoB = new Tribanco240SegmentoB()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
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
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
            };
            return detalheSegmentoB;
        }

        /// <summary>
        /// Camara and the three purpose fields derive from ConverterParaLancamento on the
        /// transaction's own modality and form, which are the same inputs as the batch key. Every A
        /// in one batch therefore gets the same camara, and at most one of FinalidadeDoc and
        /// FinalidadeTed is filled.
        /// </summary>
        private Tribanco240SegmentoA
            ObterRegistroDeSegmentoCreditoContaCorrente(Tribanco240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The favoured account data is copied as given, with no symbol removal. SeuNumero,
            // however, is cleaned and upper-cased.
            var detalheSegmentoA = new Tribanco240SegmentoA()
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
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
            return detalheSegmentoA;
        }

        /// <summary>
        /// Only DocCompe and the TED modalities yield a camara or a DOC/TED purpose. For a payment
        /// order those come out empty, but FinalidadeComplementar still splits
        /// FinalidadeDocTedTransferenciaPorBanco, so a null value there throws.
        /// </summary>
        private Tribanco240SegmentoA
            ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Tribanco240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Payment orders are issued without a recipient account, so the favoured bank, agency
            // and account fields are not set here.
            var detalheSegmentoA = new Tribanco240SegmentoA()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
            return detalheSegmentoA;
        }

        /// <summary>
        /// The complementary purpose is the text after the first hyphen of the DOC/TED purpose, cut
        /// to 2 characters. For example, "00010-CC" gives "CC" and "00010-ABC" gives "AB". Without
        /// a hyphen it returns empty, and a null purpose throws on Split.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // With several hyphens, only the text between the first and second hyphen is used, so
            // "1-AB-CD" gives "AB". Without a hyphen, Split returns the whole string as a single
            // element.
            var valorDaFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (valorDaFinalidade.Length > 1)
                return valorDaFinalidade[1].Length > TamanhoFinalidadeComplementar ? valorDaFinalidade[1].Substring(0, TamanhoFinalidadeComplementar) : valorDaFinalidade[1];
            return string.Empty;
        }

        /// <summary>
        /// The TED purpose is filled only when the payment form is one of the TED forms, and it is
        /// empty otherwise. A value of digits only is cut to 5 characters. Otherwise it must be
        /// "digits-rest", and only the digits before the first hyphen are used.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The form is recomputed for each transaction. For TedCip with TedOutraTitularidade it
            // gives TedOutraTitularidade, which is in the list below, and for DocCompe it gives
            // DocTed, which is not.
            var formaDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            var formasDePagamentoDeTed = new[] {
                EnumFormaDePagamentoTribanco.TedOutraTitularidade,
                EnumFormaDePagamentoTribanco.TedMesmaTitularidade,
                EnumFormaDePagamentoTribanco.TedParaTransferenciaDeConta
            };

            // The shown switch in ConverterParaLancamento either returns a value or throws, so an
            // unmapped modality fails before this check runs.
            if (!formaDePagamento.HasValue || !formasDePagamentoDeTed.Contains(formaDePagamento.Value)) return string.Empty;

            var valorDaFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // A value of digits only is used as is, up to the length limit. "10" stays "10", with
            // no padding added here.
            if (valorDaFinalidade.EhSomenteNumeros())
            {
                // A numeric purpose longer than the field keeps only its first 5 digits. For
                // example, "1234567" gives "12345".
                var finalidadeTratada = valorDaFinalidade.Length > TamanhoFinalidadeLayout ? valorDaFinalidade.Substring(0, TamanhoFinalidadeLayout) : valorDaFinalidade;
                return finalidadeTratada;
            }

            var finalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            // A non-numeric purpose with no hyphen cannot be split into a code, so the whole
            // generation fails and names the document by SeuNumero.
            if (finalidades.Length <= 1) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            var codigoDaFinalidade = finalidades[0];
            // The part before the hyphen must be numeric. For example, "AB-12" throws, while
            // "10-XY" gives "10".
            if (!codigoDaFinalidade.EhSomenteNumeros()) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            // Worked example: for "1234567-AB", the code part "1234567" is cut to "12345".
            var finalidadeTratadotes = codigoDaFinalidade.Length > TamanhoFinalidadeLayout ? codigoDaFinalidade.Substring(0, TamanhoFinalidadeLayout) : codigoDaFinalidade;
            return finalidadeTratadotes;
        }

        /// <summary>
        /// The DOC purpose follows the same rules as the TED purpose, but it is filled only for the
        /// DocTed payment form.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // This is a nullable comparison with DocTed, which only the DocCompe modality yields.
            var formaDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (formaDePagamento != EnumFormaDePagamentoTribanco.DocTed)
            {
                return string.Empty;
            }


            var valorDaFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // The numeric and hyphen rules are the same as in ObterFinalidadeTed. Only the gating
            // form differs, so for any one transaction at most one of the two purpose fields is
            // filled.
            if (valorDaFinalidade.EhSomenteNumeros())
            {
                var finalidadeTratada = valorDaFinalidade.Length > TamanhoFinalidadeLayout ? valorDaFinalidade.Substring(0, TamanhoFinalidadeLayout) : valorDaFinalidade;
                return finalidadeTratada;
            }

            var finalidades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            // For example, "ABC" with no hyphen throws, while "00010-CC" passes and gives "00010".
            if (finalidades.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            var codigoDaFinalidade = finalidades[0];
            if (!codigoDaFinalidade.EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            var finalidadeTratado = codigoDaFinalidade.Length > TamanhoFinalidadeLayout ? codigoDaFinalidade.Substring(0, TamanhoFinalidadeLayout) : codigoDaFinalidade;
            return finalidadeTratado;
        }

        /// <summary>
        /// The clearing-house code depends only on the converted payment form. DOC and the three
        /// TED forms each get a fixed code, and every other form gets an empty string.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The camara is returned as text. TedCip with TedOutraTitularidade and TedStr with any
            // other form both reach the TED case below.
            var formaDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            switch (formaDePagamento)
            {
                case EnumFormaDePagamentoTribanco.DocTed:
                    return "700";
                case EnumFormaDePagamentoTribanco.TedMesmaTitularidade:
                case EnumFormaDePagamentoTribanco.TedOutraTitularidade:
                case EnumFormaDePagamentoTribanco.TedParaTransferenciaDeConta:
                    return "018";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the O segment shared by the utility, barcode-tax and FGTS batches.
        /// </summary>
        private Tribanco240SegmentoO
            ObterRegistroDeSegmentoO(Tribanco240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // ValorAPagar is the same ValorDoPagamento that the caller adds to the batch total.
            // NumeroDocAtribuidoPelaEmpresa receives SeuNumero with no cleanup, unlike the A and J
            // segments, which strip symbols and upper-case it.
            var detalheSegmentoO = new Tribanco240SegmentoO()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoPagamento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
            };
            return detalheSegmentoO;
        }
        /// <summary>
        /// Builds the N2 DARF record without a barcode. The company registration and contributor
        /// name come from ContaCorrente.Sacado, and the tribute code is the fixed "02".
        /// </summary>
        private Tribanco240SegmentoN2Darf ObterRegistroDeSegmentoN2DarfNormal(Tribanco240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Revenue code, reference number and contributor name go through the NoSimbols and
            // NoAccents helpers. Principal, fine, interest and payment amounts are written
            // separately, and only the payment amount is added to the batch total by the caller.
            var segmentoN2 = new Tribanco240SegmentoN2Darf
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                Tributo = "02",
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
            };
            return segmentoN2;
        }

        /// <summary>
        /// The generic movement type is mapped to the layout's numeric code, and unknown types
        /// throw. This method is virtual, so a subclass can remap the codes.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // The A, O and N2 segments store the returned int directly. The J segment converts it
            // to a string first.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 5;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 9;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
                default:
                    // Because the method is virtual, an override that returns different codes
                    // changes every A, J, O and N2 record this class builds, since they all call
                    // it.
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú");
            }
        }

        /// <summary>
        /// Unlike the V040 and V045 builders, this one receives the boleto segment as a parameter
        /// and passes it on to ConverterParaTipoDePagamento.
        /// </summary>
        private Tribanco240HeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // This header is used for the barcode, tax and DARF batches. Its service type honours
            // the boleto segment, so a utility segment can change it.
            var headerDoLote = new Tribanco240HeaderDoLoteV012()
            {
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
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            };

            return headerDoLote;
        }

        /// <summary>
        /// The agency, account and agency-account check digits are copied here without
        /// RemovaSimbolos. The agency and account numbers themselves are still stripped.
        /// </summary>
        private Tribanco240HeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // This header is used for the credit, DOC/TED and payment order batches. It always
            // takes the service type with the UsoExclusivoDoBanco segment.
            var headerDoLote = new Tribanco240HeaderDoLoteV045()
            {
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
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            };

            return headerDoLote;
        }

        /// <summary>
        /// The generic modality is mapped to the payment form used in batch headers and in the
        /// DOC/TED fields. It returns null only through the nullable type, and any modality not
        /// listed throws.
        /// </summary>
        private EnumFormaDePagamentoTribanco? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The consolidated form is consulted only for the TED modalities. Every other case
            // ignores it.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamentoTribanco.CreditoEmContaCorrente;
                // Real-time credit shares the current-account form, so the camara and purpose
                // helpers treat it like an ordinary current-account credit and leave those fields
                // empty.
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamentoTribanco.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamentoTribanco.CreditoEmContaPoupanca;
                // DocCompe is the only modality that yields DocTed. It is therefore the only one
                // that gets camara "700" and a DOC purpose.
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamentoTribanco.DocTed;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    // For both TED modalities, only an explicit TedOutraTitularidade form selects
                    // the other-holder TED. Every other form, including an unset one, is treated
                    // as same-holder.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                        ? EnumFormaDePagamentoTribanco.TedOutraTitularidade
                        : EnumFormaDePagamentoTribanco.TedMesmaTitularidade;
                // Utility payments share the barcode form with the taxes listed further down. They
                // are told apart only by being placed in their own batches.
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamentoTribanco.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamentoTribanco.ChequePagamentoAdministrativo;
                // Payment orders get their own form. Because it is neither DOC nor TED, their A
                // segments carry an empty camara and empty DOC/TED purposes.
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamentoTribanco.OpDisposicao;
                // Third-party and own-bank titles map to different forms, and their modalities
                // also differ, so they always fall into separate V040 batches.
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamentoTribanco.PagamentoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamentoTribanco.LiquidacaoTituloProprioBanco;
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                // FGTS shares the barcode payment form with the other taxes. What sets it apart is
                // the extra W segment and its own batch.
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDePagamentoTribanco.PagamentoDeContasETributosComCodigoDeBarras;
                default:
                    // The message names the modality that has no mapping. The exception propagates
                    // out of the header or segment builder and stops the record list from being
                    // built.
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Each batch builder calls this once with its own modality list. It reads
        /// ContaCorrente.ListaDePagamentos afresh each time, so it returns a new list.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Transactions are selected only by modality and keep their original order. A modality
            // that appears in two filter lists is picked up by both.
            return ContaCorrente.ListaDePagamentos.Where(c =>
                transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// The file trailer is built from the finished record list, so it must be appended last.
        /// Batches are counted by their headers of all three versions. The record total is
        /// everything already in the list plus the trailer itself. For example, a file header, one
        /// batch header, three details and a batch trailer make six records, and the trailer
        /// reports seven.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Batch trailers are not counted here, so each batch is counted once through its
            // header, whichever of the three versions it uses.
            var quantidadeDeLotes = listaDeRegistros.OfType<Tribanco240HeaderDoLoteV012>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<Tribanco240HeaderDoLoteV040>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<Tribanco240HeaderDoLoteV045>().Count();
            // The count includes the file header and every batch record already added, before the
            // trailer.
            var quantidadeDeDetalhes = listaDeRegistros.Count;
            quantidadeDeDetalhes++;
            // The record total is passed as an int and only turned into a string inside
            // ObterRegistroTrailerDoArquivo.
            var trailler = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Only the two counts passed in are set. TotalDaQuantidadeDeRegistros is stored as the
        /// decimal string of the count, so 7 becomes "7".
        /// </summary>
        private static Tribanco240TrailerDoArquivo
            ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTrailer = new Tribanco240TrailerDoArquivo()
            {
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString(),
            };
            return registroTrailer;
        }

        /// <summary>
        /// The file header depends on nothing else in the list, so it is added first, before any
        /// batch takes a number.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private Tribanco240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            // Registration, agency, account and check digits lose both symbols and spaces here.
            // The company name loses its accents but is not upper-cased, and DataEHoraDaRemessa
            // feeds both the generation date and the generation time.
            var headerArquivo = new Tribanco240HeaderArquivo()
            {
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagTribanco
            };

            return headerArquivo;
        }

        /// <summary>
        /// Only CPF (1) and CNPJ (2) are accepted. Any other registration type throws, whether it
        /// comes from the paying company or from a beneficiary.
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
                    // Unlike the plain Exception that the other converters throw, this exception
                    // carries the parameter name and the rejected value.
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
