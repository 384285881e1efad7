/*
 * Reads a bank's 240-column payment return file. A FileHelpers MultiRecordEngine, built with the
 * record types listed in CrieEngineDeGeracaoDoArquivo, asks RecordSelector which record class fits
 * each line. RecordSelector tests fixed column offsets through the header, detail and trailer
 * helpers in that order, and throws when none of them claims the line.
 * ConvertaListaDeRegistrosEmContaCorrente takes the parsed record array. It copies the one plain
 * file header into a ContaCorrente and turns A, J, O, DARF, GPS and GARE-SP segments into
 * TransacaoDePagamento entries, each paired with its lot header's form of payment and a nearby Z
 * segment's authentication. The selector helpers are static and share no state.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc
{
    /// <summary>
    /// Return-file reader for the 240-column payment layout. It maps each line to a FileHelpers
    /// record type, then builds a ContaCorrente from the parsed records.
    /// </summary>
    public class RetornoBancoAbcPag240 : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// The only state this class sets is LayoutBancario, assigned here so every instance has
        /// its layout before any other member is called.
        /// </summary>
        public RetornoBancoAbcPag240()
        {
            LayoutBancario = new BancoAbcPag240Layout();
        }

        /// <summary>
        /// Every type that RecordSelector can return must be listed here, or the engine cannot
        /// parse that line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector is passed as the engine's selector delegate, so FileHelpers consults
            // it once per line. A type it returns that is not in the list below cannot be parsed
            // by this engine.
            return new MultiRecordEngine(RecordSelector,
                    typeof(BancoAbcPag240HeaderArquivo),
                    typeof(BancoAbcPag240TrailerDoArquivo),
                    typeof(BancoAbcPag240TrailerDoLote),
                    typeof(BancoAbcPag240HeaderDoLoteV030),
                    typeof(BancoAbcPag240SegmentoA),
                    typeof(BancoAbcPag240SegmentoJ),
                    typeof(BancoAbcPag240SegmentoO),
                    typeof(BancoAbcPag240SegmentoZ),
                    typeof(BancoAbcPag240SegmentoAPix),
                    typeof(BancoAbcPag240SegmentoBChavePix),
                    typeof(BancoAbcPag240SegmentoJ52Pix),
                    typeof(BancoAbcPag240SegmentoOPix),
                    typeof(BancoAbcPag240SegmentoNGpsPix),
                    typeof(BancoAbcPag240SegmentoNDarfPix),
                    typeof(BancoAbcPag240SegmentoNDarjPix),
                    typeof(BancoAbcPag240SegmentoNGareSpPix),
                    typeof(BancoAbcPag240SegmentoNDarfSimpPix),
                    typeof(BancoAbcPag240SegmentoNIpvaDpvatPix),
                    typeof(BancoAbcPag240SegmentoWPix),
                    typeof(BancoAbcPag240SegmentoW1Pix),
                    typeof(BancoAbcPag240SegmentoNLicenciamentoPix),
                    typeof(BancoAbcPag240HeaderDoLotePix),
                    typeof(BancoAbcPag240HeaderArquivoPix),
                    typeof(BancoAbcPag240TrailerDoLotePix),
                    typeof(BancoAbcPag240TrailerDoLoteNPix),
                    typeof(BancoAbcPag240TrailerDoArquivoPix));
        }

        /// <summary>
        /// Every predicate uses fixed-column Substring. A line shorter than the highest offset read
        /// throws ArgumentOutOfRangeException before any type is chosen.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Headers are tried first, then details, then trailers, and within each helper the
            // first match wins. A new check placed after a broader one with the same prefix is
            // shadowed by it.
            if (ValidaHeaders(recordString, out var recordSelector)) return recordSelector;
            // Detail segments are tried only after no header predicate has matched.
            if (ValidaDetalhes(recordString, out var recordSelector1)) return recordSelector1;
            // Trailers come last. A line reaching this point has already failed every header and
            // detail test.
            if (ValidaTrailer(recordString, out var selector)) return selector;
            // Any line that no predicate claims aborts the whole file. The unmatched line is
            // included in the message.
            throw new System.Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// On a false result the out type is null and RecordSelector moves on to the detail checks.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // The plain file-header test runs first, so a line starting with "24600000" always
            // comes back as BancoAbcPag240HeaderArquivo.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoAbcPag240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoArquivoPix(recordString))
            {
                type = typeof(BancoAbcPag240HeaderArquivoPix);
                return true;
            }

            // A file header carries '0' at offset 7, so it can never reach this test with "1C" at
            // offsets 7-8. The order of these two checks does not change the result for such
            // lines.
            if (SeForHeaderDoLoteV030(recordString))
            {
                type = typeof(BancoAbcPag240HeaderDoLoteV030);
                return true;
            }

            if (SeForHeaderDoLotePix(recordString))
            {
                type = typeof(BancoAbcPag240HeaderDoLotePix);
                return true;
            }

            // Null with false is what lets the caller fall through to the next group of checks.
            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The file header is recognised by its first eight characters alone.
            return recordString.StartsWith("24600000");
        }

        private static bool SeForHeaderDoArquivoPix(string recordString)
        {
            return recordString.StartsWith("24600000") && recordString.Substring(14, 3) != "080" && recordString.Substring(163, 3) == "103";
        }

        private static bool SeForHeaderDoLoteV030(string recordString)
        {
            // A lot header is recognised by "1C" at offsets 7-8, with no check of the leading bank
            // code.
            return recordString.Substring(7, 2).Equals("1C");
        }

        private static bool SeForHeaderDoLotePix(string recordString)
        {
            return recordString.Substring(7, 2).Equals("1C") && recordString.Substring(13, 3) == "046";
        }

        /// <summary>
        /// Each predicate below repeats the detail-record test and then reads the one segment
        /// letter at offset 13. So only one letter branch can match a given line, except J and J52,
        /// which also split on columns 17-18.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Example: a line beginning "2460001300001A" has "246" at the start, '3' at offset 7
            // and 'A' at offset 13, so it is returned as BancoAbcPag240SegmentoA.
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoA);
                return true;
            }

            // A B segment is always read with the Pix key layout. No other B record type is
            // selected here.
            if (SeForSegmentoBPix(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoBChavePix);
                return true;
            }

            // Testing J before J52 works only because SeForSegmentoJ excludes "52" itself. Neither
            // predicate depends on the other's position.
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52Pix(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoJ52Pix);
                return true;
            }

            // O segments are matched by letter alone, with no further column test.
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoO);
                return true;
            }

            // An N segment whose code at columns 17-18 is not in the switch is not claimed here.
            // It then falls through to the W and Z checks, which also fail because column 13 is
            // "N".
            if (SeForSegmentoN(recordString))
                if (ObtemSegmentosN(recordString, out type1))
                    return true;


            // Every W segment is parsed as BancoAbcPag240SegmentoWPix. No other W layout is chosen
            // by this method.
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoWPix);
                return true;
            }
            // Z segments are not payments themselves. PreenchePagamentos reads them only for the
            // electronic authentication of the payment they follow.
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(BancoAbcPag240SegmentoZ);
                return true;
            }

            // Null with false sends the line on to ValidaTrailer.
            type1 = null;
            return false;
        }

        /// <summary>
        /// Returns false with a null type for codes outside the switch. Example: a line with "16"
        /// at offsets 17-18 becomes BancoAbcPag240SegmentoNDarfPix, and one with "23" becomes
        /// BancoAbcPag240SegmentoNGareSpPix.
        /// </summary>
        private static bool ObtemSegmentosN(string recordString, out Type type1)
        {
            // The two characters at offset 17 pick the tax-document layout. Several codes share
            // one record type: 22-24 share one, and 25 and 27 share another.
            switch (recordString.Substring(17, 2))
            {
                // The case labels are compared as two-character strings, so "7" padded as " 7" or
                // "07" would not match "17".
                case "17":
                    type1 = typeof(BancoAbcPag240SegmentoNGpsPix);
                    return true;
                case "16":
                    type1 = typeof(BancoAbcPag240SegmentoNDarfPix);
                    return true;
                case "18":
                    type1 = typeof(BancoAbcPag240SegmentoNDarfSimpPix);
                    return true;
                case "21":
                    type1 = typeof(BancoAbcPag240SegmentoNDarjPix);
                    return true;
                case "22":
                case "23":
                case "24":
                    type1 = typeof(BancoAbcPag240SegmentoNGareSpPix);
                    return true;
                case "25":
                case "27":
                    type1 = typeof(BancoAbcPag240SegmentoNIpvaDpvatPix);
                    return true;
                case "26":
                    type1 = typeof(BancoAbcPag240SegmentoNLicenciamentoPix);
                    return true;
                default:
                    type1 = null;
                    return false;
            }
        }

        /// <summary>
        /// True only for a detail line whose segment letter at offset 13 is the capital "A". The
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        private static bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }
        /// <summary>
        /// Same detail check as the other segments, keyed on the letter "B".
        /// </summary>
        private static bool SeForSegmentoBPix(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            // J and J52 differ only by columns 17-18. Keep the "52" test in both predicates, or a
            // J52 line would be parsed with the plain J layout.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }

        private static bool SeForSegmentoJ52Pix(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        /// <summary>
        /// Detail record with segment letter "O", used for O segments.
        /// </summary>
        private static bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        /// <summary>
        /// Only says the line is an N segment. ObtemSegmentosN then decides whether its code is one
        /// this reader maps.
        /// </summary>
        private static bool SeForSegmentoN(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N";
        }

        private static bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }

        /// <summary>
        /// Detail record with segment letter "Z". Its authentication value is later attached to a
        /// preceding payment.
        /// </summary>
        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        private static bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            // A detail line needs "246" at offset 0 and record type "3" at offset 7. The segment
            // letter is then read at offset 13.
            return recordString.StartsWith("246") && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// Lot trailers are tested before file trailers. On a false result the out type is null and
        /// RecordSelector throws.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            // A file trailer starting with "24699999" has '9' at offset 7, so it does not satisfy
            // this record-type-5 test.
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(BancoAbcPag240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoLotePix(recordString))
            {
                recordSelector1 = typeof(BancoAbcPag240TrailerDoLotePix);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                // Reached for lines starting with "24699999" that are not lot trailers.
                recordSelector1 = typeof(BancoAbcPag240TrailerDoArquivo);
                return true;
            }
            if (SeForTrailerDoArquivoPix(recordString))
            {
                recordSelector1 = typeof(BancoAbcPag240TrailerDoArquivoPix);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // A lot trailer is identified only by "246" and record type "5" at offset 7.
            return recordString.Substring(0, 3) == "246" && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // This prefix is tested after the lot trailer check. A line matching both is returned
            // as a lot trailer.
            return recordString.StartsWith("24699999");
        }

        private static bool SeForTrailerDoArquivoPix(string recordString)
        {
            return recordString.StartsWith("24699999") && recordString.Substring(29, 6) == string.Empty;
        }

        private static bool SeForTrailerDoLotePix(string recordString)
        {
            return recordString.Substring(0, 3) == "246" && recordString.Substring(7, 1) == "5";
        }

        /// <summary>
        /// The header is applied before the payments. A file with no header still yields an
        /// account, holding only the payment list.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // A fresh account is built on each call, so nothing carries over between files read by
            // the same instance.
            var contaCorrente = new ContaCorrente();

            // Only the plain BancoAbcPag240HeaderArquivo type is searched. A header parsed as the
            // Pix file-header type is not used to fill the account.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            // PreencheHeader returns without changes when the header is null, so this call is
            // harmless for a file without one.
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// Payments are added grouped by segment type in the order A, J, O, DARF, GPS, GARE-SP, not
        /// in file order. Parsed N types other than these three do not become payments.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Each query filters by exact runtime type, so subclasses of these record types are
            // not picked up. Only segmentosZ is materialised. The others are re-enumerated lazily,
            // which is cheap because the source array is fixed.
            var segmentosA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoA)).Cast<BancoAbcPag240SegmentoA>();
            // J records, filtered by exact type like the A records above.
            var segmentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoJ)).Cast<BancoAbcPag240SegmentoJ>();
            var segmentosO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoO)).Cast<BancoAbcPag240SegmentoO>();
            // Only BancoAbcPag240SegmentoNDarfPix is collected for DARF. DARF-Simples lines have
            // their own record type and are not picked up here.
            var segmentosN2Darf = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoNDarfPix)).Cast<BancoAbcPag240SegmentoNDarfPix>();
            var segmentosGps = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoNGpsPix)).Cast<BancoAbcPag240SegmentoNGpsPix>();
            // One record type covers N codes 22, 23 and 24, so all three become GARE-SP payments.
            var segmentosGareSp = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoNGareSpPix)).Cast<BancoAbcPag240SegmentoNGareSpPix>();
            // The OrderBy is what makes FirstOrDefault in each loop return the lowest qualifying
            // sequence number. Without it the chosen Z would depend on file order.
            var segmentosZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240SegmentoZ)).Cast<BancoAbcPag240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();

            // Each A segment yields exactly one payment, whether or not a lot header or Z segment
            // is found for it.
            foreach (BancoAbcPag240SegmentoA segmentoA in segmentosA)
            {
                // A, J and O segments look up their form of payment in V030 lot headers. The N
                // segments below look in Pix lot headers instead. The lookup key is the lot code.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLoteV030)).Cast<BancoAbcPag240HeaderDoLoteV030>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                // With no matching lot header, the form of payment stays as the enum value 0.
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // The Z matched to a payment is the first Z of the same lot whose sequence number
                // is higher than the payment's and lower than the next payment of the same type in
                // that lot. segmentosZ is sorted by sequence number, so this
                // is the nearest Z after the payment. For example, with A at 3 and Z records at 4
                // and 6, the A gets Z 4. If no Z follows, the authentication is stored as an empty
                // string.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !segmentosA.Any(p => p.CodigoDoLote == segmentoA.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // For A segments both DataDePagamento and DataDeVencimento take the segment's
                // DataDoPagamento. TipoDeMovimento goes through To<int> before the enum cast.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoA.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria() { Nome = segmentoA.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                });
            }

            // Same steps as the A loop, with J fields and J-only Z matching.
            foreach (BancoAbcPag240SegmentoJ segmentoJ in segmentosJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLoteV030)).Cast<BancoAbcPag240HeaderDoLoteV030>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // Only other J records in the same lot can block a Z. For example, with J at 2, J
                // at 5 and Z at 7, J 5 gets Z 7 and J 2 gets an empty authentication. An A or O
                // record between a J and a Z does not block the match.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !segmentosJ.Any(p => p.CodigoDoLote == segmentoJ.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // Unlike the A mapping, the due date here comes from the J segment's own
                // DataDeVencimento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoJ.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria() { Nome = segmentoJ.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                });
            }

            // O segments follow the same lot-header and Z lookup, restricted to O records.
            foreach (BancoAbcPag240SegmentoO segmentoO in segmentosO)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLoteV030)).Cast<BancoAbcPag240HeaderDoLoteV030>().FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                    && !segmentosO.Any(p => p.CodigoDoLote == segmentoO.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // For O segments the payee name is NomeDaConcessionariaOuOrgao, the amount is
                // ValorAPagar and the due date is DataDoVencimento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoO.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new EntidadeBancaria() { Nome = segmentoO.NomeDaConcessionariaOuOrgao },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NossoNumero,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                });
            }
            
           // DARF, GPS and GARE-SP loops differ from the A, J and O loops in where they look up
           // the lot header and in how dates and TipoDeMovimento are read.
           foreach (var segmentoN2Darf in segmentosN2Darf)
           {
               // N-segment dates are kept as text and parsed with the "ddMMyyyy" pattern. For
               // example, "05032021" is 5 March 2021.
               var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLotePix)).Cast<BancoAbcPag240HeaderDoLotePix>().FirstOrDefault(x => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote);
               EnumFormaDePagamento formaDePagamento = 0;
               if (headerDoLote != null)
               {
                   formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
               }

               // Z matching works as for A, blocked only by later DARF records in the same lot.
               var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro
                   && !segmentosN2Darf.Any(p => p.CodigoDoLote == segmentoN2Darf.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
               // TipoDeMovimento is cast straight to the enum here, without the To<int> conversion
               // used for A, J and O.
               contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
               {
                   TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoN2Darf.TipoDeMovimento,
                   DataDePagamento = segmentoN2Darf.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                   DataDeVencimento = segmentoN2Darf.DataDeVencimento.ConverteStringParaData("ddMMyyyy"),
                   Cedente = new EntidadeBancaria() { Nome = segmentoN2Darf.NomeContribuinte },
                   ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoN2Darf.CodigoDoBanco },
                   NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoN2Darf.CodigoDoBanco },
                   SeuNumero = segmentoN2Darf.SeuNumero,
                   ValorDoPagamento = segmentoN2Darf.ValorDoPagamento,
                   NossoNumero = segmentoN2Darf.NossoNumero,
                   OcorrenciasDeRetorno = segmentoN2Darf.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                   FormaDePagamento = formaDePagamento,
                   AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
               });
           }

           // GPS payments use the Pix lot header of the same lot code, like DARF.
           foreach (var segmentoGps in segmentosGps)
           {
               var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLotePix)).Cast<BancoAbcPag240HeaderDoLotePix>().FirstOrDefault(x => x.CodigoDoLote == segmentoGps.CodigoDoLote);
               EnumFormaDePagamento formaDePagamento = 0;
               if (headerDoLote != null)
               {
                   formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
               }

               var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoGps.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoGps.NumeroSequencialDoRegistro
                   && !segmentosGps.Any(p => p.CodigoDoLote == segmentoGps.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoGps.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
               // No DataDeVencimento is assigned for GPS, so the transaction keeps whatever
               // default that property has.
               contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
               {
                   TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoGps.TipoDeMovimento,
                   DataDePagamento = segmentoGps.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                   Cedente = new EntidadeBancaria() { Nome = segmentoGps.NomeContribuinte },
                   ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoGps.CodigoDoBanco },
                   NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoGps.CodigoDoBanco },
                   SeuNumero = segmentoGps.SeuNumero,
                   ValorDoPagamento = segmentoGps.ValorDoPagamento,
                   NossoNumero = segmentoGps.NossoNumero,
                   OcorrenciasDeRetorno = segmentoGps.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                   FormaDePagamento = formaDePagamento,
                   AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
               });
           }

           // Covers every N code mapped to the GARE-SP record type, that is 22, 23 and 24.
           foreach (var segmentoGareSp in segmentosGareSp)
           {
               var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderDoLotePix)).Cast<BancoAbcPag240HeaderDoLotePix>().FirstOrDefault(x => x.CodigoDoLote == segmentoGareSp.CodigoDoLote);
               EnumFormaDePagamento formaDePagamento = 0;
               if (headerDoLote != null)
               {
                   formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
               }

               var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoGareSp.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoGareSp.NumeroSequencialDoRegistro
                   && !segmentosGareSp.Any(p => p.CodigoDoLote == segmentoGareSp.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoGareSp.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
               // As with GPS, only the payment date is parsed. DataDeVencimento is left unset.
               contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
               {
                   TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoGareSp.TipoDeMovimento,
                   DataDePagamento = segmentoGareSp.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                   Cedente = new EntidadeBancaria() { Nome = segmentoGareSp.NomeContribuinte },
                   ContaFavorecido = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoGareSp.CodigoDoBanco },
                   NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoGareSp.CodigoDoBanco },
                   SeuNumero = segmentoGareSp.SeuNumero,
                   ValorDoPagamento = segmentoGareSp.ValorDoPagamento,
                   NossoNumero = segmentoGareSp.NossoNumero,
                   OcorrenciasDeRetorno = segmentoGareSp.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                   FormaDePagamento = formaDePagamento,
                   AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
               });
           }
        }

        /// <summary>
        /// Filters by exact runtime type, so the Pix file-header type is not counted toward the
        /// single-header check.
        /// </summary>
        private static BancoAbcPag240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when no plain file header is present. It throws if
            // there is more than one.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoAbcPag240HeaderArquivo)).Cast<BancoAbcPag240HeaderArquivo>().SingleOrDefault();
        }

        /// <summary>
        /// Writes into the NumeroDaConta and Sacado objects of the account passed in. It replaces
        /// field values and does not build new objects.
        /// </summary>
        private static void PreencheHeader(BancoAbcPag240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A missing header leaves the account's identification at its defaults rather than
            // failing.
            if (headerDoArquivo == null) return;

            // The bank code comes from the file header. Each payment's own bank code is set
            // separately in PreenchePagamentos.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The inscription type text is converted with To<int> and cast to
            // EnumTipoDeInscricaoGenerico. Any number is accepted by the cast, even one with no
            // named member.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico) headerDoArquivo.TipoDaInscricaoDaEmpresa.To<int>();
            // The company's inscription number is stored as given, without reformatting.
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            // The header's combined agency-and-account digit is stored as the account's check
            // digit.
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoAgenciaEConta;

            // The remittance/return code is converted to int. What a non-numeric value does
            // depends on To<int>.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno.To<int>();
        }
    }
}
