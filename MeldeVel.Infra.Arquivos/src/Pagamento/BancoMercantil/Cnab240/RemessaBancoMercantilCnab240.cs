/*
 * Builds the ordered list of record objects for a CNAB 240 payment remittance and registers their
 * types with a FileHelpers MultiRecordEngine that writes them. CrieListaDeRegistros adds the file
 * header, then the batches of each payment kind, then the file trailer. For each kind, the code
 * filters ContaCorrente.ListaDePagamentos by modality and groups the matches by the values its
 * batch header carries. It then writes a header, detail segments and a trailer per group. Batch
 * numbers come from one counter on the instance that only the header builders advance, while
 * sequence numbers, record counts and value totals are locals per batch that must advance together
 * with every segment added. Conversion helpers turn generic enums into layout codes and throw on
 * values they do not map, which aborts the whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240
{
    /// <summary>
    /// Builds a CNAB 240 remittance for the account in ContaCorrente. The output is one file
    /// header, then one batch per group of payments (batch header, detail segments, batch trailer),
    /// then one file trailer.
    /// </summary>
    public class RemessaBancoMercantilCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Shared by every batch in the file and only ever incremented, so batch numbers run 1, 2,
        /// 3… in the order the batch headers are built. The field is never reset, so a second
        /// CrieListaDeRegistros call on the same instance continues from the last number.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator used by the three purpose helpers on FinalidadeDocTedTransferenciaPorBanco:
        /// the text before the first hyphen is read as the numeric purpose and the text after it as
        /// the complement.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum length kept for the numeric DOC or TED purpose. Longer values are cut with
        /// Substring and shorter ones pass through without padding, so "12" stays "12".
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Maximum length kept for the complement after the hyphen, so "00010-ABCD" keeps only
        /// "AB".
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;
        /// <summary>
        /// Fixed value copied into the file header's density field on every remittance; it is the
        /// same for all instances and nothing in this class changes it.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagBradesco = "01600";

        public RemessaBancoMercantilCnab240()
        {
            // LayoutBancario is inherited from the base generator, and every new instance gets its
            // own layout object here, before any record is built.
            LayoutBancario = new BancoMercantilCnab240Layout();
        }

        /// <summary>
        /// Returns a new engine on each call, registered with the record classes the list may
        /// contain, including every header, segment and trailer class that the builders in this
        /// class create.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine learns the record types from this argument list, so a record class added
            // to the builders must also be registered here for the engine to recognise it.
            var engine = new MultiRecordEngine(
                typeof(BancoMercantil240HeaderArquivo),
                typeof(BancoMercantil240TrailerDoArquivo),
                typeof(BancoMercantil240TrailerDoLote),
                typeof(BancoMercantil240HeaderDoLoteV040),
                typeof(BancoMercantil240HeaderDoLoteV046),
                typeof(BancoMercantil240HeaderDoLoteV012),
                typeof(BancoMercantil240SegmentoA),
                typeof(BancoMercantil240SegmentoB),
                typeof(BancoMercantil240SegmentoC),
                typeof(BancoMercantil240SegmentoJ),
                typeof(BancoMercantil240SegmentoJ52),
                typeof(BancoMercantil240SegmentoO),
                typeof(BancoMercantil240SegmentoW),
                typeof(BancoMercantil240SegmentoN1Gps),
                typeof(BancoMercantil240SegmentoN2Darf),
                typeof(BancoMercantil240SegmentoN3DarfSimples),
                typeof(BancoMercantil240SegmentoN4GareSp),
                typeof(BancoMercantil240SegmentoZ));
            // No selector or other option is set on the engine here; only the type list configures
            // it.
            return engine;
        }

        /// <summary>
        /// Only the three batch-header builders call this, so every batch header consumes exactly
        /// one number and the detail segments reuse it through headerDoLote.CodigoDoLote.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The pre-increment stores the new value before returning it, so the field always
            // equals the last number issued; with a post-increment the first batch would get 0.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The order matters. The file trailer counts the records already in the list, so it must
        /// be added last.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Declared as List<object> because the records are instances of unrelated classes;
            // their position in this list is the position in which they are returned.
            var lista = new List<object>();
            // The file header reads only account data, so it can be built before any batch exists.
            AdicioneHeader(lista);
            // Appends every batch header, segment and batch trailer between the file header and
            // the file trailer.
            AdicionaLoteERegistros(lista);
            AdicioneTrailler(lista);
            // The list itself is returned, so the instances that AdicioneTrailler counted are the
            // same ones handed back.
            return lista;
        }

        /// <summary>
        /// The call order fixes the order of batches in the file and therefore their batch numbers.
        /// Reordering these calls renumbers the batches. A kind with no payments adds no batch and
        /// uses no number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Credit, DOC, TED and similar transfers go first, so they receive the lowest batch
            // numbers. For example, one credit group and one bank-slip group become batches 1 and
            // 2, and with no credits the slips become batch 1.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            // Payment orders at disposal also use V046 headers, but they form their own batches
            // after all the transfer batches.
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            // Bank-slip batches with V040 headers come after both V046 kinds. All V012 kinds
            // follow them.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            // DARF payments without a bar code are written last, so their batches carry the
            // highest numbers in the file.
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Each FGTS payment produces two detail records, segment O and then segment W, with
        /// consecutive sequence numbers.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Only FGTS payments are taken here. FGTS is absent from the bar-code tax filter, so
            // each FGTS payment lands in exactly one batch.
            var transacoesFgts = FiltrarModalidadeDeTransacoesDePagamento(new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts
            });

            // An empty filter result would also give no groups; returning early simply skips the
            // grouping work.
            if (!transacoesFgts.Any())
                return;

            // One batch per distinct combination of modality, payment type, boleto segment and
            // consolidated form, because these values go into the batch header.
            var transacoesFgtsGroup = transacoesFgts.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            // Each group becomes one complete batch, written as its header, its segments and then
            // its trailer, before the next group starts.
            foreach (var transacoesFgtsVersao in transacoesFgtsGroup)
            {
                // The header is built first because it draws the batch number, which the O and W
                // builders then read from headerDoLote.CodigoDoLote.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacoesFgtsVersao.Key.ModalidadeDePagamento, transacoesFgtsVersao.Key.TipoDePagamento, transacoesFgtsVersao.Key.SegmentoDeBoleto, transacoesFgtsVersao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                // The sequence number restarts at 1 in every batch. The record count starts at 1
                // so it already includes the batch header. The trailer adds one more for itself.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                // The total is a decimal, so sums such as 0.10 + 0.20 give exactly 0.30 without
                // binary rounding.
                var somatorioDeRegistrosDoLote = decimal.Zero;
                // The group yields payments in input order, so segments follow the
                // ListaDePagamentos order within the batch.
                foreach (var transacaoDePagamento in transacoesFgtsVersao.ToList())
                {
                    // Segment O of a payment gets the current number and its W gets the next. With
                    // two payments the sequence runs O=1, W=2, O=3, W=4.
                    var segmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // numeroSequencialDoLote was already advanced for O, so W never shares a
                    // number with the O before it.
                    var segmentoW = ObterComposicaoFgtsGfip(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoW);
                    quantidadeRegistrosNoLote++;
                    // Both counters advance after W, so the next payment's O starts two numbers
                    // after the previous O.
                    numeroSequencialDoLote++;
                    // The batch total adds each payment's value once, even though it produced two
                    // records.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // With 3 FGTS payments: 1 header + 6 segments = 7 here, and the trailer reports 8.
                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                // The trailer is appended right after the last segment of the group, which closes
                // the batch before the next header.
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// DARF normal payments are written without a bar code, as one N2 segment per payment.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            // Only DarfNormal payments enter this batch kind. They are not in the bar-code tax
            // list, so they are never also written as segment O.
            var transacoesDarfNormal = FiltrarModalidadeDeTransacoesDePagamento(new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal
            });

            if (!transacoesDarfNormal.Any())
                return;

            // Grouped by the same four values as the other V012 batches, so DARF payments that
            // differ only in payment type or consolidated form go into separate batches.
            var transacoesDarfNormalGroup = transacoesDarfNormal.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesDarfNormalVersao in transacoesDarfNormalGroup)
            {
                // Each DARF batch header uses V012 and takes the next batch number; its
                // FormaDePagamento comes from the DarfNormal case of ConverterParaLancamento.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacoesDarfNormalVersao.Key.ModalidadeDePagamento, transacoesDarfNormalVersao.Key.TipoDePagamento, transacoesDarfNormalVersao.Key.SegmentoDeBoleto, transacoesDarfNormalVersao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                // The sequence restarts at 1 in each DARF group, so two DARF batches both begin
                // with record 1.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                foreach (var transacaoDePagamento in transacoesDarfNormalVersao.ToList())
                {
                    // One N2 record per payment, numbered by position. Three DARFs get 1, 2 and 3,
                    // which leaves the count at 4 and the trailer reporting 5.
                    var segmentoN2Darf = ObterRegistroDeSegmentoN2Darf(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoN2Darf);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The total passed here is the sum of ValorDoPagamento over the group, as
                // accumulated by the loop above.
                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Utility payments use the bar-code segment O, one record per payment, in a V012 batch
        /// header.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            // Only PagamentoDeConcessionarias is taken. ConverterParaLancamento maps it to the
            // same form as the bar-code taxes, but it stays in its own batches because it is
            // filtered separately.
            var transacoesConcessionarias = FiltrarModalidadeDeTransacoesDePagamento(new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            });

            if (!transacoesConcessionarias.Any())
                return;

            // The key includes SegmentoDeBoleto, so two utility payments with different boleto
            // segments open two batches, each with its own batch number.
            var transacoesConcessionariasGroup = transacoesConcessionarias.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesConcessionariasVersao in transacoesConcessionariasGroup)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacoesConcessionariasVersao.Key.ModalidadeDePagamento, transacoesConcessionariasVersao.Key.TipoDePagamento, transacoesConcessionariasVersao.Key.SegmentoDeBoleto, transacoesConcessionariasVersao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                // The counters are local to each group iteration, so one batch's count and total
                // never carry into the next.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                foreach (var transacaoDePagamento in transacoesConcessionariasVersao.ToList())
                {
                    // Each utility payment gives one O record built from its bar code, and the
                    // group's header supplies the batch number.
                    var segmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // Each utility adds its ValorDoPagamento to the batch total once, matching its
                    // single O record.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Maps the generic movement instruction to the two-character code written in the segments.
        /// InclusaoDePagamento and AutorizaAgendamento both give "00". DesautorizaAgendamento and
        /// InclusaoDePagamentoPendente both give "09". Any value not listed throws, which aborts
        /// the whole file.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // "00" and "09" are each produced by two generic codes, so the generic value cannot be
            // recovered from the written code alone.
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
                    // Exclusion takes its code from a shared constant class instead of a literal,
                    // so that value is defined outside this method.
                    return CodigoDeInstrucaoDeMovimentoBancoMercantil.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default:
                    // The message names the generic enum value. The type is a plain Exception, so
                    // callers cannot catch this case by a more specific exception type.
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }

        /// <summary>
        /// All these tax kinds share segment O. They still end up in separate batches, because the
        /// grouping key includes the modality.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            // Ten modalities share this batch kind. FGTS is left out because it needs a W after
            // each O, and DARF normal is left out because it uses N2, so both have builders of
            // their own.
            var transacoesCodigoDeBarras = FiltrarModalidadeDeTransacoesDePagamento(new[]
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
            });

            if (!transacoesCodigoDeBarras.Any())
                return;

            // Batch order follows first appearance. With input Gps, Ipva, Gps, the Gps group
            // becomes the first batch and holds both Gps payments, and Ipva becomes the second.
            var transacoesCodigoDeBarrasGroup = transacoesCodigoDeBarras.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesCodigoDeBarrasVersao in transacoesCodigoDeBarrasGroup)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacoesCodigoDeBarrasVersao.Key.ModalidadeDePagamento, transacoesCodigoDeBarrasVersao.Key.TipoDePagamento, transacoesCodigoDeBarrasVersao.Key.SegmentoDeBoleto, transacoesCodigoDeBarrasVersao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                // Within a group, payments keep their input order, so sequence numbers follow that
                // order.
                foreach (var transacaoDePagamento in transacoesCodigoDeBarrasVersao.ToList())
                {
                    // Each tax payment is one O record, built by the same helper used for
                    // utilities and FGTS.
                    var segmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Bank slips use segment J, optionally followed by J52, under a V040 header. Unlike the
        /// V012 batches, the grouping key here has no boleto segment.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Own-bank and other-bank slips are filtered together, but they map to different forms
            // and modalities, so they always fall into different groups.
            var transacoesTitulosBancarios = FiltrarModalidadeDeTransacoesDePagamento(new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            });

            if (!transacoesTitulosBancarios.Any())
                return;

            // The grouping key omits SegmentoDeBoleto because the V040 header does not take it.
            var transacoesTitulosBancariosGroup = transacoesTitulosBancarios.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesTitulosBancariosVersao in transacoesTitulosBancariosGroup)
            {
                // Two slips with the same modality, payment type and consolidated form share one
                // batch, even if their SegmentoDeBoleto values differ.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040(transacoesTitulosBancariosVersao.Key.ModalidadeDePagamento, transacoesTitulosBancariosVersao.Key.TipoDePagamento, transacoesTitulosBancariosVersao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                // The counters reset for each group. A V040 batch of n slips that all get J52
                // reaches a count of 2n + 1 before the trailer adds its own record.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                foreach (var transacaoDePagamento in transacoesTitulosBancariosVersao.ToList())
                {
                    // J takes the current sequence number; its value fields are copied or summed
                    // from the payment without recalculation.
                    var segmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoJ);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // Only the J record adds to the batch total. J52 carries identification data
                    // and no value.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // A payment skips J52 when it asks not to generate it, and also whenever the
                    // account's bank code is "084". In both cases the batch count and sequence
                    // advance only for J.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    // The account's bank code is compared as an exact string, so a code stored
                    // with different padding would not match, and J52 would still be written.
                    if (ContaCorrente.CodigoDoBanco == "084")
                        continue;

                    // ObterRegistroJ52 sets its sequence to J's number + 1, which equals
                    // numeroSequencialDoLote at this point. Both must stay in step.
                    var segmentoJ52 = ObterRegistroJ52(transacaoDePagamento, segmentoJ);                    
                    // With J52 on two slips, the sequence is J=1, J52=2, J=3, J52=4, giving a
                    // count of 5 and a trailer of 6. With NaoGerarSegmentoJ52 on the second slip,
                    // it is J=1, J52=2, J=3 and a trailer of 5.
                    listaDeRegistros.Add(segmentoJ52);
                    quantidadeRegistrosNoLote++;
                    // Advancing after J52 keeps the next J one above J52, whose own number is J's
                    // + 1 as computed inside ObterRegistroJ52.
                    numeroSequencialDoLote++;
                }

                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Batch header for slip payments. It is built like V012, but Estado here also has accents
        /// removed and is uppercased.
        /// </summary>
        private BancoMercantil240HeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(
                    EnumModalidadesDePagamentoGenerico modalidadeDePagamento
                    , EnumTipoDePagamentoGenerico tipoDePagamento
                    , EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Each call consumes one batch number, so building a V040 header outside a batch would
            // leave a gap in the numbering. Only CnpjCpf is read with ?., so a null registration
            // number gives a null field, while the other account values go straight into the
            // extension calls.
            var headerDoLote = new BancoMercantil240HeaderDoLoteV040
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento).To<int>(),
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
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            return headerDoLote;
        }

        /// <summary>
        /// J52 copies the lot, the movement code and the sequence (+1) from the J record it
        /// follows, so it must be built after that J.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BancoMercantil240SegmentoJ detalheSegmentoJ)
        {
            // Payer fields come from ContaCorrente.Sacado and beneficiary fields come from the
            // payment's third party or assignor. Drawer fields are filled only when
            // BeneficiarioTerceiro is set.
            var segmentoJ52 = new BancoMercantil240SegmentoJ52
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
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

            return segmentoJ52;
        }
        
        /// <summary>
        /// When a third party is the beneficiary, the third party's name is used if it is not blank
        /// after trimming. Otherwise the assignor's name is used.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // With BeneficiarioTerceiro true and NomeDoTerceiro "  ", the name trims to empty and
            // the assignor's name is used; with "abc" the result is "ABC". Symbols are not removed
            // here, unlike the name in segment J.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// The drawer fields are filled only for third-party payments. For direct payments the type
        /// is 0 and the number and name are null.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // The value 0 lies outside the 1 and 2 that ObterTipoDeInscricao returns, so it cannot
            // be read as a real registration type.
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Uppercasing happens before accent removal here, the reverse of the beneficiary name.
            // The null-conditional access makes a null assignor name give null.
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;
        }

        /// <summary>
        /// Shared padding rule for J52 registrations. A non-CNPJ number is zero-padded to 11 and
        /// then space-padded to 14, e.g. "123.456.789-01" becomes "12345678901   ". A CNPJ is
        /// zero-padded to 15, e.g. "12.345.678/0001-90" becomes "012345678000190".
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // PadLeft and PadRight never shorten a string, so a non-CNPJ value with more than 14
            // digits keeps all its digits and comes out longer than 14 characters. A CNPJ with
            // more than 15 digits likewise stays longer than 15.
            return !transacaoDePagamento.BeneficiarioTerceiro ? null : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Both branches pass through ObterTipoDeInscricao, so a type that is neither CPF nor
            // CNPJ throws. For a third party, the payment's own TipoInscricaoTerceiro is used, not
            // the assignor's type.
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Segment B takes the plain digits with no padding. The third party's number is used only
        /// when BeneficiarioTerceiro is set.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // For a third party with a null InscricaoTerceiro the result is null. The assignor's
            // number is not used as a fallback here, unlike in
            // ObterNumeroDeInscricaoDoBeneficiarioJ52.
            return !transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// This chooses by whether InscricaoTerceiro is filled, not by BeneficiarioTerceiro, so it
        /// can differ from the beneficiary type chosen in ObterTipoInscricaoFavorecido.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // With BeneficiarioTerceiro set but InscricaoTerceiro empty, the assignor's CnpjCpf
            // and type are used. InscricaoTerceiro "12345678901" with a CPF type gives
            // "12345678901   ".
            return !string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro) ? transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0') : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        private BancoMercantil240SegmentoJ ObterRegistroDeSegmentoJ(BancoMercantil240HeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The summed fields work as follows: a discount of 5.00 and a rebate of 2.00 give
            // 7.00, and a fine of 3.00 with interest of 1.50 gives 4.50. TipoDeMovimento is the
            // integer code written as text, for example "5" for a change.
            return new BancoMercantil240SegmentoJ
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
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };
        }

        /// <summary>
        /// Segment W reuses the company registration already formatted in the batch header, so it
        /// always matches the header of its batch.
        /// </summary>
        private BancoMercantil240SegmentoW ObterComposicaoFgtsGfip(BancoMercantil240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The tribute code and the usage indicator are fixed enum values, so every W carries
            // the same two codes. Only the FGTS identifier and the revenue code vary per payment.
            return new BancoMercantil240SegmentoW
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoBancoMercantil.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoBancoMercantil.EmpresaBancoNaoValida.To<int>().ToString()
            };
        }

        /// <summary>
        /// Transfers and credits go into V046 batches, each payment as segment A followed by
        /// segment B unless NaoGerarSegmentoB is set.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // Nine modalities share the V046 batch kind. CreditoEmContaCorrente and
            // CreditoEmContaRealTime map to the same form, yet they still form separate batches
            // because the key includes the modality.
            var transacoesContasCorrentesDocOuTedChequeCreditoContaCorrente = FiltrarModalidadeDeTransacoesDePagamento(new[]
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
            });

            if (!transacoesContasCorrentesDocOuTedChequeCreditoContaCorrente.Any())
                return;

            // The batch header's payment form depends on the modality and the consolidated form,
            // for example same-holder or other-holder TED. Both must therefore be in the key.
            var transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteGroup = transacoesContasCorrentesDocOuTedChequeCreditoContaCorrente.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteVersao in transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteGroup)
            {
                // The V046 header consumes the next batch number. ConverterParaLancamento runs
                // once here for the group and again inside the purpose and clearing-house helpers
                // for each segment A.
                var headerDoLote = ObterRegistroHeaderDoLoteVersao046(transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteVersao.Key.ModalidadeDePagamento,
                    transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteVersao.Key.TipoDePagamento,
                    transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteVersao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                foreach (var transacaoDePagamento in transacoesContasCorrentesDocOuTedChequeCreditoContaCorrenteVersao.ToList())
                {
                    // Segment A takes the current number and B, when written, takes the next, so
                    // each A and its B sit next to each other in the list.
                    var segmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // Only segment A adds to the total. Segment B holds address and detail data.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // A first payment with B and a second with NaoGerarSegmentoB set give A=1,
                    // B=2, A=3, a count of 4 and a trailer of 5.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);
                    quantidadeRegistrosNoLote++;
                    // After B both counters move on, so the next payment's A follows B directly.
                    numeroSequencialDoLote++;
                    
                }

                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Orders placed at the payee's disposal have no destination account, so segment A is built
        /// without the payee bank data.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            // The consolidated form plays no part in the mapping for this modality, yet it is
            // still in the grouping key, so orders that differ only in it go into separate
            // batches.
            var transacoesOrdemDePagamentoADisposicao = FiltrarModalidadeDeTransacoesDePagamento(new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
            });

            if (!transacoesOrdemDePagamentoADisposicao.Any())
                return;

            // Same three-field key as the transfer batches, with no boleto segment, because the
            // V046 header takes none.
            var transacoesOrdemDePagamentoADisposicaoGroup = transacoesOrdemDePagamentoADisposicao.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            foreach (var transacoesOrdemDePagamentoADisposicaoVersao in transacoesOrdemDePagamentoADisposicaoGroup)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao046(transacoesOrdemDePagamentoADisposicaoVersao.Key.ModalidadeDePagamento
                    , transacoesOrdemDePagamentoADisposicaoVersao.Key.TipoDePagamento
                    , transacoesOrdemDePagamentoADisposicaoVersao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = decimal.Zero;

                foreach (var transacaoDePagamento in transacoesOrdemDePagamentoADisposicaoVersao.ToList())
                {
                    // Segment B, when written, still reads the payee address from Cedente, even
                    // though segment A here carries no payee account.
                    var segmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailler = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Only Fornecedores has its own service type. Every other payment type is reported as
        /// Diversos.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // The mapping is total: no payment type throws here, unlike the other converters in
            // this class.
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;
                default:
                    return EnumTipoDeServico.Diversos;
            }
        }

        /// <summary>
        /// quantidadeRegistrosNoLote already includes the header and all segments. The + 1 counts
        /// this trailer, so a batch with one A and one B reports 4.
        /// </summary>
        private BancoMercantil240TrailerDoLote ObterRegistroTrailerDoLote(
            int loteDeServico,
            int quantidadeRegistrosNoLote,
            decimal somatorioDeRegistrosDoLote)
        {
            // The value total is written as received, with no rounding; three payments of 10.00,
            // 20.50 and 5.25 give 35.75.
            var trailler = new BancoMercantil240TrailerDoLote
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote,
            };
            return trailler;
        }

        /// <summary>
        /// Segment B gets its sequence number from the caller, which passes the number right after
        /// its segment A.
        /// </summary>
        private BancoMercantil240SegmentoB ObterRegistroDeSegmentoB(BancoMercantil240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The registration type and number follow the third-party rules of
            // ObterTipoInscricaoFavorecido and ObterInscricaoDoFavorecido. The address comes from
            // Cedente, and the discount, rebate, interest, fine and document value come from the
            // payment.
            return new BancoMercantil240SegmentoB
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
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento
            };
        }

        private BancoMercantil240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoMercantil240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The payee bank, agency and account values are copied without any symbol or accent
            // removal, unlike the payer data in the batch header. ObterFinalidadeComplementar runs
            // for every A whatever the form, so a CreditoEmContaCorrente with purpose "00010-CC"
            // still gets "CC" while its DOC and TED purposes stay empty.
            return new BancoMercantil240SegmentoA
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
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
        }

        /// <summary>
        /// Same as the account-credit segment A, except the payee bank, agency and account fields
        /// are left unset.
        /// </summary>
        private BancoMercantil240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(BancoMercantil240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // OrdemDePagamentoADisposição maps to the OrdemDePagamento form, so the clearing-house
            // code and the DOC and TED purposes come out empty, and only the complementary purpose
            // can be filled.
            return new BancoMercantil240SegmentoA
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
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
        }

        /// <summary>
        /// Takes the text after the first hyphen of the purpose, truncated to 2 characters, e.g.
        /// "00010-CCX" gives "CC". It returns empty when there is no hyphen. A null purpose throws
        /// on Split.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // Split cuts at every hyphen, but only the part after the first is used: "00010-CC-X"
            // gives "00010", "CC" and "X", and the result is "CC". An empty complement, as in
            // "00010-", gives "".
            var descricao = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // Length > 1 means at least one hyphen was present. The comparison with decimal.One is
            // just a numeric 1.
            return descricao.Length > decimal.One
                ? descricao[1].Length > TamanhoFinalidadeComplementar ? descricao[1].Substring(0, TamanhoFinalidadeComplementar) : descricao[1]
                : string.Empty;
        }

        /// <summary>
        /// Filled only for TED forms. For other forms it is empty, so DOC and TED purposes never
        /// appear together in one segment.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The form is recomputed from the payment's own modality and consolidated form, which
            // gives the same value its batch header received.
            var formaDeLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (formaDeLancamento != EnumFormaDePagamento.TedOutroTitular && formaDeLancamento != EnumFormaDePagamento.TedMesmoTitutlar)
                return string.Empty;

            var descricao = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // An all-digit purpose is used as is, truncated to 5, e.g. "1234567" gives "12345".
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                string finalidadeNoTamanhoCorreto = descricao.Length > TamanhoFinalidadeLayout ? descricao.Substring(0, TamanhoFinalidadeLayout) : descricao;
                return finalidadeNoTamanhoCorreto;
            }
            // Otherwise the purpose must look like "<digits>-<text>". With no hyphen, or with
            // non-digits before the hyphen, this throws and the whole file fails. Example:
            // "00010-CC" gives "00010".
            var finalidadeSeparadaPorHifen = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (finalidadeSeparadaPorHifen.Length <= decimal.One)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            if (!finalidadeSeparadaPorHifen[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            // "1234567-AB" gives "12345", while "12-AB" gives "12" with no padding.
            var finalidadeSemSeusComplementos = finalidadeSeparadaPorHifen[0].Length > TamanhoFinalidadeLayout ? finalidadeSeparadaPorHifen[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeSeparadaPorHifen[0];
            return finalidadeSemSeusComplementos;
        }

        /// <summary>
        /// Same rule as ObterFinalidadeTed, but applied only when the form is
        /// TransferenciasOutrosBancos, which is what DocCompe maps to.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // DocCompe is the only modality mapped to TransferenciasOutrosBancos, so only DOC
            // payments get a value here.
            var formaDeLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (formaDeLancamento != EnumFormaDePagamento.TransferenciasOutrosBancos)
                return string.Empty;

            var descricao = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // An all-digit purpose such as "00020" is returned unchanged, and "0002099" is cut to
            // "00020".
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                string finalidadeDoTamanhoCerto = descricao.Length > TamanhoFinalidadeLayout ? descricao.Substring(0, TamanhoFinalidadeLayout) : descricao;
                return finalidadeDoTamanhoCerto;
            }

            // The validation is the same as for the TED purpose: "00020-XY" gives "00020", while
            // "AB-XY" or "ABC" throws.
            var finalidadeSeparadaPorHifen = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (finalidadeSeparadaPorHifen.Length <= decimal.One)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            if (!finalidadeSeparadaPorHifen[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            var finalidadeSemSeusComplementos = finalidadeSeparadaPorHifen[0].Length > TamanhoFinalidadeLayout ? finalidadeSeparadaPorHifen[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeSeparadaPorHifen[0];
            return finalidadeSemSeusComplementos;
        }

        /// <summary>
        /// Clearing-house code for segment A: "700" for DocD and for TransferenciasOutrosBancos,
        /// which is what DocCompe maps to, "018" for either TED form, empty otherwise.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            // TedCip and TedStr both give "018" whichever holder form applies, because the two TED
            // forms share one case.
            var formaDeLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            switch (formaDeLancamento)
            {
                case EnumFormaDePagamento.DocD:
                case EnumFormaDePagamento.TransferenciasOutrosBancos:
                    return "700";
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar:
                    return "018";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The amount written is ValorDoDocumento. The utility or agency name is the assignor's
        /// name, cleaned and uppercased like the other names.
        /// </summary>
        private BancoMercantil240SegmentoO ObterRegistroDeSegmentoO(BancoMercantil240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new BancoMercantil240SegmentoO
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
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };
        }

        /// <summary>
        /// DARF without a bar code takes the payer company's registration and name as the taxpayer.
        /// </summary>
        private BancoMercantil240SegmentoN2Darf ObterRegistroDeSegmentoN2Darf(BancoMercantil240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // TipoDeMovimento is assigned here as the integer code, not as text as in A, J and O.
            // The tribute code is fixed, so every N2 record carries the same one.
            var darf = new BancoMercantil240SegmentoN2Darf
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
                Tributo = EnumTributoBancoMercantil.TributoDarfNormal.To<int>(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora
            };

            return darf;
        }

        /// <summary>
        /// Virtual so a derived layout can use other movement codes. Here inclusion is 0, change is
        /// 5, exclusion is 9, and anything else throws.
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
        /// Shared by the FGTS, DARF, utility and bar-code tax batches. Every call draws a new batch
        /// number, and the company data is reread from ContaCorrente each time.
        /// </summary>
        private BancoMercantil240HeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento, 
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, 
            EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico, 
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Numero is stripped of symbols before accents here, while V040 removes accents first.
            var headerDoLote = new BancoMercantil240HeaderDoLoteV012
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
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
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            return headerDoLote;
        }

        /// <summary>
        /// Unlike the V012 and V040 headers, the agency and account check digits are taken as
        /// stored, and the address and complement are not stripped of symbols. The agency, account,
        /// CEP and number are cleaned as in the others.
        /// </summary>
        private BancoMercantil240HeaderDoLoteV046 ObterRegistroHeaderDoLoteVersao046(

            EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
           var headerDoLote = new BancoMercantil240HeaderDoLoteV046
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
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
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            return headerDoLote;
        }
        
        /// <summary>
        /// Maps modality to the payment form of the batch header. For both TED kinds only
        /// TedOutraTitularidade gives other-holder; any other consolidated form is treated as
        /// same-holder. A modality not listed here throws.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Only the two TED modalities look at the consolidated form; every other case ignores
            // it.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                // Utilities and the bar-code taxes, FGTS included, all map to the same form, so
                // their batch headers cannot be told apart by FormaDePagamento alone.
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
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
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Filtering keeps the original order of ListaDePagamentos, and GroupBy keeps first-seen
        /// order, so batches and segments follow the input order.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Every filter call rescans the whole payment list. A payment whose modality is in
            // none of the seven filter lists is placed in no batch and raises no error.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Batches are counted by their headers of the three versions, so a new header type must be
        /// added here too.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Only batch headers are counted, so each batch counts once, and trailers, segments
            // and the file header are ignored. Two V046 batches and one V040 batch give 3.
            var quantidadeDeLotes = listaDeRegistros.OfType<BancoMercantil240HeaderDoLoteV012>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<BancoMercantil240HeaderDoLoteV040>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<BancoMercantil240HeaderDoLoteV046>().Count();
            // The list already holds the file header, every batch header, segment and batch
            // trailer. The + 1 counts this file trailer. Example: one batch with 2 segments gives
            // 1 + 1 + 2 + 1 + 1 = 6.
            var quantidadeDeRegistros = listaDeRegistros.Count;
            quantidadeDeRegistros++;
            // The count, which includes the file trailer, is set on the trailer before the trailer
            // becomes the final element of the list.
            var registroTrailer = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeRegistros);
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// The argument named quantidadeDeDetalhes receives the full record count from
        /// AdicioneTrailler, with the file header and the file trailer included.
        /// </summary>
        private BancoMercantil240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            // The batch count is stored as an int and the record count as text from ToString, so 6
            // becomes "6".
            var trailler = new BancoMercantil240TrailerDoArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };
            return trailler;
        }

        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // The file header is the first element added, before any batch.
            var headerDoArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerDoArquivo);
        }

        /// <summary>
        /// The same DataEHoraDaRemessa feeds both the date and the time fields, which keeps them
        /// consistent. The remittance number goes out as the file's sequence (NSA).
        /// </summary>
        private BancoMercantil240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            // NomeDoBanco is uppercased and then stripped of accents. The file code is the Remessa
            // enum value as text, and the NSA is NumeroDaRemessa as text, so 42 becomes "42".
            var headerDoArquivo = new BancoMercantil240HeaderArquivo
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
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagBradesco
            };

            return headerDoArquivo;
        }

        /// <summary>
        /// Registration type code used across all records: CPF is 1 and CNPJ is 2. Any other type
        /// throws, which stops file generation.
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
                    // Unlike the other converters, this throws ArgumentOutOfRangeException,
                    // carrying the parameter name and the value that was passed.
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
