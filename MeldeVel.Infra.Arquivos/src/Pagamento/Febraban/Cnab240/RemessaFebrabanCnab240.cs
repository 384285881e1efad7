/*
 * Builds the record list for a CNAB 240 payment remittance file and gives a FileHelpers
 * MultiRecordEngine the record classes it needs to write it. CrieListaDeRegistros writes a file
 * header first, then the batches for each payment family, then a file trailer whose totals count
 * everything before it. Each family filters the account's payments by modality and groups them.
 * Each group becomes one batch: a batch header (V012, V040 or V046), one or two detail segments
 * per transaction, and a batch trailer with the record count and the summed payment value. All
 * batch-header builders draw batch numbers from one shared counter field, so the order of the
 * family calls fixes the numbering. Conversion helpers map generic enums to layout codes and throw
 * on values they do not handle, which aborts building the whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240
{
    /// <summary>
    /// Implements the two protected hooks of BaseGeradorDeArquivoDeRemessa and reads all of its
    /// input from the inherited ContaCorrente: its bank data, its holder (Sacado) and its
    /// ListaDePagamentos.
    /// </summary>
    public class RemessaFebrabanCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Fixed value written into the file header's DesidadeDoArquivo field; it is the same for
        /// every file this class produces.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagBradesco = "01600";
        /// <summary>
        /// Last batch number handed out. It starts at 0 and is pre-incremented, so the first batch
        /// gets 1. Nothing here resets it, so a second list built by the same instance continues
        /// numbering from the previous count.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator that splits FinalidadeDocTedTransferenciaPorBanco into a numeric purpose part
        /// before the hyphen and a complementary part after it.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum number of characters kept for the DOC/TED purpose code; a longer numeric part is
        /// cut to its first five characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Maximum number of characters kept for the complementary purpose text that follows the
        /// hyphen.
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;
        
        public RemessaFebrabanCnab240()
        {
            // Sets the inherited LayoutBancario to the CNAB 240 layout object when the generator
            // is constructed, before any generation method runs.
            LayoutBancario = new FebrabanCnab240Layout();
        }

        /// <summary>
        /// Creates the engine that writes the mixed list returned by CrieListaDeRegistros. It is
        /// built over the file header and trailer, the batch trailer, the three batch-header
        /// versions and the detail segment classes, including every class this generator places in
        /// the list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(Febraban240HeaderArquivo),
                typeof(Febraban240TrailerDoArquivo),
                typeof(Febraban240TrailerDoLote),
                typeof(Febraban240HeaderDoLoteV040),
                typeof(Febraban240HeaderDoLoteV046),
                typeof(Febraban240HeaderDoLoteV012),
                typeof(Febraban240SegmentoA),
                typeof(Febraban240SegmentoB),
                typeof(Febraban240SegmentoBChavePix),
                typeof(Febraban240SegmentoC),
                typeof(Febraban240SegmentoJ),
                typeof(Febraban240SegmentoJ52),
                typeof(Febraban240SegmentoJ52Pix),
                typeof(Febraban240SegmentoO),
                typeof(Febraban240SegmentoW),
                typeof(Febraban240SegmentoN1Gps),
                typeof(Febraban240SegmentoN2Darf),
                typeof(Febraban240SegmentoN3DarfSimples),
                typeof(Febraban240SegmentoN4GareSp),
                typeof(Febraban240SegmentoZ)
                );
        }

        /// <summary>
        /// Pre-increments the shared batch counter. Each batch-header builder calls it once while
        /// initialising the header, so batch numbers follow the order in which the family methods
        /// run.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Builds the complete record sequence in file order. The trailer step must stay last
        /// because it derives its totals from the records already in the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicionaLoteERegistros(listaDeRegistros);

            // Runs after all batches, so the header count and the list size it reads are final.
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Calls each payment family in a fixed order. A family with no matching transactions adds
        /// nothing and uses no batch number. Reordering these calls changes the batch numbers and
        /// where the batches sit in the file.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {                        
            // Account credits, DOC and TED use the V046 header, with a segment A for each
            // transaction and an optional segment B.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);

            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);

            // Bank slips use the V040 header, with a segment J for each transaction, usually
            // followed by a J52.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);

            // PIX transfers reuse the V046 header: a segment A followed by a PIX-key segment B.
            AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);

            // PIX QR codes use the V040 header: a segment J followed by a J52Pix.
            AdicioneLoteERegistrosQrCodePix(listaDeRegistros);

            // The remaining families all use the V012 header. Concessionárias and barcode tributes
            // write only segment O, FGTS writes O plus W, and DARF normal writes N2.
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);

            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);

            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);

            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Writes FGTS batches. Each transaction contributes a segment O and a complementary
        /// segment W, so a batch of n transactions holds 2n detail records.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.Fgts };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            // The grouping key includes SegmentoDeBoleto, which reaches
            // ConverterParaTipoDePagamento through the V012 header. Each distinct key combination
            // becomes its own batch with its own number.
            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            
            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.SegmentoDeBoleto, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // sequenciaRegistroDoLote numbers the detail records from 1. sequenciaLote starts
                // at 1 to count the batch header and ends as header plus details;
                // ObterRegistroTrailerDoLote then adds one for the trailer itself.
                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoN = ObterRegistroDeSegmentoO(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    // W takes the sequence value already advanced after O, so it directly follows
                    // its O record: for the first transaction O gets 1 and W gets 2.
                    var registroDeSegmentoW = ObterComposicaoFgtsGfip(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoW);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    // Only ValorDoPagamento goes into the batch trailer total, once per
                    // transaction, however many segments that transaction produced.
                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                }

                // Example: two FGTS transactions give sequenciaLote 1 + 4 = 5, and the trailer
                // reports 6 records: the header, four details and the trailer itself.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes DARF normal batches under a V012 header, with exactly one N2 segment per
        /// transaction.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.DarfNormal };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            // Uses the same grouping key as the other V012 families, so transactions that differ
            // in payment type, boleto segment or consolidated form land in separate batches.
            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();
            
            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.SegmentoDeBoleto, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    // N2 takes its contribuinte name and inscription from the account holder, not
                    // from the batch header object.
                    var registroDeSegmentoN = ObterRegistroDeSegmentoN2Darf(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                }

                // With n transactions, sequenciaLote is n + 1 at this point and the trailer
                // reports n + 2.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes concessionária batches, one segment O per transaction. Because SegmentoDeBoleto
        /// is in the grouping key, Fornecedores payments for energy/gas, telecom and sanitation
        /// form their own batch, whose header carries the concessionária service type.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();
            
            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.SegmentoDeBoleto, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoN = ObterRegistroDeSegmentoO(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic movement instruction to the two-character code written in segments A,
        /// J, O and N2. Several generic values share one code. Any value not listed throws, which
        /// stops the whole list from being built.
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
                    // The exclusion code comes from the CodigoDeInstrucaoDeMovimentoFebraban
                    // constants rather than from a literal.
                    return CodigoDeInstrucaoDeMovimentoFebraban.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }

        /// <summary>
        /// Writes batches for the barcode tribute modalities listed below, one segment O per
        /// transaction. All of them map to PagamentoDeContasETributosComCodigoDeBarras, yet each
        /// modality still gets its own batch because the modality is part of the grouping key.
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
                EnumModalidadesDePagamentoGenerico.Ipva                
            };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();
            
            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                // Each group opens its batch with a fresh batch number, so two tribute modalities
                // in the same file get consecutive numbers in first-appearance order of their
                // keys.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV012(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.SegmentoDeBoleto, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoN = ObterRegistroDeSegmentoO(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes bank slip batches for titles of the own bank and of other banks. Each transaction
        /// yields a segment J and, unless skipped, a J52 carrying payer, beneficiary and drawer
        /// data.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {                        
            var transacoesDesseRegistro = new[] {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            // This key leaves out SegmentoDeBoleto, unlike the V012 families; the V040 header
            // passes UsoExclusivoDoBanco to the service-type conversion instead.
            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado});

            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV040(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada)
                {
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoJ);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                    
                    // J52 is left out when the transaction sets NaoGerarSegmentoJ52 or when the
                    // account's bank code equals "084". The J is still counted and summed, and the
                    // sequence counters do not advance for the missing record.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52 || this.ContaCorrente.CodigoDoBanco == "084")
                        continue;

                    // ObterRegistroJ52 computes its own sequence number as J's plus one. At this
                    // point that equals sequenciaRegistroDoLote, because the counter was advanced
                    // right after J.
                    object registroDeSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, registroDeSegmentoJ);
                    listaDeRegistros.Add(registroDeSegmentoJ52);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;
                }

                // Example: three titles, one of them without a J52, give sequenciaLote = 1 + 3 + 2
                // = 6, and the trailer reports 7.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes PIX QR code batches. Every transaction yields a segment J followed by a J52Pix
        /// that carries the QR link and the TxId; there is no skip condition here.
        /// </summary>
        private void AdicioneLoteERegistrosQrCodePix(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] {
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco
            };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado });

            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersaoV040(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoJ);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                    // Unlike the bank slip batches, the J52Pix record gets the counter value
                    // passed in directly rather than deriving it from J.
                    object registroDeSegmentoJ52 = ObterRegistroDeSegmentoJPixQrCode(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoJ52);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds the J52Pix record. Payer data comes from the account holder, while beneficiary
        /// type, number and name follow the same third-party rules as the ordinary J52.
        /// TipoDeMovimento is stored here as the integer code, not as its string form.
        /// </summary>
        private Febraban240SegmentoJ52Pix ObterRegistroDeSegmentoJPixQrCode(Febraban240HeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {            
            var registroJ52 = new Febraban240SegmentoJ52Pix
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                TipoDeInscricaoDoPagador = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                TipoDeInscricaoDoBeneficiario = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = this.ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxId = transacaoDePagamento.TxIdPix,            
            };

            return registroJ52;            
        }

        /// <summary>
        /// Builds a V040 batch header from the account and its holder, taking the next batch number
        /// as a side effect. Text fields have accents and symbols removed and are upper-cased; the
        /// CEP also loses its spaces.
        /// </summary>
        private Febraban240HeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderLote = new Febraban240HeaderDoLoteV040
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenio = this.ContaCorrente.NumeroDoConvenio,
            };

            return registroHeaderLote;
        }

        /// <summary>
        /// Builds the J52 that complements a segment J. It copies the batch number and movement
        /// code from that J and derives its sequence number from J's, so the pair stays consistent.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Febraban240SegmentoJ detalheSegmentoJ)
        {
            var registroJ52 = new Febraban240SegmentoJ52()
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                TipoDeInscricaoDoBeneficiario = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = this.ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = this.ObterTipoInscricaoSacador(transacaoDePagamento).ToString(),
                NumeroDeInscricaoDoSacador = this.ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = this.ObterNomeDoSacadorJ52(transacaoDePagamento),
            };

            return registroJ52;
        }

        /// <summary>
        /// Beneficiary inscription type: the third party's type when BeneficiarioTerceiro is set,
        /// otherwise the Cedente's. Types other than CPF and CNPJ throw in ObterTipoDeInscricao.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Beneficiary document for segment B records, chosen by the same BeneficiarioTerceiro flag
        /// and passed through RemovaSimbolos; the result is null when the chosen document is null.
        /// </summary>
        private static string? ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {            
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos() : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()!;
        }

        /// <summary>
        /// For a third party whose name is null or only whitespace, falls back to the Cedente's
        /// name. Every branch trims, removes accents and upper-cases the name.
        /// </summary>
        private string? ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? (string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()) : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// When the beneficiary is a third party, the Cedente is reported as the drawer; otherwise
        /// 0 marks that there is no drawer.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        /// <summary>
        /// The drawer name is the Cedente's, upper-cased and without accents, and is filled only
        /// for third-party beneficiaries.
        /// </summary>
        private string? ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;
        }

        /// <summary>
        /// Pads the Cedente document the same way as the beneficiary number below: non-CNPJ values
        /// to 11 digits and then to 14 characters, CNPJ values to 15 digits.
        /// </summary>
        private string? ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? (transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')) : null;
        }

        /// <summary>
        /// Uses InscricaoTerceiro whenever it is non-empty, without checking BeneficiarioTerceiro,
        /// and otherwise falls back to the Cedente's document.
        /// </summary>
        private static string? ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                // Example: a CPF stripped to 12345678901 stays at 11 digits and gains three
                // trailing spaces, while a CNPJ stripped to 12345678000199 becomes
                // 012345678000199. PadLeft and PadRight never truncate, so longer inputs pass
                // through whole.
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Builds segment J from the transaction. Discount and abatement are summed into one field,
        /// and fine plus mora into another: for example, desconto 10 and abatimento 5 give 15, and
        /// multa 2 and mora 1.5 give 3.5.
        /// </summary>
        private Febraban240SegmentoJ ObterRegistroDeSegmentoJ(Febraban240HeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoJ = new Febraban240SegmentoJ
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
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

            return registroDeSegmentoJ;
        }

        /// <summary>
        /// Builds the FGTS complement segment W. The company inscription is copied from the V012
        /// batch header, so it matches what that header wrote, and the tribute id is fixed to
        /// TributoFgts.
        /// </summary>
        private Febraban240SegmentoW ObterComposicaoFgtsGfip(Febraban240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroObrigatorioComplementarGfip = new Febraban240SegmentoW
            {   
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoFebraban.TributoFgts.To<int>(),               
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoFebraban.EmpresaBancoNaoValida.To<int>().ToString()
            };

            return registroObrigatorioComplementarGfip;
        }

        /// <summary>
        /// Writes PIX transfer batches under a V046 header. Every transaction yields a segment A
        /// and a PIX-key segment B; NaoGerarSegmentoB is not checked here.
        /// </summary>
        private void AdicionaLoteERegistrosTransferenciaPix(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado });

            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = this.ObterRegistroHeaderDoLoteVersao046(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    // Segment A comes from the same builder as ordinary account credits. For PIX
                    // modalities, ConverterParaLancamento returns PixTransferencia, which leaves
                    // Camara, FinalidadeDoc and FinalidadeTed empty; FinalidadeComplementar is
                    // still taken from the text after the hyphen.
                    var registroDeSegmentoA = this.ObterRegistroDeSegmentoCreditoContaCorrente(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoA);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;

                    // The B record takes the sequence number right after its A, so each PIX
                    // transfer occupies two consecutive numbers.
                    var registroDeSegmentoB = this.ObterRegistroDeSegmentoBChavePix(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoB);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;
                }

                var registroTrailerDoLote = this.ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);

                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes batches for account credits, DOC, TED, cheques, salary cards and adjustment
        /// orders, with one V046 batch per modality, payment type and consolidated form. A segment
        /// B follows each A unless NaoGerarSegmentoB is set.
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

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            // TedCip and TedStr also split by FormaDePagamentoBancoPadraoConsolidado, which
            // matches how ConverterParaLancamento maps them to TedOutroTitular or
            // TedMesmoTitutlar.
            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado});

            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = this.ObterRegistroHeaderDoLoteVersao046(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoA = this.ObterRegistroDeSegmentoCreditoContaCorrente(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoA);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                    // When B is skipped, the counters do not move, so the next transaction's A
                    // takes the very next sequence number.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var registroDeSegmentoB = this.ObterRegistroDeSegmentoB(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoB);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;
                }

                var registroTrailerDoLote = this.ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);

                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Writes batches for payment orders at disposal. The flow matches the credit batches, but
        /// segment A comes from ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao, which sets no
        /// favored bank, agency or account fields.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {            
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição };

            var listaDeTransacoesDondeRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDondeRegistro.Any()) return;

            var transacoesAgrupadas = listaDeTransacoesDondeRegistro.GroupBy(c => new {c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado});

            foreach (var transacaoAgrupada in transacoesAgrupadas)
            {
                var registroHeaderDoLote = this.ObterRegistroHeaderDoLoteVersao046(transacaoAgrupada.Key.ModalidadeDePagamento, transacaoAgrupada.Key.TipoDePagamento, transacaoAgrupada.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                int sequenciaRegistroDoLote = 1;
                int sequenciaLote = 1;
                decimal totalSomatorio = 0;

                foreach (var transacaoDePagamento in transacaoAgrupada.ToList())
                {
                    var registroDeSegmentoA = this.ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoA);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;

                    totalSomatorio += transacaoDePagamento.ValorDoPagamento;
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var registroDeSegmentoB = this.ObterRegistroDeSegmentoB(registroHeaderDoLote, sequenciaRegistroDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoB);

                    sequenciaLote++;
                    sequenciaRegistroDoLote++;
                }

                var registroTrailerDoLote = this.ObterRegistroTrailerDoLote(registroHeaderDoLote.CodigoDoLote, sequenciaLote, totalSomatorio);

                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Chooses the batch service type. Only Fornecedores looks at the boleto segment:
        /// energy/gas, telecom and sanitation switch it to the concessionária service. Payment
        /// types the switch does not handle fall back to Fornecedores rather than throwing.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            var segmentoServico = new List<EnumSegmentoDeBoletoGenerico>{
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return segmentoServico.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServico.Beneficios;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
            }

            return EnumTipoDeServico.Fornecedores;
        }

        /// <summary>
        /// Builds a batch trailer. The caller's count already includes the header and the details;
        /// one is added here for the trailer itself.
        /// </summary>
        private Febraban240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerLote = new Febraban240TrailerDoLote
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = (quantidadeRegistrosNoLote + 1).ToString(),
                TotalValorPagos = somatorioDeRegistrosDoLote.ToString("N2").RemovaSimbolos()
            };

            return registroTrailerLote;
        }

        /// <summary>
        /// Builds segment B with the favored party's address and the document values. Inscription
        /// type and number follow the third-party rules, while the address always comes from the
        /// Cedente.
        /// </summary>
        private Febraban240SegmentoB ObterRegistroDeSegmentoB(Febraban240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoB = new Febraban240SegmentoB
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade!.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
            };

            return registroDeSegmentoB;
        }

        /// <summary>
        /// Builds the PIX variant of segment B. TipoChavePix is written as a two-digit zero-padded
        /// code, Informacao10 carries the TxId and Informacao11 the key as given; the two branches
        /// below adjust Informacao11 and Informacao12.
        /// </summary>
        private Febraban240SegmentoBChavePix ObterRegistroDeSegmentoBChavePix(Febraban240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoB = new Febraban240SegmentoBChavePix
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                TipoChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
                Informacao10 = transacaoDePagamento.TxIdPix,
                Informacao11 = transacaoDePagamento.ChavePix,
            };

            // Phone and CPF/CNPJ keys are repeated in Informacao12 with symbols and spaces
            // removed.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone || transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
            {
                registroDeSegmentoB.Informacao12 = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();
            }

            // With no key type and a blank key, the record carries account data instead:
            // Informacao11 takes the fixed "05" and Informacao12 takes the favored account type.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.NaoDefinido && string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim()))
            {
                registroDeSegmentoB.Informacao11 = "05";

                // An undefined or ChaveDeEnderecamento account type is written as ContaCorrente's
                // two-digit code; any other type is written as its own two-digit code.
                registroDeSegmentoB.Informacao12 = (transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.NaoDefinido || transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento)
                    ? TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00")
                    : transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");
            }

            return registroDeSegmentoB;
        }

        /// <summary>
        /// Builds segment A for account credits, DOC, TED and PIX transfers. The favored bank,
        /// agency and account are copied as stored. The clearing code and the DOC and TED purposes
        /// all come from the same ConverterParaLancamento result, so they are empty for forms that
        /// are neither DOC nor TED.
        /// </summary>
        private Febraban240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(Febraban240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new Febraban240SegmentoA
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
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
        /// Builds segment A for payment orders at disposal. It has the same movement, purpose and
        /// value fields as the credit builder but no favored bank account data.
        /// </summary>
        private Febraban240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Febraban240HeaderDoLoteV046 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoA = new Febraban240SegmentoA
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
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

            return registroSegmentoA;
        }

        /// <summary>
        /// Returns at most two characters that follow the first hyphen in the purpose text:
        /// "10-ABC" gives "AB" and "10" gives an empty string. Any third hyphen-separated part is
        /// ignored.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var lista = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (lista.Length > 1)
                return lista[1].Length > TamanhoFinalidadeComplementar ? lista[1].Substring(0, TamanhoFinalidadeComplementar) : lista[1];

            return string.Empty;
        }

        /// <summary>
        /// Returns the TED purpose code, only for the two TED forms. A value that EhSomenteNumeros
        /// accepts as a whole is cut to five characters. Otherwise the part before the first hyphen
        /// must pass EhSomenteNumeros and is cut the same way, so "1234567-XY" gives "12345".
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (lancamento != EnumFormaDePagamento.TedOutroTitular && lancamento != EnumFormaDePagamento.TedMesmoTitutlar)
                return string.Empty;

            string finalidadeDocTed;
            
            var tamanhoCampoFinalidade = TamanhoFinalidadeLayout;

            var finalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (finalidadeTed.EhSomenteNumeros())
            {
                finalidadeDocTed = finalidadeTed.Length > tamanhoCampoFinalidade ? finalidadeTed.Substring(0, tamanhoCampoFinalidade) : finalidadeTed;
                return finalidadeDocTed;
            }

            // A value that fails the whole-value check and contains no hyphen throws, with the
            // purpose and SeuNumero in the message.
            var splitFinalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (splitFinalidadeTed.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // A non-numeric part before the hyphen also throws with the same message, so the text
            // after the hyphen never rescues an invalid first part.
            if (!splitFinalidadeTed[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            finalidadeDocTed = splitFinalidadeTed[0].Length > tamanhoCampoFinalidade ? splitFinalidadeTed[0].Substring(0, tamanhoCampoFinalidade) : splitFinalidadeTed[0];

            return finalidadeDocTed;
        }

        /// <summary>
        /// Applies the same rules as ObterFinalidadeTed, but only when the form is
        /// TransferenciasOutrosBancos, which is what DocCompe maps to. For example, "12-CC" yields
        /// "12" here and "CC" from ObterFinalidadeComplementar.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (lancamento != EnumFormaDePagamento.TransferenciasOutrosBancos)
                return string.Empty;

            string finalidadeDocTed;
            
            var tamanhoCampoFinalidade = TamanhoFinalidadeLayout;

            var finalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (finalidadeTed.EhSomenteNumeros())
            {
                finalidadeDocTed = finalidadeTed.Length > tamanhoCampoFinalidade ? finalidadeTed.Substring(0, tamanhoCampoFinalidade) : finalidadeTed;
                return finalidadeDocTed;
            }

            var splitFinalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (splitFinalidadeTed.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!splitFinalidadeTed[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            finalidadeDocTed = splitFinalidadeTed[0].Length > tamanhoCampoFinalidade ? splitFinalidadeTed[0].Substring(0, tamanhoCampoFinalidade) : splitFinalidadeTed[0];

            return finalidadeDocTed;
        }

        /// <summary>
        /// Only DocD, a DOC to other banks and the two TED forms get a clearing code. Every other
        /// form gets an empty string.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            // Uses the same modality-to-form mapping as the batch headers. A TedCip with
            // TedOutraTitularidade resolves to TedOutroTitular and gets "018"; a DocCompe resolves
            // to TransferenciasOutrosBancos and gets "700".
            var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            string ispb;
            switch (lancamento)
            {
                case EnumFormaDePagamento.DocD:
                case EnumFormaDePagamento.TransferenciasOutrosBancos:
                    ispb = "700";
                    break;
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar:
                    ispb = "018";
                    break;
                default:
                    ispb = string.Empty;
                    break;
            };

            return ispb;
        }

        /// <summary>
        /// Builds segment O, used for concessionárias, barcode tributes and the first half of each
        /// FGTS pair. ValorAPagar is taken from ValorDoDocumento, while the batch trailer sums
        /// ValorDoPagamento, so the two can differ when those fields differ.
        /// </summary>
        private Febraban240SegmentoO ObterRegistroDeSegmentoO(Febraban240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoN = new Febraban240SegmentoO
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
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

            return registroDeSegmentoN;
        }

        /// <summary>
        /// Builds the DARF normal N2 segment, which has no barcode. Contribuinte and inscription
        /// come from the account holder. The amounts are split into principal, fine and interest,
        /// with interest taken from ValorDaMora, and the tribute id is fixed to TributoDarfNormal.
        /// </summary>
        private Febraban240SegmentoN2Darf ObterRegistroDeSegmentoN2Darf(Febraban240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoN = new Febraban240SegmentoN2Darf
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                Tributo = EnumTributoFebraban.TributoDarfNormal.To<int>(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,                
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
            };

            return registroDeSegmentoN;
        }

        /// <summary>
        /// Maps the generic movement type to the layout's numeric code. It is virtual, so a derived
        /// generator can supply other codes. Unhandled values throw. Callers that fill string
        /// fields use ToString, so Alteracao gives 5 and then "5".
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
        /// Builds the V012 batch header used by the O, W and N2 families, taking the next batch
        /// number. Unlike V040 and V046, it forwards the group's boleto segment to
        /// ConverterParaTipoDePagamento, so Fornecedores with Telecomunicacoes becomes the
        /// concessionária service type.
        /// </summary>
        private Febraban240HeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderLote = new Febraban240HeaderDoLoteV012
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoletoGenerico).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = this.ContaCorrente.NumeroDoConvenio,
            };

            return registroHeaderLote;
        }

        /// <summary>
        /// Builds the V046 header for A/B batches. It takes the next batch number and passes
        /// UsoExclusivoDoBanco as the boleto segment, so the service type follows the payment type
        /// alone.
        /// </summary>
        private Febraban240HeaderDoLoteV046 ObterRegistroHeaderDoLoteVersao046(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderLote = new Febraban240HeaderDoLoteV046
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = this.ContaCorrente.NumeroDoConvenio,
            };

            return registroHeaderLote;
        }

        /// <summary>
        /// Maps the generic modality to the layout's form of payment. The result is written into
        /// batch headers and also decides the clearing and purpose codes. Only TedCip and TedStr
        /// look at the consolidated form; every listed modality returns a value, and any other
        /// throws.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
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
                    // TedOutraTitularidade gives TedOutroTitular; every other consolidated form
                    // gives TedMesmoTitutlar.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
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
        /// Selects the account's payments whose modality is in the given set, keeping their
        /// original order. The result is materialised, so Any, GroupBy and the loops all work over
        /// one snapshot. A payment whose modality appears in no family's set is never written.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Appends the file trailer. The batch count is the number of V012, V040 and V046 headers
        /// in the list, and the record count is the current list size plus one for the trailer.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {                                    
            var quantidadeDeLotes = listaDeRegistros.OfType<Febraban240HeaderDoLoteV012>().Count();            
            quantidadeDeLotes += listaDeRegistros.OfType<Febraban240HeaderDoLoteV040>().Count();
            quantidadeDeLotes += listaDeRegistros.OfType<Febraban240HeaderDoLoteV046>().Count();

            // Example: a file header plus one batch of header, two details and trailer makes 5
            // items, so the trailer reports 6 records and 1 batch.
            var quantidadeDeDetalhes = listaDeRegistros.Count;
            quantidadeDeDetalhes++;

            var registroTrailerArquivo = this.ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(registroTrailerArquivo);
        }

        private Febraban240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTrailer = new Febraban240TrailerDoArquivo
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };

            return registroTrailer;
        }

        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Builds the file header from the account: the remittance number becomes the NSA, both the
        /// generation date and time come from DataEHoraDaRemessa, and the density field takes the
        /// fixed value.
        /// </summary>
        private Febraban240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var registroHeader = new Febraban240HeaderArquivo
            {
                CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
                NomeDoBanco = this.ContaCorrente.NomeDoBanco.EmMaisculo().RemovaAcentos(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                SequenciaNsa = this.ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = this.ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = this.ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = this.ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagBradesco,
            };

            return registroHeader;
        }

        /// <summary>
        /// Maps CPF to 1 and CNPJ to 2 for every inscription-type field in the file. Any other type
        /// throws ArgumentOutOfRangeException, which stops generation.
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
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
