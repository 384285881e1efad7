/*
 * Builds the records of a CNAB 240 payment remittance file in the bank's layout, and creates the
 * FileHelpers MultiRecordEngine that writes them. CrieListaDeRegistros fills one list in a fixed
 * order: the file header, then the lots for each family of payment modalities, then the file
 * trailer. Each lot method filters ContaCorrente.ListaDePagamentos by modality and groups the
 * payments. Each group becomes one lot: a header that takes the next number from an instance
 * counter, detail segments with in-lot sequence numbers, and a trailer with the record count and
 * the sum of payment values. Helper methods map generic enums to bank codes and clean names and
 * registration numbers, and most of them throw on values they don't map, which stops the whole
 * file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    /// <summary>
    /// Overrides the base class's two factory methods, one for the engine and one for the ordered
    /// records. Every other member is a private step of building that record list, apart from the
    /// public static purpose converter and the virtual movement-type mapper.
    /// </summary>
    public class RemessaCaixaCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last lot number handed out. It is zero until the first lot header is built and is read
        /// and written only by ObterProximoNumeroDeLoteDeServico.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator between the numeric code and the description in a DOC purpose text, used by
        /// ObterFinalidade. ObterTipoDeConta declares its own local hyphen with the same value.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Width of the DOC purpose code. A longer numeric code is cut to its first two characters
        /// before it is converted to an integer.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 2;

        /// <summary>
        /// Only the layout is set here. The account, the payer and the payment list are read from
        /// ContaCorrente only when the records are built, not when the object is constructed.
        /// </summary>
        public RemessaCaixaCnab240()
        {
            LayoutBancario = new CaixaCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type this class adds to the list must be registered here, or the engine
            // cannot write it.
            return new MultiRecordEngine(typeof(Caixa240HeaderArquivo), typeof(Caixa240HeaderLote),
                typeof(Caixa240SegmentoA), typeof(Caixa240SegmentoB),
                typeof(Caixa240SegmentoJ), typeof(Caixa240SegmentoJ52), typeof(Caixa240SegmentoJ52ChavePix),
                typeof(Caixa240SegmentoO), typeof(Caixa240SegmentoW1),
                typeof(Caixa240TrailerDoLote), typeof(Caixa240TrailerDoArquivo),
                typeof(Registros.Lote4.Caixa240SegmentoN2Darf),
                typeof(Registros.Lote4.Caixa240SegmentoN1Gps));
        }

        /// <summary>
        /// The result is a flat list of mixed record objects in file order, and the engine tells
        /// them apart by their runtime type. That is why every type added here must also be
        /// registered in CrieEngineDeGeracaoDoArquivo.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // A List<object> is used because file headers, lot headers, segments and trailers
            // share no common record type here.
            var listaDeRegistros = new List<object>();
            // The file header must be added first: the Pix lot method looks it up in this list to
            // set its reserved field, and the file trailer counts it.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            // The trailer must come last because it counts every record already added.
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        /// <summary>
        /// Each lot method returns at once when no payment of its modalities exists, so only lots
        /// that hold payments reach the file. An account with no payments at all gives just the
        /// file header and the trailer.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // The order of these calls fixes the order of the lots in the file and the lot numbers
            // they get, since each lot header takes the next number from a counter shared by all
            // of them.
            AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(listaDeRegistros);
            AdicioneLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosTitulosPixQrCode(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(listaDeRegistros);
            AdicioneLoteERegistrosTributosFgtsPorCodigoDeBarras(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
            AdicioneLoteERegistroTributosSemCodigoDeBarrasGps(listaDeRegistros);
        }

        /// <summary>
        /// Writes one lot per group of Pix QR code payments, own-bank and other-bank kept apart by
        /// the grouping key. Each payment is written as a J segment followed by a J52 record that
        /// carries the Pix link.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosPixQrCode(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco, EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco };
            // With no Pix payment the method returns before it touches the file header, so the
            // header's reserved field keeps whatever ObterRegistroHeaderArquivo left in it.
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            // GroupBy keeps the order of first appearance, so lots follow the order of the
            // payments in the list.
            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            // This needs the file header already in the list, which CrieListaDeRegistros ensures.
            // The field is set on the whole file as soon as there is at least one Pix payment.
            var registroHeaderArquivo = (Caixa240HeaderArquivo)listaDeRegistros.FirstOrDefault(r => r.GetType() == typeof(Caixa240HeaderArquivo));
            registroHeaderArquivo.UsoReservadoAoBanco = "PIX";

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                // Both Pix modalities map to the dynamic QR code launch form in
                // ConverterParaLancamento, so their lots differ only in the grouping key, not in
                // FormaDeLancamento.
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                // Groups from GroupBy are never empty, so FirstOrDefault always finds a payment
                // here. The commitment code of the other payments in the same lot is ignored.
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                // numeroSequencialDoLote is the position of the next detail record inside the lot,
                // starting at 1. numeroSequenciaLote starts at 1 to count the lot header and grows
                // with each detail; the trailer adds one more for itself. Example: two Pix
                // payments give 4 details, so 1 + 4 = 5 and the trailer reports 6.
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                // Only the payment value of the main segment is summed; the J52 records carry no
                // amount of their own in this total.
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    // The J record takes the current position. The J52 built next reads this
                    // record's own position and adds one, and it does not use the loop counter, so
                    // the counter and the record numbers must stay in step for the J52 to line up.
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJPixQrCode(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoJ);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                    
                    // Pix payments always get a J52 record with the Pix link, unlike ordinary
                    // slips, where NaoGerarSegmentoJ52 can skip it.
                    var registroDeSegmentoJ52 = ObterRegistroJ52ChavePix(transacao, registroDeSegmentoJ);
                    listaDeRegistros.Add(registroDeSegmentoJ52);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                }
                // Example: one Pix payment of 100.00 leaves numeroSequenciaLote at 3 and the sum
                // at 100.00. The trailer then reports 4 records (header, J, J52 and trailer) and a
                // total of 100.00.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }    
        }
        
        /// <summary>
        /// Field for field this matches ObterRegistroDeSegmentoJ for ordinary slips, so a change to
        /// one J mapping does not reach the other. The Pix link itself travels only in the J52
        /// record, and the currency code is always "09".
        /// </summary>
        private Caixa240SegmentoJ ObterRegistroDeSegmentoJPixQrCode(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoJ
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorMultaMaisJuros = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigoDaMoeda = "09"
            };
        }
        
        /// <summary>
        /// The payer comes from the account's own registration. The beneficiary is the third party
        /// when there is one, otherwise the payee. Unlike ObterRegistroJ52 this record has no
        /// drawer fields and adds LinkUrlPix. ObterTipoDeInscricao throws for any type other than
        /// CPF or CNPJ, for the payer and the beneficiary alike.
        /// </summary>
        private Caixa240SegmentoJ52ChavePix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, Caixa240SegmentoJ detalheSegmentoJ)
        {
            var detalheJ52 = new Caixa240SegmentoJ52ChavePix
            {
                CodigoDoLote = detalheSegmentoJ.LoteDeServico,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecidoJ52(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix
            };
            return detalheJ52;
        }

        /// <summary>
        /// Writes lots for taxes paid without a barcode whose consolidated form is GPS, one N1
        /// record per payment and no companion segment. The payment type and the segment of the
        /// slip are part of the grouping key.
        /// </summary>
        private void AdicioneLoteERegistroTributosSemCodigoDeBarrasGps(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            // SegmentoDeBoleto is part of this key, so payments that differ only in it go into
            // separate lots.
            var transacoes = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            // Only GPS groups produce a lot here. Groups of this modality with any other
            // consolidated form are not written by this method.
            var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado> {EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps};
            foreach (var transacoesPorSegmentoDeBoleto in transacoes.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The groups have already been filtered to GPS, so the header's launch form
                // resolves to TributoGps, and ConverterFormaDePagamentoTributoBanco cannot throw
                // on this path.
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorSegmentoDeBoleto.Key.ModalidadeDePagamento, transacoesPorSegmentoDeBoleto.Key.TipoDePagamento, transacoesPorSegmentoDeBoleto.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorSegmentoDeBoleto.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                // Each payment adds a single record here. Example: three payments give 1 + 3 = 4,
                // and the trailer reports 5.
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoN = ObterRegistroDeSegmentoN1(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoN);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                }
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// The tax value leaves out the other-entities share, which gets a field of its own.
        /// Example: a principal of 1000.00 with 200.00 for other entities gives 800.00 as
        /// ValorDoTributo and 200.00 as ValorOutraEntidade. The contributor name is the account
        /// holder's, not the payee's. The late-payment interest goes out as the monetary update.
        /// The company document number is SeuNumero with no cleaning.
        /// </summary>
        private object ObterRegistroDeSegmentoN1(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Registros.Lote4.Caixa240SegmentoN1Gps
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).RemovaEspacos(),
                NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                ValorDoTributo = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                ValorOutraEntidade = transacaoDePagamento.ValorOutrasEntidade,
                ValorAtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Competencia = transacaoDePagamento.DataReferencia

            };
        }

        /// <summary>
        /// Picks the contributor's number in priority order: installment or notification number
        /// when filled, then the payer's CEI when the contributor identification is 4, then the
        /// contributor's own number, and last the payer's CPF/CNPJ.
        /// </summary>
        private string ObterInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            // Trim makes a blank number count as empty, so it falls through to the next source.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao?.Trim()))
                return transacaoDePagamento.IdentificacaoContribuite != 0
                    ? transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadLeft(14,'0')
                    : transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadRight(14);

            // 4 is the value mapped to CEI in ObterTipoDeInscricaoContribuite.
            if (transacaoDePagamento.IdentificacaoContribuite == 4)
                return  ContaCorrente.Sacado.CodigoCei;
        
            // This test strips symbols before the emptiness check, so a number made only of
            // symbols falls through to the payer. The padding depends on
            // TipoInscricaoContribuinte: any value other than 0 pads left with zeros to 14, and 0
            // pads right with spaces. Example: "12345" with a non-zero type gives
            // "00000000012345".
            if(!string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos()))
                return transacaoDePagamento.TipoInscricaoContribuinte != 0
                    ? transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                    : transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadRight(14);

            // The last source is the payer's own CPF/CNPJ, padded by the payer's own type in the
            // same way. A null CnpjCpf gives null here, and the CEI branch above returns CodigoCei
            // with no padding at all.
            return ContaCorrente.Sacado.TipoDeInscricao != 0
                ? ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                : ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadRight(14);
        }

        /// <summary>
        /// Every path ends in ObterTipoDeInscricaoContribuite, so an unmapped value from any of the
        /// three sources throws. Example: IdentificacaoContribuite of -1 with
        /// TipoInscricaoContribuinte Cnpj gives "1". IdentificacaoContribuite of 4 gives "4"
        /// directly.
        /// </summary>
        private string ObterTipoInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            // -1 and -2 mean the identification was not set, so the type falls back to
            // TipoInscricaoContribuinte and then to the payer's own type.
            if (transacaoDePagamento.IdentificacaoContribuite != -1 && transacaoDePagamento.IdentificacaoContribuite != -2)
                return ObterTipoDeInscricaoContribuite(transacaoDePagamento.IdentificacaoContribuite);

            // NaoInformado and Padrao count as unset, just as -1 and -2 do above. The enum is
            // turned into an int so that all three sources share the same integer-based mapper.
            return transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.NaoInformado && transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.Padrao
                ? ObterTipoDeInscricaoContribuite(transacaoDePagamento.TipoInscricaoContribuinte.To<int>())
                : ObterTipoDeInscricaoContribuite(ContaCorrente.Sacado.TipoDeInscricao.To<int>());
        }

        /// <summary>
        /// Maps a contributor type to the code of the tax segments. Any type not listed throws, so
        /// a new enum member must be added here before it is used.
        /// </summary>
        private string ObterTipoDeInscricaoContribuite(int tipoInscricaoContribuinte)
        {
            // The integer is cast back to the enum without any check, so any int is accepted at
            // this point and only the switch decides whether it maps or throws.
            var tipoInscricao = (EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte;
            switch (tipoInscricao)
            {
                //Para Serviços: 1=CNPJ, 2=CPF, 3=PIS
                //Para GPS: Apenas é informado "4"=CEI ou "1"=CNPJ
                case EnumTipoDeInscricaoGenerico.Cei:
                    return "4";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Nb:
                    return "6";
                case EnumTipoDeInscricaoGenerico.NTitulo:
                    return "7";
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return "3";
                case EnumTipoDeInscricaoGenerico.Referencia:
                    return "9";
                case EnumTipoDeInscricaoGenerico.Debcad:
                    return "8";    
                default:
                    // Unknown types stop generation instead of writing a code the bank would
                    // reject.
                    throw new ArgumentOutOfRangeException(nameof(tipoInscricao), tipoInscricao.GetDescription(), null);
            }
        }

        /// <summary>
        /// Writes DARF lots, one N2 record per payment. Unlike the GPS method, SegmentoDeBoleto is
        /// not part of the key, and no consolidated form is filtered out, so every DarfNormal
        /// payment is written.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.DarfNormal };
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            var transacoes = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorSegmentoDeBoleto in transacoes)
            {
                // DarfNormal maps straight to TributoDarfNormal in ConverterParaLancamento, so the
                // consolidated form only splits the groups and never changes the launch form.
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorSegmentoDeBoleto.Key.ModalidadeDePagamento, transacoesPorSegmentoDeBoleto.Key.TipoDePagamento, transacoesPorSegmentoDeBoleto.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorSegmentoDeBoleto.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoN = ObterRegistroDeSegmentoN2(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoN);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                }
                // Example: two DARF payments of 50.00 and 70.00 give a count of 1 + 2 = 3 and a
                // sum of 120.00, and the trailer reports 4 records.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Both dates are written as text in day, month and four-digit year order with no
        /// separators. Tributo is the integer of TributoDarfNormal as a string, the same value the
        /// lot header puts in FormaDeLancamento. Unlike N1, the full principal is sent, and fine
        /// and interest have fields of their own.
        /// </summary>
        private Registros.Lote4.Caixa240SegmentoN2Darf ObterRegistroDeSegmentoN2(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Registros.Lote4.Caixa240SegmentoN2Darf
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento.ToString("ddMMyyyy"),
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).RemovaEspacos(), 
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia.ToString("ddMMyyyy"),
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(), 
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                Tributo = EnumFormaPagamentoCaixa.TributoDarfNormal.To<int>().ToString(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora

            };
        }

        private int ObterProximoNumeroDeLoteDeServico()
        {
            // The counter lives on the instance and is only ever incremented here, so lot numbers
            // run 1, 2, 3… across all lot types of one file. A second file built by the same
            // instance carries on from the last number.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Appends exactly one file header. AdicioneTrailler later counts it as a record, and the
        /// Pix lot method looks it up by type.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Fills the file header from the account. The registration, agreement, agency and account
        /// are cleaned of symbols and spaces, and the date and the hour both come from the single
        /// DataEHoraDaRemessa value. TipoAmbiente is always "P". UsoReservadoAoBanco is not set
        /// here; only the Pix lot method sets it.
        /// </summary>
        private Caixa240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var registroHeaderArquivo = new Caixa240HeaderArquivo
            {
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                AgenciaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                OperacaoConta = ObterTipoOperacaoConta(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DacConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                ParametroTransmissao = ContaCorrente.ParametroTransmissao,
                CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa,
                TipoAmbiente = "P",
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo()
            };
            return registroHeaderArquivo;
        }

        /// <summary>
        /// An empty or blank operation falls back to "003".
        /// </summary>
        private string ObterTipoOperacaoConta()
        {
            // Trim only decides whether the value counts as empty. A non-blank value is returned
            // untrimmed, so a value with surrounding spaces keeps them.
            return !string.IsNullOrEmpty(ContaCorrente.NumeroDaConta.ContaOperacao?.Trim()) ? ContaCorrente.NumeroDaConta.ContaOperacao : "003";
        }

        /// <summary>
        /// Both counts are taken from the list itself, not from the lot counter field, so they stay
        /// right even when the same instance already built an earlier file and its lot numbers no
        /// longer start at 1.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Lots are counted by their header records, so every lot method must add exactly one
            // Caixa240HeaderLote per lot.
            var quantidadeDeLotes = listaDeRegistros.OfType<Caixa240HeaderLote>().Count();
            // The count covers every record already in the list, file header included, and the
            // increment adds the file trailer itself. Example: file header, one lot of header, two
            // details and trailer, gives 5 records plus 1, so 6.
            var quantidadeDeDetalhes = listaDeRegistros.Count();
            quantidadeDeDetalhes++;
            var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(registroTrailerDoArquivo);
        }

        /// <summary>
        /// Only the two count fields are set. Every other trailer field keeps the default of the
        /// record type.
        /// </summary>
        private static Caixa240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            return new Caixa240TrailerDoArquivo
            {
                QuantidadeDeLotesNoArquivo = quantidadeDeLotes,
                QuantidadeDeRegistrosNoArquivo = quantidadeDeDetalhes
            };
        }

        /// <summary>
        /// Writes lots for account credits, DOC, TED and administrative cheque payments. Each
        /// payment is a segment A, normally followed by a segment B with the payee's registration
        /// and address.
        /// </summary>
        private void AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente, EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime, EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca, EnumModalidadesDePagamentoGenerico.DocCompe, EnumModalidadesDePagamentoGenerico.TedCip, EnumModalidadesDePagamentoGenerico.TedStr, EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento };
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            // There is one lot for each distinct modality, payment type and consolidated form. For
            // instance, current-account credits and TED STR in the same list give two lots even
            // when they share a payment type.
            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                // Real-time credits share the launch form of current-account credits in
                // ConverterParaLancamento, yet they stay in a separate lot because the modality is
                // part of the key.
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoA = ObterRegistroDeSegmentoA(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoA);
                    numeroSequencialDoLote++;
                    numeroSequenciaLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                    // When NaoGerarSegmentoB is set the payment has only an A record, and the
                    // counters advance by one instead of two.
                    if (transacao.NaoGerarSegmentoB)
                        continue;
                    // Segment B takes the number already advanced after segment A, so A and B of
                    // one payment are consecutive.
                    var registroDeSegmentoB = ObterRegistroDeSegmentoB(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoB);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                }
                // Example: two payments, one with segment B and one without, give 1 + 3 = 4, and
                // the trailer reports 5. Only the A values enter the sum.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Only the first transaction of the lot decides the commitment type. A blank value keeps
        /// whatever the header already has, such as "03" set by the callers or "01" from
        /// ObterRegistroHeaderDoLote.
        /// </summary>
        private void PreencherTipoDeCompromissoSeNecessario(Caixa240HeaderLote headerDoLote, List<TransacaoDePagamento> transacoesDoLote)
        {
            if (string.IsNullOrEmpty(transacoesDoLote.FirstOrDefault()?.TipoCompromisso))
                return;
            headerDoLote.TipoDeCompromisso = transacoesDoLote.FirstOrDefault()?.TipoCompromisso;
        }

        /// <summary>
        /// Writes lots for payment orders at disposal. The structure is the same as in the credit
        /// lots, but segment A is built without the payee's bank, agency and account.
        /// </summary>
        private void AdicioneLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição};
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoA = ObterRegistroDeSegmentoAOrdemDePAgamentoADisposicao(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoA);
                    numeroSequencialDoLote++;
                    numeroSequenciaLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                    if (transacao.NaoGerarSegmentoB)
                        continue;
                    // This is the same B builder as in the credit lots, so unless
                    // NaoGerarSegmentoB is set, the record is filled from the payee's registration
                    // and address just as it is for a transfer.
                    var registroDeSegmentoB = ObterRegistroDeSegmentoB(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoB);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                }
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// The count passed in already includes the lot header; one is added for the trailer
        /// itself.
        /// </summary>
        private static Caixa240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatarioDeRegistrosDoLote)
        {
            return new Caixa240TrailerDoLote
            {
                LoteDeServico = loteDeServico,
                QuantidadeDeRegistrosDeLote = quantidadeRegistrosNoLote + 1,
                SomatarioDeValores = somatarioDeRegistrosDoLote
            };
        }

        /// <summary>
        /// Carries the payee's or third party's registration and the payee's address. The payment
        /// date goes into the due-date field, as segment A does with DataVencimento, and abatement,
        /// discount, interest and fine are sent as separate values.
        /// </summary>
        private Caixa240SegmentoB ObterRegistroDeSegmentoB(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoB
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeInscricaooDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                CnpjPuCpfFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.Trim().EmMaisculo(),
                ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaSimbolos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDePagamento,
                ValorDoAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDaMora = transacaoDePagamento.ValorDaMora,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta
            };
        }

        /// <summary>
        /// The payee account field joins the operation, padded left to 4 zeros, with the account
        /// number, padded left to 8 zeros. Example: operation "1" and account "12345" give "0001" +
        /// "00012345" = "000100012345". A null operation leaves only the 8-digit part.
        /// IndicaFormaParcelamento is always "1", and PeriodoDiaVencimento is the two-digit day of
        /// the due date.
        /// </summary>
        private Caixa240SegmentoA ObterRegistroDeSegmentoA(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoA
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento), 
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
                DigitoVerificadorDaAgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaCorrenteDoFavorecido = transacaoDePagamento.ContaFavorecido.Operacao?.PadLeft(4, '0') + transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos().PadLeft(8, '0'),
                DigitoVerificadorDaContaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                NumeroDoDocumentoNaEmpresa = ObterNumeroDocumentoEmpresa(transacaoDePagamento),
                DataVencimento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidade(transacaoDePagamento),
                NumeroVerificadorDaAgenciaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                IndicaFormaParcelamento = "1", // Default
                TipoDeConta = ObterTipoDeConta(transacaoDePagamento),
                PeriodoDiaVencimento = transacaoDePagamento.DataDeVencimento.ToString("dd")
            };
        }

        /// <summary>
        /// Document numbers tagged TEC or TPC are rewritten with a prefix, 88 or 99, padded with
        /// zeros to six characters. Example: "TEC12" leaves "12", 6 - 2 = 4, "88".PadRight(4, '0')
        /// is "8800", result "880012". With five or more digits the prefix stays "88" with no
        /// zeros, so "TEC12345" gives "8812345".
        /// </summary>
        private string ObterNumeroDocumentoEmpresa(TransacaoDePagamento transacaoDePagamento)
        {
            // Contains matches the tag anywhere in the number. TEC is tested first, so a number
            // that holds both tags takes the 88 prefix and keeps the TPC text in what remains.
            if (transacaoDePagamento.SeuNumero.Contains("TEC"))
            {
                // Replace removes every occurrence of the tag, not only a leading one.
                var numeroDocumento = transacaoDePagamento.SeuNumero.Replace("TEC", "");
                // Math.Max keeps the width from going negative, since PadRight throws on a
                // negative total width. With a width of 2 or less, "88" is returned unchanged.
                var quantidadeDeZerosQueDeveTerNoCampo = Math.Max(0, 6 - numeroDocumento.Length);
                return 88.ToString().PadRight(quantidadeDeZerosQueDeveTerNoCampo,'0') + numeroDocumento;
            }

            if (transacaoDePagamento.SeuNumero.Contains("TPC"))
            {
                var numeroDocumento = transacaoDePagamento.SeuNumero.Replace("TPC", "");
                var quantidadeDeZerosQueDeveTerNoCampo = Math.Max(0, 6 - numeroDocumento.Length);
                // The same rule with 99: "TPC7" leaves "7", the width is 5, and "99000" + "7"
                // gives "990007".
                return 99.ToString().PadRight(quantidadeDeZerosQueDeveTerNoCampo,'0') + numeroDocumento;
            }

            // Without a tag the number goes out unchanged.
            return transacaoDePagamento.SeuNumero;
        }

        /// <summary>
        /// Only TED payments carry an account type. It is the part after the first hyphen of the
        /// purpose text; for example "10-CC" gives "CC". Text without a hyphen gives null.
        /// </summary>
        private string ObterTipoDeConta(TransacaoDePagamento transacaoDePagamento)
        {
            // The launch form is derived again here rather than read from the lot header. Both TED
            // CIP and TED STR map to Ted and so carry an account type, while every other modality
            // returns null.
            var lancamentoEmCaixa = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            if(lancamentoEmCaixa != EnumFormaPagamentoCaixa.Ted)
                return null;
            const char hifen = '-'; 
            var formasDePagamentoEED = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // Example: "10-CC-X" splits into 10, CC and X, and the method returns "CC". "10" with
            // no hyphen returns null at the next test.
            var formaDePagamentoDividida = formasDePagamentoEED.Split(hifen);
            if (!formasDePagamentoEED.Contains(hifen) || formaDePagamentoDividida.Length <= 1)
                return null;
            return formaDePagamentoDividida[1];
        }

        /// <summary>
        /// No bank, agency or account of the payee is set. The document number goes out as
        /// SeuNumero without the TEC/TPC rewrite that ObterRegistroDeSegmentoA applies, while the
        /// purpose and the agency-account check digit are filled as for transfers.
        /// </summary>
        private Caixa240SegmentoA ObterRegistroDeSegmentoAOrdemDePAgamentoADisposicao(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoA
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                NomeDoFavorecido = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                NumeroDoDocumentoNaEmpresa = transacaoDePagamento.SeuNumero,
                DataVencimento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidade(transacaoDePagamento),
                NumeroVerificadorDaAgenciaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                IndicaFormaParcelamento = "1", // Default
            };
        }

        /// <summary>
        /// Only DOC payments carry a purpose; every other modality sends 0.
        /// </summary>
        private static int ObterFinalidade(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.DocCompe)
                return 0.To<int>();

            // A purely numeric purpose is used whole, for example "5" gives 5.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
                return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.To<int>();

            // Otherwise the purpose is read as "code-description": the code before the first
            // hyphen must be numeric and is cut to two characters. Example: "01-Credito" gives 1,
            // "123-X" gives 12.
            var formasDePagamento = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (formasDePagamento.Length <= 0)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do Documento [{transacaoDePagamento.SeuNumero}] não permitida!");
            // A code before the hyphen that is not numeric stops generation, and the message names
            // the purpose and the document. Example: "AB-Credito" throws, while "01-Credito" is
            // read as 1.
            if (!formasDePagamento[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do Documento [{transacaoDePagamento.SeuNumero}] não permitida!");
            return formasDePagamento[0].Length > TamanhoFinalidadeLayout
                ? formasDePagamento[0].Substring(0, TamanhoFinalidadeLayout).To<int>()
                : formasDePagamento[0].To<int>();
        }

        /// <summary>
        /// Filters the account's pending payments by modality; each lot method works only on its
        /// own share of the list.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // ToList materialises the filter, so the lot methods can test Any and then group
            // without going through the account's list a second time.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Each call takes the next lot number, so a header built here must be added to the file,
        /// or a gap appears in the numbering.
        /// </summary>
        private Caixa240HeaderLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // TipoDeOperacao is always "C", and DacAgenciaConta is always empty. The agency,
            // account and agreement only go through RemovaSimbolos here, where the file header
            // also calls RemovaEspacos. FormaDeLancamento throws for a modality that
            // ConverterParaLancamento doesn't map. TipoDeCompromisso starts as "01" and may be
            // overwritten by the caller.
            var headerEDeServicoDoLote = new Caixa240HeaderLote
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
                FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                ParametroTransmissao = ContaCorrente.ParametroTransmissao,
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                AgenciaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                OperacaoConta = ObterTipoOperacaoConta(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DacConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DacAgenciaConta = string.Empty,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                TipoDeCompromisso = ConverteParaTipoDeCompromisso(modalidadesDePagamentoGenerico, tipoDePagamentoGenerico),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaAcentos().RemovaEspacos().EmMaisculo()
            };
            return headerEDeServicoDoLote;
        }

        /// <summary>
        /// Every path returns "01"; the real type may be replaced later by the transaction's own
        /// value.
        /// </summary>
        private string ConverteParaTipoDeCompromisso(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    switch (modalidadesDePagamentoGenerico)
                    {
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                        case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                            return "01";
                    }
                    break;
                case EnumTipoDePagamentoGenerico.Tributos: //Codigo Serviço
                    return "01";
            }
            return "01";
        }

        /// <summary>
        /// Writes bank-slip lots, with own-bank and third-party slips in separate lots because the
        /// modality is in the key. Each slip is a J segment, normally followed by a J52 that names
        /// the payer, the beneficiary and, for a third party, the drawer.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesFiltradas.Any())
                return;

            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoJ = ObterRegistroDeSegmentoJ(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoJ);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                    // A slip may skip its J52 record; the counters then move by one instead of
                    // two.
                    if (transacao.NaoGerarSegmentoJ52)
                        continue;
                    var registroDeSegmentoJ52 = ObterRegistroJ52(transacao, registroDeSegmentoJ);
                    listaDeRegistros.Add(registroDeSegmentoJ52);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                }
                // Example: three slips, one of them skipping J52, give 1 + 5 = 6, and the trailer
                // reports 7. The sum covers the three payment values only.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Unlisted payment types fall back to Fornecedores.
        /// </summary>
        private EnumTipoDeServico ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
        {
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
                case EnumTipoDePagamentoGenerico.Diversos:
                    return EnumTipoDeServico.Diversos;
            }

            return EnumTipoDeServico.Fornecedores;
        }

        /// <summary>
        /// The two adjustment fields are sums. Example: a discount of 5.00 and an abatement of 2.50
        /// give 7.50, and a fine of 3.00 with 1.20 of interest gives 4.20. The barcode and the
        /// client document number are cleaned of symbols and uppercased, and the due date and the
        /// payment date come from separate fields.
        /// </summary>
        private Caixa240SegmentoJ ObterRegistroDeSegmentoJ(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoJ
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorMultaMaisJuros = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigoDaMoeda = "09" //Código que o banco pede para sempre informar 09 = REAL (informe "zeros" caso não deseje efetivar a consulta ao WebService) 
            };
        }

        /// <summary>
        /// The sequence number is the J record's plus one. This matches the loop counter because
        /// the J52 is always added right after its own J. The drawer fields are filled only for a
        /// third-party beneficiary, and they stay 0 or null otherwise.
        /// </summary>
        private Caixa240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Caixa240SegmentoJ detalheSegmentoJ)
        {
            var detalheJ52 = new Caixa240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.LoteDeServico,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecidoJ52(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };
            return detalheJ52;
        }

        private int ObterTipoInscricaoFavorecidoJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // For a third-party beneficiary the beneficiary is the third party and the original
            // payee becomes the drawer; otherwise the payee is the beneficiary.
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // Without a third party the drawer type is 0 and its number and name below are null.
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        /// <summary>
        /// Here the name is uppercased before accents are removed, the reverse of the order used by
        /// the other name helpers. Without a third party the result is null.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;
        }

        /// <summary>
        /// CPF-style numbers are padded left to 11 zeros then right with spaces to 14; CNPJ numbers
        /// are padded left with zeros to 15. Example: "12345678901" gives "12345678901" plus three
        /// spaces.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Example: a 14-digit CNPJ becomes 15 characters with one leading zero. An 11-digit
            // CPF keeps its digits and gains three trailing spaces.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                : null;
        }

        /// <summary>
        /// A third party without a name falls back to the payee's name.
        /// </summary>
        private string ObterNomeDoBeneficiarioFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Trim is applied before accents are removed and the case is raised, so a name padded
            // with spaces comes out compact. A null payee name gives null in every branch.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// Same padding rule as the drawer number, applied to the third party when there is one and
        /// to the payee otherwise.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Example: a payee registered by CPF as "123" with no third party gives "00000000123"
            // followed by three spaces.
            return
                transacaoDePagamento.BeneficiarioTerceiro
                    ? transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                        ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                        : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0')
                    : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                        ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                        : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Makes the same choice as ObterTipoInscricaoFavorecidoJ52 for segment B. Both go through
        /// ObterTipoDeInscricao, so a third party or payee registered as anything other than CPF or
        /// CNPJ throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// The plain number is used here, without the padding applied in the J52 records.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Only CPF (1) and CNPJ (2) are accepted; any other type throws, which stops the whole
        /// file.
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

        /// <summary>
        /// Public and static: maps the generic DOC/TED purpose enum to the bank's purpose enum
        /// without touching instance state. Any value not listed becomes Outros instead of
        /// throwing.
        /// </summary>
        public static EnumFinalidadeDoDoc ConvertaEnumeradorDeFinalidadesDoDocCompeTed(EnumFinalidadesDocCompeTedGenerico enumFinalidadesDocCompeTedGenerico)
        {
            switch (enumFinalidadesDocCompeTedGenerico)
            {
                case EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente: return EnumFinalidadeDoDoc.CreditoEmConta; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeAluguelCondominios: return EnumFinalidadeDoDoc.PagamentoDeAluguelCondominio; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDuplicatasTitulos: return EnumFinalidadeDoDoc.PagamentoDeDuplicataTitulos; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDividendos: return EnumFinalidadeDoDoc.PagamentoDeDividendos; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeMensalidadesEscolares: return EnumFinalidadeDoDoc.PagamentoDeMensalidadeEscolar; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeSalario: return EnumFinalidadeDoDoc.PagamentoDeSalarios; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeFornecHonor: return EnumFinalidadeDoDoc.PagamentoDeFornecedoresHonorarios; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.OperacoesDeCambioFundosBolsaDeValores: return EnumFinalidadeDoDoc.OperacoesDeCambioFundos; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.RepasseDeArrecPagtoDeTributos: return EnumFinalidadeDoDoc.RepasseDeArrecadacaoPagamentoDeTributos; // Usado para Doc.

                // From here the comments note which values apply to DOC and which to TED.
                case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca: return EnumFinalidadeDoDoc.DocParaPoupanca; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaDepositoJudicial: return EnumFinalidadeDoDoc.DocParaDepositoJudicial; // Usado para Doc.
                case EnumFinalidadesDocCompeTedGenerico.PensaoAlimenticia: return EnumFinalidadeDoDoc.PensaoAlimenticia; // Usado para Ted. (Apenas para quem ainda não migrou para o STR)
                case EnumFinalidadesDocCompeTedGenerico.RestituicaoDeImpostoDeRenda: return EnumFinalidadeDoDoc.RestiruicaoDeImpostoDeRenda; // Usado para Doc
                default:
                    return EnumFinalidadeDoDoc.Outros; // Usado para Doc.
            }
        }

        /// <summary>
        /// Same-bank credits and payment orders send 0, DOC sends 700 and both TED types send 18.
        /// Any other modality throws, so this is only reached from segment A lots.
        /// </summary>
        private int ObterCodigoDaCamaraCompensacao(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return 0;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return 700;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return 18;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return 18;
            }

            throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento, null);
        }

        /// <summary>
        /// Used by the A, J, N1, N2 and O builders, so an unmapped instruction stops the file at
        /// the first payment that carries it. The B, J52 and W1 records take no instruction code.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                // Authorising and re-authorising a scheduled payment both send "11". Unmapped
                // instructions throw.
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "10";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
            }

            throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Santander");
        }

        /// <summary>
        /// Unmapped movement types throw instead of writing an empty code.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // Virtual, so a derived class can change the mapping. All callers in this class go
            // through this override point, while the instruction code mapper above is static and
            // fixed.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return CaixaTipoDeMovimento.Alteracao;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return CaixaTipoDeMovimento.Exclusao;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return CaixaTipoDeMovimento.Inclusao;
            }

            throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Santander");
        }

        /// <summary>
        /// Both Pix modalities map to dynamic QR code; the untaxed tax modality is decided by its
        /// consolidated form.
        /// </summary>
        private EnumFormaPagamentoCaixa? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
                                                                EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Called once per lot header and again by ObterTipoDeConta for each segment A. The
            // switch never returns null: each case gives a value or defers to the GPS helper,
            // which returns or throws, and any modality not listed throws.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaPagamentoCaixa.PixQrCodeDinamico;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaPagamentoCaixa.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaPagamentoCaixa.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaPagamentoCaixa.Doc;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumFormaPagamentoCaixa.Ted;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaPagamentoCaixa.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaPagamentoCaixa.OpDisposicao;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaPagamentoCaixa.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaPagamentoCaixa.LiquidacaoDeTitulosDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaPagamentoCaixa.TributoDarfNormal;
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                    return EnumFormaPagamentoCaixa.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.DepositoJudicialEmPoupanca:
                    return EnumFormaPagamentoCaixa.PagamentoGuiaDepositoJudicial;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaPagamentoCaixa.PagamentoConsessionarias;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
            }

            throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
        }

        private EnumFormaPagamentoCaixa? ConverterFormaDePagamentoTributoBanco(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                // GPS is the only consolidated form mapped here; any other form makes the lot
                // header throw.
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumFormaPagamentoCaixa.TributoGps;
            }
            throw new Exception($"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");
        }

        /// <summary>
        /// Segment O for bills and taxes paid by barcode. The name of the utility or public body
        /// also goes through RemovaSimbolos, unlike the J builders, and the bank's document number
        /// is NossoNumero as given, without cleaning.
        /// </summary>
        private Caixa240SegmentoO ObterRegistroDeSegmentoO(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoO = new Caixa240SegmentoO
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgaoPublico = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                NumeroDoDocumentoBanco = transacaoDePagamento.NossoNumero,
            };
            return registroDeSegmentoO;
        }

        /// <summary>
        /// Every listed modality, GPS by barcode included, goes into O-only lots, one lot per
        /// modality, payment type and consolidated form. FGTS has a method of its own further down.
        /// </summary>
        private void AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras, EnumModalidadesDePagamentoGenerico.DarfSimples, EnumModalidadesDePagamentoGenerico.Darj, EnumModalidadesDePagamentoGenerico.Dpvat, EnumModalidadesDePagamentoGenerico.DareIcmsSp, EnumModalidadesDePagamentoGenerico.Gare, EnumModalidadesDePagamentoGenerico.Gnre, EnumModalidadesDePagamentoGenerico.Gps, EnumModalidadesDePagamentoGenerico.Ipva, EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras, EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais};
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any())
                return;

            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                // Service type and launch form from ObterRegistroHeaderDoLote are replaced here
                // for every modality in this lot, and the commitment type starts as "03" unless
                // the first transaction brings its own.
                registroHeaderLote.TipoDeServico = EnumTipoDeServico.Tributos.To<int>();
                registroHeaderLote.FormaDeLancamento = EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras.To<int>();
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                registroHeaderLote.TipoDeCompromisso = "03";
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                }
                // Example: four tax bills give 1 + 4 = 5, and the trailer reports 6 together with
                // the sum of the four payment values.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// FGTS by barcode uses O and W1 records and keeps the lot header values from
        /// ObterRegistroHeaderDoLote.
        /// </summary>
        private void AdicioneLoteERegistrosTributosFgtsPorCodigoDeBarras(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.Fgts};
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any())
                return;

            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                // The header keeps the FormaDeLancamento from ConverterParaLancamento, where Fgts
                // maps to the barcode form, and the service type from the payment type.
                // TipoDeCompromisso is "01" unless the first payment brings its own.
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                    // Every FGTS payment gets an O record followed by a W1 record, so each payment
                    // takes two positions in the lot.
                    var registroDeSegmentoW1 = ObterRegistroDeSegmentoW1(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoW1);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                }
                // Example: two FGTS payments give 1 + 4 = 5, and the trailer reports 6. Only the
                // values of the O records enter the sum.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// W1 copies the contributor's type and number from the lot header, so it carries the
        /// account holder's registration, not the payee's. The tribute identifier is always "01",
        /// and the revenue code goes out without symbol removal.
        /// </summary>
        private Caixa240SegmentoW1 ObterRegistroDeSegmentoW1(Caixa240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Caixa240SegmentoW1
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                CampoIdentificadorFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDeIdentificacaoDoContribuinte = headerDoLote.TipoDeInscricaoDaEmpresa,
                IdentificacaoDoContribuinte = headerDoLote.NumeroInscricaooDaEmpresa,
                IdentificadorDeTributo = "01",
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita
            };
        }

        /// <summary>
        /// Utility bills are written as O-only lots with the same header changes as the barcode tax
        /// lots. The FormaDeLancamento computed from PagamentoConsessionarias in
        /// ObterRegistroHeaderDoLote is replaced by the barcode form.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };
            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFiltradas.Any())
                return;

            var transacoesAgrupadas = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesPorModalidade in transacoesAgrupadas)
            {
                var registroHeaderLote = ObterRegistroHeaderDoLote(transacoesPorModalidade.Key.ModalidadeDePagamento, transacoesPorModalidade.Key.TipoDePagamento, transacoesPorModalidade.Key.FormaDePagamentoBancoPadraoConsolidado);
                // As in the barcode tax lots, the header is forced to the tax service and the
                // barcode payment form.
                registroHeaderLote.TipoDeServico = EnumTipoDeServico.Tributos.To<int>();
                registroHeaderLote.FormaDeLancamento = EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras.To<int>();
                listaDeRegistros.Add(registroHeaderLote);
                var transacoesDoLote = transacoesPorModalidade.ToList();
                registroHeaderLote.CodigoDeCompromisso = transacoesDoLote.FirstOrDefault()?.CodigoDoCompromisso;
                registroHeaderLote.TipoDeCompromisso = "03";
                PreencherTipoDeCompromissoSeNecessario(registroHeaderLote, transacoesDoLote);
                var numeroSequencialDoLote = 1;
                var numeroSequenciaLote = 1;
                var somatarioDeRegistrosDoLote = 0m;
                foreach (var transacao in transacoesDoLote)
                {
                    var registroDeSegmentoO = ObterRegistroDeSegmentoO(registroHeaderLote, numeroSequencialDoLote, transacao);
                    listaDeRegistros.Add(registroDeSegmentoO);
                    numeroSequenciaLote++;
                    numeroSequencialDoLote++;
                    somatarioDeRegistrosDoLote += transacao.ValorDoPagamento;
                }
                // Example: a single bill of 80.00 gives a count of 2, so the trailer reports 3
                // records and a sum of 80.00.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(registroHeaderLote.LoteDeServico, numeroSequenciaLote, somatarioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }
    }
}
