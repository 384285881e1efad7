/*
 * Reads a fixed-width CNAB240 bank return file. A FileHelpers MultiRecordEngine hands each line to
 * RecordSelector, which picks a record class from the prefix, the record type at index 7, the
 * version or segment letter at index 13 and, for some segments, a two-character subtype at index
 * 17. ConvertaListaDeRegistrosEmContaCorrente then takes the parsed record array, copies account
 * and company data from the single file header into a new ContaCorrente, and turns each A, J, O
 * and N segment into a TransacaoDePagamento. Each payment takes its payment method from a lot
 * header whose version depends on its segment kind, and its authentication from a later Z segment
 * in the same lot. Other recognised lines, such as B, G, H, W, Y, 5 and J52 segments and the
 * trailers, are parsed but not converted here.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco
{
    /// <summary>
    /// The two overrides must agree on record classes: RecordSelector returns classes that are also
    /// registered with the engine, and the conversion picks records out of the array by exact
    /// runtime type, so renaming or subclassing a record class needs matching changes in both
    /// places.
    /// </summary>
    public class RetornoTriBancoCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoTriBancoCnab240()
        {
            // LayoutBancario is an inherited member; the constructor only sets it and builds
            // nothing else, and a new engine is created on each call of
            // CrieEngineDeGeracaoDoArquivo.
            LayoutBancario = new TribancoCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector delegate is consulted for each line, and a new detector added to
            // RecordSelector that returns a new record class needs that class added to this list
            // as well.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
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
                typeof(Tribanco240SegmentoZ),
                typeof(DdaTribanco240HeaderDoLoteV010),
                typeof(DdaTribanco240HeaderDoLoteV022),
                typeof(DdaTribanco240SegmentoG),
                typeof(DdaTribanco240SegmentoH),
                typeof(DdaTribanco240SegmentoY2),
                typeof(DdaTribanco240SegmentoY3),
                typeof(DdaTribanco240SegmentoY51),
                typeof(DdaTribanco240TrailerDoLote)
            );
        }

        /// <summary>
        /// Detectors run headers first, then details, then trailers, and the first match wins. A
        /// line no detector recognises stops the whole read with an exception naming that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every detector calls Substring on fixed offsets, so a line shorter than the offset
            // read throws ArgumentOutOfRangeException before the layout exception below is
            // reached.
            if (ValidaHeaders(recordString, out var headerType)) return headerType;
            // Lot headers need "1C" or "1I" at index 7 and the file header has '0' there, while
            // details need '3', so no line can match both a header and a detail detector; the
            // order of these calls only decides which Substring reads run first.
            if (ValidaDetalhes(recordString, out var detalheType)) return detalheType;
            // Trailers are tried last; a lot trailer needs '5' at index 7 and the file trailer
            // prefix has '9' there, so neither can also be taken for a header or a detail.
            if (ValidaTrailer(recordString, out var trailerType)) return trailerType;

            // This is a plain System.Exception carrying the whole raw line in its message, so a
            // caller cannot tell a layout failure apart from other errors by exception type.
            throw new Exception(
                "Layout não identificado ou não suportado pelo sistema\n" +
                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The lot header kind is chosen by the record type at index 7 ("1C" or "1I") together with
        /// the three-character layout version at index 13.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // StartsWith does not throw on a short line, so a line under nine characters fails
            // this test quietly and then throws from Substring(7, 2) in the next check.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Tribanco240HeaderArquivo);
                return true;
            }

            // Unlike the detail and trailer tests, the lot header tests do not check the "634"
            // prefix, so any line with "1C" at index 7 and "010" at index 13 is read as this DDA
            // header.
            if (SeForHeaderDoLoteV010(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV010);
                return true;
            }

            // Version 012 lot headers are the ones PreenchePagamentos later consults for both O
            // and N segments.
            if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(Tribanco240HeaderDoLoteV012);
                return true;
            }

            // This is the only lot header matched on "1I" instead of "1C" at index 7.
            if (SeForHeaderDoLoteV022(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV022);
                return true;
            }

            // Versions 030 and 031 have no record classes of their own and are read with the V010
            // DDA lot header layout.
            if (SeForHeaderDoLoteV030(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV010);
                return true;
            }

            if (SeForHeaderDoLoteV031(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV010);
                return true;
            }

            // V040 lot headers supply the payment method for J segments.
            if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(Tribanco240HeaderDoLoteV040);
                return true;
            }

            if (SeForHeaderDoLoteV045(recordString))
            {
                // V045 lot headers supply the payment method for A segments; the DDA lot headers
                // are not consulted when payments are built.
                type = typeof(Tribanco240HeaderDoLoteV045);
                return true;
            }

            // Returning false with a null type sends RecordSelector on to the detail detectors.
            type = null;
            return false;
        }

        /// <summary>
        /// The file header is recognised by an eight-character prefix alone, without looking at the
        /// version field.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith("63400000");

        /// <summary>
        /// A three-character literal such as "010" is already full width, so PadLeft leaves it
        /// unchanged; the &amp;&amp; means the version at index 13 is only read after "1C" has
        /// matched.
        /// </summary>
        private static bool SeForHeaderDoLoteV010(string recordString)
            => recordString.Substring(7, 2) == "1C"
               && recordString.Substring(13, 3) == "010".PadLeft(3, '0');

        private static bool SeForHeaderDoLoteV012(string recordString)
            => recordString.Substring(7, 2) == "1C"
            && recordString.Substring(13, 3) == "012".PadLeft(3, '0');

        /// <summary>
        /// PadLeft turns "22" into "022", so this matches the same three characters the other
        /// versions compare literally.
        /// </summary>
        private static bool SeForHeaderDoLoteV022(string recordString)
            => recordString.Substring(7, 2) == "1I"
            && recordString.Substring(13, 3) == "22".PadLeft(3, '0');

        /// <summary>
        /// A V030 line produces a DdaTribanco240HeaderDoLoteV010 record, so later code cannot tell
        /// it apart from a V010 line by its record type.
        /// </summary>
        private static bool SeForHeaderDoLoteV030(string recordString)
            => recordString.Substring(7, 2) == "1C"
            && recordString.Substring(13, 3) == "030".PadLeft(3, '0');

        private static bool SeForHeaderDoLoteV031(string recordString)
            => recordString.Substring(7, 2) == "1C"
            && recordString.Substring(13, 3) == "031".PadLeft(3, '0');

        /// <summary>
        /// Here "40".PadLeft(3, '0') gives "040".
        /// </summary>
        private static bool SeForHeaderDoLoteV040(string recordString)
            => recordString.Substring(7, 2) == "1C"
            && recordString.Substring(13, 3) == "40".PadLeft(3, '0');

        /// <summary>
        /// Each lot header test pairs a distinct record type and version, so at most one of them
        /// can match a given line and their order in ValidaHeaders does not change the result.
        /// </summary>
        private static bool SeForHeaderDoLoteV045(string recordString)
            => recordString.Substring(7, 2) == "1C"
            && recordString.Substring(13, 3) == "045".PadLeft(3, '0');

        /// <summary>
        /// Order matters where two segments share a letter. For J, the two characters at index 17
        /// split plain J from J52. For Y, the same field selects Y2, Y3 or Y51, and a Y line with
        /// any other value there matches nothing.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Each detector repeats the SeForTipoDeRegistroDetalhe check before reading its
            // segment letter, so a detail line with an unknown letter is tested against all
            // fourteen detectors and then goes on to the trailer tests.
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Tribanco240SegmentoA);
                return true;
            }

            // B segments are recognised so the engine can parse them, but PreenchePagamentos does
            // not read them.
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Tribanco240SegmentoB);
                return true;
            }

            // Reading index 17 needs the line to be at least 19 characters long; a shorter line
            // with 'J' at index 13 throws from Substring here.
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Tribanco240SegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Tribanco240SegmentoJ52);
                return true;
            }

            //DDA
            if (SeForSegmentoG(recordString))
            {
                // G and H lines, like the Y segments below, become DDA record objects that
                // PreenchePagamentos does not turn into payments.
                type1 = typeof(DdaTribanco240SegmentoG);
                return true;
            }

            //DDA
            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoH);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Tribanco240SegmentoO);
                return true;
            }

            if (SeForSegmentoN2(recordString))
            {
                // Because every N line becomes this type whatever its tax kind, PreenchePagamentos
                // reads all of them through the DARF field names.
                type1 = typeof(Tribanco240SegmentoN2Darf);
                return true;
            }

            if (SeForSegmento5(recordString))
            {
                type1 = typeof(Tribanco240Segmento5);
                return true;
            }

            //DDA
            if (SeForSegmentoY2(recordString))
            {
                // Y2, Y3 and Y51 compare different values at index 17, so at most one of the three
                // can match a line.
                type1 = typeof(DdaTribanco240SegmentoY2);
                return true;
            }

            //DDA
            if (SeForSegmentoY3(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoY3);
                return true;
            }

            //DDA
            if (SeForSegmentoY51(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoY51);
                return true;
            }

            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(Tribanco240SegmentoW);
                return true;
            }

            // Z lines are only classified here; pairing each one with the A, J, O or N detail it
            // follows happens later in PreenchePagamentos by lot code and sequence number.
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Tribanco240SegmentoZ);
                return true;
            }

            // A false here lets RecordSelector try the trailers; a line with '3' at index 7 never
            // passes them, so it ends in the exception.
            type1 = null;
            return false;
        }

        private static bool SeforSegmentoA(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "A";

        private static bool SeForSegmentoB(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "B";

        /// <summary>
        /// The check "not 52" makes J and J52 mutually exclusive, so the order of these two checks
        /// does not change the result.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "J"
               && recordString.Substring(17, 2) != "52";

        /// <summary>
        /// The J52 subtype is recognised but not converted into a payment; only plain J records
        /// are.
        /// </summary>
        private static bool SeForSegmentoJ52(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "J"
               && recordString.Substring(17, 2) == "52";

        private static bool SeForSegmentoG(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "G";

        private static bool SeForSegmentoH(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "H";

        /// <summary>
        /// The digit '5' here sits in the segment position at index 13, which cannot be confused
        /// with a lot trailer's '5' at index 7 because a detail line already has '3' there.
        /// </summary>
        private static bool SeForSegmento5(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "5";

        private static bool SeForSegmentoO(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "O";

        /// <summary>
        /// Every segment N line is mapped to the DARF layout. The other N record classes registered
        /// with the engine are never chosen here.
        /// </summary>
        private static bool SeForSegmentoN2(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "N";

        private static bool SeForSegmentoW(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "W";

        private static bool SeForSegmentoZ(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "Z";

        private static bool SeForSegmentoY2(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "Y"
               && recordString.Substring(17, 2) == "02";

        private static bool SeForSegmentoY3(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "Y"
               && recordString.Substring(17, 2) == "03";

        private static bool SeForSegmentoY51(string recordString)
            => SeForTipoDeRegistroDetalhe(recordString)
               && recordString.Substring(13, 1) == "Y"
               && recordString.Substring(17, 2) == "51";

        /// <summary>
        /// A detail line carries "3" at index 7, the record type position. The segment letter at
        /// index 13 is only read after this check passes.
        /// </summary>
        private static bool SeForTipoDeRegistroDetalhe(string recordString)
            => recordString.StartsWith("634")
               && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// A lot trailer has "5" at index 7. The file trailer has a different prefix, so it never
        /// collides with a lot trailer.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type Type)
        {
            if (SeForTrailerDoLote(recordString))
            {
                Type = typeof(Tribanco240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoLoteDda(recordString))
            {
                Type = typeof(DdaTribanco240TrailerDoLote);
                return true;
            }

            // A line starting with "63499999" is at least eight characters long, so the lot
            // trailer tests before this one read their offsets without throwing and fail on the
            // '9' at index 7.
            if (SeForTrailerDoArquivo(recordString))
            {
                Type = typeof(Tribanco240TrailerDoArquivo);
                return true;
            }

            Type = null;
            return false;
        }

        /// <summary>
        /// This test is a subset of the DDA trailer test and runs first, so any line with "5" at
        /// index 7 is returned as Tribanco240TrailerDoLote.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
            => recordString.Substring(0, 3) == "634"
               && recordString.Substring(7, 1) == "5";

        private static bool SeForTrailerDoLoteDda(string recordString)
            => recordString.Substring(0, 3) == "634"
               && recordString.Substring(7, 1) == "5"
               && recordString.Substring(59, 1).Equals(" ");

        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith("63499999");

        /// <summary>
        /// PreencheHeader writes only account, company and file fields, and PreenchePagamentos only
        /// appends to ListaDePagamentos, both reading the same record array.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // PreencheHeader assigns into NumeroDaConta and Sacado and PreenchePagamentos calls
            // Add on ListaDePagamentos without creating them, so these members must already be
            // non-null on a new ContaCorrente.
            var contaCorrente = new ContaCorrente();

            // A second file header in the array stops the whole conversion here, before any
            // payment is built.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// Payments are appended in groups: all A segments first, then J, then O, then N. Within
        /// each group they follow file order, not interleaved by lot.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These filters are deferred LINQ queries that match by exact runtime type; besides
            // the foreach below, segmentosA is enumerated again inside the Z lookup, once for each
            // candidate Z tested.
            var segmentosA
                = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(Tribanco240SegmentoA))
                    .Cast<Tribanco240SegmentoA>();

            var segmentosJ
                = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(Tribanco240SegmentoJ))
                    .Cast<Tribanco240SegmentoJ>();

            var segmentosO
                = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(Tribanco240SegmentoO))
                    .Cast<Tribanco240SegmentoO>();

            var segmentosN2Darf
                = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(Tribanco240SegmentoN2Darf))
                    .Cast<Tribanco240SegmentoN2Darf>();

            // Z segments are sorted by sequence number so that FirstOrDefault below finds the
            // nearest Z after a detail within the same lot and before the lot's next detail of that
            // kind. For example, with an A at sequence 3 and Z records at 2, 4 and 6, the A gets
            // the Z at 4.
            var segmentosZ
                = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(Tribanco240SegmentoZ))
                    .Cast<Tribanco240SegmentoZ>()
                    .OrderBy(x => x.NumeroSequencialDoRegistro)
                    .ToList();

            // This value is shared across every loop. When no matching lot header is found, a
            // payment takes the payment method of the previous payment processed, or the enum
            // default if none has been processed yet.
            var formaDePagamentoDoLote
                = default(EnumFormaDePagamento);

            // For each A, the lot header lookup rescans the whole record array and the Z lookup
            // rescans the A segments, so the work grows with the number of A segments times the
            // number of records.
            foreach (var segmentoA in segmentosA)
            {
                // A segments look up their payment method only in V045 lot headers, matched by lot
                // code.
                var headerDoLote
                    = listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(Tribanco240HeaderDoLoteV045))
                        .Cast<Tribanco240HeaderDoLoteV045>()
                        .FirstOrDefault(x 
                            => x.CodigoDoLote == segmentoA.CodigoDoLote);

                // Only the first V045 header with the same lot code counts; if several V045
                // headers share a lot code, the later ones are ignored for every A in that lot.
                if (headerDoLote != null)
                {
                    // The header value is cast straight to EnumFormaDePagamento, and C# enum casts
                    // do not validate, so a number outside the enum's members is kept as it is.
                    formaDePagamentoDoLote
                        = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // When no Z follows the detail in its lot, the authentication is stored as an
                // empty string rather than null.
                var segmentoZ = 
                    segmentosZ.FirstOrDefault(x => 
                        x.CodigoDoLote == segmentoA.CodigoDoLote 
                        &&
                        x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                        &&
                        !segmentosA.Any(a => a.CodigoDoLote == segmentoA.CodigoDoLote && a.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && a.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // For A segments both DataDePagamento and DataDeVencimento take DataDoPagamento,
                // and ContaFavorecido and NumeroDaConta are two separate objects that hold only
                // the same bank code.
                contaCorrente
                    .ListaDePagamentos
                    .Add(new TransacaoDePagamento
                    {
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoA.TipoDeMovimento,
                        DataDePagamento = segmentoA.DataDoPagamento,
                        DataDeVencimento = segmentoA.DataDoPagamento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoA.NomeDoFavorecido,
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoA.CodigoDoBanco,
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoA.CodigoDoBanco,
                        },
                        SeuNumero = segmentoA.SeuNumero,
                        ValorDoPagamento = segmentoA.ValorDoPagamento,
                        NossoNumero = segmentoA.NossoNumero,
                        OcorrenciasDeRetorno =
                            segmentoA
                                .Ocorrencias
                                .ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                        FormaDePagamento = formaDePagamentoDoLote,
                    });
            }

            // J segments take their payment method from V040 lot headers.
            foreach (var segmentoJ in segmentosJ)
            {
                // This is the same lookup as for A but against V040 headers, so an A and a J with
                // the same lot code still read different header versions.
                var headerDoLote
                    = listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(Tribanco240HeaderDoLoteV040))
                        .Cast<Tribanco240HeaderDoLoteV040>()
                        .FirstOrDefault(x
                            => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                // For example, if the last A left the method at 3 and no V040 header has this J's
                // lot code, this J is also reported with 3.
                if (headerDoLote != null)
                {
                    formaDePagamentoDoLote
                        = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // The Z must come later in the same lot with no other J of that lot in between;
                // for J segments at 5 and 7 in lot 1 and a Z at 8, the J at 5 is refused Z 8
                // because J 7 lies between, so it gets "" and J 7 gets Z 8.
                var segmentoZ =
                    segmentosZ.FirstOrDefault(x =>
                x.CodigoDoLote == segmentoJ.CodigoDoLote
                &&
                        x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                &&
                        !segmentosJ.Any(j => j.CodigoDoLote == segmentoJ.CodigoDoLote && j.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && j.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // J uses its own DataDeVencimento for the due date, unlike A, which repeats its
                // payment date.
                contaCorrente
                    .ListaDePagamentos
                    .Add(new TransacaoDePagamento
                    {
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoJ.TipoDeMovimento.To<int>(),
                        DataDePagamento = segmentoJ.DataDoPagamento,
                        DataDeVencimento = segmentoJ.DataDeVencimento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoJ.NomeDoFavorecido
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoJ.CodigoDoBanco,
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoJ.CodigoDoBanco,
                        },
                        SeuNumero = segmentoJ.SeuNumero,
                        ValorDoPagamento = segmentoJ.ValorDoPagamento,
                        NossoNumero = segmentoJ.NossoNumero,
                        OcorrenciasDeRetorno =
                            segmentoJ
                                .Ocorrencias
                                .ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                        FormaDePagamento = formaDePagamentoDoLote,
                    });
            }

            // O segments take their payment method from V012 lot headers.
            foreach (var segmentoO in segmentosO)
            {
                // O and N segments both consult V012 headers, so an O and an N with the same lot
                // code read the same header.
                var headerDoLote
                    = listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(Tribanco240HeaderDoLoteV012))
                        .Cast<Tribanco240HeaderDoLoteV012>()
                        .FirstOrDefault(x
                            => x.CodigoDoLote == segmentoO.CodigoDoLote);

                if (headerDoLote != null)
                {
                    formaDePagamentoDoLote
                        = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // Only other O segments block a match, not details of other kinds; with an O at 3,
                // an N at 4 in the same lot and a Z at 5, both the O and the N get Z 5.
                var segmentoZ =
                    segmentosZ.FirstOrDefault(x =>
x.CodigoDoLote == segmentoO.CodigoDoLote
&&
x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
&&
!segmentosO.Any(o => o.CodigoDoLote == segmentoO.CodigoDoLote && o.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // For O segments the payee name comes from NomeDaConcessionariaOuOrgao, the amount
                // from ValorAPagar, and the company and bank document numbers fill SeuNumero and
                // NossoNumero.
                contaCorrente
                    .ListaDePagamentos
                    .Add(new TransacaoDePagamento
                    {
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoO.TipoDeMovimento,
                        DataDePagamento = segmentoO.DataDoPagamento,
                        DataDeVencimento = segmentoO.DataDoVencimento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoO.NomeDaConcessionariaOuOrgao,
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoO.CodigoDoBanco,
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoO.CodigoDoBanco,
                        },
                        SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                        ValorDoPagamento = segmentoO.ValorAPagar,
                        NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                        OcorrenciasDeRetorno =
                            segmentoO
                                .OcorrenciasDeRetorno
                                .ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                        FormaDePagamento = formaDePagamentoDoLote,
                    });
            }

            // N segments, like O, take their payment method from V012 lot headers.
            foreach (var segmentoN2Darf in segmentosN2Darf)
            {
                var headerDoLote
                    = listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(Tribanco240HeaderDoLoteV012))
                        .Cast<Tribanco240HeaderDoLoteV012>()
                        .FirstOrDefault(x
                            => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote);

                if (headerDoLote != null)
                {
                    formaDePagamentoDoLote
                        = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // Here only the N2Darf collection is checked for an intervening detail, in the
                // same way the other loops check only their own kind.
                var segmentoZ =
                    segmentosZ.FirstOrDefault(x =>
x.CodigoDoLote == segmentoN2Darf.CodigoDoLote
&&
x.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro
&&
!segmentosN2Darf.Any(n => n.CodigoDoLote == segmentoN2Darf.CodigoDoLote && n.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro && n.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // The N record's Contribuinte becomes the Cedente name, and its DataVencimento
                // becomes the due date.
                contaCorrente
                    .ListaDePagamentos
                    .Add(new TransacaoDePagamento
                    {
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoN2Darf.TipoDeMovimento,
                        DataDePagamento = segmentoN2Darf.DataDoPagamento,
                        DataDeVencimento = segmentoN2Darf.DataVencimento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoN2Darf.Contribuinte,
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoN2Darf.CodigoDoBanco,
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoN2Darf.CodigoDoBanco,
                        },
                        SeuNumero = segmentoN2Darf.NumeroDocAtribuidoPelaEmpresa,
                        ValorDoPagamento = segmentoN2Darf.ValorDoPagamento,
                        NossoNumero = segmentoN2Darf.NumeroaDocAtribuidoPeloBanco,
                        OcorrenciasDeRetorno =
                            segmentoN2Darf
                                .OcorrenciasDeRetorno
                                .ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                        FormaDePagamento = formaDePagamentoDoLote,
                    });
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when there is no file header and throws when there is more
        /// than one.
        /// </summary>
        private static Tribanco240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(Tribanco240HeaderArquivo))
                .Cast<Tribanco240HeaderArquivo>()
                .SingleOrDefault();

        /// <summary>
        /// When the file has no header, the account data stays as ContaCorrente was constructed and
        /// only the payments are filled.
        /// </summary>
        private static void PreencheHeader(Tribanco240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null)
                return;

            // These assignments write into the existing NumeroDaConta and Sacado objects rather
            // than replacing them.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The inscription type is cast to EnumTipoDeInscricaoGenerico without validation, like
            // the other enum casts in this class.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
