/*
 * Reads a 240-column bank return file and turns it into one ContaCorrente that holds the payer
 * account and a flat list of TransacaoDePagamento entries. The FileHelpers MultiRecordEngine built
 * in CrieEngineDeGeracaoDoArquivo hands every line to RecordSelector. RecordSelector tries header
 * tests, then detail tests, then trailer tests on fixed zero-based string positions, and it either
 * returns the record class to build or throws for a line it cannot place.
 * ConvertaListaDeRegistrosEmContaCorrente then takes the parsed records as an object array, fills
 * the account from the single file header and walks the batch headers of each layout version. For
 * each batch it fetches one kind of detail segment, appends the header's occurrence codes, pairs
 * each segment with a Z segment (and a B segment for A) and maps the result to a payment. Records
 * are tied to their batch only through LoteDeServico and to their neighbours only through their
 * sequence numbers in the batch.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240
{
    /// <summary>
    /// Reads return files in the 240-column layout and turns the batches it recognises into one
    /// ContaCorrente that holds the account from the file header and a flat list of payments.
    /// </summary>
    public class RetornoSantanderPag240 : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// The class keeps no fields of its own, and every other method is static or reads only its
        /// arguments. Converting one file therefore leaves no state in this class for the next file
        /// to see.
        /// </summary>
        public RetornoSantanderPag240()
        {
            // The layout object is set here so the base reader has it before any file is read.
            LayoutBancario = new SantanderPag240Layout();
        }

        /// <summary>
        /// Every type that RecordSelector can return must be listed here, or the engine cannot
        /// build that record. Some listed types are never returned by the selector in this class.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Each line is given to RecordSelector, which picks its record class from fixed column
            // positions.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector)
                , typeof(SantanderPag240HeaderArquivo)

                , typeof(SantanderPag240TrailerDoArquivo)

                , typeof(SantanderPag240HeaderDoLoteV10)
                , typeof(SantanderPag240HeaderDoLoteV30)
                , typeof(SantanderPag240HeaderDoLoteV31)
                , typeof(SantanderPag240HeaderDoLoteV80)
                , typeof(SantanderPag240TrailerDoLote)

                , typeof(SantanderPag240SegmentoA)
                , typeof(SantanderPag240SegmentoB)
                , typeof(SantanderPag240SegmentoBChavePix)
                , typeof(SantanderPag240SegmentoC)
                , typeof(DdaSantanderSegmentoG)
                , typeof(DdaSantanderSegmentoH)
                , typeof(SantanderPag240SegmentoJ)
                , typeof(SantanderPag240SegmentoJ52)
                , typeof(SantanderPag240SegmentoJ52ChavePix)
                
                , typeof(SantanderPag240SegmentoN1)
                , typeof(SantanderPag240SegmentoN2)
                , typeof(SantanderPag240SegmentoN3)
                , typeof(SantanderPag240SegmentoN4)
                , typeof(SantanderPag240SegmentoN5)
                , typeof(SantanderPag240SegmentoN6)
                , typeof(SantanderPag240SegmentoN7)

                , typeof(SantanderPag240SegmentoO)
                , typeof(SantanderPag240SegmentoW1)

                , typeof(SantanderPag240SegmentoZ)


                , typeof(SantanderPag240HeaderDoLoteV020)
                , typeof(SantanderPag240SegmentoJ52Retorno)
            );
        }

        /// <summary>
        /// Headers are tested first, then detail segments, then trailers. A detail line ('3' at
        /// column 7) never matches a header or trailer test, but keep this order when adding tests
        /// that share a prefix.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Each Valida method sets its out value to null when it returns false, so a variable
            // is read only after its own test has succeeded.
            Type recordSelector;
            // Every line except a file header reaches the batch header tests, which call
            // Substring(7, 2) and Substring(13, 3). Any other kind of line therefore needs at
            // least 16 characters before the detail or trailer tests are even tried.
            if (ValidaHeaders(recordString, out recordSelector)) return recordSelector;
            Type recordSelector2;
            // The detail tests read past index 7 only after bank "033" and type '3' have matched,
            // so header and trailer lines pass through them without index errors.
            if (ValidaDetalhes(recordString, out recordSelector2)) return recordSelector2;
            Type recordSelector1;
            // A trailer has '5' or '9' at index 7, so it fails the detail test on '3'. It also
            // never has "1C" or "1I" at indexes 7 and 8, so the batch header tests pass it by
            // before this point is reached.
            if (ValidaTrailhes(recordString, out recordSelector1)) return recordSelector1;
            // Any line that no test recognises stops the whole read. The message includes the raw
            // line so it can be found in the file.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Within a group the first match wins, so the order of the tests is part of the rules.
        /// Every test here first requires bank "033" and record type '3' at column 7. The segment
        /// letter sits at column 13.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Tests that share a letter are written so that at most one of them can match. Plain B
            // needs three blanks where B Pix needs the first two not to be blank, J and J52 split
            // on "52", and the N variants each need their own two-character code.
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoA);
                return true;
            }

            // Segment B is tested before the Pix variant. A B line whose columns 14 to 16 are all
            // blank is plain B. Only a B line with something other than two blanks in columns 14
            // and 15 reaches the Pix test.
            if (SeForSegmentoB(recordString))
            {
                // For example, a B line with "   " at indexes 14 to 16 stops here, while one with
                // "01 " there fails this test and is taken by the Pix test below.
                type1 = typeof(SantanderPag240SegmentoB);
                return true;
            }

            // A B line with blanks at indexes 14 and 15 and something else at 16 matches neither B
            // test. It runs through the remaining letters, none of which is 'B', and ends in the
            // selector's exception.
            if (SeForSegmentoBChavePix(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoBChavePix);
                return true;
            }

            // The C test checks only bank, type '3' and the letter at index 13, and reads nothing
            // past index 13.
            if (SeforSegmentoC(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoC);
                return true;
            }

            // J and J52 are split by columns 17 and 18. "52" there means J52, and anything else is
            // plain J.
            if (SeForSegmentoJ(recordString))
            {
                // For example, a line with "J" at index 13 and "01" at indexes 17 and 18 is built
                // as plain J. The same line with "52" there fails this test and is taken by the
                // next one.
                type1 = typeof(SantanderPag240SegmentoJ);
                return true;
            }

            // A J52 line is built as the return variant, not as SantanderPag240SegmentoJ52.
            if (SeForSegmentoJ52(recordString))
            {
                // Lines picked here are built as SantanderPag240SegmentoJ52Retorno. The J batch
                // readers below fetch SantanderPag240SegmentoJ lists, so this record is not what
                // they map.
                type1 = typeof(SantanderPag240SegmentoJ52Retorno);
                return true;
            }

            // Unlike J, the O test does not look at indexes 17 and 18, so any O line is built as
            // SantanderPag240SegmentoO.
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoO);
                return true;
            }

            // The N variants share the letter 'N' and differ only by the two characters at column
            // 132. A line shorter than 134 characters makes Substring throw instead of falling
            // through.
            if (SeForSegmentoN1(recordString))
            {
                // The codes do not follow the class suffixes: N1 is "17", N2 "16", N3 "18", N4
                // "22", N5 "25", N6 "27" and N7 "26". Check the code in each SeForSegmentoN method
                // rather than the suffix when moving or adding a variant.
                type1 = typeof(SantanderPag240SegmentoN1);
                return true;
            }


            if (SeForSegmentoN2(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN2);
                return true;
            }

            if (SeForSegmentoN3(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN3);
                return true;
            }

            if (SeForSegmentoN4(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN4);
                return true;
            }

            if (SeForSegmentoN5(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN5);
                return true;
            }

            if (SeForSegmentoN6(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN6);
                return true;
            }

            // An N line whose code at 132 and 133 is none of the seven listed falls through Z, W,
            // G and H and ends in the selector's exception.
            if (SeForSegmentoN7(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoN7);
                return true;
            }

            // Z lines are built the same way in every kind of batch. The batch readers below then
            // find them again by batch number and sequence number to give payments their
            // authentication and protocol.
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoZ);
                return true;
            }

            // The W test checks only the letter, so every W line from bank "033" with type '3' is
            // built as SantanderPag240SegmentoW1.
            if (SeForSegmentoW1(recordString))
            {
                type1 = typeof(SantanderPag240SegmentoW1);
                return true;
            }

            // G and H lines are built with the Dda record classes listed in the engine but pass
            // the same bank and type test as the other segments.
            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(DdaSantanderSegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaSantanderSegmentoH);
                return true;
            }

            // No segment matched, so the caller goes on to try the trailers.
            type1 = null;
            return false;
        }

        /// <summary>
        /// Batch trailers are recognised by bank "033" and record type '5' at column 7. The file
        /// trailer is recognised by the fixed prefix "03399999".
        /// </summary>
        private static bool ValidaTrailhes(string recordString, out Type recordSelector1)
        {
            // The batch trailer test needs only "033" at the start and '5' at index 7, so anything
            // from index 8 on plays no part in choosing it.
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(SantanderPag240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(SantanderPag240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// The file header is tested before the batch headers. Batch headers need "1C" at columns 7
        /// and 8, and the three characters at column 13 choose the batch layout version.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // The file header test returns before any Substring call. It is the only line kind
            // that can be shorter than 16 characters without the selector itself throwing.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(SantanderPag240HeaderArquivo);
                return true;
            }

            // For example, a line with "1C" at indexes 7 and 8 and "030" at 13 to 15 fails this
            // test and is taken by the V30 test that follows.
            if (SeForHeaderDoLoteV10(recordString))
            {
                type = typeof(SantanderPag240HeaderDoLoteV10);
                return true;
            }

            if (SeForHeaderDoLoteV30(recordString))
            {
                type = typeof(SantanderPag240HeaderDoLoteV30);
                return true;
            }

            // V80 is tested before V31. Their version strings differ, so swapping the two tests
            // would not change which class a line gets.
            if (SeForHeaderDoLoteV80(recordString))
            {
                type = typeof(SantanderPag240HeaderDoLoteV80);
                return true;
            }

            if (SeForHeaderDoLoteV31(recordString))
            {
                type = typeof(SantanderPag240HeaderDoLoteV31);
                return true;
            }

            // A line with "1I" at indexes 7 and 8 can match only here. With any version other than
            // "020" it is neither a detail nor a trailer, so it ends in the selector's exception.
            if (SeForHeaderDoLoteV020(recordString))
            {
                type = typeof(SantanderPag240HeaderDoLoteV020);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// This is the only batch header test that also accepts "1I" at columns 7 and 8. PadLeft
        /// leaves "020" unchanged, so the comparison is a plain match on "020".
        /// </summary>
        private static bool SeForHeaderDoLoteV020(string recordString) => (recordString.Substring(7, 2) == "1C" || recordString.Substring(7, 2) == "1I") && recordString.Substring(13, 3) == "020".PadLeft(3, '0');

        /// <summary>
        /// Bank "033", batch "0000" and record type '0' make up the first eight characters of the
        /// file header.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("03300000");
        }

        private static bool SeForHeaderDoLoteV10(string recordString)
        {
            // Lines shorter than 16 characters make Substring throw here, and RecordSelector does
            // not catch that.
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "010";
        }

        private static bool SeForHeaderDoLoteV30(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "030";
        }

        private static bool SeForHeaderDoLoteV31(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "031";
        }

        private static bool SeForHeaderDoLoteV80(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "080";
        }


        /// <summary>
        /// Bank "033", batch "9999" and record type '9' make up the first eight characters of the
        /// file trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("03399999");
        }

        private static bool SeforSegmentoA(string recordString)
        {
            // Each segment test calls SeForBancoSantanderTipoRegistro first, and && stops
            // evaluation there, so index 13 is read only on detail lines.
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            // String.Equals compares ordinally, so only three space characters count here. A tab
            // or any other whitespace at indexes 14 to 16 makes this test fail.
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "B" && recordString.Substring(14, 3).Equals("   ");
        }
        /// <summary>
        /// Only indexes 14 and 15 are compared, so index 16 plays no part in picking the Pix
        /// variant.
        /// </summary>
        private static bool SeForSegmentoBChavePix(string recordString) => SeForBancoSantanderTipoRegistro(recordString) &&
                                                                           recordString.Substring(13, 1) == "B" && !recordString.Substring(14, 2).Equals("  ");



        private static bool SeforSegmentoC(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "C" ;
        }

        private static bool SeForSegmentoG(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "G";
        }

        private static bool SeForSegmentoH(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "H";
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            // Substring(17, 2) is reached only for J lines, and such a line needs at least 19
            // characters. The negation keeps this test and SeForSegmentoJ52 from both matching one
            // line.
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "J" && !recordString.Substring(17, 2).Equals("52");
        }
        private static bool SeForSegmentoJ52(string recordString) => SeForBancoSantanderTipoRegistro(recordString) &&
                                                                     recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2).Equals("52");

        private static bool SeForSegmentoO(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "O";
        }

        private static bool SeForSegmentoN1(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "17";
        }

        private static bool SeForSegmentoN2(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "16";
        }


        private static bool SeForSegmentoN3(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "18";
        }

        private static bool SeForSegmentoN4(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "22";
        }

        private static bool SeForSegmentoN5(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "25";
        }

        private static bool SeForSegmentoN6(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "27";
        }

        private static bool SeForSegmentoN7(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "26";
        }

        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "Z";
        }

        private static bool SeForSegmentoW1(string recordString)
        {
            return SeForBancoSantanderTipoRegistro(recordString) &&
                   recordString.Substring(13, 1) == "W";
        }

        private static bool SeForBancoLote(string recordString)
        {
            return recordString.Substring(0, 3) == "033" &&
                   recordString.Substring(7, 1) == "5";
        }

        /// <summary>
        /// This is the shared test for detail lines: bank code in columns 0 to 2 and record type
        /// '3' at column 7.
        /// </summary>
        private static bool SeForBancoSantanderTipoRegistro(string recordString)
        {
            // For example, a line that starts with "0330001" and has '3' at index 7 passes,
            // whatever the batch digits at indexes 3 to 6 are.
            return recordString.Substring(0, 3) == "033" &&
                   recordString.Substring(7, 1) == "3";
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Payments are added batch kind by batch kind in the order of the calls below, not in file
        /// order. A caller that needs file order has to sort the list.
        /// </summary>
        protected override ContaCorrente
            ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The account object is returned even when no header or batch is recognised. In that
            // case its payment list holds only what the ContaCorrente constructor put there.
            var contaCorrente = new ContaCorrente();
            // Returns null when the file has no file header, and then PreencheHeader leaves the
            // account fields untouched.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            // Segment A batches are read from both V31 and V80 headers. J batches come from V30
            // and V31, and O and N batches come from V10 and V30. A header of any other version
            // adds nothing.
            ObterTransacaoSegmentoALoteV31(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoALoteV80(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            // V31 batches are visited a second time here, now for J segments. One V31 batch can
            // add both A and J payments, but every A payment from every batch is added before any
            // J payment.
            ObterTransacaoSegmentoJLoteV30(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoJLoteV31(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            // A V30 batch is visited by the J, O and N readers in turn. Each reader appends the
            // header codes once, to the records of its own segment kind.
            ObterTransacaoSegmentoOLoteV10(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoOLoteV30(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoNLoteV10(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoNLoteV30(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// For each V30 batch, reads its J segments, appends the batch header's occurrence codes to
        /// each one, and pairs each with a Z segment from the same batch.
        /// </summary>
        private static void
            ObterTransacaoSegmentoJLoteV30(object[] listaDeRegistrosDoArquivoDeRetorno,
                ContaCorrente contaCorrente)
        {
            // Where keeps the order of the record array, so V30 batches are processed in the order
            // their headers appear in the file.
            var headersDosLotesDeServicoV30 = ObterRegistroDeLoteDoArquivoV30(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV30)
            {
                var listaDeRegitrosJ =
                    SantanderPag240ListaDetalhe.BuscaDetalheSegmentoJ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                // The header codes are added after the segment's own codes. Later the combined
                // text is trimmed and split into 2-character codes. For example, segment "00" plus
                // header "BD" gives "00BD", which becomes ["00", "BD"].
                listaDeRegitrosJ.ForEach(s => s.Ocorrencias += headersDosLote.Ocorrencias.Trim());
                // The Z list is fetched with the same batch number as the J list.
                // DetalhesDeRegistroJ therefore pairs each J only with Z records that the finder
                // returns for this batch.
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroJ(listaDeRegitrosJ, listaDeRegitrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// These are the same steps as the V30 reader, applied to V31 headers. The J finder gets
        /// only the batch number, so the header version plays no part in which J lines are picked.
        /// </summary>
        private static void ObterTransacaoSegmentoJLoteV31(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var headersDosLotesDeServicoV31 = ObterRegistroDeLoteDoArquivoV31(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV31)
            {
                var listaDeRegitrosJ =
                    SantanderPag240ListaDetalhe.BuscaDetalheSegmentoJ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                // J segments take the header codes in Ocorrencias, the field that
                // ObterTransacaoDePagamentoRegistroJ later trims and splits. The A, O and N
                // readers append to OcorrenciasParaRetorno instead.
                listaDeRegitrosJ.ForEach(s => s.Ocorrencias += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroJ(listaDeRegitrosJ, listaDeRegitrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// Instance method only because DetalhesDeRegistroA is an instance method. It reads no
        /// instance state.
        /// </summary>
        private void ObterTransacaoSegmentoALoteV31(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // The V31 header list is fetched here and again in ObterTransacaoSegmentoJLoteV31.
            // Both calls return the same headers in the same order.
            var headersDosLotesDeServicoV31 = ObterRegistroDeLoteDoArquivoV31(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV31)
            {
                var listaDeRegitrosA =
                    SantanderPag240ListaDetalhe.BuscarDetalheSegmentoA(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                // Only the header codes are trimmed before they are appended. Trailing blanks in
                // the segment's own codes stay between the two parts, because the Trim applied
                // later removes only outer blanks.
                listaDeRegitrosA.ForEach(
                    s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                // The full record list is passed down because B and Z are looked up by batch and
                // sequence number for each A.
                DetalhesDeRegistroA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegitrosA, contaCorrente);
            }
        }

        private void ObterTransacaoSegmentoALoteV80(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // V80 headers feed the same A path as V31, so an A segment in a V80 batch is mapped
            // exactly like one in a V31 batch.
            var headersDosLotesDeServicoV80 = ObterRegistroDeLoteDoArquivoV80(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV80)
            {
                var listaDeRegitrosA =
                    SantanderPag240ListaDetalhe.BuscarDetalheSegmentoA(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosA.ForEach(
                    s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                DetalhesDeRegistroA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegitrosA, contaCorrente);
            }
        }

        private static void ObterTransacaoSegmentoOLoteV10(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // V10 O payments are added before V30 O payments because
            // ConvertaListaDeRegistrosEmContaCorrente calls this reader first.
            var headersDosLotesDeServicoV10 = ObterRegistroDeLoteDoArquivoV10(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV10)
            {
                var listaDeRegitrosO =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoO(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosO.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroO(listaDeRegitrosO, listaDeRegitrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// V10 batches are scanned once for each N variant, N1 to N4. N5 to N7 are only read from
        /// V30 batches.
        /// </summary>
        private static void ObterTransacaoSegmentoNLoteV10(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var headersDosLotesDeServicoV10 = ObterRegistroDeLoteDoArquivoV10(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV10)
            {
                // Within one pass, payments are added batch by batch. Across passes, all N1
                // payments from every V10 batch come before any N2 payment.
                var listaDeRegitrosN1 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN1(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN1.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                // Z segments are fetched again for every batch in every pass. For example, a batch
                // with N1 at 1, N2 at 2 and Z at 3 gives the Z at 3 to both the N1 payment and the
                // N2 payment.
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN1(listaDeRegitrosN1, listaDeRegitrosZ, contaCorrente);
            }

            // The header list is fetched again before each pass. It is a materialised list, so
            // reusing it would give the same headers.
            headersDosLotesDeServicoV10 = ObterRegistroDeLoteDoArquivoV10(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV10)
            {
                var listaDeRegitrosN2 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN2(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN2.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                // The pairing rule and the mapping for N2 match N1. Only the segment class and the
                // finder differ.
                DetalhesDeRegistroN2(listaDeRegitrosN2, listaDeRegitrosZ, contaCorrente);
            }

            headersDosLotesDeServicoV10 = ObterRegistroDeLoteDoArquivoV10(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV10)
            {
                var listaDeRegitrosN3 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN3(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN3.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN3(listaDeRegitrosN3, listaDeRegitrosZ, contaCorrente);
            }

            headersDosLotesDeServicoV10 = ObterRegistroDeLoteDoArquivoV10(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV10)
            {
                var listaDeRegitrosN4 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN4(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN4.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN4(listaDeRegitrosN4, listaDeRegitrosZ, contaCorrente);
            }
        }

        private static void ObterTransacaoSegmentoOLoteV30(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // V30 O segments follow the same steps as V10 ones and are added after all V10 O
            // payments.
            var headersDosLotesDeServicoV30 = ObterRegistroDeLoteDoArquivoV30(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headersDosLotesDeServicoV30)
            {
                var listaDeRegitrosO =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoO(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosO.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroO(listaDeRegitrosO, listaDeRegitrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// V30 batches are scanned once for each N variant, N1 to N7. This adds payments grouped by
        /// variant and then by batch.
        /// </summary>
        private static void ObterTransacaoSegmentoNLoteV30(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // Unlike the V10 reader, this reader fetches the V30 header list once and reuses it
            // for all seven passes. Because the finder returns a list, every pass sees the same
            // headers in the same order.
            var headerDosLotesDeServicoV30 = ObterRegistroDeLoteDoArquivoV30(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN1 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN1(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN1.ForEach(s =>
                    s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN1(listaDeRegitrosN1, listaDeRegitrosZ, contaCorrente);
            }

            // From here on, the N variants also get the batch header's occurrence codes
            // appended, as N1 does.
            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN2 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN2(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN2.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN2(listaDeRegitrosN2, listaDeRegitrosZ, contaCorrente);
            }

            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN3 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN3(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN3.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN3(listaDeRegitrosN3, listaDeRegitrosZ, contaCorrente);
            }

            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN4 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN4(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN4.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN4(listaDeRegitrosN4, listaDeRegitrosZ, contaCorrente);
            }

            // N5, N6 and N7 are read only here. The engine still builds such a segment when it
            // appears in a V10 batch, but no payment comes from it.
            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN5 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN5(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN5.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN5(listaDeRegitrosN5, listaDeRegitrosZ, contaCorrente);
            }

            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN6 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN6(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN6.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN6(listaDeRegitrosN6, listaDeRegitrosZ, contaCorrente);
            }

            foreach (var headersDosLote in headerDosLotesDeServicoV30)
            {
                var listaDeRegitrosN7 =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoN7(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                listaDeRegitrosN7.ForEach(s => s.OcorrenciasParaRetorno += headersDosLote.Ocorrencias.Trim());
                var listaDeRegitrosZ =
                    SantanderPag240ListaDetalhe.ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        headersDosLote.LoteDeServico);
                DetalhesDeRegistroN7(listaDeRegitrosN7, listaDeRegitrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// Each J is paired with the first Z in the list whose sequence number is larger than its
        /// own. With J at 1, Z at 2, J at 3 and Z at 4, the pairs are 1→2 and 3→4, provided the Z
        /// list keeps file order.
        /// </summary>
        private static void DetalhesDeRegistroJ(
            List<SantanderPag240SegmentoJ> listaDeRegitrosJ, 
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            // Each J is mapped even when no Z is found, so this method adds exactly one payment
            // per J in the list.
            foreach (var registroJ in listaDeRegitrosJ)
            {
                // When no Z follows, registroZ is null, and authentication and protocol stay null.
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroJ.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroJ(registroJ, registroZ));
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on a non-numeric instruction code, and that aborts the conversion
        /// of the whole file.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroJ(SantanderPag240SegmentoJ registroJ, SantanderPag240SegmentoZ registroZ)
        {
            // The movement type is cast straight to the enum, and the cast does not check that the
            // number is a defined member. Only the name is set on the Cedente.
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroJ.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroJ.CodigoDeInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroJ.NomeDoCedente
                },
                SeuNumero = registroJ.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroJ.Ocorrencias.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroJ.DataDeVencimento,
                ValorDoPagamento = registroJ.ValorDoPagamento,
                DataDePagamento = registroJ.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        /// <summary>
        /// O segments use the same rule for finding their Z as J segments: the first Z with a
        /// larger sequence number in the batch.
        /// </summary>
        private static void DetalhesDeRegistroO(
            List<SantanderPag240SegmentoO> listaDeRegitrosO, 
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            // For example, O at 1, O at 2 and Z at 3 give both O payments the Z at 3, because each
            // O takes the first Z whose number is larger than its own.
            foreach (var registroO in listaDeRegitrosO)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroO.NumeroSequencialDoRegistroDoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroO(registroO, registroZ));
            }
        }

        /// <summary>
        /// The N1 to N7 methods repeat the same rule for finding the Z. Each one differs only in
        /// the segment type it maps.
        /// </summary>
        private static void DetalhesDeRegistroN1(
            List<SantanderPag240SegmentoN1> listaDeRegitrosN1,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN1 in listaDeRegitrosN1)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN1.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN1(registroN1, registroZ));
            }
        }

        private static void DetalhesDeRegistroN2(
            List<SantanderPag240SegmentoN2> listaDeRegitrosN2,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN2 in listaDeRegitrosN2)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN2.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN2(registroN2, registroZ));
            }
        }
        private static void DetalhesDeRegistroN3(
            List<SantanderPag240SegmentoN3> listaDeRegitrosN3,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN3 in listaDeRegitrosN3)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN3.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN3(registroN3, registroZ));
            }
        }

        private static void DetalhesDeRegistroN4(
            List<SantanderPag240SegmentoN4> listaDeRegitrosN4,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN4 in listaDeRegitrosN4)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN4.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN4(registroN4, registroZ));
            }
        }

        private static void DetalhesDeRegistroN5(
            List<SantanderPag240SegmentoN5> listaDeRegitrosN5,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN5 in listaDeRegitrosN5)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN5.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN5(registroN5, registroZ));
            }
        }

        private static void DetalhesDeRegistroN6(
            List<SantanderPag240SegmentoN6> listaDeRegitrosN6,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN6 in listaDeRegitrosN6)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN6.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN6(registroN6, registroZ));
            }
        }

        private static void DetalhesDeRegistroN7(
            List<SantanderPag240SegmentoN7> listaDeRegitrosN7,
            List<SantanderPag240SegmentoZ> listaDeRegitrosZ,
            ContaCorrente contaCorrente)
        {
            foreach (var registroN7 in listaDeRegitrosN7)
            {
                var registroZ =
                    listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroNoLote > registroN7.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN7(registroN7, registroZ));
            }
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroO(SantanderPag240SegmentoO registroO, SantanderPag240SegmentoZ registroZ)
        {
            // The Cedente name comes from NomeConcessionariaOuOrgaoPublico. Unlike the N mappings,
            // which reuse the payment date, the due date here comes from the segment's own
            // DataDeVencimento.
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroO.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroO.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroO.NomeConcessionariaOuOrgaoPublico
                },
                SeuNumero = registroO.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroO.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroO.DataDeVencimento,
                ValorDoPagamento = registroO.ValorDoPagamento,
                DataDePagamento = registroO.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        /// <summary>
        /// N segments carry no separate due date here, so the due date is set to the payment date.
        /// The amount is the segment's total payment value.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN1(SantanderPag240SegmentoN1 registroN1, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN1.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN1.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN1.NomeDoContribuinte
                },
                SeuNumero = registroN1.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN1.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN1.DataDoPagamento,
                ValorDoPagamento = registroN1.ValorTotalDoPagamento,
                DataDePagamento = registroN1.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN2(SantanderPag240SegmentoN2 registroN2, SantanderPag240SegmentoZ registroZ)
        {
            // The seven N mappings are the same field for field, so a change made to one leaves
            // the other six as they were unless it is made there too.
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN2.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN2.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN2.NomeDoContribuinte
                },
                SeuNumero = registroN2.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN2.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN2.DataDoPagamento,
                ValorDoPagamento = registroN2.ValorTotalDoPagamento,
                DataDePagamento = registroN2.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN3(SantanderPag240SegmentoN3 registroN3, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN3.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN3.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN3.NomeDoContribuinte
                },
                SeuNumero = registroN3.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN3.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN3.DataDoPagamento,
                ValorDoPagamento = registroN3.ValorTotalDoPagamento,
                DataDePagamento = registroN3.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN4(SantanderPag240SegmentoN4 registroN4, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN4.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN4.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN4.NomeDoContribuinte
                },
                SeuNumero = registroN4.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN4.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN4.DataDoPagamento,
                ValorDoPagamento = registroN4.ValorTotalDoPagamento,
                DataDePagamento = registroN4.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN5(SantanderPag240SegmentoN5 registroN5, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN5.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN5.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN5.NomeDoContribuinte
                },
                SeuNumero = registroN5.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN5.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN5.DataDoPagamento,
                ValorDoPagamento = registroN5.ValorTotalDoPagamento,
                DataDePagamento = registroN5.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN6(SantanderPag240SegmentoN6 registroN6, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN6.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN6.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN6.NomeDoContribuinte
                },
                SeuNumero = registroN6.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN6.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN6.DataDoPagamento,
                ValorDoPagamento = registroN6.ValorTotalDoPagamento,
                DataDePagamento = registroN6.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN7(SantanderPag240SegmentoN7 registroN7, SantanderPag240SegmentoZ registroZ)
        {
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroN7.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN7.CodigoDaInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria
                {
                    Nome = registroN7.NomeDoContribuinte
                },
                SeuNumero = registroN7.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroN7.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN7.DataDoPagamento,
                ValorDoPagamento = registroN7.ValorTotalDoPagamento,
                DataDePagamento = registroN7.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return TransacaoDePagamento;
        }

        /// <summary>
        /// Unlike the other kinds, B and Z are found for each A through its batch number and its
        /// sequence number, not from a list built per batch.
        /// </summary>
        private void
            DetalhesDeRegistroA(object[] listaDeRegistrosDoArquivoDeRetorno,
                List<SantanderPag240SegmentoA> listaDeRegistrosA, ContaCorrente contaCorrente)
        {
            // An A is mapped even when its B or Z is missing. The finders' results go straight
            // into ObterTransacaoDePagamentoRegistroA, which accepts null for both.
            foreach (var registroA in listaDeRegistrosA)
            {
                var registroB =
                    SantanderPag240ListaDetalhe.BuscarDetalheSegmentoB(listaDeRegistrosDoArquivoDeRetorno,
                        registroA.LoteDeServico,
                        registroA.NumeroSequencialDoRegistroNoLote);
                // B and Z are looked up with the A's own batch and sequence number. The finder
                // chooses the Z, and it is not the first-later-Z rule that the J, O and N paths
                // apply here.
                var registroZ =
                    SantanderPag240ListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                        registroA.LoteDeServico,
                        registroA.NumeroSequencialDoRegistroNoLote);
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroA(registroB, registroA, registroZ));
            }
        }

        /// <summary>
        /// registroB and registroZ may be null. B-only fields then fall back to zero, the due date
        /// falls back to the A payment date, and authentication and protocol stay null.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroA(SantanderPag240SegmentoB registroB, SantanderPag240SegmentoA registroA, SantanderPag240SegmentoZ registroZ)
        {
            // The actual payment date is read as ddMMyyyy text. When the conversion returns
            // DateTime.MinValue, the payment date from the A segment is used.
            var dataReal = registroA.DataRealDoPagamento.ConverteStringParaData("ddMMyyyy");
            // DataDePagto replaces the parsed date only when the conversion gives
            // DateTime.MinValue. Any other result is kept as it is.
            dataReal = dataReal == DateTime.MinValue ? registroA.DataDePagto : dataReal;
            // Without a B, the due date falls back to DataDePagto and not to dataReal, so the due
            // date and the payment date can differ when the actual payment date text was parsed.
            var TransacaoDePagamento = new TransacaoDePagamento
            {
                Cedente = ObterEntidadeBancaria(registroB),
                NumeroDaConta = ObterIdentificacaoDaContaCorrente(registroA),
                DataDePagamento = dataReal,
                DataDeVencimento = registroB is not null ? registroB.DataDeVencimento : registroA.DataDePagto,
                TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)registroA.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (Enums.EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroA.CodigoDeInstrucaoParaMovimento),
                SeuNumero = registroA.NumeroDoDocumentoDoCliente,
                ValorDaMora = registroB is not null ? registroB.ValorDaMora : decimal.Zero,
                ValorDaMulta = registroB is not null ? registroB.ValorDaMulta : decimal.Zero,
                NossoNumero = registroA.NumeroDoDocumentoNoBanco,
                ValorDoPagamento = registroA.ValorDoPagto,
                ValorDoAbatimento = registroB is not null ? registroB.ValorDoAbatimento : decimal.Zero,
                ValorDoDocumento = registroB is not null ? registroB.ValorDoDocumento : decimal.Zero,
                ValorDoDesconto = registroB is not null ? registroB.ValorDoDesconto : decimal.Zero,
                NomeDoFavorecido = registroA.NomeDoFavorecido,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento,
                OcorrenciasDeRetorno = registroA.OcorrenciasParaRetorno.Trim().ListaDeStringsPorGroupDe(2)
            };
            return TransacaoDePagamento;
        }
        /// <summary>
        /// The account of the payee comes only from the A segment and does not depend on B.
        /// </summary>
        private static IdentificacaoDaContaCorrente ObterIdentificacaoDaContaCorrente(SantanderPag240SegmentoA registroA) => new IdentificacaoDaContaCorrente
        {
            NumeroDaConta = registroA.ContaCorrenteDoFavorecido,
            CodigoDoBanco = registroA.BancoFavorecido,
            NumeroDaAgencia = registroA.AgenciaDoFavorecido,
            DigitoVerificadorDaAgencia = registroA.DigitoVerificadorDaAgenciaDoFavorecido,
            DigitoVerificadorDaConta = registroA.DigitoVerificadorDaContaDoFavorecido
        };

        /// <summary>
        /// Only the inscription type is filled in. It becomes 0 when there is no B segment.
        /// </summary>
        private static EntidadeBancaria ObterEntidadeBancaria(SantanderPag240SegmentoB registroB) => new EntidadeBancaria
        {
            TipoDeInscricao = (EnumTipoDeInscricaoGenerico)(registroB is not null ? registroB.TipoDeInscricaooDoFavorecido : decimal.Zero.To<int>()),
        };

        private static void PreencheHeader(
            SantanderPag240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A file without a file header leaves the account's bank, company and origin fields
            // unchanged.
            if (headerDoArquivo == null) return;
            // This writes into NumeroDaConta and Sacado on the new ContaCorrente, so both must
            // already exist when it is constructed.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The company's inscription type is cast straight to the enum, so a number that is not
            // a defined member is kept unchanged.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaooDaEmpresa;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenioNoBanco;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            // Agency, account and their check digits here describe the account from the file
            // header. Each payment's payee account comes from its own A segment.
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.NumeroDaContaCorrente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.AgenciaMantenedoraDaConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoVerificadorConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoVerificadoDaAgencia;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }

        /// <summary>
        /// The match is on the exact runtime type, so subclasses of the header type are not picked
        /// up. ToList makes every enumeration see the same snapshot.
        /// </summary>
        private static IEnumerable<SantanderPag240HeaderDoLoteV10> ObterRegistroDeLoteDoArquivoV10(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(SantanderPag240HeaderDoLoteV10))
                    .Cast<SantanderPag240HeaderDoLoteV10>().ToList();
        }


        private static IEnumerable<SantanderPag240HeaderDoLoteV30> ObterRegistroDeLoteDoArquivoV30(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Where keeps the order of the record array, so the headers come back in file order.
            // ToList fixes the result before the readers loop over it.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(SantanderPag240HeaderDoLoteV30))
                .Cast<SantanderPag240HeaderDoLoteV30>().ToList();
        }

        private static IEnumerable<SantanderPag240HeaderDoLoteV31> ObterRegistroDeLoteDoArquivoV31(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(SantanderPag240HeaderDoLoteV31))
                    .Cast<SantanderPag240HeaderDoLoteV31>().ToList();
        }


        private static IEnumerable<SantanderPag240HeaderDoLoteV80> ObterRegistroDeLoteDoArquivoV80(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(SantanderPag240HeaderDoLoteV80))
                    .Cast<SantanderPag240HeaderDoLoteV80>().ToList();
        }

        /// <summary>
        /// SingleOrDefault returns null when there is no file header and throws when there is more
        /// than one.
        /// </summary>
        private static SantanderPag240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The selector builds every line that starts with "03300000" as this type. A file with
            // two such lines therefore stops the conversion here, before any payment is read.
            return
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(SantanderPag240HeaderArquivo))
                    .Cast<SantanderPag240HeaderArquivo>().SingleOrDefault();
        }
    }
}
