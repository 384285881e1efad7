/*
 * Reads Santander CNAB240 DDA return files through a FileHelpers MultiRecordEngine and turns the
 * parsed records into a DdaArquivo. For each line, the engine calls RecordSelector. It tries the
 * header checks, then the detail checks, then the trailer checks, and each check tests characters
 * at fixed zero-based positions. The first check that matches decides the record class. After
 * parsing, ConvertaListaDeRegistrosEmDdaArquivo takes the file date from the single file header.
 * PreencheListaDda then builds one DdaTransacao for each segment G that has a matching lot header,
 * adding data from the segment H that follows it.
 */
using System;
using System.Globalization;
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

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240
{
    /// <summary>
    /// Overrides the engine factory and the conversion from records to DdaArquivo. Every selection
    /// helper below is static and works only on the raw line text.
    /// </summary>
    public class DdaSantanderCnab240LeitorDeArquivo :DdaBaseLeitorDeArquivos
    {
        public DdaSantanderCnab240LeitorDeArquivo()
        {
            // LayoutBancario is set here, so each instance carries the Santander CNAB240 DDA
            // layout before any read.
            LayoutBancario = new DdaSantanderCnab240Layout();
        }

        /// <summary>
        /// Every type RecordSelector can return must be in this list, because FileHelpers rejects a
        /// selected type the engine was not built with. Adding a new segment means adding both a
        /// check below and an entry here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() 
            => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                    typeof(DdaSantanderHeaderArquivo),                           
                    typeof(DdaSantanderHeaderLote),                                 
                    typeof(SantanderPag240HeaderDoLoteV30),                                  
                    typeof(SantanderPag240HeaderDoLoteV10),                                  
                    typeof(SantanderPag240HeaderDoLoteV31),                                  
                    typeof(SantanderPag240HeaderDoLoteV020),                                  
                    typeof(DdaSantanderSegmentoG),                             
                    typeof(DdaSantanderSegmentoH),                             
                    typeof(DdaSantanderSegmentoY),                             
                    typeof(DdaSantanderTrailerLote),                              
                    typeof(DdaSantanderHeaderLoteV012),                          
                    typeof(SantanderPag240SegmentoA),                        
                    typeof(SantanderPag240SegmentoB),                        
                    typeof(SantanderPag240SegmentoBChavePix),                        
                    typeof(SantanderPag240SegmentoC),                        
                    typeof(SantanderPag240SegmentoJ),                        
                    typeof(SantanderPag240SegmentoJ52),                      
                    typeof(SantanderPag240SegmentoJ52Retorno),               
                    typeof(SantanderPag240SegmentoO),                        
                    typeof(SantanderPag240SegmentoN1),                       
                    typeof(SantanderPag240SegmentoN2),                       
                    typeof(SantanderPag240SegmentoN3),                       
                    typeof(SantanderPag240SegmentoN4),                       
                    typeof(SantanderPag240SegmentoN5),                       
                    typeof(SantanderPag240SegmentoN6),                       
                    typeof(SantanderPag240SegmentoN7),                       
                    typeof(SantanderPag240SegmentoW1),                       
                    typeof(SantanderPag240SegmentoZ),                        
                    typeof(DdaSantanderTrailerArquivo));

        /// <summary>
        /// FileHelpers calls this once per line with the raw text. Headers are tested first because
        /// the G, H and Y checks look only at position 13. Trailers are tested last. A line that
        /// matches nothing throws with the line echoed in the message, so one unknown record stops
        /// the whole read instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            if (ValidaTrailer(recordString, out type))
                return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Checks run from the file header down to the most general lot header, and the order
        /// matters. A '1C' line carrying version 010, 030 or 031 at positions 13-15 must be caught
        /// before SeForHeaderDoLotePagamento, which accepts any '1C'. For example, '1C' with 020
        /// maps to DdaSantanderHeaderLote, while '1C' with 050 falls through to
        /// DdaSantanderHeaderLoteV012. Any exception, such as a line too short for Substring, is
        /// written to the console and rethrown.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            try
            {
                //HEADER DO ARQUIVO
                if (SeForHeaderDoArquivo(recordString))
                {
                    type = typeof(DdaSantanderHeaderArquivo);
                    return true;
                }

                //HEADER DO LOTE
                if (SeForHeaderDoLoteV10(recordString))
                {
                    type = typeof(SantanderPag240HeaderDoLoteV10);
                    return true;
                }

                // Version 020 maps to DdaSantanderHeaderLote for both '1C' and '1I'. That is the
                // header class PreencheListaDda looks up.
                if (SeForHeaderDoLoteV020(recordString))
                {
                    type = typeof(DdaSantanderHeaderLote);
                    return true;
                }

                if (SeForHeaderDoLoteV30(recordString))
                {
                    type = typeof(SantanderPag240HeaderDoLoteV30);
                    return true;
                }

                if (SeForHeaderDoLoteV31(recordString))
                {
                    type = typeof(SantanderPag240HeaderDoLoteV31);
                    return true;
                }

                // Any remaining '1I' header, whatever its version, is also read as
                // DdaSantanderHeaderLote.
                if (SeForHeaderDoLote(recordString))
                {
                    type = typeof(DdaSantanderHeaderLote);
                    return true;
                }

                if (SeForHeaderDoLotePagamento(recordString))
                {
                    type = typeof(DdaSantanderHeaderLoteV012);
                    return true;
                }


                type = null;
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Five zeros at zero-based positions 3-7 mark the file header. A line shorter than 8
        /// characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");

        //posiciona 7 (G027,002),13 (G028,003)  posições começam do zero //ER = ENVIO RETORNO X
        private static bool SeForHeaderDoLoteV10(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "010";

        //posiciona 7 (G027,002),13 (G028,003) posições começam do zero //ER = ENVIO RETORNO X
        private static bool SeForHeaderDoLoteV020(string recordString) => (recordString.Substring(7, 2) == "1C" || recordString.Substring(7, 2) == "1I") 
                                                                            && recordString.Substring(13, 3) == "020".PadLeft(3, '0');

        //posiciona 7 (G027,002),13 (G028,003) posições começam do zero //ER = ENVIO RETORNO X
        private static bool SeForHeaderDoLoteV30(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "030";

        /// <summary>
        /// Same position pair as the two checks above, here for version 031.
        /// </summary>
        private static bool SeForHeaderDoLoteV31(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "031";

        /// <summary>
        /// Matches any '1I' lot header regardless of version. It is reached only after the
        /// versioned checks have failed.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1I";

        /// <summary>
        /// Broadest lot-header check: any '1C' line that none of the versioned checks above
        /// claimed.
        /// </summary>
        private static bool SeForHeaderDoLotePagamento(string recordString) => recordString.Substring(7, 2) == "1C";

        //Pos 007 a 007 Pos 014 a 014
        private static bool SeForSegmentoA(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "A";

        /// <summary>
        /// Segment B without a PIX key. It requires bank 033, record type 3, 'B' at position 13 and
        /// three blanks at positions 14-16.
        /// </summary>
        private static bool SeForSegmentoB(string recordString) => SeForBancoSantanderTipoRegistro(recordString) 
            && recordString.Substring(13, 1) == "B" 
            && recordString.Substring(14, 3).Equals("   ");

        /// <summary>
        /// Tested after SeForSegmentoB, so it only sees B lines whose positions 14-16 are not all
        /// blank, and it also requires positions 14-15 to be non-blank. A B line with blanks at
        /// 14-15 and a character at 16 matches neither check and continues down the detail list.
        /// </summary>
        private static bool SeForSegmentoBChavePix(string recordString) => SeForBancoSantanderTipoRegistro(recordString) 
            && recordString.Substring(13, 1) == "B" 
            && !recordString.Substring(14, 2).Equals("  ");
        
        /// <summary>
        /// Shared by B and C. The line must start with bank code 033 and have record type 3 at
        /// position 7.
        /// </summary>
        private static bool SeForBancoSantanderTipoRegistro(string recordString) => recordString.Substring(0, 3) == "033" && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// Segment C, with the same bank and record-type guard as B.
        /// </summary>
        private static bool SeforSegmentoC(string recordString) =>  SeForBancoSantanderTipoRegistro(recordString) && recordString.Substring(13, 1) == "C";

        //Pos 007 a 007 Pos 014 a 014
        private static bool SeForSegmentoJ(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "J";

        //Pos 018 a 019
        private static bool SeForSegmentoJ52(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2).Equals("52");

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN1(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "17";

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN2(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "16";

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN3(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "18";

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN4(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "22";

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN5(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "25";

        //Pos 008 a 008 (J008, 001, X)
        private static bool SeForSegmentoN6(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "27";

        /// <summary>
        /// 'N' at position 13 with code 26 at positions 132-133. Because of the &amp;&amp; chain,
        /// only lines with '3' at position 7 and 'N' at position 13 reach Substring(132, 2). Such a
        /// line shorter than 134 characters makes it throw.
        /// </summary>
        private static bool SeForSegmentoN7(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2) == "26";

        //Pos 007 a 007 (G071,001) Pos 014 a 014 (W006, 001)
        private static bool SeForSegmentoZ(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "Z";

        //Pos 007 a 007 (G071,001) Pos 014 a 014 (W006, 001)
        private static bool SeForSegmentoW1(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "W";

        //RETORNO
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Order matters where checks overlap. A, B, C and O need record type 3, while G, H and
            // Y look only at position 13. J is tested with J52 excluded, so a J52 line reaches its
            // own branch. Exceptions are logged to the console and rethrown to RecordSelector.
            try
            {
                //Valida Tipo de registro
                if ( SeForSegmentoA(recordString) )
                {
                    type1 = typeof(SantanderPag240SegmentoA);
                    return true;
                }
                
                if (SeForSegmentoB(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoB);
                    return true;
                }

                if (SeForSegmentoBChavePix(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoBChavePix);
                    return true;
                }

                if (SeforSegmentoC(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoC);
                    return true;
                }
                
                if (SeforSegmentoG(recordString))
                {
                    type1 = typeof(DdaSantanderSegmentoG);
                    return true;
                }

                if (SeForSegmentoH(recordString))
                {
                    type1 = typeof(DdaSantanderSegmentoH);
                    return true;
                }

                // Lines with '52' at positions 17-18 are held back here so the next check can
                // claim them.
                if (SeForSegmentoJ(recordString) && !SeForSegmentoJ52(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoJ);
                    return true;
                }

                if (SeForSegmentoJ52(recordString))
                {
                    // J52 lines are always read as the return variant,
                    // SantanderPag240SegmentoJ52Retorno.
                    type1 = typeof(SantanderPag240SegmentoJ52Retorno);
                    return true;
                }

                // The seven N variants differ only by the two-character code at positions 132-133:
                // 17, 16, 18, 22, 25, 27 and 26 for N1 to N7 in turn.
                if (SeForSegmentoN1(recordString))
                {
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

                if (SeForSegmentoN7(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoN7);
                    return true;
                }

                if (SeForSegmentoZ(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoZ);
                    return true;
                }

                if (SeForSegmentoW1(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoW1);
                    return true;
                }

                if (SeForSegmentoY(recordString))
                {
                    type1 = typeof(DdaSantanderSegmentoY);
                    return true;
                }

                // O is the last detail check. Unlike G, H and Y, it also requires bank 033 and
                // record type 3.
                if (SeForSegmentoO(recordString))
                {
                    type1 = typeof(SantanderPag240SegmentoO);
                    return true;
                }

                type1 = null;
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        private static bool SeForSegmentoO(string recordString) => SeForTipoDeRegistroDetalhe(recordString) 
                                                                    && recordString.Substring(13, 1) == "O";

        /// <summary>
        /// Same test as SeForBancoSantanderTipoRegistro, written with StartsWith.
        /// </summary>
        private static bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith("033") 
                                                                                && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// G, H and Y test position 13 alone, with no bank or record-type guard. Header lines never
        /// reach them because RecordSelector tries headers first.
        /// </summary>
        private static bool SeforSegmentoG(string recordString) => recordString.Substring(13, 1) == "G";

        private static bool SeForSegmentoH(string recordString) => recordString.Substring(13, 1) == "H";

        private static bool SeForSegmentoY(string recordString) => recordString.Substring(13, 1) == "Y";

        /// <summary>
        /// Runs only after every header and detail check has failed. A lot trailer is any remaining
        /// line with '5' at position 7. The file trailer is any remaining line with '99999' at
        /// positions 3-7.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            //TRAILER DO LOTE
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(DdaSantanderTrailerLote);
                return true;
            }

            //TRAILER DO ARQUIVO
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaSantanderTrailerArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        //posiciona 7 (G019,001,3), posições começam do zero 
        private static bool SeForBancoLote(string recordString) => recordString.Substring(7, 1).StartsWith("5");
        
        //posiciona 3 (G001,005,99999), posições começam do zero 
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(3, 5).StartsWith("99999");


        /// <summary>
        /// Reads the file date from the file header, then appends transactions to DdaArquivo and
        /// returns that same object. BuscaHeaderDoArquivo uses SingleOrDefault. If there are two
        /// file headers, it throws. If there is none, headerArquivo is null and the next line
        /// throws.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var headerArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            // The date and time are joined with one space and parsed as ddMMyyyy HHmmss, so the
            // date must be eight digits and the time six. Any other width or a non-digit makes
            // ParseExact throw a FormatException.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact(headerArquivo.DataDeGeracao + " " + headerArquivo.HoraDaGeracao, "ddMMyyyy HHmmss", CultureInfo.InvariantCulture);

            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }

        /// <summary>
        /// Builds one DdaTransacao for each segment G. The type filters compare with GetType(), so
        /// subclasses never match. The lot header must be exactly DdaSantanderHeaderLote, so lots
        /// whose header was read as the V10, V30, V31 or V012 classes add no transactions. The
        /// variable data is never assigned, so every optional date falls back to null.
        /// </summary>
        private static void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            var segmentosG = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaSantanderSegmentoG)).Cast<DdaSantanderSegmentoG>();
            DateTime? data = null;
            var culture = CultureInfo.InvariantCulture;

            foreach (var segmentoG in segmentosG)
            {
                // The lot header is the first DdaSantanderHeaderLote whose CodigoDoLote equals the
                // G's.
                var cabecalhoDaFatura = listaDeRegistrosDoArquivoDeDda
                    .Where(c => c.GetType() == typeof(DdaSantanderHeaderLote))
                    .Cast<DdaSantanderHeaderLote>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);

                // Segment H is optional. It must be in the same lot and carry the next record
                // number, compared after To<int>(). For example, a G at record 00005 pairs only
                // with an H at record 00006. Without it, every H-derived field below falls back to
                // zero, null or a blank.
                var segmentoH = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaSantanderSegmentoH))
                    .Cast<DdaSantanderSegmentoH>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote && x.NumeroDoRegistroNoLote.To<int>() == segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);

                // A G record with no lot header is dropped without error. The H lookup above has
                // already run and is simply discarded.
                if (cabecalhoDaFatura == null) continue;

                // Each optional date is parsed as ddMMyyyy only when the field is present and
                // To<int>() gives a value above zero. Otherwise it stays null. A field that
                // converts to zero, such as all zeros, becomes null, but a positive value that is
                // not a valid date makes ParseExact throw.
                DateTime? dataDescontoUm = (segmentoG.Data1Desconto != null && segmentoG.Data1Desconto.To<int>() > 0) ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", culture) : data;
                DateTime? dataDescontoDois = segmentoH?.Data2Desconto != null && segmentoH.Data2Desconto.To<int>() > 0 ? DateTime.ParseExact(segmentoH?.Data2Desconto, "ddMMyyyy", culture) : data;
                DateTime? dataDescontoTres = segmentoH?.Data3Desconto != null && segmentoH.Data3Desconto.To<int>() > 0 ? DateTime.ParseExact(segmentoH?.Data3Desconto, "ddMMyyyy", culture) : data;
                DateTime? dataLimiteProtesto = (segmentoG.DataLimiteProtesto != null && segmentoG.DataLimiteProtesto.To<int>() > 0) ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", culture) : data;
                DateTime? dataMulta = segmentoH?.DataMulta != null && segmentoH.DataMulta.To<int>() > 0 ? DateTime.ParseExact(segmentoH?.DataMulta, "ddMMyyyy", culture) : data;

                // The barcode is rebuilt by joining six G fields with no separators, in this
                // order: bank, currency, DAC, due factor, value and free field. The result depends
                // on each field keeping the width it was parsed with.
                string codigoBarras = segmentoG.NumeroBancoCamaraCompensadora + segmentoG.CodigoMoedaCodigoBarras + segmentoG.Dac + segmentoG.FatorVencimento + segmentoG.Valor + segmentoG.CampoLivre;
                // The company is treated as enum value 0 and formatted as a CPF when its
                // inscription type equals decimal.One.To<int>(). Any other type gives enum value 1
                // and a CNPJ.
                var tipoDeInscricao = (EnumTipoDeInscricaoGenerico)(cabecalhoDaFatura.TipoDaInscricaoDaEmpresa == decimal.One.To<int>() ? 0 : 1);
                // Leading zeros are stripped and the number is re-padded to 11 digits for a CPF or
                // 14 for a CNPJ before formatting. For example, '000012345678901' becomes
                // '12345678901' as a CPF and '00012345678901' as a CNPJ. An all-zero number
                // becomes all zeros of the target width.
                var numeroDaInscricao = tipoDeInscricao == 0 ? cabecalhoDaFatura.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(11, '0').ComoCpf() : cabecalhoDaFatura.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                // The cedente follows the same strip-and-pad rule. TipoInscricaoCedente equal to 1
                // means CPF, and any other value means CNPJ.
                var numeroDaInscricaoCedente = segmentoG.TipoInscricaoCedente == 1 ? segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0').ComoCpf() : segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                 
                // Company fields come from the lot header, and cedente and title data come from
                // segment G. Second and third discounts, fine, rebate, instructions and sacador
                // avalista come from segment H. A sacador avalista of type 1 is padded to 11
                // digits as a CPF. Otherwise the 14 characters starting at the second one are
                // taken as a CNPJ, so that field must hold at least 15 characters. Without H, the
                // sacador number is null and its name is a single space.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                {
                    EmpresaNome = cabecalhoDaFatura.NomeDaEmpresa,
                    EmpresaInscricao = numeroDaInscricao,
                    EmpresaCodigoConverio = cabecalhoDaFatura.CodigoConvenioNoBanco,
                    EmpresaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = cabecalhoDaFatura.CodigoDoBanco,
                        NumeroDaAgencia = cabecalhoDaFatura.Agencia,
                        DigitoVerificadorDaAgencia = cabecalhoDaFatura.DigitoAgencia,
                        NumeroDaConta = cabecalhoDaFatura.ContaCorrente,
                        DigitoVerificadorDaConta = cabecalhoDaFatura.DigitoContaCorrente,
                        DigitoVerificadorDaAgenciaEConta = cabecalhoDaFatura.Dac
                    },
                    CedenteNome = segmentoG.NomeCedente,
                    CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                    CedenteNumeroInscricao = numeroDaInscricaoCedente,
                    PracaCobranca = segmentoG.PracaCobranca,
                    CedenteConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoG.NumeroBancoCamaraCompensadora,
                        NumeroDaAgencia = segmentoG.AgenciaCobranca,
                        DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito,
                    },
                    CodigoMoeda = segmentoG.CodigoMoeda,
                    CodigoBarras = codigoBarras,
                    CarteiraCobranca = segmentoG.CarteiraCobranca,
                    EspecieTitulo = segmentoG.EspecieTitulo,
                    EmissaoTitulo = segmentoG.EmissaoTitulo,
                    DataVencimento = segmentoG.DataVencimento,
                    NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                    ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                    QuantidadeMoeda = segmentoG.QuantidadeMoeda,
                    Codigo1Desconto = (segmentoG.Codigo1Desconto?.To<int>() ?? decimal.Zero.To<int>()),
                    Data1Desconto = dataDescontoUm,
                    Valor1Desconto = segmentoG.Valor1Desconto,
                    CodigoJurosMora = (segmentoG.CodigoJurosMora?.To<int>() ?? decimal.Zero.To<int>()),
                    JurosDeMora = segmentoG.JurosDeMora,
                    CodigoProtesto = segmentoG.CodigoProtesto,
                    DataLimiteProtesto = dataLimiteProtesto,
                    NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                    Codigo2Desconto = (segmentoH?.Codigo2Desconto?.To<int>() ?? decimal.Zero.To<int>()),
                    Data2Desconto = dataDescontoDois,
                    Valor2Desconto = (segmentoH?.Valor2Desconto ?? decimal.Zero),
                    Codigo3Desconto = (segmentoH?.Codigo3Desconto?.To<int>() ?? decimal.Zero.To<int>()),
                    Data3Desconto = dataDescontoTres,
                    Valor3Desconto = segmentoH?.Valor3Desconto ?? decimal.Zero,
                    CodigoMulta = (segmentoH?.CodigoMulta?.To<int>() ?? decimal.Zero.To<int>()),
                    DataMulta = dataMulta,
                    ValorMulta = segmentoH?.ValorMulta ?? decimal.Zero,
                    ValorAbatimento = segmentoH?.ValorAbatimento ?? decimal.Zero,
                    Instrucao1 = segmentoH?.Instrucao1 ?? null,
                    Instrucao2 = segmentoH?.Instrucao2 ?? null,
                    SacadorAvalistaTipoInscricao =  segmentoH?.TipoInscricaoSacadorAvalista.To<int>() ?? decimal.Zero.To<int>(),
                    SacadorAvalistaNumeroInscricao = segmentoH?.TipoInscricaoSacadorAvalista == 1
                        ? segmentoH.NumeroInscricaoSacadorAvalista?.TrimStart('0').PadLeft(11, '0').ComoCpf()
                        : segmentoH?.NumeroInscricaoSacadorAvalista?.Substring(1, 14).ComoCnpj(),
                    SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista ?? " "
                });
            }
        }
        
        //busca Header do Arquivo
        private static DdaSantanderHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(DdaSantanderHeaderArquivo)).Cast<DdaSantanderHeaderArquivo>().SingleOrDefault();
    }
}
