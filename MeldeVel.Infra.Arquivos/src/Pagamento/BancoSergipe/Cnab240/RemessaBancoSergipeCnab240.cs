/*
 * Builds the header, lot and trailer records of a CNAB 240 payment remittance file for a single
 * account, as an ordered list of record objects for a FileHelpers multi-record engine.
 * CrieListaDeRegistros adds the file header, then lets each lot method pick the account's payments
 * of its own kinds, group them into lots and write a lot header, detail segments and a lot trailer
 * for each group, and finally adds the file trailer, which counts what the list already holds.
 * Each lot header takes a lot number from one shared counter, so lot numbers follow the order in
 * which groups are written. Converter methods turn generic payment, movement and registration
 * enums into the bank's codes and throw on values they do not map. Detail builders copy the lot
 * number from their header and take their sequence number from the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240
{
    /// <summary>
    /// Record builders read the inherited ContaCorrente, so it has to be filled before the record
    /// list is requested. The lot counter is this class's only mutable field; the rest are
    /// constants and a readonly header value.
    /// </summary>
    public class RemessaBancoSergipeCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Lot numbers are shared by every lot header in the file and start at 1 for the first lot
        /// created. The counter is never reset, so a second CrieListaDeRegistros call on the same
        /// instance continues numbering from where the previous one stopped.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Separator between the numeric purpose code and its description in
        /// FinalidadeDocTedTransferenciaPorBanco, for example the hyphen in "00010-Salario".
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Longest DOC or TED purpose code the layout holds; longer digit runs are cut to their
        /// first five characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Longest complementary purpose the layout holds; text after the hyphen is cut to this
        /// many characters.
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;

        /// <summary>
        /// Fixed value for the file header's density field. It is written as given, with no padding
        /// or conversion.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagBradesco = "01600";

        public RemessaBancoSergipeCnab240()
        {
            // The layout object is kept in the inherited LayoutBancario property and is set once
            // per instance, before any record is built.
            LayoutBancario = new BancoSergipeCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Each record type that the builders below create appears in this list: file header
            // and trailer, the three lot header versions, the lot trailer, and segments A, B, J,
            // J52, O, W and N2. FileHelpers picks the layout of each written object from its
            // runtime type.
            return new MultiRecordEngine(new[]
            {
                typeof(BancoSergipe240HeaderArquivo),
                typeof(BancoSergipe240TrailerDoArquivo),
                typeof(BancoSergipe240TrailerDoLote),

				typeof(BancoSergipe240HeaderDoLoteV040),    //Segmento  2
				typeof(BancoSergipe240HeaderDoLoteV045),    //Segmentos 1
				typeof(BancoSergipe240HeaderDoLoteV012),    //Segmentos 3 e 4 

				typeof(BancoSergipe240SegmentoA),           //A
				typeof(BancoSergipe240SegmentoB),           //B
				typeof(BancoSergipe240SegmentoC),           //C

                typeof(BancoSergipe240SegmentoJ),           //J
                typeof(BancoSergipe240SegmentoJ52),         //J52
                typeof(BancoSergipe240SegmentoO),           //O

                typeof(BancoSergipe240SegmentoW),           //W
                typeof(BancoSergipe240SegmentoN1Gps),       //N1
                typeof(BancoSergipe240SegmentoN2Darf),      //N2
                typeof(BancoSergipe240SegmentoN3DarfSimples),//N3
                typeof(BancoSergipe240SegmentoN4GareSp),    //N4

				typeof(BancoSergipe240SegmentoZ)            //Z
            });
        }

        /// <summary>
        /// Every lot header factory calls this exactly once, so lot numbers follow the order in
        /// which the Adicione… methods run in AdicionaLoteERegistros.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The field starts at 0 and is pre-incremented, so the first lot header gets 1, the
            // next gets 2, and so on.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Header, lots, then trailer: the trailer counts what is already in the list, so it must
        /// be added last.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The list is typed as object because it mixes record classes that share no common
            // type in this code.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// The order of these calls fixes both the order of lots in the file and their lot numbers.
        /// Moving a call renumbers every lot after it. Each call adds nothing when the account has
        /// no payment of its kinds.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // A and B lots come first: credits, DOC, TED and cheque, then orders at disposal. For
            // example, an account with one TED and one boleto payment gets lot 1 for the TED and
            // lot 2 for the boleto.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);

            // Boleto lots use segment J (with an optional J52), while utility bill lots use
            // segment O.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);

            // Barcode taxes other than FGTS get segment O only. FGTS follows and gets segment O
            // plus segment W.
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);

            // DARF without a barcode is written last, as segment N2 under a V012 header.
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Writes FGTS lots under a V012 header, with two detail records for each payment.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Only FGTS payments are taken. Every other barcode tax goes through the segment O lot
            // method.
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts
            };

            var listaDeTransacoesPorModalidade =
                FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // Returning before any header is built means no lot number is used, so later lots keep
            // a gap-free sequence.
            if (!listaDeTransacoesPorModalidade.Any()) return;

            // One lot per distinct combination of these four keys, so the same kind split by
            // payment type, boleto segment or consolidated form ends up in separate lots, each
            // with its own header and trailer.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.SegmentoDeBoleto,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            // LINQ GroupBy yields groups in the order their keys first appear in the payment list,
            // so that order sets the lot numbers within this kind.
            foreach (var transacao in listaDeLotesPorModalidade)
            {
                // The header has to be built before the details because each detail copies its
                // CodigoDoLote from it.
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersaoV012(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, transacao.Key.SegmentoDeBoleto,
                        transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                // Starts at 1 to count the lot header; the trailer adds its own one.
                var quantidadeDeRegistrosNoLote = 1;
                // Sequence numbers restart at 1 in every lot, and each detail record (O and W
                // alike) takes the next one.
                var numeroSequencialDoLote = 1;

                // The default of decimal is 0, so an empty lot would total zero. Groups from
                // GroupBy always hold at least one payment, though.
                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    // For payments p1 and p2 the records are O=1, W=2, O=3, W=4. The counter ends
                    // at 5 and the lot trailer reports 6.
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerRegistro,
                                                                    numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // Each FGTS payment yields two records, an O followed by a W, both counted in
                    // the lot but the payment value is added only once.
                    var detalheSegmentoW = ObterComposicaoFgtsGfip(headerRegistro,
                                                                    numeroSequencialDoLote, cada);



                    // The W record for a payment always comes directly after its O record, with
                    // the next sequence number.
                    listaDeRegistros.Add(detalheSegmentoW);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // The lot total adds ValorDoPagamento, not the document value that segment O
                    // carries.
                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;
                }

                // The lot number comes from the header, so header, details and trailer of one lot
                // always match.
                var trailerNoLote =
                    ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                                               quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Writes normal DARF payments as segment N2 lots, one detail record per payment.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal
            };

            var listaDeTransacoesPorModalidade =
                FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesPorModalidade.Any()) return;

            // The same four-part key as the other tax lots. A change in payment type, boleto
            // segment or consolidated form opens a new lot with its own number.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.SegmentoDeBoleto,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            foreach (var transacao in listaDeLotesPorModalidade)
            {
                // The boleto segment goes to the V012 header, where it can change the service
                // type. See ConverterParaTipoDePagamento.
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersaoV012(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, 
                        transacao.Key.SegmentoDeBoleto,
                        transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    // Three DARFs in one group get sequence numbers 1, 2 and 3. The counter ends
                    // at 4 and the trailer reports 5.
                    var detalheSegmentoN2Darf = ObterRegistroDeSegmentoN2Darf(headerRegistro, numeroSequencialDoLote, cada);
                    listaDeRegistros.Add(detalheSegmentoN2Darf);

                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;
                }

                var trailerNoLote =
                    ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                                               quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Writes utility bill lots, one segment O per payment, under a V012 header.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };

            var listaDeTransacoesPorModalidade =
                FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesPorModalidade.Any()) return;

            // Because the boleto segment is in the key, supplier bills for energy and for another
            // segment go to separate lots with different service types in their headers.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.SegmentoDeBoleto,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            foreach (var transacao in listaDeLotesPorModalidade)
            {
                // For the supplier payment type, the group's boleto segment decides between the
                // supplier and utility service codes in this header.
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersaoV012(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, transacao.Key.SegmentoDeBoleto,
                        transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerRegistro,
                                                                    numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;
                }

                var trailerNoLote =
                    ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                                               quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Maps the generic movement instruction to the bank's two-digit code. Several generic
        /// values share a code (inclusion and authorisation both give 00; de-authorisation and
        /// pending inclusion both give 09). Any unmapped value throws, aborting the whole file.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(
            EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            string resultado;

            // The code returned here fills the movement instruction of segments A, J, O and N2, so
            // an unmapped value aborts whichever of those builders is running.
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    resultado = "00";
                    break;
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    resultado = "09";
                    break;
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    resultado = "11";
                    break;
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    resultado = "09";
                    break;
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    resultado = "99";
                    break;
                default:
                    // The plain Exception type is shared with the other mapping failures in this
                    // class, so only the message says which mapping failed.
                    throw new Exception(
                        $"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Banco");
            }

            return resultado;
        }

        /// <summary>
        /// All barcode taxes except FGTS share one generator: only segment O per payment. FGTS is
        /// handled separately because it also needs segment W.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            // Ten tax kinds share this generator, but ModalidadeDePagamento is part of the
            // grouping key, so GPS and IPVA payments, for example, still end up in separate lots.
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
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

            var listaDeTransacoesPorModalidade =
                FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesPorModalidade.Any()) return;

            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.SegmentoDeBoleto,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            // Each group gets its own V012 header. All ten kinds map to the same form in
            // ConverterParaLancamento, so headers differ only in lot number and service type.
            foreach (var transacao in listaDeLotesPorModalidade)
            {
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersaoV012(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, transacao.Key.SegmentoDeBoleto,
                        transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerRegistro,
                                                                    numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;
                }

                var trailerNoLote =
                    ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                                               quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Writes boleto lots for the account's own bank and for other banks, under V040 headers.
        /// Each payment gets a segment J and, unless turned off, a segment J52.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Own-bank and third-party boletos map to different forms and are grouped by kind, so
            // they never share a lot.
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
                        {
                            EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                            EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
                        };

            var listaDeTransacoesPorModalidade =
                FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No lot header is built when there are no boleto payments, so no lot number is used.
            if (!listaDeTransacoesPorModalidade.Any()) return;

            // Unlike the tax lots, boleto segment is not part of the key here, since the V040
            // header does not take it.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            // Lot numbers for boleto lots continue after any A and B lots written before them.
            foreach (var transacao in listaDeLotesPorModalidade)
            {
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersaoV040(transacao.Key.ModalidadeDePagamento,
                                                        transacao.Key.TipoDePagamento,
                                                        transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    // Payments p1 with a J52 and p2 without one give J=1, J52=2, J=3. The counter
                    // ends at 4 and the trailer reports 5.
                    var detalheSegmentoJ = ObterRegistroDeSegmentoJ(headerRegistro,
                                                                    numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoJ);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;

                    // When the J52 is skipped the sequence number is not consumed, so the next J
                    // follows directly. The payment value was already summed above, so skipping
                    // changes only the record count.
                    if (cada.NaoGerarSegmentoJ52) continue;

                    // J52 takes its sequence number and lot from the J it follows (J number + 1),
                    // which matches numeroSequencialDoLote after the increment above. The two must
                    // stay in step.
                    var detalheSegmentoJ2 = ObterRegistroJ52(cada, detalheSegmentoJ);
                    // The J52 goes into the list right after its J, so the order in the list
                    // matches the sequence numbers.
                    listaDeRegistros.Add(detalheSegmentoJ2);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                // Only the J records add to the lot total. J52 records add to the record count
                // only.
                var trailerNoLote =
                    ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                        quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Builds the boleto lot header. The service type is derived with UsoExclusivoDoBanco as
        /// the segment, so the supplier type stays supplier here whatever the boletos' segments
        /// are.
        /// </summary>
        private BancoSergipe240HeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento,
                                                                                    EnumTipoDePagamentoGenerico tipoDePagamento,
                                                                                    EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The account's agency, account and check digits are sent as separate fields, each
            // with symbols removed. CnpjCpf uses the null-conditional operator, so a missing
            // registration gives null.
            var registro =
                new BancoSergipe240HeaderDoLoteV040
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                    TipoDeOperacao = "C",
                    TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento,
                                                                EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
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
                    Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                    Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                    CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
                };

            return registro;
        }

        /// <summary>
        /// Returns the J52 as object. Its lot number, its movement code and its sequence number (J
        /// number plus one) all come from the J it follows, so the J must be built first.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
                                        BancoSergipe240SegmentoJ detalheSegmentoJ)
        {
            // The payer fields come from the account holder. Beneficiary and drawer fields come
            // from the payment, through the helpers below.
            var registro = new BancoSergipe240SegmentoJ52
                           {
                               CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                               CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                               NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                               CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                               TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                               NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                               NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                               TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                               NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                               NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                               TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                               NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                               NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
                           };

            return registro;
        }

        /// <summary>
        /// For third-party beneficiaries the third-party name is used unless blank, then the
        /// payee's name.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // The name is trimmed before the blank check, so a third-party name made only of
            // spaces also falls back to the payee's name.
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) 
                             ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo() 
                             : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                       : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// The drawer is only filled for third-party beneficiaries; 0 marks no drawer.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // For third-party beneficiaries the drawer is the payee, so the payee's registration
            // type is sent here. A payee type other than CPF or CNPJ throws in
            // ObterTipoDeInscricao.
            var tipoDeInscricao = transacaoDePagamento.BeneficiarioTerceiro
                                      ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                                      : 0;

            return tipoDeInscricao;
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Uppercasing happens here before accent removal, while the beneficiary name removes
            // accents first.
            return !transacaoDePagamento.BeneficiarioTerceiro
                       ? null
                       : transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();
        }

        /// <summary>
        /// CPF is padded to 11 digits and then right-padded with spaces to 14; CNPJ is padded to 15
        /// digits. Example: CPF "123.456.789-01" gives "12345678901" followed by three spaces.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A non-third-party payment gets null. Otherwise the payee's CPF, or any type other
            // than CNPJ, is zero-padded to 11 and space-padded to 14, and a CNPJ is zero-padded to
            // 15.
            return !transacaoDePagamento.BeneficiarioTerceiro ? null :
                transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Segments B and J52 both use this, so the registration type always agrees with
            // whichever registration is chosen for the beneficiary.
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                       : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Used by segment B. Unlike the J52 helpers it only strips symbols and does not pad,
            // so the record layout has to handle the length.
            return !transacaoDePagamento.BeneficiarioTerceiro
                       ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                       : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// A filled third-party registration takes precedence over the payee's, regardless of
        /// BeneficiarioTerceiro; padding follows the same CPF/CNPJ rule as the drawer.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Example: a third-party CNPJ "12.345.678/0001-90" has its symbols removed to 14
            // digits and is zero-padded to "012345678000190".
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro !=
                EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().PadLeft(15, '0');
            }
            else
            {
                // With no third-party registration, the payee's registration is used with the same
                // CPF and CNPJ padding.
                return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                           : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
            }
        }

        /// <summary>
        /// Builds one boleto detail. Discount and abatement are sent as one sum, and fine and
        /// interest as another. For example, 5 + 2 gives 7 and 3 + 1.5 gives 4.5.
        /// </summary>
        private BancoSergipe240SegmentoJ ObterRegistroDeSegmentoJ(BancoSergipe240HeaderDoLoteV040 headerDoLote,
                                                                int numeroSequencialDoLote,
                                                                TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoJ
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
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

        /// <summary>
        /// Builds the FGTS supplement that follows each O record. The company registration is
        /// copied from the lot header, so the two always match. The usage indicator is turned into
        /// an int and then into a string.
        /// </summary>
        private BancoSergipe240SegmentoW ObterComposicaoFgtsGfip(BancoSergipe240HeaderDoLoteV012 headerDoLote,
                                                                     int numeroSequencialDoLote,
                                                                     TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoW
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoBancoSergipe.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoBancoSergipe.EmpresaBancoNaoValida.To<int>().ToString()
            };

        /// <summary>
        /// Writes credit, savings, DOC, TED, cheque, salary card and settlement order lots under
        /// the header built by ObterRegistroHeaderDoLoteVersao046. Each payment gets a segment A
        /// and, unless turned off, a segment B.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // CreditoEmContaRealTime maps to the same form as CreditoEmContaCorrente, but it is a
            // different kind in the grouping key, so the two end up in separate lots.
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

            var listaDeTransacoesPorModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!listaDeTransacoesPorModalidade.Any()) return;

            // The boleto segment is not part of the key because this header always derives its
            // service type with UsoExclusivoDoBanco.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            foreach (var transacao in listaDeLotesPorModalidade)
            {
                // The header's lot number is used by every A and B record of the group and by its
                // trailer.
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersao046(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    // Payments p1 with a B and p2 without one give A=1, B=2, A=3. The counter ends
                    // at 4 and the trailer reports 5.
                    var detalheSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerRegistro,
                        numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoA);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;

                    // Segment B is optional per payment; when skipped, the next A takes the
                    // sequence number B would have used.
                    if (cada.NaoGerarSegmentoB) continue;

                    // Segment B takes the current sequence number, which is the A's number plus
                    // one after the increment above.
                    var detalheSegmentoB = ObterRegistroDeSegmentoB(headerRegistro, numeroSequencialDoLote, cada);
                    listaDeRegistros.Add(detalheSegmentoB);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerNoLote = ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                    quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Writes orders at disposal in the same A and B pattern as credits, but without the
        /// favoured bank and account fields in segment A.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
                                          {
                                              EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
                                          };

            var listaDeTransacoesPorModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!listaDeTransacoesPorModalidade.Any()) return;

            // Only one kind is selected here, so groups differ only by payment type and
            // consolidated form.
            var listaDeLotesPorModalidade = listaDeTransacoesPorModalidade
                .GroupBy(c =>
                         new
                         {
                             c.ModalidadeDePagamento,
                             c.TipoDePagamento,
                             c.FormaDePagamentoBancoPadraoConsolidado
                         }).ToList();

            foreach (var transacao in listaDeLotesPorModalidade)
            {
                var headerRegistro =
                    ObterRegistroHeaderDoLoteVersao046(transacao.Key.ModalidadeDePagamento,
                        transacao.Key.TipoDePagamento, transacao.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerRegistro);

                var quantidadeDeRegistrosNoLote = 1;
                var numeroSequencialDoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;
                var transacoes = transacao.ToList();
                foreach (var cada in transacoes)
                {
                    // This A builder leaves out the favoured bank, agency and account, and sets
                    // every other field the same way as the credit builder.
                    var detalheSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerRegistro,
                        numeroSequencialDoLote, cada);

                    listaDeRegistros.Add(detalheSegmentoA);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += cada.ValorDoPagamento;

                    if (cada.NaoGerarSegmentoB) continue;

                    var detalheSegmentoB = ObterRegistroDeSegmentoB(headerRegistro, numeroSequencialDoLote, cada);
                    listaDeRegistros.Add(detalheSegmentoB);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerNoLote = ObterRegistroTrailerDoLote(headerRegistro.CodigoDoLote,
                    quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);

                listaDeRegistros.Add(trailerNoLote);
            }
        }

        /// <summary>
        /// Only supplier payments look at the boleto segment: energy/gas, telecom and sanitation
        /// become utility payments. Callers that have no segment pass UsoExclusivoDoBanco, which is
        /// not in the list and so keeps suppliers as suppliers. Unknown payment types fall back to
        /// suppliers rather than failing.
        /// </summary>
        private EnumTipoDeServico
            ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
                                         EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            // The list is rebuilt on every call and only matters for the supplier payment type.
            var enumSegmetosEmpresa =
                new List<EnumSegmentoDeBoletoGenerico>
                {
                    EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                    EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                    EnumSegmentoDeBoletoGenerico.Saneamento
                };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    // Example: a supplier payment with EnergiaEletricaEGas gives the utility
                    // service type, while the same payment with UsoExclusivoDoBanco stays
                    // supplier.
                    return enumSegmetosEmpresa.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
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
        /// The lot trailer total adds one for the trailer itself. Callers start their counter at 1
        /// for the lot header, so a lot with three detail records passes 4 and the trailer reports
        /// 5.
        /// </summary>
        private BancoSergipe240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico,
                                                                       int quantidadeRegistrosNoLote,
                                                                       decimal somatorioDeRegistrosDoLote) =>
            new BancoSergipe240TrailerDoLote
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

        /// <summary>
        /// The address, city, postal code and state all come from the payee (Cedente), even when
        /// the beneficiary registration is a third party's.
        /// </summary>
        private BancoSergipe240SegmentoB ObterRegistroDeSegmentoB(BancoSergipe240HeaderDoLoteV045 headerDoLote,
                                                                int numeroSequencialDoLote,
                                                                TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoB
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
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
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento
            };

        /// <summary>
        /// The favoured account number and its digit are joined with no separator, for example
        /// "12345" and "6" give "123456". Clearing house, DOC purpose, TED purpose and
        /// complementary purpose each call ConverterParaLancamento again on the payment.
        /// </summary>
        private BancoSergipe240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoSergipe240HeaderDoLoteV045 headerDoLote,
                                                                                    int numeroSequencialDoLote,
                                                                                    TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoA
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecidoComDigito =
                   transacaoDePagamento.ContaFavorecido.NumeroDaConta + transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.RemovaEspacos(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };

        /// <summary>
        /// Sets the same movement, value, clearing house and purpose fields as the credit builder,
        /// but leaves the favoured account fields unset.
        /// </summary>
        private BancoSergipe240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(BancoSergipe240HeaderDoLoteV045 headerDoLote,
                                                                                    int numeroSequencialDoLote,
                                                                                    TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoA
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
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

        /// <summary>
        /// Takes the part after the first hyphen, cut to TamanhoFinalidadeComplementar characters;
        /// empty when there is no hyphen. Example: "12345-AB" gives "AB", "12345-ABC" gives "AB",
        /// "12345" gives "".
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // Unlike the DOC and TED purposes, this runs for every segment A whatever the form, so
            // the purpose text has to be non-null for every A payment or Split throws.
            var codigoFinalidadeComplementar = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                          .Split(CaractereHifen);
            // Only the second piece is used, so "1-AB-C" gives "AB". The decimal.One comparison
            // means the same as more than one piece.
            var finalidadeComplementar = codigoFinalidadeComplementar.Length > decimal.One
                                             ? codigoFinalidadeComplementar[1].Length > 2
                                                   ? codigoFinalidadeComplementar[1].Substring(0,
                                                         TamanhoFinalidadeComplementar)
                                                   : codigoFinalidadeComplementar[1]
                                             : string.Empty;

            return finalidadeComplementar;
        }

        /// <summary>
        /// Only TED forms carry a TED purpose; every other form leaves it empty. An all-digit value
        /// is used as is, cut to TamanhoFinalidadeLayout (5) characters. Otherwise the text must be
        /// "digits-description" and the digit part before the first hyphen is used. Example: "10"
        /// gives "10", "00010-Salario" gives "00010". "Salario" alone throws.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The form is worked out again from the payment itself rather than taken from the lot
            // header. An unmapped kind throws here too.
            var lancamento = ConverterParaLancamento
            (
                transacaoDePagamento.ModalidadeDePagamento,
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado
            );

            if (lancamento != EnumFormaDePagamento.TedOutroTitular
             && lancamento != EnumFormaDePagamento.TedMesmoTitutlar) return string.Empty;

            // An all-digit text needs no hyphen. For example, "123456" is cut to "12345".
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                    .EhSomenteNumeros())
            {
                var stringSubstring = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
                var finalidadeTed = stringSubstring.Length > TamanhoFinalidadeLayout
                                        ? stringSubstring.Substring(0, TamanhoFinalidadeLayout)
                                        : stringSubstring;

                return finalidadeTed;
            }
            else
            {
                // Every hyphen splits the text, but only the first piece is checked and used.
                var codigoFinalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                              .Split(CaractereHifen);

                // No hyphen means the value is neither all digits nor code-plus-description, so
                // the file cannot carry it.
                if (codigoFinalidadeTed.Length <= decimal.One)
                {
                    throw new Exception($"Finalidade " +
                                        $"[{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento " +
                                        $"[{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }

                // A text such as "Salario-10" has a hyphen but a non-digit first piece, so it also
                // throws.
                if (!codigoFinalidadeTed[0].EhSomenteNumeros())
                {
                    throw new Exception($"Finalidade " +
                                        $"[{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento " +
                                        $"[{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }

                // For example, "0000010-Salario" gives the first piece "0000010", which is cut to
                // "00000".
                var stringSubstring = codigoFinalidadeTed[0];
                var finalidadeTed = stringSubstring.Length > TamanhoFinalidadeLayout
                                                      ? stringSubstring.Substring(0, TamanhoFinalidadeLayout)
                                                      : stringSubstring;

                return finalidadeTed;
            }
        }

        /// <summary>
        /// Same rules as the TED purpose, but applied only to the DOC form DocD.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // The DOC purpose is filled only for the DocD form, so DocCompe payments, which map to
            // TransferenciasOutrosBancos, leave it empty.
            var lancamento = ConverterParaLancamento
            (
                transacaoDePagamento.ModalidadeDePagamento,
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado
            );

            if (lancamento != EnumFormaDePagamento.DocD) return string.Empty;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                    .EhSomenteNumeros())
            {
                var stringSubstring = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
                var finalidadeDoc = stringSubstring.Length > TamanhoFinalidadeLayout
                                        ? stringSubstring.Substring(0, TamanhoFinalidadeLayout)
                                        : stringSubstring;
                return finalidadeDoc;
            }
            else
            {
                // As with TED, the text must be digits, or digits followed by a hyphen and a
                // description. Any other text throws with the payment's SeuNumero in the message.
                var codigoFinalidadeDoc = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                              .Split(CaractereHifen);

                if (codigoFinalidadeDoc.Length <= decimal.One)
                {
                    throw new Exception($"Finalidade " +
                                        $"[{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento " +
                                        $"[{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }

                if (!codigoFinalidadeDoc[0].EhSomenteNumeros())
                {
                    throw new Exception($"Finalidade " +
                                        $"[{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento " +
                                        $"[{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }

                var finalidadeDoc = codigoFinalidadeDoc[0].Length > TamanhoFinalidadeLayout
                                        ? codigoFinalidadeDoc[0].Substring(0, TamanhoFinalidadeLayout)
                                        : codigoFinalidadeDoc[0];

                return finalidadeDoc;
            }
        }

        /// <summary>
        /// Clearing house code sent only for DOC and TED; other forms leave it empty.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The form is derived again from the payment's kind and consolidated form, so it is
            // the same value that FinalidadeDoc and FinalidadeTed test.
            var lancamento = ConverterParaLancamento
                (
                    transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado
                );

            // Both DOC-type forms share one code and both TED forms share another. Credits,
            // cheques and orders get an empty string.
            switch (lancamento)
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
        /// Builds one barcode detail for utility bills, FGTS and other taxes. ValorAPagar takes the
        /// document value, while the calling lot method adds ValorDoPagamento to the lot total.
        /// </summary>
        private BancoSergipe240SegmentoO ObterRegistroDeSegmentoO(BancoSergipe240HeaderDoLoteV012 headerDoLote,
                                                                int numeroSequencialDoLote,
                                                                TransacaoDePagamento transacaoDePagamento) =>
            new BancoSergipe240SegmentoO
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero
            };

        /// <summary>
        /// Builds a DARF detail without a barcode. The company registration and taxpayer name come
        /// from the account holder, the tax code is fixed to normal DARF, and interest is taken
        /// from ValorDaMora.
        /// </summary>
        private BancoSergipe240SegmentoN2Darf ObterRegistroDeSegmentoN2Darf(BancoSergipe240HeaderDoLoteV012 headerDoLote,
                                                                            int numeroSequencialDoLote,
                                                                            TransacaoDePagamento transacaoDePagamento)
        {
            var registro =
                new BancoSergipe240SegmentoN2Darf
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = headerDoLote.CodigoDoLote,
                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                    CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    DataDoPagamento = transacaoDePagamento.DataDePagamento,
                    NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                    CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                    TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                    PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                    NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                    DataVencimento = transacaoDePagamento.DataDeVencimento,
                    Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                    Tributo = EnumTributoBancoSergipe.TributoDarfNormal.To<int>(),
                    ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                    ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                    ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                    ValorDeJuros = transacaoDePagamento.ValorDaMora
                };

            return registro;
        }

        /// <summary>
        /// Generic movement types map to 0, 5 or 9; anything else throws and stops generation.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // Alteration maps to 5, exclusion to 9 and inclusion to 0. The result fills
            // TipoDeMovimento in segments A, J, O and N2, and the J52 copies it from its J.
            int numeroTipoDeMovimento;

            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    numeroTipoDeMovimento = 5;
                    break;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    numeroTipoDeMovimento = 9;
                    break;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    numeroTipoDeMovimento = 0;
                    break;
                default:
                    throw new Exception(
                        $"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco");
            }

            return numeroTipoDeMovimento;
        }

        /// <summary>
        /// Builds the tax and utility lot header. Unlike the V040 header, it passes the group's
        /// boleto segment to ConverterParaTipoDePagamento, so the service type can change to
        /// utilities.
        /// </summary>
        private BancoSergipe240HeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                                                    EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
                                                                                    EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico,
                                                                                    EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registro =
                new BancoSergipe240HeaderDoLoteV012
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                    TipoDeOperacao = "C",
                    TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico,
                                                                segmentoDeBoletoGenerico).To<int>(),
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
                    CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
                };

            return registro;
        }

        /// <summary>
        /// The convenant code is padded with zeros to 6 here, unlike the V012 and V040 headers,
        /// which send it unchanged.
        /// </summary>
        private BancoSergipe240HeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao046(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                                                EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
                                                                                EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The agency digit and the combined agency-and-account digit are used as given. The
            // account number has symbols removed and is joined to its digit with spaces removed.
            // Example: convenant " 1234 " gives "001234", while one of seven characters stays
            // seven characters long.
            var registro = new BancoSergipe240HeaderDoLoteV045
                           {
                               CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                               CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                               TipoDeOperacao = "C",
                               TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico,
                                                                EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                               FormaDePagamento =
                                   ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                               TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                               NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                               Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                               DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                               ContaComDigito = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos() + ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaEspacos(),
                               DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                               NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                               EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                               Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                               Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                               Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                               Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                               Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                               CodigoDoConvenio = ContaCorrente.NumeroDoConvenio.Trim().PadLeft(6, '0')
                           };

            return registro;
        }

        /// <summary>
        /// Maps each payment kind to the bank's launch form. TED CIP and TED STR both depend on the
        /// consolidated form: only TedOutraTitularidade gives the other-holder TED; any other
        /// value, including unset, is treated as same holder. Kinds not listed throw, so a new kind
        /// must be added here before it can be filtered into a lot.
        /// </summary>
        private EnumFormaDePagamento?
            ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                    EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The result is nullable, but every case either returns a value or throws, so callers
            // that use .To<int>() never get null from here.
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
                    // Example: a TED CIP payment with TedOutraTitularidade gives TedOutroTitular,
                    // and any other consolidated form gives TedMesmoTitutlar.
                    return formaDePagamentoBancoPadraoConsolidado ==
                           EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                               ? EnumFormaDePagamento.TedOutroTitular
                               : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado ==
                           EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                               ? EnumFormaDePagamento.TedOutroTitular
                               : EnumFormaDePagamento.TedMesmoTitutlar;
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
                    throw new Exception(
                        $"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Selects the account's payments whose kind is in the given set; a payment whose kind is
        /// in no set passed by the lot methods is left out of the file.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Where keeps the account's list order, so records within a lot follow the order of
            // ListaDePagamentos.
            return ContaCorrente.ListaDePagamentos.Where
                                (c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// The file trailer is built last because it counts everything already in the list. Lot
        /// count = number of lot headers of all three header types; record count = every record in
        /// the list (file header, lot headers, details, lot trailers) plus one for this trailer
        /// itself. Example: one lot with two A+B pairs gives 1 + 1 + 4 + 1 = 7 in the list, so the
        /// trailer reports 8 records and 1 lot.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // The three header types are the only lot headers these methods add, so their total is
            // the number of lots written.
            var quantidadeLotesHeader = listaDeRegistros.OfType<BancoSergipe240HeaderDoLoteV012>().Count();
            quantidadeLotesHeader += listaDeRegistros.OfType<BancoSergipe240HeaderDoLoteV040>().Count();
            quantidadeLotesHeader += listaDeRegistros.OfType<BancoSergipe240HeaderDoLoteV045>().Count();

            // Includes the file header, so AdicioneHeader must run before this method.
            var quantidadeDetalhes = listaDeRegistros.Count;
            // Adds one for the trailer that is about to be appended.
            quantidadeDetalhes++;

            var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeLotesHeader, quantidadeDetalhes);
            listaDeRegistros.Add(registroTrailerDoArquivo);
        }

        /// <summary>
        /// The record total is sent as a string, while the lot total stays an int.
        /// </summary>
        private BancoSergipe240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes) =>
            new BancoSergipe240TrailerDoArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };

        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // Runs first in CrieListaDeRegistros, so the file header is the first record and is
            // included in the file trailer's count.
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Remittance sequence and date/time come from the account; date and hour fields take the
        /// same value.
        /// </summary>
        private BancoSergipe240HeaderArquivo ObterRegistroHeaderArquivo() =>
            new BancoSergipe240HeaderArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                NomeDoBanco = ContaCorrente.NomeDoBanco,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                ContaComDigito = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos() + ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio.Trim().PadLeft(6, '0'),
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagBradesco
            };

        /// <summary>
        /// Only CPF (1) and CNPJ (2) are accepted; any other registration type throws.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // The value is used for the company in the headers and N2, and for payees and third
            // parties in J52 and B. A payment or account with any other type stops generation.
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
