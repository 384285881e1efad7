/*
 * Builds a CNAB 240 payment remittance as an ordered list of fixed-layout record objects, which a
 * FileHelpers MultiRecordEngine then writes out. CrieListaDeRegistros adds the file header, then
 * runs seven lot builders in a fixed order, then adds the file trailer, all appending to one
 * shared list. Each builder filters the account's ListaDePagamentos by its own set of modalities
 * and groups the matches by modality, payment type and consolidated form. It then writes one lot
 * per group: a lot header, one or more detail segments per transaction, and a lot trailer carrying
 * the record count and value sums. Lot numbers come from an instance counter that every lot header
 * advances, so lots are numbered in the order they are built. The code mappings for movement,
 * instruction, inscription type and form of launch throw on values they do not handle, which
 * aborts the whole list.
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
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240
{
    /// <summary>
    /// Derives from BaseGeradorDeArquivoDeRemessa and supplies its two hooks, the engine factory
    /// and the record list. The inherited ContaCorrente provides the paying account, the holder
    /// (Sacado) and the list of payments read by every builder below.
    /// </summary>
    public class RemessaDaycovalCnab240: BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Lot-number counter shared by every lot builder. It starts at 0, so the first lot header
        /// gets 1. Nothing in this class resets it, so a second list built with the same instance
        /// continues numbering from where the first one stopped.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico = 0;

        /// <summary>
        /// Separator used in two places. The lot header cuts the sender's agency and account at the
        /// first hyphen. The DOC/TED purpose helpers split their text into a numeric code and a
        /// description.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum number of characters kept from a numeric DOC/TED purpose code. Longer numeric
        /// values are truncated to their first five characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Assigns the inherited LayoutBancario once for each instance.
        /// </summary>
        public RemessaDaycovalCnab240()
        {
            LayoutBancario = new DaycovalCnab240Layout();
        }
        /// <summary>
        /// FileHelpers' MultiRecordEngine writes several record classes into one file. Any record
        /// class that CrieListaDeRegistros puts into the list must also be registered here so the
        /// engine can handle it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(Daycoval240HeaderArquivo),
                typeof(Daycoval240TrailerDoArquivo),
                typeof(Daycoval240TrailerDoLote),
                typeof(Daycoval240HeaderDoLoteV010),
                typeof(Daycoval240SegmentoA),
                typeof(Daycoval240SegmentoB),
                typeof(Daycoval240SegmentoC),
                typeof(Daycoval240SegmentoJ),
                typeof(Daycoval240SegmentoJ52),
                typeof(Daycoval240SegmentoJB),
                typeof(Daycoval240SegmentoO),
                typeof(Daycoval240SegmentoW),
                typeof(Daycoval240SegmentoN1Gps),
                typeof(Daycoval240SegmentoN2Darf),
                typeof(Daycoval240SegmentoN3DarfSimples),
                typeof(Daycoval240SegmentoN4DarJ),
                typeof(Daycoval240SegmentoN5GareSp),
                typeof(Daycoval240SegmentoNTrailerDoLote),
                typeof(Daycoval240SegmentoZ)
            );
        }

        /// <summary>
        /// Pre-increment hands back the new value, so successive calls return 1, 2, 3 and so on.
        /// Only the lot header builder calls this, so each lot header uses up exactly one number.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            //Soma mais 1 e atribui para a variável, dessa forma é criado um numero sequencial de lote do arquivo.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Order matters. The file header goes first, all lots come next, and the file trailer goes
        /// last, because AdicioneTrailler counts every record already in the list, including its
        /// own line.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // At runtime List<dynamic> is a List<object>. That is why the lot builders can accept
            // it as List<object>, ICollection<object> or ICollection<dynamic> without any
            // conversion.
            var listaDeRegistros = new List<dynamic>();

            AdicioneHeader(listaDeRegistros);

            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        /// <summary>
        /// This call order fixes both the lot order and the lot numbers. Credit/DOC/TED lots come
        /// first, then payment orders, bank slips, utilities, barcode taxes, FGTS and finally DARF
        /// without a barcode. No modality appears in two filters, and a modality outside all seven
        /// filters is placed in no lot at all.
        /// </summary>
        private void AdicionaLoteERegistros(List<dynamic> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros); // GERA ARQUVIVO CNAB PARA PAGAMENTOS CONCESSIONARIAS
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// FGTS lot. Each transaction produces two detail records: a segment O with the barcode
        /// data and a segment W with the FGTS composition. Both records carry the same sequence
        /// number.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts,
            };

            List<TransacaoDePagamento> transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // When the filter finds nothing, no lot header is written, so no lot number is used up
            // and later lots keep consecutive numbers.
            if (!transacoesDePagamento.Any()) return;

            // LINQ GroupBy keeps groups in the order their first member appears in
            // ListaDePagamentos, and each distinct key becomes its own lot with its own header.
            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                // gera o header do lote
                var registrosHeaderDoLoteDeTributo = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registrosHeaderDoLoteDeTributo);
                // The sequence number of details inside the lot starts at 1. The record count also
                // starts at 1, because the lot header already counts as a record of the lot.
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;
                var somaDoValorDoPagamento = 0.0m;

                var listaDeDetalheDependenteDoSegundoHeader = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in listaDeDetalheDependenteDoSegundoHeader)
                {

                    var registroDetalheDoSegundoDetalheSegmentoJ = ObterRegistroDeSegmentoO(registrosHeaderDoLoteDeTributo, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoSegundoDetalheSegmentoJ);
                    quantidadeDeRegistros++;

                    var registroSegmentoWFgts = ObterComposicaoFgtsGfip(registrosHeaderDoLoteDeTributo, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoWFgts);
                    quantidadeDeRegistros++;

                    // The sequence advances once per transaction, after both segments are written,
                    // so the O and W of the first transaction both carry 1. With two transactions
                    // the count ends at 5 (the header plus four details), and the trailer reports
                    // 6.
                    numeroSequencialDoLote++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer reuses the header's CodigoDoLote, so the header, the details and the
                // trailer of a group all share one lot number.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registrosHeaderDoLoteDeTributo.CodigoDoLote, quantidadeDeRegistros, somaDoValorDoPagamento);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// DARF without a barcode. Each transaction produces one N2 segment. The lot closes with
        /// the tax-specific N trailer, which holds separate totals for payment, principal, interest
        /// and fine.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal,
            };

            List<TransacaoDePagamento> transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            // SegmentoDeBoleto is also part of the key here. DARFs that differ only in that field
            // therefore go into separate lots, and each of those lots gets an identical header,
            // because the header builder does not use the segment.
            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.SegmentoDeBoleto,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                // gera o header do lote
                var registrosHeaderDoLoteDeTributo = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registrosHeaderDoLoteDeTributo);
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;
                var somaDoValorDoPagamento = 0.0m;
                // Principal, interest and fine are summed per lot, next to the payment value, so
                // they can feed the N trailer.
                var somaDoValorPrincipal = 0.0m;
                var somaDoValorDeJuros = 0.0m;
                var somaDoValorDeMulta = 0.0m;

                var listaDeDetalheDependenteDoSegundoHeader = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in listaDeDetalheDependenteDoSegundoHeader)
                {

                    var registroDetalheSegmentoN2DarfNormal = ObterRegistroDeSegmentoN2Darf(registrosHeaderDoLoteDeTributo, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheSegmentoN2DarfNormal);
                    quantidadeDeRegistros++;

                    numeroSequencialDoLote++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                    somaDoValorPrincipal += transacaoDePagamento.ValorPrincipal;
                    somaDoValorDeJuros += transacaoDePagamento.ValorDaMora;
                    somaDoValorDeMulta += transacaoDePagamento.ValorDaMulta;
                }

                // By argument position, the fine (multa) sum goes to the other-entities total and
                // the interest (mora) sum goes to the monetary-update total. For example, two
                // DARFs with fines of 1.00 and 2.00 and interest of 0.50 each give totals of 3.00
                // and 1.00.
                var registroTrailerDoLote = ObterRegistroTrailerDoLoteTributos(registrosHeaderDoLoteDeTributo.CodigoDoLote, quantidadeDeRegistros, somaDoValorDoPagamento, somaDoValorDeMulta, somaDoValorDeJuros, somaDoValorPrincipal);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// The count is raised by 1 so it includes this trailer line. The bank code here is the
        /// literal "707", not ContaCorrente.CodigoDoBanco.
        /// </summary>
        private Daycoval240SegmentoNTrailerDoLote ObterRegistroTrailerDoLoteTributos(int codigoDoLote, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote, decimal somatorioDeValorOutraEntidade, decimal somatorioDeValorAtualizacaoMonetaria, decimal somatorioDeValorPrincipal)
        {
            return new Daycoval240SegmentoNTrailerDoLote
            {
                CodigoDoBanco = "707",
                CodigoDoLote = codigoDoLote,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorAtualizacaoMonetario = somatorioDeValorAtualizacaoMonetaria,
                TotalValorOutrasEnditades = somatorioDeValorOutraEntidade,
                TotalValorPagamento = somatorioDeRegistrosDoLote,
                TotalValorPrincipail = somatorioDeValorPrincipal
            };
        }

        /// <summary>
        /// Utility-bill lot. Each transaction produces one segment O, using the same counting as
        /// the barcode tax lot.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<dynamic> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };

            List<TransacaoDePagamento> transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                // gera o header do lote
                var registrosHeaderDoLoteDeTributo = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registrosHeaderDoLoteDeTributo);
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;
                var somaDoValorDoPagamento = 0.0m;

                var listaDeDetalheDependenteDoSegundoHeader = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in listaDeDetalheDependenteDoSegundoHeader)
                {

                    var registroDetalheDoSegundoDetalheSegmentoJ = ObterRegistroDeSegmentoO(registrosHeaderDoLoteDeTributo, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoSegundoDetalheSegmentoJ);
                    quantidadeDeRegistros++;

                    numeroSequencialDoLote++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registrosHeaderDoLoteDeTributo.CodigoDoLote, quantidadeDeRegistros, somaDoValorDoPagamento);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Maps the instruction code. Deauthorize and exclusion become "99". Inclusion, pending
        /// inclusion, authorize and reauthorize become "00". Any other value throws, which stops
        /// building the list. The A, J, O and N2 segments all use this mapping.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch(codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    return "00";
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");

            }
        }

        /// <summary>
        /// These ten tax modalities all share segment O and the same form of launch. Modality is
        /// part of the grouping key, though, so each tax kind still gets its own lot.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<dynamic> listaDeRegistros)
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
                EnumModalidadesDePagamentoGenerico.Ipva
            };

            List<TransacaoDePagamento> transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                // gera o header do lote
                var registrosHeaderDoLoteDeTributo = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registrosHeaderDoLoteDeTributo);

                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;
                var somaDoValorDoPagamento = 0.0m;

                var listaDeDetalheDependenteDoSegundoHeader = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in listaDeDetalheDependenteDoSegundoHeader)
                {

                    var registroDetalheDoSegundoDetalheSegmentoJ = ObterRegistroDeSegmentoO(registrosHeaderDoLoteDeTributo, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheDoSegundoDetalheSegmentoJ);
                    quantidadeDeRegistros++;

                    numeroSequencialDoLote++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registrosHeaderDoLoteDeTributo.CodigoDoLote, quantidadeDeRegistros, somaDoValorDoPagamento);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Bank-slip lot. Each transaction produces one segment J, plus a segment J52 unless
        /// NaoGerarSegmentoJ52 is set. The J52 reuses the lot and sequence number of its J.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<dynamic> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            List<TransacaoDePagamento> transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                // gera o header do lote
                var registrosHeaderDoLoteDeTitulosBancarios = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registrosHeaderDoLoteDeTitulosBancarios);
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;
                var somaDoValorDoPagamento = 0.0m;

                var listaDeDetalheDependenteDoSegundoHeader = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in listaDeDetalheDependenteDoSegundoHeader)
                {
                    var registroDetalheSegmentoJ = ObterRegistroDeSegmentoJ(registrosHeaderDoLoteDeTitulosBancarios, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheSegmentoJ);
                    quantidadeDeRegistros++;
                    // The payment value is added for every J, whether or not a J52 follows it.
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;

                    // Both branches advance the sequence by one, so sequence numbers run 1, 2, 3
                    // per transaction, and the J52 only changes the record count. With three
                    // transactions, one of them without a J52, the count is 1+3+2=6 and the
                    // trailer reports 7.
                    if (!transacaoDePagamento.NaoGerarSegmentoJ52)
                    {
                        var registroDetalheSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, registroDetalheSegmentoJ);

                        listaDeRegistros.Add(registroDetalheSegmentoJ52);
                        quantidadeDeRegistros++;
                        numeroSequencialDoLote++;
                    }
                    else
                    {
                        numeroSequencialDoLote++;
                    }
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registrosHeaderDoLoteDeTitulosBancarios.CodigoDoLote, quantidadeDeRegistros, somaDoValorDoPagamento);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Every call takes a new lot number from the counter, so calling this only to read header
        /// fields would shift the numbers of later lots. FormaDePagamento comes from
        /// ConverterParaLancamento and throws for unmapped modalities. TipoDeServico is converted
        /// with segment UsoExclusivoDoBanco, so the Fornecedores payment type always yields the
        /// Fornecedores service here.
        /// </summary>
        private Daycoval240HeaderDoLoteV010 ObterRegistroHeaderDoLoteVersaoV010(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Agency and account keep only the text before the first hyphen; "1234-5" becomes
            // "1234", and a value with no hyphen is kept whole. A null CnpjCpf becomes null
            // through the null-conditional chain. The holder's name and address fields have
            // accents and symbols removed and are uppercased.
            var headerDoLote = new Daycoval240HeaderDoLoteV010
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento,EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()?.EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.Split(CaractereHifen)[0],
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.Split(CaractereHifen)[0],
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep
                    .RemovaSimbolos()
                    .RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo(),
                Cidade = ContaCorrente.Sacado.Cidade
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf
                    .RemovaAcentos()
                    .RemovaSimbolos()
                    .EmMaisculo()

            };
            return headerDoLote;
        }

        /// <summary>
        /// Builds the J52 that follows a J. Lot and sequence are copied from that J, so the pair
        /// share one sequence number. The payer is the account holder. Beneficiary type, number and
        /// name come from the transaction through the J52 helpers. The return type is object so the
        /// record can go straight into the dynamic list.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Daycoval240SegmentoJ detalheSegmentoJ)
        {
            var registro = new Daycoval240SegmentoJ52
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro,
                CodigodeMovimentoDeRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento), 
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
            };

            return registro;
        }

        /// <summary>
        /// If BeneficiarioTerceiro is set, the type comes from TipoInscricaoTerceiro. Otherwise it
        /// comes from the Cedente. Both paths go through ObterTipoDeInscricao, which accepts only
        /// CPF or CNPJ.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            var tipoDeInscricao = transacaoDePagamento.BeneficiarioTerceiro ?
                ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) :
                ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);

            return tipoDeInscricao;
        }

        /// <summary>
        /// If the transaction has no third-party beneficiary, the Cedente's document is used, and a
        /// null CnpjCpf yields null. For a third-party beneficiary, InscricaoTerceiro is used
        /// instead. Segment B uses the result.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            var inscricao = !transacaoDePagamento.BeneficiarioTerceiro ?
                transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() :
                transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos();

            return inscricao;
        }

        /// <summary>
        /// For a third-party beneficiary whose name is null or blank after trimming, the Cedente's
        /// name is used instead. Names are trimmed, have accents removed and are uppercased.
        /// RemovaSimbolos is not applied here, unlike the names in segments A and J.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            var nomeDoBeneficiario = transacaoDePagamento.BeneficiarioTerceiro ?
                (string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()) :
                transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

            return nomeDoBeneficiario;
        }

        private string ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            var tipoInscricao = transacaoDePagamento.BeneficiarioTerceiro ?
                ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).ToString() : string.Empty;

            return tipoInscricao;
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            var nomeSacador = transacaoDePagamento.BeneficiarioTerceiro ?
                transacaoDePagamento.Cedente.Nome?.EmMaisculo()
                .RemovaAcentos() : null;

            return nomeSacador;
        }

        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            var numeroDeInscricao = transacaoDePagamento.BeneficiarioTerceiro ?
                (transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')) : null;

            return numeroDeInscricao;
        }

        /// <summary>
        /// A non-empty InscricaoTerceiro is used whether or not BeneficiarioTerceiro is set. A CNPJ
        /// is zero-padded on the left to 15 characters. Anything else is zero-padded to 11 and then
        /// space-padded on the right to 14. For example, "12345678909" becomes "12345678909"
        /// followed by three spaces, and "12345678000190" becomes "012345678000190". Padding never
        /// shortens a longer value.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro == EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?
                        .RemovaSimbolos().PadLeft(15, '0')
                    : transacaoDePagamento.InscricaoTerceiro?
                        .RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ');
            }

            // The fallback uses the Cedente's document with the same two widths, based on the
            // Cedente's inscription type. Any type other than CNPJ gets the 11-then-14 CPF shape.
            var numeroDeInscricao = transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');

            return numeroDeInscricao;
        }

        /// <summary>
        /// Segment J copies the barcode, due date, face value (ValorDoDocumento) and paid value.
        /// Discount and rebate are summed into one field, and fine and interest into the surcharge
        /// field. For example, a discount of 10 and a rebate of 5 give 15, and a fine of 2 and
        /// interest of 1.5 give 3.5.
        /// </summary>
        private Daycoval240SegmentoJ ObterRegistroDeSegmentoJ(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registro = new Daycoval240SegmentoJ
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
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

            return registro;
        }

        /// <summary>
        /// Segment W takes the inscription type and number from the lot header, so it shows the
        /// paying company. The number, already cleaned in the header, is passed through accent and
        /// symbol removal and uppercasing again. The tribute identifier is fixed to FGTS, and the
        /// receipt code comes from the transaction.
        /// </summary>
        private Daycoval240SegmentoW ObterComposicaoFgtsGfip(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registro = new Daycoval240SegmentoW
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts, 
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                IdentificacaoDoTributo = EnumTributoDaycoval.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoFebraban.EmpresaBancoNaoValida.To<int>().ToString()
            };
            return registro;
        }

        /// <summary>
        /// Credit, DOC and TED lot. Each transaction produces a segment A and, unless
        /// NaoGerarSegmentoB is set, a segment B that reuses A's sequence number.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<dynamic> listaDeRegistros)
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

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;

                var somaDoValorDoPagamento = 0.0m;
                var deTransacoesDePagamentoParaDetalheSegmentoA = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in deTransacoesDePagamentoParaDetalheSegmentoA)
                {
                    var registroDetalheSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheSegmentoA);
                    quantidadeDeRegistros++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                    // Both branches advance the sequence once per transaction. Two transactions
                    // that both have a B get sequence numbers 1 and 2, a record count of 5, and a
                    // trailer total of 6.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                    {
                        numeroSequencialDoLote++;
                    }
                    else
                    {
                        var registroDetalheSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                        listaDeRegistros.Add(registroDetalheSegmentoB);
                        quantidadeDeRegistros++;
                        numeroSequencialDoLote++;
                    }
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistros,
                    somaDoValorDoPagamento);

                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Payment-order lot. It has the same A/B structure as the credit lot, but its segment A
        /// carries no favored bank or account.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<dynamic> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesDePagamento.Any()) return;

            var registrosAgrupadosPor = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var registroAgrupado in registrosAgrupadosPor)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV010(registroAgrupado.Key.ModalidadeDePagamento, registroAgrupado.Key.TipoDePagamento, registroAgrupado.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(headerDoLote);
                var numeroSequencialDoLote = 1;
                var quantidadeDeRegistros = 1;

                var somaDoValorDoPagamento = 0.0m;
                var deTransacoesDePagamentoParaDetalheSegmentoA = registroAgrupado.ToList();
                foreach (var transacaoDePagamento in deTransacoesDePagamentoParaDetalheSegmentoA)
                {
                    var registroDetalheSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroDetalheSegmentoA);
                    quantidadeDeRegistros++;
                    somaDoValorDoPagamento += transacaoDePagamento.ValorDoPagamento;
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                    {
                        numeroSequencialDoLote++;
                    }
                    else
                    {
                        var registroDetalheSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                        listaDeRegistros.Add(registroDetalheSegmentoB);
                        quantidadeDeRegistros++;
                        numeroSequencialDoLote++;
                    }
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistros,
                    somaDoValorDoPagamento);

                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// The segment argument matters only for Fornecedores: energy/gas, telecom and sanitation
        /// segments turn it into the utilities service. Payment types without a case fall through
        /// to Fornecedores after the switch.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            var docStoTedStrList = new List<EnumSegmentoDeBoletoGenerico>()
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores: 
                    return docStoTedStrList.Contains(segmentoDeBoletoGenerico) 
                        ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes 
                        : EnumTipoDeServico.Fornecedores;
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
        /// The count is raised by 1 so it includes the trailer itself. A lot whose running count is
        /// 5 (the header plus four details) reports 6. Only the payment-value sum is carried.
        /// </summary>
        private Daycoval240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote) =>
            new Daycoval240TrailerDoLote
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote,
            };

        /// <summary>
        /// Segment B takes the favored party's address from the Cedente, and each field has accents
        /// and symbols removed and is uppercased. The inscription type and number follow the
        /// third-party choice, but the address always comes from the Cedente.
        /// </summary>
        private Daycoval240SegmentoB ObterRegistroDeSegmentoB(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new Daycoval240SegmentoB
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo()
            };

        /// <summary>
        /// The favored bank and agency/account come from ContaFavorecido. The purpose field uses
        /// the DOC helper when the consolidated form is DocTed and the TED helper otherwise. Each
        /// helper returns empty unless the transaction maps to its own form of launch.
        /// </summary>
        private Daycoval240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new Daycoval240SegmentoA()
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaEContaFavorecido = ObterAgenciaEContaDoFavorecido(transacaoDePagamento.ContaFavorecido),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeTed = transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.DocTed ? ObterFinalidadeDoc(transacaoDePagamento) : ObterFinalidadeTed(transacaoDePagamento),
                NossoNumero = transacaoDePagamento.NossoNumero,
                NumeroDocumento = transacaoDePagamento.NumeroDoDocumento
            };

        /// <summary>
        /// Formats the favored agency and account as the agency left-padded to 5, a space, the
        /// account left-padded to 12, a space, and the first character of the check digit. Values
        /// longer than these widths are not cut, except the digit.
        /// </summary>
        private string ObterAgenciaEContaDoFavorecido(IdentificacaoDaContaCorrente contaFavorecido)
        {
            // A missing account gives a single space instead of null.
            if (contaFavorecido == null) return " ";

            string agenciaEConta;

            if (contaFavorecido.CodigoDoBanco == "707")
            {
                agenciaEConta = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
                agenciaEConta += " ";
                agenciaEConta += contaFavorecido.NumeroDaConta.PadLeft(12, "0".To<char>());
                agenciaEConta += " ";
                // PadLeft(1) guarantees at least one character, so Substring(0, 1) does not throw
                // on an empty digit. A longer digit is cut to its first character.
                agenciaEConta += contaFavorecido.DigitoVerificadorDaConta.PadLeft(1, "0".To<char>()).Substring(0, 1);

                return agenciaEConta;
            }

            agenciaEConta = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
            agenciaEConta += " ";
            agenciaEConta += contaFavorecido.NumeroDaConta.PadLeft(12, "0".To<char>());
            agenciaEConta += " ";
            agenciaEConta += contaFavorecido.DigitoVerificadorDaConta.PadLeft(1, "0".To<char>()).Substring(0, 1);

            return agenciaEConta;
        }

        /// <summary>
        /// For this modality, ConverterParaLancamento yields OrdemDePagamento. That value is
        /// neither a TED form nor a DOC form, so both Camara and FinalidadeTed come out empty.
        /// </summary>
        private Daycoval240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new Daycoval240SegmentoA()
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento)
            };

        /// <summary>
        /// Returns empty unless the form of launch is one of the two TED forms. An all-numeric
        /// purpose is cut to five characters. Otherwise the text must be "code-description" with a
        /// numeric code.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDePagamentoTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (formaDePagamentoTransferencia != EnumFormaDePagamento.TedOutroTitular
                && formaDePagamentoTransferencia != EnumFormaDePagamento.TedMesmoTitutlar) return string.Empty;
            var finalidadeTransferenciaPorBanco = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // For example, "123456" becomes "12345", and "10" is returned as it is.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var finalidade = finalidadeTransferenciaPorBanco.Length > TamanhoFinalidadeLayout ? finalidadeTransferenciaPorBanco.Substring(0, TamanhoFinalidadeLayout) : finalidadeTransferenciaPorBanco;
                return finalidade;
            }

            // Only the part before the first hyphen is used: "10-Salario" splits into ["10",
            // "Salario"] and yields "10".
            var arrayFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // Text with no hyphen, such as "ABC", splits into one element and throws. The message
            // names the document by SeuNumero.
            if (arrayFinalidade.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // A non-numeric code before the hyphen, as in "A1-X", also throws, which aborts the
            // list.
            if (!arrayFinalidade[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            var finalidadeNumerica = arrayFinalidade[0].Length > TamanhoFinalidadeLayout 
                ? arrayFinalidade[0].Substring(0, TamanhoFinalidadeLayout) 
                : arrayFinalidade[0];
                
            return finalidadeNumerica;
        }

        /// <summary>
        /// Returns empty unless the form of launch is TransferenciasOutrosBancos, which only the
        /// DocCompe modality maps to. It parses the purpose the same way as the TED helper.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDePagamentoTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if (formaDePagamentoTransferencia != EnumFormaDePagamento.TransferenciasOutrosBancos)
            {
                return string.Empty;
            }

            var finalidadeTransferenciaPorBanco = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var finalidade = finalidadeTransferenciaPorBanco.Length > TamanhoFinalidadeLayout
                    ? finalidadeTransferenciaPorBanco.Substring(0, TamanhoFinalidadeLayout) : finalidadeTransferenciaPorBanco;
                return finalidade;
            }

            var arrayFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (arrayFinalidade.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!arrayFinalidade[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            var finalidadeNumerica = arrayFinalidade[0].Length > TamanhoFinalidadeLayout ? arrayFinalidade[0].Substring(0, TamanhoFinalidadeLayout) : arrayFinalidade[0];
            return finalidadeNumerica;
        }

        /// <summary>
        /// Clearing house: "700" for DOC D or a DOC to other banks, "018" for either TED, and empty for any other form.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            // Both segment A builders call this for every transaction. Own-bank credit, savings,
            // cheque and payment-order modalities map to forms outside these cases and get an
            // empty Camara.
            var formaDePagamentoTransferencia = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            switch (formaDePagamentoTransferencia)
            {
                case EnumFormaDePagamento.DocD:
                case EnumFormaDePagamento.TransferenciasOutrosBancos:
                    return "700";
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar:
                    return "018";
            }

            return string.Empty;

        }

        /// <summary>
        /// Segment O, shared by the utility, barcode-tax and FGTS lots. The barcode has symbols
        /// removed and is uppercased, and the name comes from the Cedente. ValorAPagar is filled
        /// from ValorDoDocumento, and SeuNumero is copied without cleanup.
        /// </summary>
        private Daycoval240SegmentoO ObterRegistroDeSegmentoO(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new Daycoval240SegmentoO
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                SeuNumero = transacaoDePagamento.SeuNumero
            };

        /// <summary>
        /// Segment N2 for a DARF without a barcode. The taxpayer is the account holder, not the
        /// Cedente. The tribute is fixed to DARF normal, and the period comes from DataReferencia.
        /// Principal, payment, fine and interest are written separately; the caller sums them for
        /// the N trailer.
        /// </summary>
        private Daycoval240SegmentoN2Darf ObterRegistroDeSegmentoN2Darf(Daycoval240HeaderDoLoteV010 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registro = new Daycoval240SegmentoN2Darf
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Tributo = EnumTributoDaycoval.TributoDarfNormal.To<int>().ToString(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
            };

            return registro;
        }

        /// <summary>
        /// Virtual, so a derived generator can change the mapping. Alteration becomes 5, exclusion
        /// 9 and inclusion 0. Any other movement throws.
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
        /// The return type is nullable, but every case returns a value or throws. For both TED
        /// modalities, only TedOutraTitularidade yields the other-holder TED; any other
        /// consolidated form yields the same-holder TED. Real-time credit maps the same way as
        /// ordinary current-account credit.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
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
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamento.PagamentoDeConcessionarias;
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
        /// Keeps the order of ListaDePagamentos and makes a new list on each call, so each builder
        /// groups its own copy of the matches.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// The file trailer counts lots and records from what is already in the list, so it must be
        /// added after all lots. For example, a file header plus one lot (header, A, B, trailer) is
        /// 5 entries, which gives 6 records and 1 lot.
        /// </summary>
        private void AdicioneTrailler(ICollection<dynamic> listaDeRegistros)
        {
            // Lots are counted by their header type. Every lot builder writes a
            // Daycoval240HeaderDoLoteV010, so this equals the number of lots.
            var quantidadeDeLotes = listaDeRegistros.OfType<Daycoval240HeaderDoLoteV010>().Count();
            var quantidadeDeRegistros = listaDeRegistros.Count;
            quantidadeDeRegistros++; // Aqui eu passo +1 pois esse registro tbm é um registro.
            var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeRegistros);
            listaDeRegistros.Add(registroTrailerDoArquivo);
        }

        /// <summary>
        /// The parameter receives the full record count, including headers and trailers, and it is
        /// stored as a string.
        /// </summary>
        private Daycoval240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes) => new Daycoval240TrailerDoArquivo
        {
            CodigoDoBanco = ContaCorrente.CodigoDoBanco,
            TotalDaQuantidadeDeLotes = quantidadeDeLotes,
            TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString(),
        };

        private void AdicioneHeader(ICollection<dynamic> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// The bank code is the literal "707". Agency, account and digit have symbols and spaces
        /// stripped instead of being cut at the hyphen as in the lot header. The date and time
        /// fields both come from the same DataEHoraDaRemessa value.
        /// </summary>
        private Daycoval240HeaderArquivo ObterRegistroHeaderArquivo() => new Daycoval240HeaderArquivo
        {
            CodigoDoBanco = "707",
            NomeDoBanco = ContaCorrente.NomeDoBanco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
            TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
            NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
            Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
            Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
            DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
            NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
            CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
            DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
            HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa
        };

        /// <summary>
        /// CPF maps to 1 and CNPJ to 2. Any other type throws ArgumentOutOfRangeException, which
        /// stops the whole file, because the headers, J52 and N2 all pass through this method.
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
