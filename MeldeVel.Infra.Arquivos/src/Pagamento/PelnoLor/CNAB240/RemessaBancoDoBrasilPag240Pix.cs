/*
 * Builds a CNAB 240 payment remittance, including Pix, as an ordered list of fixed-width record
 * objects that the FileHelpers MultiRecordEngine then writes. CrieListaDeRegistros adds the file
 * header, then the lots for each payment family (credits/DOC/TED, Pix transfers, payment orders,
 * titles, Pix QR codes, utilities, barcode taxes, DARF, GPS, GARE), then the file trailer, whose
 * counts are read from the finished list. Each family filters ContaCorrente.ListaDePagamentos by
 * modality, groups the matches, and writes per group a lot header, one or two segments per payment
 * and a lot trailer with record count and value sum. One instance counter numbers every lot
 * header, so the order of the builder calls fixes the lot numbers.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Retorno;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240
{
    /// <summary>
    /// Supplies the base generator's two hooks: the engine that knows the record types, and the
    /// list of record objects to write. Its only mutable state is the lot counter, which every lot
    /// header shares.
    /// </summary>
    public class RemessaBancoDoBrasilPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last lot number handed out. ObterProximoNumeroDeLoteDeServico pre-increments it, so the
        /// first lot gets 1, the second 2, and so on. Nothing in this class sets it back to 0, so a
        /// second list built on the same instance continues from the last number; a new instance
        /// starts again at 1.
        /// </summary>
        int _codigoSequencialParaLoteDeServico = 0;
        /// <summary>
        /// Separator ObterFinalidade splits on, so that a purpose such as "10-Credito em conta"
        /// yields the code part "10".
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Longest purpose code ObterFinalidade returns; a longer numeric prefix before the hyphen
        /// is cut to this many characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Written to Informacao2 of segment A only for savings-account credits;
        /// ObterOutrasInformacao2 returns null for every other modality.
        /// </summary>
        private const string CodigoParaCreditoEmContaPoupanca = "11";

        /// <summary>
        /// Only sets the layout object the base generator works with; the lot counter keeps its
        /// field default of 0 until the first lot header is requested.
        /// </summary>
        public RemessaBancoDoBrasilPag240Pix()
        {
            LayoutBancario = new PelnoLorPag240PixLayout();
        }

        /// <summary>
        /// The engine is created with the set of record classes it may write. Every record object
        /// that CrieListaDeRegistros puts in the list must have its type registered here, so a new
        /// segment class added to the builders below has to be added to this list as well.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            MultiRecordEngine engine = new MultiRecordEngine(
                typeof(PelnoLorPag240PixHeaderArquivo),
                typeof(PelnoLorPag240PixTrailerDeArquivo),

                typeof(PelnoLorPag240PixHeaderLote),
                typeof(PelnoLorPag240PixTrailerDeLote),

                typeof(PelnoLorPag240PixSegmentoA),
                typeof(PelnoLorPag240PixSegmentoB),
                typeof(PelnoLorPag240PixSegmentoBChavePix),
                typeof(PelnoLorPag240PixSegmentoC),

                typeof(PelnoLorPag240PixSegmentoJ),
                typeof(PelnoLorPag240PixSegmentoJ52),
                typeof(PelnoLorPag240PixSegmentoJ52ChavePix),


                typeof(PelnoLorPag240PixSegmentoN1),
                typeof(PelnoLorPag240PixSegmentoN2),
                typeof(PelnoLorPag240PixSegmentoN3),
                typeof(PelnoLorPag240PixSegmentoN4),
                typeof(PelnoLorPag240PixSegmentoN5),
                typeof(PelnoLorPag240PixSegmentoN6),
                typeof(PelnoLorPag240PixSegmentoN7),
                typeof(PelnoLorPag240PixSegmentoN8),

                typeof(PelnoLorPag240PixSegmentoO),
                typeof(PelnoLorPag240PixSegmentoW1),
                typeof(PelnoLorPag240PixSegmentoZ)

                );

            return engine;
        }

        /// <summary>
        /// The order of the three calls matters. The file header goes first and the lots follow.
        /// AdicioneTrailer must run last because it counts the lot headers and all records already
        /// in the list, the file header included.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneDetalheDeSegmento(listaDeRegistros);
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// This fixed sequence sets both the order of lots in the file and their numbers. A builder
        /// with no matching payments returns before it asks for a lot number. For example, with
        /// only Pix transfers and utility bills present, the Pix lot gets number 1 and the utility
        /// lot number 2.
        /// </summary>
        private void AdicioneDetalheDeSegmento(List<object> listaDeRegistros)
        {
            AdicioneLoteERegistrosCreditoEmContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);
            AdicioneLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosDeCobranca(listaDeRegistros);
            AdicioneLoteERegistrosPixQrCode(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionaria(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosComCodigoBarras(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasDarf(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasGps(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosGare(listaDeRegistros);
        }

        /// <summary>
        /// Writes one lot per GARE group, with one N4 segment per payment. It reads the same
        /// modality as the GPS builder. It keeps only groups whose consolidated form is one of the
        /// three GARE values, so the two builders divide that modality between them by form.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosGare(List<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };

            // Contains over a small array decides membership. A payment whose modality is in no
            // builder's array is not written to any lot.
            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            // With no matching payment the method returns before asking for a lot number. No empty
            // lot is written and the lot counter does not advance.
            if (!transacoesDesseRegistro.Any())
                return;

            // Anonymous types compare by the values of their properties. Payments with the same
            // modality, payment type, boleto segment and consolidated form therefore share a lot.
            // For example, two ICMS payments and one ITCMD payment give two groups, listed in the
            // order their first member appears.
            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            // The three consolidated forms that count as GARE here.
            // ConverterFormaDePagamentoTributoBanco maps the same three to the Gare launch form.
            var tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>() {
                                        EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms,
                                        EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                                        EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd
                                };

            foreach (var tipoDePagamento in transDePag.Where(c => tributosGare.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // For this modality, ConverterParaLancamento delegates to
                // ConverterFormaDePagamentoTributoBanco, which turns all three GARE forms into
                // Gare. The header's FormaDeLancamento is therefore left as built, and the layout
                // string "043" is passed for this lot kind.
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "043", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                // The two counters always move together. The first starts at 1 to count the lot
                // header and is what the lot trailer receives. The second is the sequence number
                // given to each segment, so the first segment in a lot is numbered 1.
                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroN4 = ObterRegistroDeSegmentoGare(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroN4);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    // Only ValorDoPagamento is added. For example, payments of 100.00 and 50.25
                    // give 150.25, which the lot trailer writes as "15025".
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                }

                // With three payments the counter ends at 4 (the header plus three N4 segments).
                // ObterRegistroTrailerDeLote adds 1 for the trailer itself, so the lot declares 5
                // records.
                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Writes GPS lots from the same modality the GARE builder reads, keeping only groups whose
        /// consolidated form is TributoGps. Each payment yields one N1 segment. Counting and
        /// summing follow the same rules as the other builders.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasGps(List<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado>() { EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps };

            foreach (var tipoDePagamento in transDePag.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The layout string "012" is used for this lot kind; the DARF and barcode-tax lots
                // pass the same string.
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "012", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                // TipoDoServico and FormaDeLancamento are overwritten after the header is built.
                // Whatever ConverteParaTipoDeServico and ConverterParaLancamento produced is
                // replaced by Diversos and Gps.
                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();

                headerDoLote.FormaDeLancamento = EnumFormaDePagamento.Gps.To<int>();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroJ = ObterRegistroDeSegmentoN1Gps(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Builds a GPS N1 segment. By default the contributor fields come from the account holder
        /// and from the two tax inscription helpers. When BeneficiarioTerceiro is set, type, number
        /// and name are replaced by the third party's. The expected INSS value is principal minus
        /// other entities: 1000.00 principal with 150.00 to other entities gives 850.00.
        /// </summary>
        private PelnoLorPag240PixSegmentoN1 ObterRegistroDeSegmentoN1Gps(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            PelnoLorPag240PixSegmentoN1 segmentoN1 = new PelnoLorPag240PixSegmentoN1()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos()
                                    .EmMaisculo(),
                MesEAnoDeCompetencia = transacaoDePagamento.DataReferencia,
                ValorDoTotalDoPagamento = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                NumeroDoDocumentoBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                TipoDeIdentificacaoDoContribuinte = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                IdentificacaoDoContribuinte = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                ValorDeOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
                AtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                CodigoDaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeIdentificacaoDoTributo = EnumFormaDePagamento.Gps.To<int>().ToString(),
                ValorPrevistoDoPagamentoDoInss = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade
            };

            // The third-party override runs after the initializer, so its values replace the
            // defaults. Its type goes through ObterTipoDeInscricaoContribuinteTributos, which
            // accepts only CPF and CNPJ and throws for anything else. Number and name use
            // null-conditional calls, so a missing value stays null.
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                segmentoN1.TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinteTributos(transacaoDePagamento.TipoInscricaoTerceiro).To<int>().ToString();
                segmentoN1.IdentificacaoDoContribuinte = transacaoDePagamento.InscricaoTerceiro?.RemovaAcentos().RemovaEspacos().RemovaSimbolos();
                segmentoN1.NomeDoContribuinte = transacaoDePagamento.NomeDoTerceiro?.RemovaAcentos().EmMaisculo();
            }

            return segmentoN1;
        }

        /// <summary>
        /// Chooses the contributor identification in priority order. First comes a non-blank parcel
        /// or notification number, then the holder's CEI code when IdentificacaoContribuite is 4,
        /// then the payment's own inscription, and last the holder's CnpjCpf. Every branch except
        /// CEI strips symbols and spaces and sizes the value to 14 characters. For example, CPF
        /// "111.222.333-44" becomes "11122233344" followed by three spaces.
        /// </summary>
        private string ObterInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao?.Trim()))
            {
                // Here the padding depends only on IdentificacaoContribuite. Any non-zero value
                // zero-fills on the left, while zero pads with spaces on the right. For example,
                // "12/3" becomes "00000000000123", or "123" followed by eleven spaces.
                return transacaoDePagamento.IdentificacaoContribuite != 0 ?
                    transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0') :
                    transacaoDePagamento.NumeroParcelaNotificacao?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
            }

            // The value 4 returns CodigoCei exactly as stored, without removing symbols and
            // without padding.
            if (transacaoDePagamento.IdentificacaoContribuite == 4)
            {
                return ContaCorrente.Sacado.CodigoCei;
            }

            // If the payment's inscription is null or empty after removing symbols, the holder's
            // CnpjCpf is used instead. CPF is right-padded with spaces and every other type is
            // left-padded with zeros. For a CNPJ such as "12.345.678/0001-90", the result is
            // "12345678000190", which is already 14 characters.
            return string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos()) == false ?
                      (transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.Cpf ? transacaoDePagamento.InscricaoDoContribuinte
                      ?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0') : transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' '))
                      : ContaCorrente.Sacado.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cpf ? ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0') :
                      ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
        }

        /// <summary>
        /// Resolves the contributor type code as a string. IdentificacaoContribuite wins unless it
        /// is -1 or -2. Otherwise the payment's TipoInscricaoContribuinte is used if it is neither
        /// NaoInformado nor Padrao. Otherwise the holder's type is used, and that must be CPF or
        /// CNPJ. The first two paths go through ObterTipoDeInscricaoContribuite, which throws for
        /// any value outside its eight cases.
        /// </summary>
        private string ObterTipoInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.IdentificacaoContribuite != -1 && transacaoDePagamento.IdentificacaoContribuite != -2 ? ObterTipoDeInscricaoContribuite(transacaoDePagamento.IdentificacaoContribuite) :
                                                                          transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.NaoInformado
                                                                            && transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.Padrao ?
                                                                            ObterTipoDeInscricaoContribuite(transacaoDePagamento.TipoInscricaoContribuinte.To<int>()) : ObterTipoDeInscricaoContribuinteTributos(ContaCorrente.Sacado.TipoDeInscricao).ToString();
        }

        /// <summary>
        /// Casts the int to the generic inscription enum and maps each of eight members to the
        /// bank's tax contributor code, returned as the integer's text. Any other value, including
        /// an int that names no member, throws ArgumentOutOfRangeException carrying the enum's
        /// description.
        /// </summary>
        private string ObterTipoDeInscricaoContribuite(int tipoInscricaoContribuinte)
        {
            var tipoInscricao = (EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte;

            switch (tipoInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cei:
                    return EnumTipoInscriacaoContibuinteBbTributos.CEI.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return EnumTipoInscriacaoContibuinteBbTributos.CNPJ.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return EnumTipoInscriacaoContibuinteBbTributos.CPF.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.Nb:
                    return EnumTipoInscriacaoContibuinteBbTributos.NB.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.NTitulo:
                    return EnumTipoInscriacaoContibuinteBbTributos.NTitulo.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return EnumTipoInscriacaoContibuinteBbTributos.NITPISPASEP.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.Referencia:
                    return EnumTipoInscriacaoContibuinteBbTributos.REFERENCIA.To<int>().ToString();
                case EnumTipoDeInscricaoGenerico.Debcad:
                    return EnumTipoInscriacaoContibuinteBbTributos.DEBCAD.To<int>().ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoInscricao), tipoInscricao.GetDescription(), null);
            }
        }

        /// <summary>
        /// Builds a GARE N4 segment. Unlike N1, the contributor type always comes from the account
        /// holder and there is no third-party override. The number comes from
        /// ObterInscricaoTributosSemCodigoDeBarras. The tribute identification is the Gare launch
        /// form returned by ConverterFormaDePagamentoTributoBanco.
        /// </summary>
        private PelnoLorPag240PixSegmentoN4 ObterRegistroDeSegmentoGare(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The revenue code loses its symbols, is left-padded with zeros to 4 and is cut to 4
            // characters. For example, "63-2" becomes "632" and then "0632", while "123456"
            // becomes "1234". DividaAtivaEtiqueta is written through ToString. The state
            // registration loses symbols and spaces and stays null when absent.
            var segmentoN4 = new PelnoLorPag240PixSegmentoN4()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols().PadLeft(4, '0').Substring(0, 4),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinteTributos(ContaCorrente.Sacado.TipoDeInscricao),
                IdentificacaoDoContribuinte = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                PeriodoDeReferencia = transacaoDePagamento.DataReferencia,
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                CodigoDeIdentificacaoDoTributo = ConverterFormaDePagamentoTributoBanco(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado).To<int>(),
                ValorDaReceita = transacaoDePagamento.ValorPrincipal,
                ValorDoTotalDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora,
                NumeroDaParcela = transacaoDePagamento.NumeroParcelaNotificacao,
                DividaAtiva = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
                InscricaoEstadual = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos()
            };
            return segmentoN4;
        }

        /// <summary>
        /// Builds the file header from the account holder and the account. Agency, account and
        /// their check digits lose symbols and spaces, and the name is upper-cased without accents.
        /// Both the date and the time fields take DataEHoraDaRemessa. The remittance number becomes
        /// the sequence number, and the occurrence code is ten zeros.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var header = new PelnoLorPag240PixHeaderArquivo
            {
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                NumeroConvenio = ContaCorrente.NumeroDoConvenio.RemovaSimbolos().RemovaEspacos(),
                AgenciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoVerificadorDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoVerificadorConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataDeGeracaoDoArquivo = ContaCorrente.DataEHoraDaRemessa,
                HoraDeGeracaoDoArquivo = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa,
                CodigoOcorrencia = string.Empty.PadLeft(10, '0')
            };

            // If any payment in the file has one of these four Pix modalities, the whole header is
            // marked: HeaderIdPix becomes "Pix". Otherwise it stays empty.
            var modalidadesDoPix = new List<EnumModalidadesDePagamentoGenerico>()
            {
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            header.HeaderIdPix = ContaCorrente.ListaDePagamentos.Count(x => modalidadesDoPix.Contains(x.ModalidadeDePagamento)) > 0 ? "Pix" : string.Empty;

            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Writes lots for account credits, DOC, TED and cheque orders. Unlike the GARE and GPS
        /// builders, the grouping key has no boleto segment. For example, TED CIP payments to the
        /// same holder and to another holder fall into separate lots, which ConverterParaLancamento
        /// marks TedMesmoTitutlar and TedOutroTitular.
        /// </summary>
        private void AdicioneLoteERegistrosCreditoEmContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento};

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "043", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                // Must come after the header is built, because it reads the FormaDeLancamento that
                // ConverterParaLancamento has already set.
                AlterarTipoServicoSeNecessario(headerDoLote);

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroA = ObterRegistroDeSegmentoA(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroA);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    // When NaoGerarSegmentoB is set the payment gets segment A only. The counters
                    // then advance once instead of twice, so the numbering of the next segment and
                    // the trailer count stay consecutive.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var registroB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroB);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Sets service type 98 when the launch form is 5 and otherwise leaves the header
        /// unchanged. Only the credit/DOC/TED builder calls it.
        /// </summary>
        private static void AlterarTipoServicoSeNecessario(PelnoLorPag240PixHeaderLote headerDoLote)
        {
            if (headerDoLote.FormaDeLancamento == 5)
            {
                headerDoLote.TipoDoServico = 98;
            }
        }

        /// <summary>
        /// Writes Pix transfer lots. Each payment always gets a segment A from the overload of the
        /// same name, followed by a Pix-key segment B. Every payment therefore adds two records and
        /// advances both counters twice.
        /// </summary>
        private void AdicionaLoteERegistrosTransferenciaPix(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                                            .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                                            .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "043", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroA = AdicionaLoteERegistrosTransferenciaPix(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroA);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    var registroB = ObterRegistroDeSegmentoBChavePix(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroB);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Builds the Pix-key segment B. The key type is the enum's integer written as three
        /// digits, so a value of 2 becomes "002". Observacoes fills the complementary Pix
        /// information, and ChavePix and TxIdPix are copied unchanged. The favoured party's type
        /// and number follow the third-party rule.
        /// </summary>
        private PelnoLorPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoB = new PelnoLorPag240PixSegmentoBChavePix()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                TipoChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("000"),
                InformacaoComplPix = transacaoDePagamento.Observacoes,
                ChavePix = transacaoDePagamento.ChavePix,
                TxIdPix = transacaoDePagamento.TxIdPix
            };

            // After the initializer, the type Nenhum is replaced by the fixed code "005" instead
            // of its own integer.
            if(transacaoDePagamento.TipoChavePix == TipoChavePixEnum.Nenhum)
            {
                var codigoTipoDeChavePixConformeManual = "005";
                segmentoB.TipoChavePix = codigoTipoDeChavePixConformeManual;
            }

            return segmentoB;

        }

        /// <summary>
        /// Writes payment-order lots. Segment A comes from
        /// ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao, followed by segment B unless
        /// NaoGerarSegmentoB is set. Counting and summing follow the same rules as the credit
        /// builder.
        /// </summary>
        private void AdicioneLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "043", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroA);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var registroB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroB);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Builds a lot trailer. The count it receives already includes the lot header, and 1 is
        /// added for the trailer. For example, a header with two A and two B segments arrives as 5
        /// and is written as 6. The sum is formatted with N2 in the current culture and then loses
        /// every comma and dot, so 1234.5 becomes "1.234,50" or "1,234.50", and in either case
        /// "123450".
        /// </summary>
        private static PelnoLorPag240PixTrailerDeLote ObterRegistroTrailerDeLote(PelnoLorPag240PixHeaderLote headerDoLote, int quantidadeRegistrosNoLote, decimal somatarioDeRegistrosDoLote)
        {
            var trailerLote = new PelnoLorPag240PixTrailerDeLote()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                QuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                SomatoriaDosValores = somatarioDeRegistrosDoLote.ToString("N2").Replace(",", "").Replace(".", ""),
                CodigosDasOcorrenciasParaRetorno = string.Empty.PadLeft(10, '0')
            };
            return trailerLote;
        }

        /// <summary>
        /// Builds the address segment B for the favoured party. Inscription type and number follow
        /// the third-party rule, while the address always comes from Cedente, with accents removed
        /// and upper-cased. Amounts are copied without calculation, and CodigoHistoricoDoLancamento
        /// fills the favoured-party code.
        /// </summary>
        private PelnoLorPag240PixSegmentoB ObterRegistroDeSegmentoB(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoB = new PelnoLorPag240PixSegmentoB()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                Endereco = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoLocal = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                ComplementoDoLocal = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Bairro = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                Cidade = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                Cep = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                SiglaDoEstado = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                ValorDoAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDaMora = transacaoDePagamento.ValorDaMora,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                CodigoOuDocumentoDoFavorecido = transacaoDePagamento.CodigoHistoricoDoLancamento
            };

            return segmentoB;
        }

        /// <summary>
        /// Builds segment A for credits, DOC and TED. The clearing-house code depends on the
        /// modality, and ObterCodigoDaCamaraCompensacao throws for a modality it does not map. The
        /// purpose comes from ObterFinalidade, which throws on a purpose without a numeric code.
        /// The occurrence codes are "0" padded to "0000000000".
        /// </summary>
        private PelnoLorPag240PixSegmentoA ObterRegistroDeSegmentoA(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            PelnoLorPag240PixSegmentoA segmentoA = new PelnoLorPag240PixSegmentoA()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDaCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                CodigoDoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaMantenedoraDaConta = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                DigitoVerificadorDaAgencia = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                NumeroDaContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                DigitoVerificadorDaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoFinalidadeDaTed = ObterFinalidade(transacaoDePagamento),
                Informacao2 = ObterOutrasInformacao2(transacaoDePagamento),
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0')
            };

            return segmentoA;
        }

        private string ObterOutrasInformacao2(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.ModalidadeDePagamento == EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca ? CodigoParaCreditoEmContaPoupanca : null;
        }

        /// <summary>
        /// Segment A for Pix transfers. It is filled like the credit version except for
        /// Informacao2, which carries the favoured party's inscription, the bank's ISPB and the
        /// account type.
        /// </summary>
        private PelnoLorPag240PixSegmentoA AdicionaLoteERegistrosTransferenciaPix(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            PelnoLorPag240PixSegmentoA segmentoA = new PelnoLorPag240PixSegmentoA()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDaCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                CodigoDoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaMantenedoraDaConta = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                DigitoVerificadorDaAgencia = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                NumeroDaContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                DigitoVerificadorDaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoFinalidadeDaTed = ObterFinalidade(transacaoDePagamento),
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0'),
                Informacao2 = ObterInformacao2ParaSegmentoAQuandoForPix(transacaoDePagamento)
            };

            return segmentoA;
        }

        /// <summary>
        /// Returns an empty string for any modality other than the two Pix transfers. Otherwise it
        /// joins three parts: the favoured party's inscription without symbols, left-padded with
        /// zeros to 14; the ISPB, trimmed and left-padded with zeros to 8; and the account type as
        /// two digits.
        /// </summary>
        private string ObterInformacao2ParaSegmentoAQuandoForPix(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
                && transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco)
                return string.Empty;

            var inscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento);


            var bancoIspb = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco);

            var tipoDeConta = transacaoDePagamento.ContaFavorecido.TipoConta.To<int>();

            // For example, inscription "111.222.333-44", ISPB "1234" and account type 1 give
            // "00011122233344" + "00001234" + "01", 24 characters in all. If ObterPor returns
            // null, string interpolation writes nothing for the ISPB and the value is 16
            // characters long.
            return $"{inscricaoDoFavorecido.RemovaSimbolos().PadLeft(14, '0')}{bancoIspb?.CodigoIspb?.Trim().PadLeft(8, '0')}{tipoDeConta:00}";
        }

        /// <summary>
        /// The payment-order segment A leaves the favoured bank, agency and account fields unset.
        /// It upper-cases the name with ToUpper, which follows the current culture. The other
        /// fields are filled like the credit version.
        /// </summary>
        private PelnoLorPag240PixSegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            PelnoLorPag240PixSegmentoA segmentoA = new PelnoLorPag240PixSegmentoA()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDaCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().ToUpper(),
                NumeroDoDocumentoDoCliente = transacaoDePagamento.SeuNumero,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoFinalidadeDaTed = ObterFinalidade(transacaoDePagamento),
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0')
            };

            return segmentoA;
        }

        /// <summary>
        /// Returns a purpose made only of digits unchanged. Otherwise the text must contain a
        /// hyphen, and the part before the first hyphen must be numeric; that part is returned. For
        /// example, "10-Credito em conta" gives "10" and "123456-X" gives "12345".
        /// </summary>
        static string ObterFinalidade(TransacaoDePagamento transacaoDePagamento)
        {
            if(transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
                return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            var arrayFinalizadades = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            // A purpose with no hyphen splits into a single part and is rejected here. The message
            // names the purpose and the document's SeuNumero.
            if (arrayFinalizadades.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do Documento [{transacaoDePagamento.SeuNumero}] não permitida!");

            // A non-numeric code part, as in "AB-10", is rejected with the same message.
            if(!arrayFinalizadades[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do Documento [{transacaoDePagamento.SeuNumero}] não permitida!");

            return arrayFinalizadades[0].Length > TamanhoFinalidadeLayout ? arrayFinalizadades[0].Substring(0, TamanhoFinalidadeLayout) : arrayFinalizadades[0];
        }

        /// <summary>
        /// Writes boleto title lots with layout "030" and service type forced to Diversos. Each
        /// payment gets segment J, then segment J52 unless NaoGerarSegmentoJ52 is set. The launch
        /// form separates titles of the own bank from those of other banks.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosDeCobranca(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "030", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;
                    // J52 takes J's sequence number plus one, which equals
                    // numeroSequencialDaListaDoLote after its increment, so the two numbering
                    // sources agree.
                    var registroJ52 = ObterRegistroJ52(transacaoDePagamento, registroJ);

                    listaDeRegistros.Add(registroJ52);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Writes Pix QR code lots with layout "030". Each payment always gets segment J, followed
        /// by the Pix variant of J52, so these lots always hold two records per payment.
        /// ConverterParaLancamento gives PixQrCode for both modalities, so they differ only in
        /// their group key.
        /// </summary>
        private void AdicioneLoteERegistrosPixQrCode(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco, EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "030", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    var registroJ52ChavePix = ObterRegistroJ52ChavePix(transacaoDePagamento, registroJ);

                    listaDeRegistros.Add(registroJ52ChavePix);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Builds segment J and derives the nominal value, the discount and the surcharge. When a
        /// barcode is present, the ten characters starting at index 9 are passed to
        /// ConvertTo2Decimal, so the barcode needs at least 19 characters or Substring throws.
        /// Without a barcode, the payment value is used.
        /// </summary>
        private PelnoLorPag240PixSegmentoJ ObterRegistroDeSegmentoJ(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var valorDoTitulo = !string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras) ? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal() : transacaoDePagamento.ValorDoPagamento;

            // A converted value of zero or below also falls back to the payment value. In that
            // case both derived amounts come out zero.
            if (valorDoTitulo <= decimal.Zero)
            {
                valorDoTitulo = transacaoDePagamento.ValorDoPagamento;
            }

            // At most one of the two differences is non-zero. For a title of 100.00, paying 95.00
            // gives a discount of 5.00, paying 110.00 gives a surcharge of 10.00, and paying
            // 100.00 gives zero for both.
            var valorDosDescontosOuAbatimentos = valorDoTitulo > transacaoDePagamento.ValorDoPagamento ? valorDoTitulo - transacaoDePagamento.ValorDoPagamento : decimal.Zero;
            var valorDeAcrescimosOuMoraMaisMulta = valorDoTitulo < transacaoDePagamento.ValorDoPagamento ? transacaoDePagamento.ValorDoPagamento - valorDoTitulo : decimal.Zero;
            // The movement type is stored here as text, so inclusion becomes "0". J52 copies this
            // text unchanged. The barcode loses symbols and is upper-cased, and the document
            // number does the same with SeuNumero.
            var segmentoJ = new PelnoLorPag240PixSegmentoJ()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorNominalDoTitulo = valorDoTitulo,
                ValorDoDescontoMaisAbatimento = valorDosDescontosOuAbatimentos,
                ValorDaMoraMaisMulta = valorDeAcrescimosOuMoraMaisMulta,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0')
            };

            return segmentoJ;
        }

        /// <summary>
        /// Builds J52 from its J segment. Lot number, movement type and sequence number (J's plus
        /// one) are copied from J, so J must be built first. The payer is always the account
        /// holder. Beneficiary and drawer use the helpers below, and without a third party the
        /// drawer type is 0 and its number and name are null.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, PelnoLorPag240PixSegmentoJ pelnoLorPag240PixSegmentoJ)
        {
            var pelnoLorPag240PixSegmentoJ52 = new PelnoLorPag240PixSegmentoJ52()
            {
                CodigoDoLote = pelnoLorPag240PixSegmentoJ.LoteDeServico,
                NumeroSequencialDoRegistro = pelnoLorPag240PixSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
                TipoDeMovimento = pelnoLorPag240PixSegmentoJ.TipoDeMovimento,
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

            return pelnoLorPag240PixSegmentoJ52;
        }

        /// <summary>
        /// The Pix variant of J52 has the same payer and beneficiary inscription as J52. The
        /// beneficiary name, however, is always Cedente's name, without accents and upper-cased
        /// with ToUpper. It has no drawer fields, and it copies LinkUrlPix and TxIdPix from the
        /// payment.
        /// </summary>
        private PelnoLorPag240PixSegmentoJ52ChavePix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento, PelnoLorPag240PixSegmentoJ pelnoLorPag240PixSegmentoJ)
        {
            var pelnoLorPag240PixSegmentoJ52 = new PelnoLorPag240PixSegmentoJ52ChavePix()
            {
                CodigoDoLote = pelnoLorPag240PixSegmentoJ.LoteDeServico,
                NumeroSequencialDoRegistro = pelnoLorPag240PixSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
                TipoDeMovimento = pelnoLorPag240PixSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = transacaoDePagamento.Cedente.Nome.RemovaAcentos().ToUpper(),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxIdPix = transacaoDePagamento.TxIdPix,
            };

            return pelnoLorPag240PixSegmentoJ52;
        }

        /// <summary>
        /// A third-party payment uses NomeDoTerceiro unless it is null or blank, and then falls
        /// back to Cedente's name. Every path trims the name, removes accents and upper-cases it.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// Without a third party the drawer type is 0. With one, Cedente becomes the drawer, and
        /// its type must be CPF or CNPJ or ObterTipoDeInscricao throws.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        /// <summary>
        /// Null without a third party. With one, it is Cedente's name, upper-cased and without
        /// accents.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;
        }

        /// <summary>
        /// Null without a third party. Otherwise it uses the same sizing as the beneficiary number:
        /// a non-CNPJ value becomes 11 zero-padded digits plus three spaces, and a 14-digit CNPJ
        /// gets one leading zero to reach 15.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro ? null :
                                       transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ?
                                       transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') :
                                       transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// With a third party the favoured party's type comes from TipoInscricaoTerceiro, otherwise
        /// from Cedente. Either way only CPF (1) and CNPJ (2) pass; anything else throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Returns the third party's inscription or Cedente's CnpjCpf without symbols and without
        /// padding. A null source stays null because of the null-conditional call.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Sizes the beneficiary number by inscription type. Any type other than CNPJ is
        /// left-padded with zeros to 11 and then right-padded with spaces to 14, so
        /// "111.222.333-44" becomes "11122233344" followed by three spaces. A CNPJ is left-padded
        /// with zeros to 15. The third party's data is used when BeneficiarioTerceiro is set.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj ?
                    transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') :
                    transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ?
                                       transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ') :
                                       transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Writes utility-bill lots with layout "030". Service type and launch form are overwritten
        /// with Diversos and the barcode-payment form, and each payment yields one segment O.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionaria(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "030", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();

                headerDoLote.FormaDeLancamento = EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras.To<int>();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroJ = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Builds segment O. The barcode loses symbols and is upper-cased, and the organ name loses
        /// accents and symbols. SeuNumero and NossoNumero fill the two document numbers, and the
        /// occurrence codes are ten zeros. The utility and barcode-tax builders both use this
        /// segment.
        /// </summary>
        private PelnoLorPag240PixSegmentoO ObterRegistroDeSegmentoO(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoO = new PelnoLorPag240PixSegmentoO()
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
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0')
            };

            return segmentoO;
        }

        /// <summary>
        /// Builds the normal DARF N2 segment. The contributor type is the text from
        /// ObterTipoInscricaoTributosSemCodigoDeBarras converted to int, and the number comes from
        /// ObterInscricaoTributosSemCodigoDeBarras. There is no third-party override. The tribute
        /// code is the DarfNormal launch form written as text.
        /// </summary>
        private PelnoLorPag240PixSegmentoN2 ObterRegistroDeSegmentoN2DarfNormal(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoN2 = new PelnoLorPag240PixSegmentoN2()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTotalDoPagamento = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDoDocumentoEmpresa = transacaoDePagamento.SeuNumero.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                TipoDeIdentificacaoDoContribuinte = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).To<int>(),
                IdentificacaoDoContribuinte = ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora,
                CodigoDaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeIdentificacaoDoTributo = EnumFormaDePagamento.DarfNormal.To<int>().ToString(),
                CodigosDasOcorrenciasParaRetorno = decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(10, '0')
            };

            return segmentoN2;
        }

        /// <summary>
        /// Builds the FGTS composition W1 segment that follows an O segment. IdentificadorFgts
        /// fills both identifier fields. The contributor defaults to the account holder and is
        /// replaced by the third party when BeneficiarioTerceiro is set; both paths accept only CPF
        /// or CNPJ.
        /// </summary>
        private PelnoLorPag240PixSegmentoW1 ObterComposicaoFgts(PelnoLorPag240PixHeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var composicaoFgts = new PelnoLorPag240PixSegmentoW1()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                IdentificadorDeTributo = transacaoDePagamento.IdentificadorFgts,
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita,
                TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinteTributos(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
                IdentificacaoDoContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaAcentos().RemovaEspacos().RemovaSimbolos(),
                CampoIdentificadorFgts = transacaoDePagamento.IdentificadorFgts
            };

            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                composicaoFgts.TipoDeIdentificacaoDoContribuinte = ObterTipoDeInscricaoContribuinteTributos(transacaoDePagamento.TipoInscricaoTerceiro).To<int>().ToString();
                composicaoFgts.IdentificacaoDoContribuinte = transacaoDePagamento.InscricaoTerceiro?.RemovaAcentos().RemovaEspacos().RemovaSimbolos();
            }

            return composicaoFgts;
        }

        /// <summary>
        /// Writes barcode-tax lots with layout "012", service type Diversos and the barcode-payment
        /// launch form. Each payment gets segment O, and payments in FGTS lots also get W1.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosComCodigoBarras(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] {
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.DarfSimples,
                EnumModalidadesDePagamentoGenerico.Darj,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                EnumModalidadesDePagamentoGenerico.Gare,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.Ipva,
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.Fgts};

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "012", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();

                headerDoLote.FormaDeLancamento = EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras.To<int>();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroJ = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroJ);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;

                    // The test reads the group key, which is the same for every payment in the
                    // lot. Non-FGTS lots therefore advance their counters once per payment and
                    // FGTS lots twice.
                    if (tipoDePagamento.Key.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.Fgts) continue;

                    var registroW1 = ObterComposicaoFgts(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroW1);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        /// <summary>
        /// Writes normal DARF lots with layout "012", service type Diversos and launch form
        /// DarfNormal, with one N2 segment per payment.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasDarf(ICollection<object> listaDeRegistros)
        {
            var modalidadeDePagamentoGenericos = new EnumModalidadesDePagamentoGenerico[] { EnumModalidadesDePagamentoGenerico.DarfNormal };

            var transacoesDesseRegistro = ContaCorrente.ListaDePagamentos
                                             .Where(c => modalidadeDePagamentoGenericos.Contains(c.ModalidadeDePagamento))
                                             .ToList();

            if (!transacoesDesseRegistro.Any())
                return;

            var transDePag = transacoesDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var tipoDePagamento in transDePag)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(tipoDePagamento.Key.ModalidadeDePagamento, tipoDePagamento.Key.TipoDePagamento, "012", tipoDePagamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                headerDoLote.TipoDoServico = EnumTipoDeServico.Diversos.To<int>();

                headerDoLote.FormaDeLancamento = EnumFormaDePagamento.DarfNormal.To<int>();


                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistroNoLote = 1;
                var numeroSequencialDaListaDoLote = 1;
                decimal somatorioDoLote = 0;

                var transacoes = tipoDePagamento.ToList();

                foreach (var transacaoDePagamento in transacoes)
                {
                    var registroN2 = ObterRegistroDeSegmentoN2DarfNormal(headerDoLote, numeroSequencialDaListaDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(registroN2);
                    numeroSequencialDoRegistroNoLote++;
                    numeroSequencialDaListaDoLote++;
                    somatorioDoLote = somatorioDoLote + transacaoDePagamento.ValorDoPagamento;
                }

                var trailerLote = ObterRegistroTrailerDeLote(headerDoLote, numeroSequencialDoRegistroNoLote, somatorioDoLote);

                listaDeRegistros.Add(trailerLote);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // Each lot contributes exactly one header object, so counting headers gives the number
            // of lots.
            var quantidadeDeLotes = listaDeRegistros.OfType<PelnoLorPag240PixHeaderLote>().Count();

            var quantidadeRegistroNoArquivo = listaDeRegistros.Count;

            // The count so far includes the file header and every lot record; 1 is added for the
            // trailer itself. For example, a file header and one lot of a header, two segments and
            // a trailer make 5 entries, so the trailer declares 6 records and 1 lot.
            quantidadeRegistroNoArquivo++;

            var trailer = ObterRegistroTrailerDeArquivo(quantidadeDeLotes, quantidadeRegistroNoArquivo);
            listaDeRegistros.Add(trailer);
        }

        private static PelnoLorPag240PixTrailerDeArquivo ObterRegistroTrailerDeArquivo(int quantidadeDeLotes, int quantidadeRegistroNoArquivo)
        {
            var trailer = new PelnoLorPag240PixTrailerDeArquivo
            {
                QuantidadeDeLotesDoArquivo = quantidadeDeLotes,
                QuantidadeDeRegistrosDoArquivo = quantidadeRegistroNoArquivo
            };
            return trailer;
        }

        /// <summary>
        /// Maps a modality to its clearing-house code: current and savings credits and cheque
        /// orders to Cc, DOC to Doc, and Pix transfers to Pix. Any modality not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int ObterCodigoDaCamaraCompensacao(MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return PelnoLor.CNAB240.Enumeradores.EnumDeCodigoCamaraCompensacao.Cc.To<int>();

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.DocCompe:
                    return PelnoLor.CNAB240.Enumeradores.EnumDeCodigoCamaraCompensacao.Doc.To<int>();
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TedCip:
                    return PelnoLor.CNAB240.Enumeradores.EnumDeCodigoCamaraCompensacao.TedCip.To<int>();
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TedStr:
                    return PelnoLor.CNAB240.Enumeradores.EnumDeCodigoCamaraCompensacao.TedCip.To<int>();

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return PelnoLor.CNAB240.Enumeradores.EnumDeCodigoCamaraCompensacao.Pix.To<int>();
                default:
                    throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento,
                                                          null);
            }
        }

        /// <summary>
        /// Virtual, so a derived generator can change this mapping: inclusion is 0, change is 5 and
        /// deletion is 9. Any other value throws, which stops the whole list build.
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
                    throw new Exception(string.Format("Tipo de Movimento {0} não convertida para Tipo de Movimento do Banco Do Brasil", tipoDeMovimento));
            }
        }

        /// <summary>
        /// Maps the generic instruction to the bank's two-character code. An unmapped value throws
        /// and stops the whole list build.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "14";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "10";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";

                default:
                    throw new Exception(string.Format("Instrucao de Movimento {0} não convertida para Instrucao De Movimento do Banco Do Brasil", codigoDeInstrucaoDeMovimento));
            }
        }

        /// <summary>
        /// Public static mapping from generic DOC/TED purposes to the bank's DOC purpose enum. Any
        /// purpose not listed maps to Outros instead of throwing.
        /// </summary>
        public static EnumFinalidadeDoDoc ConvertaEnumeradorDeFinalidadesDoDocCompeTed(EnumFinalidadesDocCompeTedGenerico enumFinalidadesDocCompeTedGenerico)
        {
            switch (enumFinalidadesDocCompeTedGenerico)
            {
                case EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente:
                    return EnumFinalidadeDoDoc.CreditoEmConta;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeAluguelCondominios:
                    return EnumFinalidadeDoDoc.PagamentoDeAluguelCondominio;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDuplicatasTitulos:
                    return EnumFinalidadeDoDoc.PagamentoDeDuplicataTitulos;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeDividendos:
                    return EnumFinalidadeDoDoc.PagamentoDeDividendos;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeMensalidadesEscolares:
                    return EnumFinalidadeDoDoc.PagamentoDeMensalidadeEscolar;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeSalario:
                    return EnumFinalidadeDoDoc.PagamentoDeSalarios;
                case EnumFinalidadesDocCompeTedGenerico.PagamentoDeFornecHonor:
                    return EnumFinalidadeDoDoc.PagamentoDeFornecedoresHonorarios;
                case EnumFinalidadesDocCompeTedGenerico.OperacoesDeCambioFundosBolsaDeValores:
                    return EnumFinalidadeDoDoc.OperacoesDeCambioFundos;
                case EnumFinalidadesDocCompeTedGenerico.RepasseDeArrecPagtoDeTributos:
                    return EnumFinalidadeDoDoc.RepasseDeArrecadacaoPagamentoDeTributos;
                case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca:
                    return EnumFinalidadeDoDoc.DocParaPoupanca;
                case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaDepositoJudicial:
                    return EnumFinalidadeDoDoc.DocParaDepositoJudicial;
                case EnumFinalidadesDocCompeTedGenerico.PensaoAlimenticia:
                    return EnumFinalidadeDoDoc.PensaoAlimenticia;
                case EnumFinalidadesDocCompeTedGenerico.RestituicaoDeImpostoDeRenda:
                    return EnumFinalidadeDoDoc.RestiruicaoDeImpostoDeRenda;
                default:
                    return EnumFinalidadeDoDoc.Outros;
            }
        }

        /// <summary>
        /// Supplier and salary payment types get their own service types, and everything else
        /// becomes Diversos. Several builders overwrite this result after the header is built.
        /// </summary>
        private EnumTipoDeServico ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
        {
            switch (transacaoTipoDePagamento)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;

                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;

                default: return EnumTipoDeServico.Diversos;
            }
        }

        /// <summary>
        /// Creates a lot header and takes the next lot number at creation, so numbers follow the
        /// order in which headers are requested. The operation type is always "C". Company and
        /// account fields come from ContaCorrente with symbols removed, but unlike the file header,
        /// spaces are not removed. Callers may overwrite TipoDoServico and FormaDeLancamento
        /// afterwards.
        /// </summary>
        private PelnoLorPag240PixHeaderLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, string versaoDoLayout, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var headerDoLote = new PelnoLorPag240PixHeaderLote
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDoServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
                FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                LayoutDoLote = versaoDoLayout,
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                NumeroConvenio = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                AgenciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoVerificadorDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoVerificadorDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoVerificadorDaAgenciaConta = string.Empty,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos().RemoverAcentos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().EmMaisculo().RemoverAcentos(),
                Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                Ocorrencias = string.Empty.PadLeft(10, '0')
            };

            return headerDoLote;
        }

        /// <summary>
        /// Pre-increment, so the counter's starting 0 becomes lot 1.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Maps a modality to a launch form. TED CIP and TED STR choose other holder or same holder
        /// according to the consolidated form. The tax modality without barcode delegates to
        /// ConverterFormaDePagamentoTributoBanco. Any modality not listed throws.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaPoupanca;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TedCip:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ?
                        EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ?
                        EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;


                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDePagamento.PixTransferencia;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamento.ChequePagamentoAdministrativo;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamento.OrdemDePagamento;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDePagamento.PixQrCode;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamento.PagamentoDeConcessionarias;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDePagamento.GnreETributosComCodigoDeBarras;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.DarfSimples:
                    return EnumFormaDePagamento.DarfSimples;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Darj:
                    return EnumFormaDePagamento.Darj;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Dpvat:
                    return EnumFormaDePagamento.Dpvat;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamento.DarfNormal;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Gare:
                    return EnumFormaDePagamento.Gare;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Gps:
                    return EnumFormaDePagamento.Gps;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Ipva:
                    return EnumFormaDePagamento.Ipva;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                    return EnumFormaDePagamento.IptuIssOutrosTributosMunicipais;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Fgts:
                    return EnumFormaDePagamento.Fgts;

                case MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);

                default:
                    throw new Exception(string.Format("Modalidade de Pagamento {0} não convertida para forma de lançamento", modalidadesDePagamento));
            }
        }

        /// <summary>
        /// Maps only GPS and the three GARE SP forms; any other consolidated form throws. N4 also
        /// calls this method for its tribute code.
        /// </summary>
        private EnumFormaDePagamento? ConverterFormaDePagamentoTributoBanco(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumFormaDePagamento.Gps;

                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
                    return EnumFormaDePagamento.Gare;

                default:
                    throw new Exception(string.Format("Forma de Pagamento {0} não convertida para forma de pagamento banco", formaDePagamentoBancoPadraoConsolidado));
            }
        }

        /// <summary>
        /// Company and favoured-party type code: CPF is 1 and CNPJ is 2. Any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf: return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj: return 2;
                default: throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// The tax segments use the bank's own contributor codes for CPF and CNPJ. Any other type
        /// throws, including for third-party contributors.
        /// </summary>
        private int ObterTipoDeInscricaoContribuinteTributos(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf: return EnumTipoInscriacaoContibuinteBbTributos.CPF.To<int>();
                case EnumTipoDeInscricaoGenerico.Cnpj: return EnumTipoInscriacaoContibuinteBbTributos.CNPJ.To<int>();
                default: throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
