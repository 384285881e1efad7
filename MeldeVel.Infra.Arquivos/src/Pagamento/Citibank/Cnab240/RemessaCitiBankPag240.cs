/*
 * Builds the ordered list of records for a Citibank CNAB 240 payment remittance, and the
 * FileHelpers MultiRecordEngine that writes them. CrieListaDeRegistros adds one file header, then
 * runs ten lot builders in a fixed order. Each builder selects payments from
 * ContaCorrente.ListaDePagamentos by modality, groups them, and writes a lot header, its detail
 * segments and a lot trailer for each group. Both lot header layouts draw their numbers from one
 * counter field, so lot numbers form a single rising sequence across the whole file. The file
 * trailer is built last, by counting the lot headers and records already in the list, so nothing
 * may be appended after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using Header = MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.CitiBankPag240HeaderDoLoteV46;
using Trailler = MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.CitiBankPag240TrailerDoLote;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    /// <summary>
    /// Every lot builder follows the same skeleton. It filters, returns early when nothing matches,
    /// and groups the payments. Then, for each group, it builds the header, loops over the payments
    /// building segments while counting records and summing amounts, and closes with a trailer. The
    /// builders differ in the header layout, in how many segments each payment produces, and in
    /// which amount they add to the lot total. The V46 header is used for the A/B and J lots, and
    /// the V12 header for the O, O/W and N lots.
    /// </summary>
    public class RemessaCitiBankPag240 : BaseGeradorDeArquivoDeRemessa
    {

        /// <summary>
        /// Holds the last lot number issued. It starts at the default 0 and is changed only by
        /// ObterProximoNumeroDeLoteDeServico. Both header builders call that method, so V46 and V12
        /// lots share one numbering.
        /// </summary>
        int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// The layout object is assigned to the inherited LayoutBancario property at construction,
        /// before any engine or record list is built.
        /// </summary>
        public RemessaCitiBankPag240() => LayoutBancario = new CitiBankPag240Layout();

        /// <summary>
        /// Every record class that CrieListaDeRegistros can put into the list is registered here.
        /// MultiRecordEngine writes each object using the field layout of that object's own class,
        /// so a new segment type must be added to this constructor call as well as built below. The
        /// aliases Header and Trailler stand for the V46 lot header and for the lot trailer that
        /// closes the A, B and J lots.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var mre = new MultiRecordEngine
                          (
                              typeof(CitiBankPag240HeaderArquivo),
                              typeof(Header),
                              typeof(CitiBankPag240TrailerDoArquivo),
                              typeof(Trailler),
                              typeof(CitiBankPag240SegmentoA),
                              typeof(CitiBankPag240SegmentoB),
                              typeof(CitiBankPag240SegmentoBPix),
                              typeof(CitiBankPag240SegmentoJ),
                              typeof(CitiBankPag240SegmentoJ52),
                              typeof(CitiBankPag240SegmentoJ52Pix),
                              typeof(CitiBankPag240HeaderDoLoteV12),
                              typeof(CitiBankPag240SegmentoN1),
                              typeof(CitiBankPag240SegmentoN2),
                              typeof(CitiBankPag240SegmentoN4),
                              typeof(CitiBankPag240SegmentoO),
                              typeof(CitiBankPag240SegmentoW),
                              typeof(CitiBankPag240SegmentoZ),
                              typeof(CitiBankPag240TrailerDoLoteV12)
                          );
            return mre;
        }

        /// <summary>
        /// The list is typed as object because it mixes header, segment and trailer classes, and
        /// the engine picks each record's layout from its runtime type. The three steps must run in
        /// this order, because the trailer step counts what the first two added.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var registros = new List<object>();
            // When there are no payments at all, the lot step adds nothing. The file then holds
            // only this header and the trailer, which reports 0 lots and 2 records.
            AdicioneHeader(registros);
            // The lot builders run here, between the file header and the file trailer. They share
            // the lot counter and append directly to this same list.
            AdicionaLoteERegistros(registros);
            // This must be the last step. The trailer counts the list as it stands, so records
            // added after it would not be counted.
            AdicioneTrailler(registros);
            return registros;
        }

        /// <summary>
        /// The file header is added first, so it is element 0 of the list and is included in the
        /// record count taken by AdicioneTrailler.
        /// </summary>
        void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Holder data comes from ContaCorrente.Sacado and account data from
        /// ContaCorrente.NumeroDaConta. The inscription type goes through ObterTipoDeInscricao, so
        /// a holder that is neither CPF nor CNPJ throws ArgumentOutOfRangeException before any lot
        /// is built. DataEHoraDaRemessa feeds two fields: the date is passed as a value, and the
        /// time is passed through ConverteDataParaString with the pattern HHmmss.
        /// </summary>
        CitiBankPag240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            // NomeDoCliente has accents removed before symbols, the reverse of the V46 lot header,
            // which removes symbols first. Unlike the lot headers, the file header name is not
            // upper-cased.
            var headerArquivo = new CitiBankPag240HeaderArquivo
                                    {
                                        NomeDoBanco = "CITIBANK",
                                        TipoDeInscricaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                        NumeroDeInscricaoDoCliente = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                                        AgenciaDoCliente = ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                                        ContaDoCliente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                        NomeDoCliente = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos(),
                                        CodigoDoArquivo = EnumTipoDeArquivo.Remessa.To<int>(),
                                        DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                                        HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("HHmmss"),
                                        NumeroRemessa = ContaCorrente.NumeroDaRemessa,
                                    };
            return headerArquivo;
        }

        /// <summary>
        /// Each builder below filters ContaCorrente.ListaDePagamentos on its own. The selected
        /// modality sets do not overlap. The two builders that share
        /// PagamentoDeTributosSemCodigoDeBarrasEFgts split it by consolidated form, so no payment
        /// is written twice. A payment whose modality no builder selects, or whose form neither of
        /// those two builders accepts, is not written at all.
        /// </summary>
        void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // The order of these calls fixes the order of the lots in the file and the lot numbers
            // each one receives. Reordering them renumbers every lot.
            AdicionaLoteERegistrosPagamentoCreditoChequeDocTed(listaDeRegistros);
            // Pix transfer lots come right after the TED, DOC, credit and cheque lots, so their
            // numbers start where those end. With two credit lots, for example, the first Pix lot
            // is number 3.
            AdicioneLoteERegistrosPagamentoContaCorrentePix(listaDeRegistros);
            AdicionaLoteERegistrosPagamentoDeBoletos(listaDeRegistros);
            // Utility lots are numbered after the boleto lots and before the barcode tax lots,
            // even though both use the same O-only lot shape.
            AdicionaLoteERegistrosPagamentoDeConcessionarias(listaDeRegistros);
            AdicionaLoteERegistrosPagamentoDeTributosComCodigoDeBarras(listaDeRegistros);
            AdicionaLoteERegistrosPagamentoDeTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistroTributosSemCodigoDeBarrasGps(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
            AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(listaDeRegistros);
            // QR code lots are added last, so they carry the highest lot numbers in the file.
            AdicioneLoteERegistrosPixQrCode(listaDeRegistros);
        }

        private void AdicioneLoteERegistrosPixQrCode(List<object> listaDeRegistros)
        {
            // Both QR code modalities go into lots of segment J followed by a J52 carrying the key
            // and TxId. The lot header is the 46 layout.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco, EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco };
            // ConverterParaLancamento maps both QR code modalities to the same launch form,
            // PixQrCode. The FormaLancamento of a QR code lot therefore does not show which of the
            // two modalities it holds.
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // If there are no matching payments, no lot header or trailer is written, so no lot
            // number is used.
            if (!transacoes.Any()) return;

            // GroupBy on an anonymous type compares all four members by value, so each distinct
            // combination becomes one lot. The Select keeps only the key and drops the grouped
            // payments, which is why they are looked up again below. Finalidade is part of the key
            // but not of the header, so two groups that differ only in Finalidade produce two lots
            // with identical header fields and consecutive numbers.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FinalidadeDocTedTransferenciaPorBanco,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                 })
                                               .Select(x => new { x.Key.ModalidadeDePagamento, x.Key.TipoDePagamento, x.Key.FinalidadeDocTedTransferenciaPorBanco, x.Key.FormaDePagamentoBancoPadraoConsolidado });

            // gruposDeTransacoes is a lazy query over the filtered list. GroupBy yields keys in
            // the order in which their first payment appears, so lot order follows
            // ListaDePagamentos.
            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                // Building the header takes the next lot number. Its LoteServico is then copied
                // into every J of this lot and, through the J, into every J52 and the trailer, so
                // the header must exist before any segment.
                var registroHeaderLote = ObterRegistroHeaderDoLoteVersao46(grupoDeTransacao.ModalidadeDePagamento, grupoDeTransacao.TipoDePagamento, grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                
                // The detail list for each header is taken from the filtered list by modality and
                // payment type.
                var transacoesDePagamento = transacoes.Where(x => x.ModalidadeDePagamento == grupoDeTransacao.ModalidadeDePagamento
                                                                  && x.TipoDePagamento == grupoDeTransacao.TipoDePagamento
                                                                  && Equals(x.FinalidadeDocTedTransferenciaPorBanco, grupoDeTransacao.FinalidadeDocTedTransferenciaPorBanco)
                                                                  && x.FormaDePagamentoBancoPadraoConsolidado == grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado).ToList();
                // Both counters start at 1 so that the lot header is already counted. detalhes is
                // also the sequence number of the next detail, so the first segment J gets 1.
                var detalhes = 1;
                // segmentos and detalhes rise together in this lot, so both hold the same value,
                // and segmentos is the one passed to the trailer.
                var segmentos = 1;
                // The lot total starts at zero. Every group here holds at least one payment,
                // because each key came from a payment, so the total always includes at least one
                // amount.
                decimal somatoriaValores = default;
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // The sequence number is taken before the increment. J gets an odd number and
                    // its J52 gets the next even one, for example 1 and 2, then 3 and 4.
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderLote, detalhes, transacaoDePagamento);
                    // The J is appended before its J52 is built and appended, so each pair stays
                    // adjacent in the list in the order in which the records are written.
                    listaDeRegistros.Add(registroDeSegmentoJ);
                    segmentos++;
                    detalhes++;

                    // Only the J segment contributes to the lot total. The J52 carries no amount,
                    // so each payment is summed exactly once.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;

                    // The J segment is passed in so that the J52 reuses its lot number and
                    // movement code. The two records must therefore be built in this order.
                    var registroDeSegmentoJ52 = ObterRegistroJ52ChavePix(transacaoDePagamento, detalhes, registroDeSegmentoJ);
                    listaDeRegistros.Add(registroDeSegmentoJ52);
                    segmentos++;
                    detalhes++;
                }

                // segmentos counts the header plus two records per payment. With three payments it
                // is 7, and the trailer reports 8.
                var registroTrailler = ObterRegistroTrailerDoLote(registroHeaderLote.LoteServico, segmentos, somatoriaValores);
                // The trailer closes this group's lot before the next group's header is built, so
                // lots never interleave in the file.
                listaDeRegistros.Add(registroTrailler);
            }
        }

        /// <summary>
        /// Pix transfers are written as segment A followed by the Pix variant of segment B. The lot
        /// header is the 46 layout.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoContaCorrentePix(List<object> listaDeRegistros)
        {
            // Only the two Pix transfer modalities are selected here. Pix QR code payments go to
            // AdicioneLoteERegistrosPixQrCode and never reach this lot.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco, EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // Returning here also skips grouping, so the file never contains a Pix lot that holds
            // only a header and a trailer.
            if (!transacoes.Any()) return;

            // Unlike the QR code and boleto keys, Finalidade is not part of this key, so transfers
            // that differ only in Finalidade share one lot.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                 })
                                               .Select(x => new { x.Key.ModalidadeDePagamento, x.Key.TipoDePagamento, x.Key.FormaDePagamentoBancoPadraoConsolidado });

            // Each iteration writes one complete lot: the header, the A/B pairs in payment order,
            // and the trailer.
            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                // The counters are reset for every group, so sequence numbers and totals are per
                // lot, never per file.
                var detalhes = 1;
                var segmentos = 1;
                decimal somatoriaValores = default;

                // The V46 header is built after the counters are reset and before any segment,
                // because both the A and B segments copy its LoteServico.
                var registroHeaderLote = ObterRegistroHeaderDoLoteVersao46(grupoDeTransacao.ModalidadeDePagamento, grupoDeTransacao.TipoDePagamento, grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);

                // This Where is not materialised, so it runs as the foreach enumerates it. It
                // re-scans the filtered list against the same three fields that form the key,
                // which yields exactly the group's payments in their original order.
                var transacoesDePagamento = transacoes.Where(x => x.ModalidadeDePagamento == grupoDeTransacao.ModalidadeDePagamento
                                                                  && x.TipoDePagamento == grupoDeTransacao.TipoDePagamento
                                                                  && x.FormaDePagamentoBancoPadraoConsolidado == grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado);
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // A takes the current sequence number and B takes the next one. Each transfer
                    // therefore uses two consecutive numbers.
                    var registroDeSegmentoA = ObterRegistroDeSegmentoAPix(registroHeaderLote, detalhes, transacaoDePagamento);
                    // The A segment is appended before the B is built, so the list holds each pair
                    // in A-then-B order.
                    listaDeRegistros.Add(registroDeSegmentoA);
                    
                    detalhes++;
                    segmentos++;
                    // The amount is added once per transfer, from the A record. Segment B adds no
                    // value to the lot total.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;
                    
                    // The Pix B segment takes the payee's address from Cedente rather than from
                    // the account holder, and looks up the ISPB of the payee bank by its code.
                    var registroDeSegmentoB = ObterRegistroDeSegmentoBPix(registroHeaderLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoB);
                    detalhes++;
                    segmentos++;
                }

                // The reported count is the header plus two records per transfer, plus one for
                // this trailer.
                var registroTrailler = ObterRegistroTrailerDoLote(registroHeaderLote.LoteServico, segmentos, somatoriaValores);
                listaDeRegistros.Add(registroTrailler);
            }
        }

        /// <summary>
        /// This builds the lot header shared by the A/B and J/J52 lots. Calling it consumes the
        /// next lot number, so it must be called only when the lot is actually written.
        /// </summary>
        CitiBankPag240HeaderDoLoteV46 ObterRegistroHeaderDoLoteVersao46(EnumModalidadesDePagamentoGenerico modalidade, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Every value except the lot number, service type and launch form comes from
            // ContaCorrente, so all V46 headers in one file share the holder and address fields.
            // ObterTipoDeInscricao throws for a holder that is neither CPF nor CNPJ, and
            // ConverterParaLancamento throws for an unmapped modality. TipoServico stays numeric,
            // while FormaLancamento is turned into a string after the int conversion. The number
            // and city go through RemoverAcentos, and the other text fields through RemovaAcentos.
            var registroHeaderDoLote = new CitiBankPag240HeaderDoLoteV46
                                           {
                                               LoteServico = ObterProximoNumeroDeLoteDeServico(),
                                               TipoServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
                                               FormaLancamento = ConverterParaLancamento(modalidade, formaDePagamentoBancoPadraoConsolidado).To<int>().ToString(),
                                               TipoInscricaoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                               NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                                               AgenciaCliente = ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                                               ContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                               NomeCliente = ContaCorrente.Sacado.Nome.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                               EnderecoClienteLogradouro = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                               EnderecoClienteNumero = ContaCorrente.Sacado.NumeroDoEndereco.RemoverAcentos().EmMaisculo(),
                                               EnderecoClienteComplemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                               CidadeCliente = ContaCorrente.Sacado.Cidade.RemoverAcentos().ToUpper(),
                                               CepCliente = ContaCorrente.Sacado.Cep.NoSimbols(),
                                               SiglaEstadoCliente = ContaCorrente.Sacado.Uf,
                                           };

            return registroHeaderDoLote;
        }

        /// <summary>
        /// The mapping is one to one for the four listed types. Every other value falls back to
        /// Fornecedores instead of throwing.
        /// </summary>
        EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // This maps the generic payment type to the bank's service type. It never throws,
            // unlike ObterTipoDeInscricao or ConverterParaLancamento, so the service type is
            // always filled.
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;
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
        /// This builds segment A for a Pix transfer. The account number is sent as stored, without
        /// splitting off a check digit, unlike ObterRegistroDeSegmentoA.
        /// </summary>
        CitiBankPag240SegmentoA ObterRegistroDeSegmentoAPix(Header headerDoLote, int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // This builder shares ObterTipoDeMotvimento, ConverterParaCodigoDeInstrucaoDeMovimento
            // and ObterCodigoDaCamaraCompensacao with the plain A builder, so an unmapped movement
            // type or instruction throws here too. Both Pix transfer modalities get clearing code
            // 9. TipoMoeda carries the same fixed string as the plain A segment, and Informacao2
            // carries the cedente's EnderecoDeEmail. SeuNumero is optional, and ?. leaves
            // NumeroDocumentoEmpresa null when it is null.
            var registroSegmentoA = new CitiBankPag240SegmentoA
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = sequencialDetalhe,
                                            TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                            CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                            CodigoCamara = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento).ToString(),
                                            CodigoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                                            AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                                            NumeroContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                                            DigitoConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                                            NomeFavorecido = transacaoDePagamento.NomeDoFavorecido,
                                            NumeroDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                            DataPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                                            TipoMoeda = "GALTAVEX",
                                            ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                            Informacao2 = transacaoDePagamento.Cedente.EnderecoDeEmail
                                        };

            return registroSegmentoA;
        }

        /// <summary>
        /// This builds the Pix variant of segment B. It carries a fixed payment code "005", the
        /// account type and the ISPB of the payee bank.
        /// </summary>
        CitiBankPag240SegmentoBPix ObterRegistroDeSegmentoBPix(Header headerDoLote, int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // The bank code is padded to three characters with leading zeros before the ISPB
            // lookup, so "1" is looked up as "001". A null bank code stays null through ?., and
            // when ObterPor returns null the second ?. leaves CodigoISPB null. The inscription
            // type and number come from the same party, through ObterTipoInscricaoFavorecido and
            // ObterInscricaoDoFavorecido. Unlike the plain B segment, no due date is set and
            // TipoDeConta is filled.
            var registroSegmentoB = new CitiBankPag240SegmentoBPix
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = sequencialDetalhe,
                                            CodigoDePagamento = "005",
                                            TipoInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                            NumeroInscricaoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento).RemovaSimbolos(),
                                            LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                            NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaSimbolos().EmMaisculo(),
                                            ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                            BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                                            CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                                            CepFavorecido = transacaoDePagamento.Cedente.Cep.NoSimbols(),
                                            EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                                            TipoDeConta = ObterTipoDeConta(transacaoDePagamento),
                                            ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                                            CodigoISPB = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco?.PadLeft(3, '0'))?.CodigoIspb
                                        };
            return registroSegmentoB;
        }

        /// <summary>
        /// Checking and any unlisted account type both become "01". A payment account is "02" and
        /// savings is "03".
        /// </summary>
        private string ObterTipoDeConta(TransacaoDePagamento transacaoDePagamento)
        {
            // This reads ContaFavorecido.TipoConta. Its result is used only in the Pix B segment.
            switch (transacaoDePagamento.ContaFavorecido.TipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return "01";
                case TipoContaBancariaEnum.ContaPagamento:
                    return "02";
                case TipoContaBancariaEnum.ContaPoupanca:
                    return "03";
                default:
                    return "01";
            }
        }

        /// <summary>
        /// FGTS payments go into lots of segment O followed by segment W, under the 12 header
        /// layout.
        /// </summary>
        void AdicionaLoteERegistrosPagamentoDeTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Only Fgts is selected. ConverterParaLancamento maps Fgts to PagamentoDeContas, the
            // same launch form as most barcode tax lots.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.Fgts };
            // The filter is written inline instead of through
            // FiltrarModalidadeDeTransacoesDePagamento, but it selects the same way and also
            // materialises its result.
            var transacoes = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoes.Any()) return;

            // Each distinct combination of modality, payment type and consolidated form becomes
            // its own lot with its own number.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado,
                                                                 })
                                               .ToList();

            // Each group is an IGrouping kept by the materialised GroupBy, so the payments of a
            // lot are read straight from the group. No second Where is needed, unlike in the Pix,
            // QR code and boleto builders.
            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                // The V12 header consumes the next lot number. The O and W builders copy both its
                // LoteServico and its NumeroInscricaoCliente, so it must be built before them.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // ToList fixes the group's payments in their original relative order before the
                // loop writes them.
                var transacoesDePagamento = grupoDeTransacao.ToList();

                // Both counters start at 1 to count the header, and in this lot they advance in
                // lockstep.
                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // O takes the current sequence number and W the next one, so each payment uses
                    // two numbers.
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    segmentos++;
                    detalhes++;

                    // Only the O record adds to the total, once per payment.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;

                    // W takes the already incremented detalhes. With two payments the sequence is
                    // O 1, W 2, O 3, W 4.
                    var registroDeSegmentoW = ObterRegistroDeSegmentoW(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoW);
                    segmentos++;
                    detalhes++;
                }

                // segmentos and detalhes are equal here; both are the header plus two records per
                // payment.
                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, segmentos, somatoriaValores);
                // With two payments, segmentos ends at 5 and the V12 trailer reports 6 records.
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// GARE-SP taxes without a barcode are selected by modality and by one of the three GARE
        /// consolidated forms. They are written as one N4 segment per payment.
        /// </summary>
        void AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(List<object> listaDeRegistros)
        {
            // This selects on the no-barcode tax modality. The list of forms below narrows it to
            // GARE.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };
            // ConverterFormaDePagamentoTributoBanco maps all three of these forms. Both the V12
            // header and each N4 call it, so the form conversion succeeds for every payment
            // selected here.
            var tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
                                   {
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                                       EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd,
                                   };
            // GPS payments share this modality but are kept out here by the GARE form filter. They
            // are handled in AdicioneLoteERegistroTributosSemCodigoDeBarrasGps.
            var transacoes = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento) && tributosGare.Contains(c.FormaDePagamentoBancoPadraoConsolidado)).ToList();

            if (!transacoes.Any()) return;

            // The form is part of the key, so TributoGareSpIcms, TributoGareSpDr and
            // TributoGareSpItCmd payments always land in separate lots, each with its own header
            // and number.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado,
                                                                 })
                                               .ToList();

            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                // The header's FormaLancamento is derived from the form in the key, so each lot
                // header names exactly one GARE form.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // segmentos, not detalhes, is passed below as the sequence number. Both start at 1
                // and rise together, so the two values are the same.
                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                var transacoesDePagamento = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // The sequence number comes from segmentos, which starts at 1 and rises once
                    // per payment, giving 1, 2, 3 and so on.
                    var registroDeSegmentoN4 = ObterRegistroDeSegmentoN4(registroHeaderDoLote, segmentos, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN4);
                    detalhes++;
                    segmentos++;

                    // The total is taken from the built N4 record, which holds ValorDoDocumento,
                    // and not from ValorDoPagamento.
                    somatoriaValores += registroDeSegmentoN4.ValorDoPagamento;
                }

                // With one record per payment, detalhes ends at payments + 1, and the trailer
                // reports payments + 2.
                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, detalhes, somatoriaValores);
                // With three payments, detalhes ends at 4 and the trailer reports 5 records.
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// DARF normal payments are written as one N2 segment per payment. The grouping key
        /// includes ContaFavorecido, so its equality decides how many lots are created.
        /// </summary>
        void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            // Only DarfNormal is selected. ConverterParaLancamento maps that modality directly to
            // DarfPreto without looking at the form.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.DarfNormal };
            var transacoes = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoes.Any()) return;

            // Finalidade is also part of the key, although the N2 segment does not use it, so
            // payments that differ only in Finalidade go into separate lots.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FinalidadeDocTedTransferenciaPorBanco,
                                                                     c.ContaFavorecido,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                                                 }).ToList();
            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // There is one N2 per payment, so the sequence numbers taken from segmentos run 1,
                // 2, 3.
                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                var transacoesDePagamento = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // The N2's CodigoDeIdentificacaoDoTributo comes from the payment's form, not
                    // its modality. A DarfNormal payment whose form
                    // ConverterFormaDePagamentoTributoBanco does not map therefore throws while
                    // this record is built.
                    var registroDeSegmentoN2 = ObterRegistroDeSegmentoN2(registroHeaderDoLote, segmentos, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN2);
                    detalhes++;
                    segmentos++;

                    // The total uses ValorDoTotalDoPagamento of the N2 record, which is
                    // ValorDoDocumento.
                    somatoriaValores += registroDeSegmentoN2.ValorDoTotalDoPagamento;
                }

                // With two payments, detalhes ends at 3 and the trailer reports 4 records.
                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, detalhes, somatoriaValores);
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// GPS payments are selected by the no-barcode modality together with the TributoGps form,
        /// and written as one N1 segment each.
        /// </summary>
        void AdicioneLoteERegistroTributosSemCodigoDeBarrasGps(List<object> listaDeRegistros)
        {
            // This is the same modality as in the GARE builder. The Where on the form below keeps
            // only TributoGps payments.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };
            // The form filter runs on the already materialised modality list and is materialised
            // again, so the Any check and the GroupBy see the same payments.
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro).Where(x => x.FormaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps).ToList();

            if (!transacoes.Any()) return;

            // The key matches the DARF one, including Finalidade and ContaFavorecido, so payments
            // whose ContaFavorecido values are not equal form separate lots.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FinalidadeDocTedTransferenciaPorBanco,
                                                                     c.ContaFavorecido,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                                                 }).ToList();
            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                // ConverterParaLancamento passes this modality on to
                // ConverterFormaDePagamentoTributoBanco, and every payment here has the TributoGps
                // form, so each lot header here gets the GPS launch form.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                var transacoesDePagamento = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // N1 takes segmentos as its sequence number, which is 1 for the first payment.
                    var registroDeSegmentoN1 = ObterRegistroDeSegmentoN1(registroHeaderDoLote, segmentos, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoN1);
                    segmentos++;
                    detalhes++;

                    // The N1 total is ValorDoPagamento, unlike N2 and N4, which use
                    // ValorDoDocumento.
                    somatoriaValores += registroDeSegmentoN1.ValorDoTotalDoPagamento;
                }

                // detalhes equals segmentos here. With one payment, the trailer reports 3 records.
                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, detalhes, somatoriaValores);
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// TED, DOC, credits and cheques go into lots of segment A followed by segment B, under the
        /// 46 header layout. Every included modality must be handled by
        /// ObterCodigoDaCamaraCompensacao and ConverterParaLancamento, or building the record
        /// throws.
        /// </summary>
        void AdicionaLoteERegistrosPagamentoCreditoChequeDocTed(List<object> listaDeRegistros)
        {
            // Eight modalities share this lot shape. The modality is part of the key, so each
            // modality gets its own lots.
            var transacoesDesseRegistro = new[]
                                              {
                                                  EnumModalidadesDePagamentoGenerico.TedStr,
                                                  EnumModalidadesDePagamentoGenerico.TedCip,
                                                  EnumModalidadesDePagamentoGenerico.DocCompe,
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                                                  EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                                                  EnumModalidadesDePagamentoGenerico.ChequePagamentoAdministrativo
                                              };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any())
                return;

            // The consolidated form is part of the key. ConverterParaLancamento uses it to choose
            // between TedOutraTitularidade and TedMesmaTitularidade in the header, so each lot
            // header's launch form fits all of its payments. Finalidade is not part of the key, so
            // payments that differ only in Finalidade share a lot.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                                                 }).ToList();

            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                var detalhes = 1;
                var segmentos = 1;
                decimal somatoriaValores = default;
                // The group is materialised so that its payments are enumerated only once.
                var transacoesNoGrupo = grupoDeTransacao.ToList();
                // ConverterParaLancamento runs inside this header build, so a modality it does not
                // map throws before any segment of the lot is added.
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao46(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                // Payments are written in their order within ListaDePagamentos, which the
                // materialised group preserves.
                foreach (var transacaoDePagamento in transacoesNoGrupo)
                {
                    // A takes the current sequence number and B the next one.
                    var registroDeSegmentoA = ObterRegistroDeSegmentoA(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoA);

                    detalhes++;
                    segmentos++;
                    // The amount added is the same value that was written into ValorPagamento of
                    // the A segment.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;

                    // Segment B carries ValorDoDocumento, which is not added to the lot total.
                    var registroDeSegmentoB = ObterRegistroDeSegmentoB(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoB);

                    detalhes++;
                    segmentos++;
                }

                // The count passed is the header plus two records per payment.
                var registroTraillerDoLote = ObterRegistroTrailerDoLote(registroHeaderDoLote.LoteServico, segmentos, somatoriaValores);
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// This builds segment A for TED, DOC, credit and cheque payments. The account number is
        /// cut at its first hyphen, and only the part before the hyphen is kept: "12345-6" becomes
        /// "12345". The check digit is sent separately, from DigitoVerificadorDaConta. A null
        /// NumeroDaConta makes Split throw NullReferenceException.
        /// </summary>
        CitiBankPag240SegmentoA ObterRegistroDeSegmentoA(Header headerDoLote, int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // NomeFavorecido is copied without accent or symbol removal, unlike NomeBeneficiario
            // in segment J. The clearing code is converted from int to string, so TedCip is
            // written as "18".
            var registroSegmentoA = new CitiBankPag240SegmentoA
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = sequencialDetalhe,
                                            TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                            CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                            CodigoCamara = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento).ToString(),
                                            CodigoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                                            AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                                            NumeroContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta.Split('-')[0],
                                            DigitoConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                                            NomeFavorecido = transacaoDePagamento.NomeDoFavorecido,
                                            NumeroDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                            DataPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                                            TipoMoeda = "GALTAVEX",
                                            ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                            Informacao2 = transacaoDePagamento.Cedente.EnderecoDeEmail
                                        };

            return registroSegmentoA;
        }

        /// <summary>
        /// This builds segment B for the same payments. The address comes from Cedente, not from
        /// the account holder, and the ISPB lookup pads the bank code to three characters, as in
        /// the Pix variant. It carries the due date, through ConverteDataParaString with ddMMyyyy,
        /// but no account type.
        /// </summary>
        CitiBankPag240SegmentoB ObterRegistroDeSegmentoB(Header headerDoLote, int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoB = new CitiBankPag240SegmentoB
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = sequencialDetalhe,
                                            TipoInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                            NumeroInscricaoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento).RemovaSimbolos(),
                                            LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                            NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaSimbolos().EmMaisculo(),
                                            ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                            BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                                            CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                                            CepFavorecido = transacaoDePagamento.Cedente.Cep.NoSimbols(),
                                            EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                                            DataDoVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                                            ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                                            CodigoISPB = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco?.PadLeft(3, '0'))?.CodigoIspb
                                        };
            return registroSegmentoB;
        }

        /// <summary>
        /// For a third-party beneficiary the third party's document is used, otherwise the
        /// cedente's. Either may be null, and RemovaSimbolos on the caller's side then receives
        /// null.
        /// </summary>
        static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos() : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();

        /// <summary>
        /// The type comes from the same party as ObterInscricaoDoFavorecido, so the type and the
        /// number always describe the same person.
        /// </summary>
        int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro
                                                                                           ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                                                                                           : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);

        /// <summary>
        /// Each TED/DOC/Pix modality maps to a fixed clearing code. The string is parsed to int, so
        /// leading zeros are lost: "018" becomes 18. Any modality not listed, including ones
        /// selected for A/B lots, throws ArgumentOutOfRangeException.
        /// </summary>
        int ObterCodigoDaCamaraCompensacao(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return "888".To<int>();
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return "700".To<int>();
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return "018".To<int>();
                // Both Pix transfer modalities share a single clearing code.
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return "009".To<int>();
                // Credit to a checking or savings account and the payment-order cheque all get
                // code 0.
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return "000".To<int>();
            }

            // This is reached only when no case has returned. The exception carries the modality
            // value that was not mapped.
            throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento, null);
        }

        /// <summary>
        /// Both inclusion and authorisation become "00", and both disauthorisation and pending
        /// inclusion become "09". Any other instruction throws and stops the file.
        /// </summary>
        static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // The result is a two-character string that goes into CodigoMovimento of segments A
            // and O.
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "09";
                // ReAutorizarAgendamento is the only instruction mapped to "11", and
                // ExclusaoDePagamento is the only one mapped to "99".
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    return "09";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do CitiBank");
            }
        }

        /// <summary>
        /// Inclusion is 0, change is 5 and deletion is 9. Any other type throws.
        /// </summary>
        int ObterTipoDeMotvimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // This numeric type is used by segments A, O, N1, N2 and N4. Segments B, J, W and both
            // J52 variants carry no movement type.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 5;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 9;
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Citibank S.A");
            }
        }

        /// <summary>
        /// The caller passes the header plus the detail records. The +1 counts this trailer itself.
        /// For two transactions written as A and B segments, segmentos ends at 5 and
        /// RegistrosDoLote is 6.
        /// </summary>
        static CitiBankPag240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            // RegistrosDoLote is the only derived field. The lot number and the total are passed
            // through unchanged.
            var registroTraillerDoLote = new CitiBankPag240TrailerDoLote
                                             {
                                                 LoteServico = loteDeServico,
                                                 RegistrosDoLote = quantidadeRegistrosNoLote + 1,
                                                 SomatoriaDosValores = somatorioDeRegistrosDoLote,
                                             };

            return registroTraillerDoLote;
        }

        /// <summary>
        /// Boletos go into lots of segment J and, unless the payment opts out, a J52 with payer,
        /// beneficiary and drawer data.
        /// </summary>
        void AdicionaLoteERegistrosPagamentoDeBoletos(List<object> listaDeRegistros)
        {
            // ConverterParaLancamento maps both boleto modalities to PagamentoDeBoleto.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            // This uses the same key as the QR code builder, including Finalidade. The same Select
            // discards the grouped payments, so they are selected again with Where below.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FinalidadeDocTedTransferenciaPorBanco,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado
                                 })
                                               .Select(x => new { x.Key.ModalidadeDePagamento, x.Key.TipoDePagamento, x.Key.FinalidadeDocTedTransferenciaPorBanco, x.Key.FormaDePagamentoBancoPadraoConsolidado });

            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                var registroHeaderLote = ObterRegistroHeaderDoLoteVersao46(grupoDeTransacao.ModalidadeDePagamento, grupoDeTransacao.TipoDePagamento, grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);

                // This query is not materialised, so it is evaluated once, when the foreach below
                // enumerates it.
                var transacoesDePagamento = transacoes.Where(x => x.ModalidadeDePagamento == grupoDeTransacao.ModalidadeDePagamento
                                                                  && x.TipoDePagamento == grupoDeTransacao.TipoDePagamento
                                                                  && Equals(x.FinalidadeDocTedTransferenciaPorBanco, grupoDeTransacao.FinalidadeDocTedTransferenciaPorBanco)
                                                                  && x.FormaDePagamentoBancoPadraoConsolidado == grupoDeTransacao.FormaDePagamentoBancoPadraoConsolidado);
                var detalhes = 1;
                var segmentos = 1;
                decimal somatoriaValores = default;
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // J takes the current detalhes, which is 1 for the first boleto. If the first
                    // boleto skips its J52, the second J is 2; otherwise it is 3.
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoJ);
                    segmentos++;
                    detalhes++;

                    // The lot total uses ValorDoPagamento even when segment J took ValorBoleto
                    // from the barcode, so the lot total and the boleto values can differ.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;

                    // When NaoGerarSegmentoJ52 is set, neither counter is advanced. The next
                    // payment's J takes the following number, and the trailer count matches the
                    // records actually written.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    // The plain J52 is built from the payment alone and gets the next sequence
                    // number. QR code lots use ObterRegistroJ52ChavePix instead.
                    var registroDeSegmentoJ52 = ObterRegistroDeSegmentoJ52(registroHeaderLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoJ52);
                    segmentos++;
                    detalhes++;
                }

                // With two boletos, one of which skips its J52, segmentos ends at 4 and the
                // trailer reports 5 records.
                var registroTrailler = ObterRegistroTrailerDoLote(registroHeaderLote.LoteServico, segmentos, somatoriaValores);
                listaDeRegistros.Add(registroTrailler);
            }
        }

        /// <summary>
        /// segment J. The boleto value is read from the barcode when one is given, otherwise the
        /// payment amount is used.
        /// </summary>
        CitiBankPag240SegmentoJ ObterRegistroDeSegmentoJ(Header headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // This takes the 10 characters starting at index 9 and converts them with
            // ConvertTo2Decimal. A non-empty barcode shorter than 19 characters makes Substring
            // throw.
            var valorBoleto = !string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras) ? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal()
                                  : transacaoDePagamento.ValorDoPagamento;
            // A zero or negative value from the barcode falls back to the payment amount, so
            // ValorBoleto is never zero when the payment has a value.
            if (valorBoleto <= decimal.Zero)
            {
                valorBoleto = transacaoDePagamento.ValorDoPagamento;
            }

            // CodigoDeBarras is copied as given, without the symbol removal and upper-casing that
            // segment O applies. The dates are passed as values, not as preformatted strings as in
            // segments A and B.
            var registroSegmentoJ = new CitiBankPag240SegmentoJ
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = numeroSequencialDoLote,
                                            CodigoDeBarras = transacaoDePagamento.CodigoDeBarras,
                                            NomeBeneficiario = transacaoDePagamento.NomeDoFavorecido.RemovaAcentos().RemovaSimbolos(),
                                            DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                            ValorBoleto = valorBoleto,
                                            DataPagamento = transacaoDePagamento.DataDePagamento,
                                            ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                                            NumeroDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                        };
            return registroSegmentoJ;
        }

        /// <summary>
        /// The J52 for a boleto. The payer is always the account holder. The drawer fields are
        /// filled only when the beneficiary is a third party.
        /// </summary>
        CitiBankPag240SegmentoJ52 ObterRegistroDeSegmentoJ52(Header headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // When the beneficiary is a third party, the third party fills the beneficiary fields
            // and the cedente moves into the drawer fields. The payer number only has symbols
            // removed, while the beneficiary number is zero-padded by
            // ObterNumeroDeInscricaoDoBeneficiarioJ52. NomePagador has accents removed but is not
            // upper-cased, unlike the beneficiary and drawer names.
            var registroSegmentoJ52 = new CitiBankPag240SegmentoJ52
                                          {
                                              LoteServico = headerDoLote.LoteServico,
                                              SequencialDetalhe = numeroSequencialDoLote,
                                              TipoDeInscricaoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                              NumeroDeInscricaoPagador = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                                              NomePagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                                              TipoDeInscricaoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                              NumeroDeInscricaoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                                              NomeBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                                              TipoDeInscricaoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                                              NumeroDeInscricaoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                                              NomeSacador = ObterNomeDoSacadorJ52(transacaoDePagamento),
                                          };
            return registroSegmentoJ52;
        }

        /// <summary>
        /// For a third party, NomeDoTerceiro is used if it is non-blank after trimming, otherwise
        /// the cedente's name. Names are trimmed, stripped of accents and upper-cased.
        /// </summary>
        string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
            => transacaoDePagamento.BeneficiarioTerceiro
                   ? !string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ? transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                   : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

        /// <summary>
        /// The drawer type is 0 when there is no third party, so the drawer is left empty.
        /// </summary>
        int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
            => transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;

        /// <summary>
        /// This mirrors ObterTipoInscricaoSacador. With a third-party beneficiary, the drawer name
        /// is the cedente's name, upper-cased before accents are removed; otherwise the result is
        /// null.
        /// </summary>
        string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;

        /// <summary>
        /// A non-CNPJ number is zero-padded to 11 and then space-padded to 14. For example, "123"
        /// becomes "00000000123" followed by three spaces. A CNPJ is zero-padded to 15. Without a
        /// third party, the result is null.
        /// </summary>
        string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro
                                                                                                    ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                                                                                                          ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                                                                                                          : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                                                                                                    : null;

        /// <summary>
        /// InscricaoTerceiro takes precedence whenever it is non-empty, even if
        /// BeneficiarioTerceiro is false. Otherwise the cedente's CnpjCpf is used and must not be
        /// null. A CNPJ is zero-padded to 15 and anything else to 11.
        /// </summary>
        static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // The padding width follows TipoInscricaoTerceiro. For example, if cleaning leaves
            // "1234567", a non-CNPJ type pads it to "00001234567" and a CNPJ type pads it to 15
            // characters.
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro == EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().RemovaEspacos().PadLeft(15, '0')
                           : transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().RemovaEspacos().PadLeft(11, '0');
            }

            return transacaoDePagamento.Cedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj
                       ? transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos().PadLeft(15, '0')
                       : transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos().PadLeft(11, '0');
        }

        /// <summary>
        /// Tax payments with a barcode are written as one O segment each, under the 12 header
        /// layout.
        /// </summary>
        void AdicionaLoteERegistrosPagamentoDeTributosComCodigoDeBarras(List<object> listaDeRegistros)
        {
            // Ten barcode tax modalities share one lot shape. ConverterParaLancamento maps Gps to
            // GPS and all the others to PagamentoDeContas, so only Gps lots carry a different
            // launch form in their header.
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
            var transacoes = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoes.Any()) return;

            // The modality is part of the key, so each of the ten modalities gets its own lots
            // even where they share a launch form.
            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado,
                                                                 })
                                               .ToList();

            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                var transacoesDePagamento = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // Segment O uses detalhes, which advances once per payment and gives 1, 2, 3.
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    segmentos++;
                    detalhes++;

                    // The total adds ValorDoPagamento, while the O record itself carries
                    // ValorDoDocumento.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;
                }

                // detalhes and segmentos are equal here. With four payments, the trailer reports 6
                // records.
                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, detalhes, somatoriaValores);
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// Utility payments use the same O-only lot shape as taxes with a barcode.
        /// </summary>
        void AdicionaLoteERegistrosPagamentoDeConcessionarias(List<object> listaDeRegistros)
        {
            // Only PagamentoDeConcessionarias is selected. Like most barcode tax modalities, it
            // maps to PagamentoDeContas.
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };
            var transacoes = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoes.Any()) return;

            var gruposDeTransacoes = transacoes.GroupBy(c => new
                                                                 {
                                                                     c.ModalidadeDePagamento,
                                                                     c.TipoDePagamento,
                                                                     c.FormaDePagamentoBancoPadraoConsolidado,
                                                                 })
                                               .ToList();

            foreach (var grupoDeTransacao in gruposDeTransacoes)
            {
                var registroHeaderDoLote = ObterRegistroHeaderDoLoteVersao12(grupoDeTransacao.Key.ModalidadeDePagamento, grupoDeTransacao.Key.TipoDePagamento, grupoDeTransacao.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderDoLote);

                var segmentos = 1;
                var detalhes = 1;
                decimal somatoriaValores = default;
                var transacoesDePagamento = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in transacoesDePagamento)
                {
                    // This is the same O builder used by the barcode tax lots, so the name is
                    // taken from Cedente, and the barcode has symbols removed and is upper-cased.
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderDoLote, detalhes, transacaoDePagamento);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    segmentos++;
                    detalhes++;

                    // With a ValorDoPagamento of 100 and a ValorDoDocumento of 120, the lot total
                    // adds 100 while the O segment shows 120.
                    somatoriaValores += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTraillerDoLote = ObterRegistroTrailerDoLoteV12(registroHeaderDoLote.LoteServico, detalhes, somatoriaValores);
                listaDeRegistros.Add(registroTraillerDoLote);
            }
        }

        /// <summary>
        /// This follows the same counting rule as ObterRegistroTrailerDoLote. The count passed in
        /// already includes the lot header, and the +1 adds this trailer.
        /// </summary>
        CitiBankPag240TrailerDoLoteV12 ObterRegistroTrailerDoLoteV12(int codigoLote, int quantidadeDeRegistros, decimal valorTotal)
        {
            // V12 lots must close with this class, and V46 lots with CitiBankPag240TrailerDoLote.
            // Every builder in this class pairs them that way.
            var trailer = new CitiBankPag240TrailerDoLoteV12
                              {
                                  LoteServico = codigoLote,
                                  RegistrosDoLote = quantidadeDeRegistros + 1,
                                  SomatoriaDosValores = valorTotal,
                              };
            return trailer;
        }

        /// <summary>
        /// Segment N4 for GARE. The contributor identification is copied from the lot header, so
        /// the header must be built first.
        /// </summary>
        CitiBankPag240SegmentoN4 ObterRegistroDeSegmentoN4(CitiBankPag240HeaderDoLoteV12 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // ValorDaReceita is ValorPrincipal minus ValorOutrasEntidade, so 500 and 20 give 480.
            // ValorDoPagamento is set to ValorDoDocumento, and that is the amount the GARE lot
            // total sums. The contributor type comes from ObterTipoDeInscricaoContribuinte on the
            // account holder, so an unsupported type throws. InscricaoEstadual uses ?. and stays
            // null when the holder has none.
            var registroSegmentoN4 = new CitiBankPag240SegmentoN4
                                         {
                                             LoteDeServico = headerDoLote.LoteServico,
                                             NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                             TipoDeMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                             NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                             NomeDoContribuinte = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                             DataDoPagamento = transacaoDePagamento.DataDePagamento,
                                             ValorDoPagamento = transacaoDePagamento.ValorDoDocumento,
                                             CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita,
                                             TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinte(ContaCorrente.Sacado.TipoDeInscricao).To<int>(),
                                             IdentificacaoDoContribuinte = headerDoLote.NumeroInscricaoCliente,
                                             CodigoDeIdentificacaoDoTributo = ConverterFormaDePagamentoTributoBanco(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado).To<int>(),
                                             DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                             InscricaoEstadual = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
                                             DividaAtiva = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
                                             PeriodoDeReferencia = transacaoDePagamento.DataReferencia,
                                             NumeroDaParcelaNotificacao = transacaoDePagamento.NumeroParcelaNotificacao,
                                             ValorDaReceita = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                                             ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora,
                                             ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                                         };
            return registroSegmentoN4;
        }

        /// <summary>
        /// This builds segment N2 for DARF normal. The contributor is the account holder: its type
        /// goes through ObterTipoDeInscricaoContribuinte, and its number is copied from the V12
        /// header. The payment's NumeroDoDocumento, after NoSimbols, becomes the tax reference
        /// number.
        /// </summary>
        CitiBankPag240SegmentoN2 ObterRegistroDeSegmentoN2(CitiBankPag240HeaderDoLoteV12 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // TipoDeIdentificacaoDoContribuinte receives the two-digit string directly, without
            // the To<int> conversion used in N4. ValorDoTotalDoPagamento is ValorDoDocumento,
            // while the principal, fine and interest are copied as separate fields.
            var registroSegmentoN2 = new CitiBankPag240SegmentoN2
                                         {
                                             LoteDeServico = headerDoLote.LoteServico,
                                             NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                             TipoDeMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                             NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                             NomeDoContribuinte = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                             DataDoPagamento = transacaoDePagamento.DataDePagamento,
                                             ValorDoTotalDoPagamento = transacaoDePagamento.ValorDoDocumento,
                                             CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita,
                                             TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinte(ContaCorrente.Sacado.TipoDeInscricao),
                                             IdentificacaoDoContribuinte = headerDoLote.NumeroInscricaoCliente,
                                             CodigoDeIdentificacaoDoTributo = ConverterFormaDePagamentoTributoBanco(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado).To<int>(),
                                             PeriodoApuracao = transacaoDePagamento.DataReferencia,
                                             NumeroDeReferenciaDoTributo = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                                             ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                                             ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                                             ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora,
                                             DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                         };

            return registroSegmentoN2;
        }

        /// <summary>
        /// This builds segment N1 for GPS. The competence month comes from DataReferencia, the tax
        /// value from ValorPrincipal, the other-entities value from ValorOutrasEntidade, and the
        /// monetary update from ValorDaMora.
        /// </summary>
        CitiBankPag240SegmentoN1 ObterRegistroDeSegmentoN1(CitiBankPag240HeaderDoLoteV12 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoN1 = new CitiBankPag240SegmentoN1
                                         {
                                             LoteDeServico = headerDoLote.LoteServico,
                                             NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                             TipoDeMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                             NumeroDocumentoEmpresa = transacaoDePagamento.SeuNumero?.RemovaSimbolos().EmMaisculo(),
                                             NomeDoContribuinte = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                             DataDoPagamento = transacaoDePagamento.DataDePagamento,
                                             ValorDoTotalDoPagamento = transacaoDePagamento.ValorDoPagamento,
                                             CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita,
                                             TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinte(ContaCorrente.Sacado.TipoDeInscricao),
                                             IdentificacaoDoContribuinte = headerDoLote.NumeroInscricaoCliente,
                                             CodigoDeIdentificacaoDoTributo = ConverterFormaDePagamentoTributoBanco(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado).To<int>(),
                                             MesEAnoDeCompetencia = transacaoDePagamento.DataReferencia,
                                             ValorTributo = transacaoDePagamento.ValorPrincipal,
                                             ValorDeOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
                                             AtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                                         };

            return registroSegmentoN1;
        }

        /// <summary>
        /// This builds segment W, which is used only after each FGTS segment O. It repeats the
        /// contributor identification from the V12 header, adds the revenue code and
        /// IdentificadorFgts, and carries no amount.
        /// </summary>
        CitiBankPag240SegmentoW ObterRegistroDeSegmentoW(CitiBankPag240HeaderDoLoteV12 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroSegmentoW = new CitiBankPag240SegmentoW
                                        {
                                            LoteDeServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = numeroSequencialDoLote,
                                            CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                                            TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinte(ContaCorrente.Sacado.TipoDeInscricao),
                                            IdentificacaoDoContribuinte = headerDoLote.NumeroInscricaoCliente,
                                            CampoIdentificadorFgts = transacaoDePagamento.IdentificadorFgts,
                                        };
            return registroSegmentoW;
        }

        /// <summary>
        /// Each inscription type has its own two-digit contributor code. Any other type throws.
        /// </summary>
        string ObterTipoDeInscricaoContribuinte(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Segments N1, N2, N4 and W use this mapping for the account holder's contributor
            // type. ObterTipoDeInscricao is the narrower, CPF-or-CNPJ-only mapping used elsewhere.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "01";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "02";
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return "03";
                case EnumTipoDeInscricaoGenerico.Cei:
                    return "04";
                case EnumTipoDeInscricaoGenerico.Nb:
                    return "06";
                case EnumTipoDeInscricaoGenerico.NTitulo:
                    return "07";
                case EnumTipoDeInscricaoGenerico.Debcad:
                    return "08";
                case EnumTipoDeInscricaoGenerico.Referencia:
                    return "09";

                default:
                    // The exception carries the enum's GetDescription text rather than the raw
                    // enum value.
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao.GetDescription(), null);
            }
        }

        /// <summary>
        /// This builds segment O for barcode taxes, utility payments and FGTS. The payee name comes
        /// from Cedente. SeuNumero is copied as is, without the symbol removal and upper-casing
        /// that other segments apply to NumeroDocumentoEmpresa.
        /// </summary>
        CitiBankPag240SegmentoO ObterRegistroDeSegmentoO(CitiBankPag240HeaderDoLoteV12 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // ValorPagamento holds ValorDoDocumento, which is not the amount the lot builders add
            // to their totals.
            var registroSegmentoO = new CitiBankPag240SegmentoO
                                        {
                                            LoteServico = headerDoLote.LoteServico,
                                            SequencialDetalhe = numeroSequencialDoLote,
                                            TipoMovimento = ObterTipoDeMotvimento(transacaoDePagamento.TipoDeMovimento),
                                            CodigoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                                            CodigoDeBarrasPagamento = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                                            NomeConcessionariaPagamento = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                            DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                            DataPagamento = transacaoDePagamento.DataDePagamento,
                                            ValorPagamento = transacaoDePagamento.ValorDoDocumento,
                                            SeuNumero = transacaoDePagamento.SeuNumero,
                                            NossoNumero = transacaoDePagamento.NossoNumero,
                                        };
            return registroSegmentoO;
        }

        /// <summary>
        /// This builds the lot header of the 12 layout, used by the O, O/W and N lots. The
        /// inscription type is always 2, regardless of the account holder's actual type.
        /// </summary>
        CitiBankPag240HeaderDoLoteV12 ObterRegistroHeaderDoLoteVersao12(EnumModalidadesDePagamentoGenerico modalidade, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The account number is written as ContaCosmosCliente, and the convenio number from
            // ContaCorrente is added; the V46 header carries neither field. CodigoServico is the
            // numeric service type turned into a string, while FormaLancamento stays numeric, the
            // reverse of the V46 header. EnderecoClienteNumero is copied without accent removal or
            // upper-casing.
            var headerDoLote = new CitiBankPag240HeaderDoLoteV12
                                   {
                                       ContaCosmosCliente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                                       LoteServico = ObterProximoNumeroDeLoteDeServico(),
                                       CodigoServico = ConverterParaTipoDePagamento(tipoDePagamento).To<int>().ToString(),
                                       FormaLancamento = ConverterParaLancamento(modalidade, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                                       TipoInscricaoCliente = 2,
                                       NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                                       CodigoConvenioBanco = ContaCorrente.NumeroDoConvenio,
                                       AgenciaCliente = ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                                       NomeCliente = ContaCorrente.Sacado.Nome.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                       EnderecoClienteLogradouro = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                                       EnderecoClienteNumero = ContaCorrente.Sacado.NumeroDoEndereco,
                                       CidadeCliente = ContaCorrente.Sacado.Cidade.RemovaSimbolos().EmMaisculo().RemovaAcentos(),
                                       CepCliente = ContaCorrente.Sacado.Cep.NoSimbols(),
                                       UfCliente = ContaCorrente.Sacado.Uf,
                                   };
            return headerDoLote;
        }

        /// <summary>
        /// The J52 Pix for QR code payments. The lot number and movement code come from the
        /// preceding J, and the key field carries LinkUrlPix.
        /// </summary>
        CitiBankPag240SegmentoJ52Pix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, int sequencialDetalhe, CitiBankPag240SegmentoJ detalheSegmentoJ)
        {
            // The payer type and the beneficiary type both go through ObterTipoDeInscricao, so any
            // party other than CPF or CNPJ throws. The beneficiary type and name come from
            // Cedente, while the number comes from ObterNumeroDeInscricaoDoBeneficiarioJ52.
            // NumeroDeInscricaoPagador uses ?., so a null CnpjCpf stays null.
            var registroJ52ChavePix = new CitiBankPag240SegmentoJ52Pix
                                          {
                                              LoteServico = detalheSegmentoJ.LoteServico,
                                              SequencialDetalhe = sequencialDetalhe,
                                              CodigoInstrucaoMovimento = detalheSegmentoJ.CodigoMovimento,
                                              NumeroDeInscricaoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                                              NomePagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                                              NumeroDeInscricaoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                                              NomeBeneficiario = transacaoDePagamento.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                                              TipoDeInscricaoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                              TipoDeInscricaoBeneficiario = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
                                              IdentificacaoChaveEnderecamento = transacaoDePagamento.LinkUrlPix,
                                              TxId = transacaoDePagamento.TxIdPix,
                                          };
            return registroJ52ChavePix;
        }

        /// <summary>
        /// TED STR and TED CIP both choose between another holder and the same holder from the
        /// consolidated form. The no-barcode tax modality defers to the form. Any unlisted modality
        /// throws.
        /// </summary>
        EnumFormaDeLancamentoCitiBank ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidade, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidade)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDeLancamentoCitiBank.CreditoEmContaCorrente;

                case EnumModalidadesDePagamentoGenerico.ChequePagamentoAdministrativo:
                    return EnumFormaDeLancamentoCitiBank.ChequeAdministrativo;

                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDeLancamentoCitiBank.DocTed;

                // Any form other than TedOutraTitularidade, including forms unrelated to TED,
                // yields TedMesmaTitularidade.
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDeLancamentoCitiBank.TedOutraTitularidade : EnumFormaDeLancamentoCitiBank.TedMesmaTitularidade;

                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDeLancamentoCitiBank.TedOutraTitularidade : EnumFormaDeLancamentoCitiBank.TedMesmaTitularidade;

                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDeLancamentoCitiBank.PagamentoDeBoleto;

                // These two modalities get the same launch form as the tax modalities grouped near
                // the end of the switch.
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDeLancamentoCitiBank.PagamentoDeContas;

                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDeLancamentoCitiBank.PixTransferencia;

                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDeLancamentoCitiBank.PixQrCode;

                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDeLancamentoCitiBank.DarfPreto;

                case EnumModalidadesDePagamentoGenerico.Gps:
                    return EnumFormaDeLancamentoCitiBank.GPS;

                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDeLancamentoCitiBank.PagamentoDeContas;

                // This delegation lets the GARE and GPS lots share one modality and still get
                // different launch forms in their headers.
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidade} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Only the GARE forms, DARF normal and GPS are accepted. Every other form throws.
        /// </summary>
        EnumFormaDeLancamentoCitiBank ConverterFormaDePagamentoTributoBanco(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // This mapping is used for the header launch form and, converted to int, for the tax
            // identification code in N1, N2 and N4, so one mapping feeds two fields.
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                    return EnumFormaDeLancamentoCitiBank.GareSpIcms;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
                    return EnumFormaDeLancamentoCitiBank.GareSpDr;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
                    return EnumFormaDeLancamentoCitiBank.GareSpItmcd;
                // TributoDarfNormal maps to DarfPreto, the same value that ConverterParaLancamento
                // gives the DarfNormal modality directly.
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
                    return EnumFormaDeLancamentoCitiBank.DarfPreto;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumFormaDeLancamentoCitiBank.GPS;
                default:
                    throw new Exception($"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");

            }

        }

        /// <summary>
        /// The result is materialised as a list, so it can be enumerated repeatedly. An empty list
        /// means no lot is written.
        /// </summary>
        List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// Lots are counted by record type instead of by a running tally, so this count needs no
        /// coordination with the lot builders.
        /// </summary>
        void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The lot count is the number of lot headers of both layouts in the list. Every lot
            // method adds exactly one header per group, so this equals the number of lots. A new
            // header type would have to be counted here as well.
            var lotes = listaDeRegistros.OfType<CitiBankPag240HeaderDoLoteV46>().Count();
            // V46 and V12 are the only lot header types this class builds, so these two counts
            // together cover every lot.
            lotes += listaDeRegistros.OfType<CitiBankPag240HeaderDoLoteV12>().Count();
            // The count covers everything added so far: the file header, plus every lot header,
            // detail and lot trailer.
            var registros = listaDeRegistros.Count();
            // This adds one for the file trailer, which is not in the list yet but must be
            // counted. For example, a file header, one lot of header, two details and trailer
            // gives 5 records in the list, and 6 is written here.
            registros++;

            // The record total passed here includes the file header and the file trailer. With one
            // V46 lot of two payments written as A and B, the list holds 1 + 6 = 7 records, and 8
            // is written.
            var registroTraillerDoArquivo = ObterRegistroTraillerDoArquivo(lotes, registros);
            listaDeRegistros.Add(registroTraillerDoArquivo);
        }

        /// <summary>
        /// The parameter named quantidadeDeDetalhes receives the full record count, including the
        /// file header and trailer, not only the detail segments.
        /// </summary>
        CitiBankPag240TrailerDoArquivo ObterRegistroTraillerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTraillerDoArquivo = new CitiBankPag240TrailerDoArquivo
                                                {
                                                    QuantidadeDeLotes = quantidadeDeLotes,
                                                    QuantidadeDeRegistros = quantidadeDeDetalhes
                                                };

            return registroTraillerDoArquivo;
        }

        /// <summary>
        /// CPF maps to 1 and CNPJ to 2. Any other type throws ArgumentOutOfRangeException.
        /// </summary>
        int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            int tipoDeInscricaoAdaptado;
            // The callers are the file header, the V46 lot header, ObterTipoInscricaoFavorecido,
            // ObterTipoInscricaoSacador and the Pix J52. The V12 header does not call this method
            // and writes 2 instead.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    tipoDeInscricaoAdaptado = 1;
                    break;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    tipoDeInscricaoAdaptado = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }

            return tipoDeInscricaoAdaptado;
        }

        /// <summary>
        /// The counter is pre-incremented, so the first lot gets 1. The field is never reset in
        /// this class, so numbers keep rising across all lot kinds in the order that
        /// AdicionaLoteERegistros calls them. Reusing one instance for a second file would continue
        /// from the last number.
        /// </summary>
        int ObterProximoNumeroDeLoteDeServico() => ++_codigoSequencialParaLoteDeServico;
    }
}
