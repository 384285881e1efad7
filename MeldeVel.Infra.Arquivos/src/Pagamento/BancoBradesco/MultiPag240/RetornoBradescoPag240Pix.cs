/*
 * Reads a fixed-width payment return file into a ContaCorrente that holds account data and a list
 * of TransacaoDePagamento entries. A FileHelpers MultiRecordEngine parses each line and asks
 * RecordSelector which record class fits it. The selector tests header, detail and trailer
 * patterns in that order, using the 237 prefix, the record-type character at zero-based index 7,
 * the segment letter at index 13 and a few sub-codes. After parsing,
 * ConvertaListaDeRegistrosEmContaCorrente copies the first file header into the account. It then
 * turns each payment segment kind into transactions, pairing each with its lot header for the
 * payment form and with a later Z segment of its lot for the authentication text.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240
{
    /// <summary>
    /// Return-file reader for this layout: supplies the parsing engine with its line selector, and
    /// the conversion from parsed records to a ContaCorrente.
    /// </summary>
    public class RetornoBradescoPag240Pix : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBradescoPag240Pix()
        {
            LayoutBancario = new BradescoPag240PixLayout();
        }
        /// <summary>
        /// Builds the engine that turns each text line into one record object. For the engine to
        /// parse a line, the type the selector returns has to be one of the types registered here.
        /// Some registered types are never returned by RecordSelector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BradescoPag240PixHeaderArquivo)
                , typeof(BradescoPag240PixTrailerDoArquivo)
                , typeof(BradescoPag240PixTrailerDoLote)
                , typeof(BradescoPag240PixHeaderDoLoteV040)
                , typeof(BradescoPag240PixHeaderDoLoteV045)
                , typeof(BradescoPag240PixHeaderDoLoteV012)
                , typeof(BradescoPag240PixSegmentoA)
                , typeof(BradescoPag240PixSegmentoB)
                , typeof(BradescoPag240PixSegmentoC)
                , typeof(BradescoPag240PixSegmentoJ)
                , typeof(BradescoPag240PixSegmentoJ52)
                , typeof(BradescoPag240PixSegmentoJ52ChavePix)
                , typeof(BradescoPag240PixSegmentoO)
                , typeof(BradescoPag240PixSegmentoW)
                , typeof(BradescoPag240PixSegmentoN1Gps)
                , typeof(BradescoPag240PixSegmentoN2Darf)
                , typeof(BradescoPag240PixSegmentoN3DarfSimples)
                , typeof(BradescoPag240PixSegmentoN4GareSp)
                , typeof(BradescoPag240PixSegmento5)
                , typeof(BradescoPag240PixSegmentoZ)
                , typeof(DdaBradesco240HeaderDoLoteV010)
                , typeof(DdaBradesco240HeaderDoLoteV022)
                , typeof(DdaBradesco240SegmentoG)
                , typeof(DdaBradesco240SegmentoH)
                , typeof(DdaBradesco240SegmentoY2)
                , typeof(DdaBradesco240SegmentoY3)
                , typeof(DdaBradesco240SegmentoY51)
                , typeof(DdaBradesco240TrailerDoLote)
                , typeof(BradescoPag240PixSegmentoBRetorno)
            );
        }


        /// <summary>
        /// Picks the record class for one raw line by trying header, detail and trailer tests in
        /// that order; the first test that matches wins. Example: in "2370001300001A…" index 7 is
        /// '3' and index 13 is 'A', so the line becomes BradescoPag240PixSegmentoA.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;

            if (ValidaTrailer(recordString, out var recordSelector1)) return recordSelector1;

            // Throwing instead of returning null means an unrecognised line ends the read with a
            // message that quotes the line, rather than being skipped.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Tests the file header first, then the lot headers. Lot headers are told apart by two
        /// characters at index 7–8 ("1C" or "1I") and a three-digit version at index 13–15.
        /// Example: "1C" with "045" selects BradescoPag240PixHeaderDoLoteV045.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BradescoPag240PixHeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLoteV010(recordString))
            {
                type = typeof(DdaBradesco240HeaderDoLoteV010);
                return true;
            }

            if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(BradescoPag240PixHeaderDoLoteV012);
                return true;
            }

            if (SeForHeaderDoLoteV022(recordString))
            {
                type = typeof(DdaBradesco240HeaderDoLoteV022);
                return true;
            }

            if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(BradescoPag240PixHeaderDoLoteV040);
                return true;
            }

            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BradescoPag240PixHeaderDoLoteV045);
                return true;
            }


            type = null;
            return false;
        }

        /// <summary>
        /// Matches on the eight-character prefix only. Its '0' at index 7 keeps it apart from the
        /// lot headers ('1'), details ('3'), lot trailers ('5') and the file trailer prefix
        /// 23799999.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("23700000");
        }

        /// <summary>
        /// Lot header tests do not check the 237 prefix, only index 7–8 and 13–15. Substring needs
        /// the line to reach those indexes, so a line shorter than 9 characters throws
        /// ArgumentOutOfRangeException here instead of the layout message. PadLeft leaves "010"
        /// unchanged.
        /// </summary>
        private static bool SeForHeaderDoLoteV010(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "010".PadLeft(3, '0');
        }

        private static bool SeForHeaderDoLoteV012(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "012".PadLeft(3, '0');
        }

        /// <summary>
        /// Uses "1I" rather than "1C". "22".PadLeft(3, '0') gives "022", so the version field must
        /// read 022.
        /// </summary>
        private static bool SeForHeaderDoLoteV022(string recordString)
        {
            return recordString.Substring(7, 2) == "1I" && recordString.Substring(13, 3) == "22".PadLeft(3, '0');
        }

        /// <summary>
        /// "40".PadLeft(3, '0') gives "040", so the version field must read 040.
        /// </summary>
        private static bool SeForHeaderDoLoteV040(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "40".PadLeft(3, '0');
        }

        private static bool SeForHeaderDoLoteV045(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "045".PadLeft(3, '0');
        }

        /// <summary>
        /// Order matters here. The J test rejects sub-code 52 so that those lines reach the J52
        /// tests. The N tests come last and split on a code at index 132–133. A detail line that
        /// matches nothing falls through to the trailer tests and then to the exception.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoA);
                return true;
            }

            // A B segment is returned as BradescoPag240PixSegmentoBRetorno, not as
            // BradescoPag240PixSegmentoB.
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoBRetorno);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoJ52);
                return true;
            }


            // Because the J52 test runs first, this one receives the J lines with sub-code 52
            // whose character at index 131 is neither 1 nor 2.
            if (SeForSegmentoJ52ChavePix(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoJ52ChavePix);
                return true;
            }

            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoH);

                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoO);
                return true;
            }

            if (SeForSegmento5(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmento5);
                return true;
            }

            if (SeForSegmentoY2(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY2);
                return true;
            }

            if (SeForSegmentoY3(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY3);
                return true;
            }

            if (SeForSegmentoY51(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY51);
                return true;
            }

            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoW);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoZ);
                return true;
            }

            // N codes at index 132–133: 16 or 18 give a DARF record, 17 gives the GPS record, and
            // 22 gives the GARE SP record. Any other N code matches none of these tests.
            if (SeForSegmentoN2Darf(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoN2Darf);
                return true;
            }

            // The test named N2GPS selects the BradescoPag240PixSegmentoN1Gps type.
            if (SeForSegmentoN2GPS(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoN1Gps);
                return true;
            }

            if (SeForSegmentoN4GareSp(recordString))
            {
                type1 = typeof(BradescoPag240PixSegmentoN4GareSp);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// An N detail with "17" at index 132–133. Reading that index needs a line of at least 134
        /// characters.
        /// </summary>
        private static bool SeForSegmentoN2GPS(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" &&
                   recordString.Substring(132, 2).Equals("17");
        }

        /// <summary>
        /// Because | binds tighter than &amp;&amp;, this reads as detail &amp;&amp; segment N
        /// &amp;&amp; (code 16 | code 18). Both Equals calls run, since | does not short-circuit.
        /// </summary>
        private static bool SeForSegmentoN2Darf(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" &&
                   recordString.Substring(132, 2).Equals("16") | recordString.Substring(132, 2).Equals("18");
        }

        /// <summary>
        /// An N detail with code "22" at index 132–133.
        /// </summary>
        private static bool SeForSegmentoN4GareSp(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" &&
                   recordString.Substring(132, 2).Equals("22");
        }


        /// <summary>
        /// Detail lines are identified by the segment letter at index 13 alone; sub-codes are
        /// checked only for J, Y and N.
        /// </summary>
        private static bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        /// <summary>
        /// The sub-code sits at index 17–18. Any J line whose sub-code is not "52" is a plain J
        /// segment.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" &&
                   recordString.Substring(17, 2) != "52";
        }

        private static bool SeForSegmentoJ52(string recordString)
        {
            // A J52 line counts as the plain J52 record only when the character at index 131 is
            // "1" or "2"; 1.ToString() and 2.ToString() produce those single digits.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" &&
                   recordString.Substring(17, 2) == "52" && (recordString.Substring(131, 1) == 1.ToString() ||
                                                             recordString.Substring(131, 1) == 2.ToString());
        }

        private static bool SeForSegmentoJ52ChavePix(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" &&
                   recordString.Substring(17, 2) == "52" && (recordString.Substring(131, 1) != 1.ToString() ||
                                                             recordString.Substring(131, 1) != 2.ToString());
        }

        /// <summary>
        /// G and H segments are mapped to the DDA record types.
        /// </summary>
        private static bool SeForSegmentoG(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "G";
        }

        private static bool SeForSegmentoH(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "H";
        }

        /// <summary>
        /// Segment "5" is matched as the character '5' at index 13, not as a record type.
        /// </summary>
        private static bool SeForSegmento5(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "5";
        }

        private static bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        private static bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }

        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        /// <summary>
        /// Y segments are split by the sub-code at index 17–18: "02", "03" and "51" each have their
        /// own DDA type.
        /// </summary>
        private static bool SeForSegmentoY2(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" &&
                   recordString.Substring(17, 2) == "02";
        }

        private static bool SeForSegmentoY3(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" &&
                   recordString.Substring(17, 2) == "03";
        }

        private static bool SeForSegmentoY51(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" &&
                   recordString.Substring(17, 2) == "51";
        }

        /// <summary>
        /// A detail line starts with 237 and has record type '3' at index 7. Every segment test
        /// requires this, so segment letters found on header or trailer lines never match.
        /// </summary>
        private static bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith("237") && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// Trailers are tested last, so a line that already matched a header or detail pattern
        /// never reaches these tests.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(BradescoPag240PixTrailerDoLote);
                return true;
            }

            if (SeForTrailerDoLoteDda(recordString))
            {
                recordSelector1 = typeof(DdaBradesco240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(BradescoPag240PixTrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// A lot trailer is any 237 line with record type '5' at index 7. Nothing else in the line
        /// is checked.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.Substring(0, 3) == "237" && recordString.Substring(7, 1) == "5";
        }

        /// <summary>
        /// The DDA variant also requires a blank at index 59.
        /// </summary>
        private static bool SeForTrailerDoLoteDda(string recordString)
        {
            return recordString.Substring(0, 3) == "237" && recordString.Substring(7, 1) == "5" &&
                   recordString.Substring(59, 1).Equals(" ");
        }

        /// <summary>
        /// The file trailer is matched on its eight-character prefix, whose '9' at index 7 sets it
        /// apart from the lot trailer's '5'.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("23799999");
        }

        /// <summary>
        /// Takes the records produced by the engine in file order. Header data comes first, then
        /// the payments are appended.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            // Null when the file has no header. PreencheHeader then leaves the account fields
            // unset, but payments are still filled.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// Builds one transaction per A, J, O, DARF, GPS and GARE record. The list is grouped by
        /// kind in that order, not in file order. Records are selected by exact GetType, so
        /// subclasses of these segment types are not picked up.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These Where/Cast queries are lazy and are enumerated once each, by their own loop
            // below.
            var pagsA =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoA))
                    .Cast<BradescoPag240PixSegmentoA>();
            var pagsJ =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoJ))
                    .Cast<BradescoPag240PixSegmentoJ>();
            var pagsO =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoO))
                    .Cast<BradescoPag240PixSegmentoO>();
            var pagsN2Darf = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoN2Darf))
                .Cast<BradescoPag240PixSegmentoN2Darf>();
            var pagsN1GPS = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoN1Gps))
                .Cast<BradescoPag240PixSegmentoN1Gps>();
            var pagsN4GARE = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoN4GareSp))
                .Cast<BradescoPag240PixSegmentoN4GareSp>();
            // Z records are sorted by sequence number and copied to a list. Because of the sort,
            // FirstOrDefault below finds the nearest Z that follows a payment, and the list is not
            // rebuilt on each lookup.
            var pagsZs =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BradescoPag240PixSegmentoZ))
                    .Cast<BradescoPag240PixSegmentoZ>()
                    .OrderBy(x => x.NumeroSequencialDoRegistro)
                    .ToList();

            // formaPag is shared by all the loops below. When a payment's lot has no matching
            // header, the value from the previous payment is kept, even if it came from another
            // segment kind. It stays NaoDefinida only while no header has been found yet.
            var formaPag = EnumFormaDePagamento.NaoDefinida;


            // A segments take their payment form from the V045 lot header with the same
            // CodigoDoLote.
            foreach (var segmentoA in pagsA)
            {
                // Scans the whole record array again for every payment. FirstOrDefault takes the
                // first header whose lot code matches.
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV045))
                        .Cast<BradescoPag240PixHeaderDoLoteV045>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                // The cast to EnumFormaDePagamento is numeric; a value with no enum member is kept
                // as that number.
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                // Takes the first Z in the same lot with a higher sequence number. Example: A at
                // sequence 3 in lot 1, with Zs at 5 and 8 in that lot, gets the Z at 5. The match
                // is by position only, so it is the next Z in the lot whichever payment that Z
                // follows. With no such Z, the authentication text is "".
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoA.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro);

                // Both dates come from DataDoPagamento. ContaFavorecido and NumeroDaConta are
                // separate objects that carry only the bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // J segments use the V040 lot header for the payment form. Otherwise the Z pairing is
            // the same as for A.
            foreach (var segmentoJ in pagsJ)
            {
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV040))
                        .Cast<BradescoPag240PixHeaderDoLoteV040>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoJ.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro);

                // The J movement type is text. It is trimmed and converted with To<int> before the
                // enum cast. The due date comes from the J record's own DataDeVencimento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento?.Trim().To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // O segments and all three N kinds below take their payment form from the V012 lot
            // header.
            foreach (var segmentoO in pagsO)
            {
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV012))
                        .Cast<BradescoPag240PixHeaderDoLoteV012>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoO.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro);

                // The favoured name comes from NomeDaConcessionariaOuOrgao. SeuNumero and
                // NossoNumero come from the company-assigned and bank-assigned document numbers.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // Receives both DARF codes, 16 and 18, since the selector maps both to this type.
            foreach (var segmentoN2Darf in pagsN2Darf)
            {
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV012))
                        .Cast<BradescoPag240PixHeaderDoLoteV012>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote);
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoN2Darf.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro);

                // The DARF due date is held as text and converted with ConverteStringParaData. The
                // name comes from Contribuinte.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN2Darf.TipoDeMovimento,
                    DataDePagamento = segmentoN2Darf.DataDoPagamento,
                    DataDeVencimento = segmentoN2Darf.DataVencimento.ConverteStringParaData(),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN2Darf.Contribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Darf.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Darf.CodigoDoBanco
                    },
                    SeuNumero = segmentoN2Darf.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN2Darf.ValorDoPagamento,
                    NossoNumero = segmentoN2Darf.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN2Darf.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // GPS transactions set no DataDeVencimento, so it keeps whatever default
            // TransacaoDePagamento gives it.
            foreach (var segmentoGps in pagsN1GPS)
            {
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV012))
                        .Cast<BradescoPag240PixHeaderDoLoteV012>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoGps.CodigoDoLote);
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoGps.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoGps.NumeroSequencialDoRegistro);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoGps.TipoDeMovimento,
                    DataDePagamento = segmentoGps.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoGps.Contribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoGps.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoGps.CodigoDoBanco
                    },
                    SeuNumero = segmentoGps.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoGps.ValorDoPagamento,
                    NossoNumero = segmentoGps.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoGps.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // GARE SP records are mapped like GPS: V012 lot header, Contribuinte as the name and
            // no due date.
            foreach (var segmentoGareSp in pagsN4GARE)
            {
                var headerBatchPag =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderDoLoteV012))
                        .Cast<BradescoPag240PixHeaderDoLoteV012>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoGareSp.CodigoDoLote);
                if (headerBatchPag != null)
                {
                    formaPag = (EnumFormaDePagamento)headerBatchPag.FormaDePagamento;
                }
                var segmentoZ = pagsZs.FirstOrDefault(x =>
                    x.CodigoDoLote == segmentoGareSp.CodigoDoLote &&
                    x.NumeroSequencialDoRegistro > segmentoGareSp.NumeroSequencialDoRegistro);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoGareSp.TipoDeMovimento,
                    DataDePagamento = segmentoGareSp.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoGareSp.Contribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoGareSp.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoGareSp.CodigoDoBanco
                    },
                    SeuNumero = segmentoGareSp.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoGareSp.ValorDoPagamento,
                    NossoNumero = segmentoGareSp.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoGareSp.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPag,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// Returns the first file header in the array, or null when there is none.
        /// </summary>
        private static BradescoPag240PixHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BradescoPag240PixHeaderArquivo))
                .Cast<BradescoPag240PixHeaderArquivo>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Copies bank, company and account identification from the file header into the account.
        /// With a null header it returns at once and leaves those fields untouched.
        /// </summary>
        private static void PreencheHeader(BradescoPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The company inscription type is cast numerically to EnumTipoDeInscricaoGenerico.
            contaCorrente.Sacado.TipoDeInscricao =
                (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            // The agreement code and the remittance/return file code are copied as read from the
            // header.
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
