/*
 * Reads a DDA return file in the Febraban CNAB 240 layout and builds a DdaArquivo with one
 * DdaTransacao per G segment. A FileHelpers MultiRecordEngine parses each line into the record
 * class that RecordSelector picks from fixed character positions, and throws for any line it
 * cannot place. ConvertaListaDeRegistrosEmDdaArquivo then takes the parsed records in file order
 * and sets the file date from the file header. It renumbers DDA batch headers, G segments and H
 * segments with one shared counter, and uses those numbers to link each G to its batch header and
 * to the H that follows it.
 */
using System;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240
{
    /// <summary>
    /// Reader for the CNAB 240 DDA layout. The base class drives the reading, and this class
    /// supplies the engine, the line-to-record mapping and the conversion of parsed records into a
    /// DdaArquivo.
    /// </summary>
    public class DdaCnab240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        /// <summary>
        /// Puts the CNAB 240 DDA layout into the inherited LayoutBancario.
        /// </summary>
        public DdaCnab240LeitorDeArquivo()
        {
            LayoutBancario = new DdaCnab240Layout();
        }

        /// <summary>
        /// Registers every record class that RecordSelector can return. FileHelpers calls the
        /// selector once per line and instantiates whichever of these types it names, so a type
        /// added to the selector must also be listed here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
                new MultiRecordEngine(RecordSelector,
                                      typeof(DdaRegistroHeaderArquivo),
                                      typeof(DdaRegistroHeaderLote),

                                      typeof(DdaDetalheLoteSegmentoG),
                                      typeof(DdaDetalheLoteSegmentoH),
                                      typeof(DdaDetalheLoteSegmentoY),

                                      typeof(DdaRegistroTrailerLote),

                                      typeof(Febraban240HeaderDoLoteV012),
                                      typeof(Febraban240SegmentoJ),

                                      typeof(DdaRegistroTrailerArquivo)
                                     );

        /// <summary>
        /// Sorts each raw line into a record type. Headers are tried first, then detail segments,
        /// then trailers. The G, H and Y tests look only at the fourteenth character, so if details
        /// were tried first, a header line with G, H or Y in that column would be read as a
        /// segment.
        /// </summary>
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            if (ValidaTrailer(recordString, out Type recordSelector1))
                return recordSelector1;

            // A line that matches no rule stops the whole read instead of being skipped, and the
            // message carries the offending line. Lines shorter than the tested positions fail
            // earlier, in Substring, with ArgumentOutOfRangeException.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Tests the three header kinds in a fixed order and reports the matching type through the
        /// out parameter. On no match it sets that parameter to null and returns false.
        /// </summary>
        static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaRegistroHeaderArquivo);
                return true;
            }
            
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(DdaRegistroHeaderLote);
                return true;
            }

            if (SeForHeaderDoLotePagamento(recordString))
            {
                type = typeof(Febraban240HeaderDoLoteV012);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// Zero-based indices 3 to 7 hold the batch number and the record type, so "00000" means
        /// batch 0000 with record type 0. That combination is the file header.
        /// </summary>
        static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");

        static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1I"
                                                                     || recordString.Substring(7, 2) == "1T";

        /// <summary>
        /// A type 1 record followed by C is mapped to the Febraban payment batch header instead of
        /// the DDA one.
        /// </summary>
        static bool SeForHeaderDoLotePagamento(string recordString) => recordString.Substring(7, 2) == "1C";

        /// <summary>
        /// Segment J is the only detail test that also requires record type 3 at index 7. The
        /// segment letter sits at index 13, the fourteenth column.
        /// </summary>
        static bool SeForSegmentoJ(string recordString) => recordString.Substring(7, 1) == "3"
                                                                   && recordString.Substring(13, 1) == "J";

        /// <summary>
        /// J is checked before the DDA segments. The G, H and Y tests never look at the record
        /// type, so any line not caught earlier that has one of those letters at index 13 is taken
        /// as that segment.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Febraban240SegmentoJ);
                return true;
            }
            
            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoH);
                return true;
            }
            
            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoY);
                return true;
            }

            type1 = null;
            return false;
        } 

        /// <summary>
        /// These three tests read only the segment letter at index 13.
        /// </summary>
        static bool SeForSegmentoG(string recordString) => recordString.Substring(13, 1) == "G";
        static bool SeForSegmentoH(string recordString) => recordString.Substring(13, 1) == "H";
        static bool SeForSegmentoY(string recordString) => recordString.Substring(13, 1) == "Y";

        /// <summary>
        /// Record type 5 marks a batch trailer and 9 the file trailer. Both read only index 7, so a
        /// one-character Substring compared with StartsWith behaves as an equality test.
        /// </summary>
        static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(DdaRegistroTrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaRegistroTrailerArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        } 
        static bool SeForBancoLote(string recordString) => recordString.Substring(7, 1).StartsWith("5");

        static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(7, 1).StartsWith("9");

        /// <summary>
        /// Fills the inherited DdaArquivo and returns it. The file date is set only when a file
        /// header was parsed; otherwise DataDoArquivo keeps whatever value it already had.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[]
                                                                               listaDeRegistrosDoArquivoDeRetorno)
        {
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            // Date and time are joined as eight digits day-month-year, a space, and six digits
            // hour-minute-second. ParseExact with the invariant culture throws FormatException
            // when the joined text does not fit that pattern exactly.
            if (headerDoArquivo != null)
                DdaArquivo.DataDoArquivo =
                        DateTime.ParseExact($"{headerDoArquivo.DataDeGeracao} {headerDoArquivo.HoraDaGeracao}",
                                            "ddMMyyyy HHmmss", CultureInfo.InvariantCulture);

            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }
        /// <summary>
        /// Builds one transaction per G segment. Each G draws company and account data from its
        /// batch header and discounts, fine, abatement and guarantor data from its paired H
        /// segment. G segments that come before any DDA batch header are skipped.
        /// </summary>
        void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // Must run before the lookups below, because the header choice and the G-to-H pairing
            // both compare the Sequencia values written here.
            AtualizaSequenciaRegistro(listaDeRegistrosDoArquivoDeDda);

            // The filters compare exact runtime types, so subclasses of these record classes are
            // not collected.
            var headersDoLote = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaRegistroHeaderLote))
                                                              .Cast<DdaRegistroHeaderLote>().ToList();
            var segmentoGs = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaDetalheLoteSegmentoG))
                                                           .Cast<DdaDetalheLoteSegmentoG>().ToList();
            var segmentoHs = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaDetalheLoteSegmentoH))
                                                           .Cast<DdaDetalheLoteSegmentoH>().ToList();

            DateTime? semData = null;
            var cultureInfo = CultureInfo.InvariantCulture;

            // Starts below 1, the first number AtualizaSequenciaRegistro assigns, so the first
            // batch header can be chosen.
            var sequenciaLoteAnterior = 00;
            DdaRegistroHeaderLote headerLoteAnterior = null;

            foreach (var segmentoG in segmentoGs)
            {
                // Takes the earliest batch header numbered after the one last chosen and before
                // this G. Example: header 1, G 2, H 3, G 4, H 5, header 6, G 7. G 2 gets header 1.
                // G 4 finds nothing between 1 and 4, so it reuses header 1. G 7 gets header 6.
                var headerLote = headersDoLote.FirstOrDefault(x => x.Sequencia < segmentoG.Sequencia &&
                                                                   x.Sequencia >
                                                                   sequenciaLoteAnterior);

                if (headerLote != null)
                {
                    headerLoteAnterior = headerLote;
                    sequenciaLoteAnterior = headerLote.Sequencia;
                }
                else
                    headerLote = headerLoteAnterior;

                // The H must share the batch code and carry the number right after its G. For
                // example, G numbered 4 pairs with H numbered 5. When there is no such H,
                // segmentoH stays null and every H-based field below falls back to null, zero or a
                // blank.
                var segmentoH = segmentoHs.FirstOrDefault(x =>
                                                              x.CodigoDoLote == segmentoG.CodigoDoLote &&
                                                              x.Sequencia.To<int>() == segmentoG.Sequencia.To<int>() + 1);
                // Only happens for G segments that come before any DDA batch header.
                if (headerLote == null)
                    continue;
                // A date becomes null when the field is null or its To<int> value is not positive,
                // so an all-zero field yields no date. Any other value must parse as ddMMyyyy or
                // ParseExact throws.
                var data1Desconto = segmentoG.Data1Desconto != null && segmentoG.Data1Desconto.To<int>() > 0
                                        ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", cultureInfo)
                                        : semData;

                // With segmentoH null, the lifted comparison with 0 is false, so the date is null
                // and ParseExact is never reached.
                var data2Desconto = segmentoH?.Data2Desconto != null && segmentoH?.Data2Desconto.To<int>() > 0
                                            ? DateTime.ParseExact(segmentoH?.Data2Desconto, "ddMMyyyy", cultureInfo)
                                            : semData;
                var data3Desconto = segmentoH?.Data3Desconto != null && segmentoH?.Data3Desconto.To<int>() > 0
                                            ? DateTime.ParseExact(segmentoH?.Data3Desconto, "ddMMyyyy", cultureInfo)
                                            : semData;
                var dataLimiteProtesto = segmentoG.DataLimiteProtesto != null && segmentoG.DataLimiteProtesto.To<int>() > 0
                                                 ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", cultureInfo)
                                                 : semData;

                var dataMulta = segmentoH?.DataMulta != null && segmentoH?.DataMulta.To<int>() > 0
                                        ? DateTime.ParseExact(segmentoH?.DataMulta, "ddMMyyyy", cultureInfo)
                                        : semData;

                // Joins the bar code fields in bar code order: bank, currency, check digit,
                // due-date factor, value and free field.
                var codigoBarras = segmentoG.NumeroBancoCamaraCompensadora + segmentoG.CodigoMoedaCodigoBarras +
                                   segmentoG.Dac +
                                   segmentoG.FatorVencimento + segmentoG.Valor + segmentoG.CampoLivre;

                // Type 1 is read as CPF and any other type as CNPJ. Leading zeros are trimmed and
                // the digits are repadded to 11 or 14 before formatting. For example, 000000000123
                // becomes 00000000123 as a CPF. PadLeft never shortens, so longer values keep all
                // their digits.
                var cedenteNumeroInscricao = segmentoG.TipoInscricaoCedente == 1
                                                     ? segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0')
                                                                .ComoCpf()
                                                     : segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0')
                                                                .ComoCnpj();

                // Same CPF/CNPJ normalisation, applied to the company registration from the batch
                // header.
                var empresaNumeroInscricao = headerLote.TipoDaInscricaoDaEmpresa == 1
                                                     ? headerLote.NumeroDaInscricaoDaEmpresa
                                                                 .TrimStart('0').PadLeft(11, '0')
                                                                 .ComoCpf()
                                                     : headerLote.NumeroDaInscricaoDaEmpresa
                                                                 .TrimStart('0').PadLeft(14, '0')
                                                                 .ComoCnpj();


                // EmissaoTitulo and DataVencimento are null when ConverteStringParaData yields
                // DateTime.MinValue; the conversion is called again for the stored value. For the
                // guarantor, type 1 uses the CPF normalisation. Any other type takes the 14
                // characters after the field's first one as the CNPJ, which needs a field of at
                // least 15 characters. Without an H, the guarantor number is null and the name is
                // a single space.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                                                 {
                                                         EmpresaNome = headerLote.NomeDaEmpresa,
                                                         EmpresaInscricao = empresaNumeroInscricao,
                                                         EmpresaCodigoConverio = headerLote.CodigoConvenioNoBanco,
                                                         EmpresaConta = new IdentificacaoDaContaCorrente
                                                                        {
                                                                                CodigoDoBanco = headerLote
                                                                                        .CodigoDoBanco,
                                                                                NumeroDaAgencia = headerLote.Agencia,
                                                                                DigitoVerificadorDaAgencia =
                                                                                        headerLote.DigitoAgencia,
                                                                                NumeroDaConta = headerLote.ContaCorrente,
                                                                                DigitoVerificadorDaConta =
                                                                                        headerLote
                                                                                                .DigitoContaCorrente,
                                                                                DigitoVerificadorDaAgenciaEConta =
                                                                                        headerLote.Dac
                                                                        },
                                                         CedenteNome = segmentoG.NomeCedente,
                                                         CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                                                         CedenteNumeroInscricao = cedenteNumeroInscricao,
                                                         PracaCobranca = segmentoG.PracaCobranca,
                                                         CedenteConta = new IdentificacaoDaContaCorrente
                                                                        {
                                                                                CodigoDoBanco = segmentoG
                                                                                        .NumeroBancoCamaraCompensadora,
                                                                                NumeroDaAgencia = segmentoG
                                                                                        .AgenciaCobranca,
                                                                                DigitoVerificadorDaAgencia = segmentoG
                                                                                        .AgenciaCobrancaDigito
                                                                        },
                                                         CodigoMoeda = segmentoG.CodigoMoeda,
                                                         CodigoBarras = codigoBarras,
                                                         CarteiraCobranca = segmentoG.CarteiraCobranca,
                                                         EspecieTitulo = segmentoG.EspecieTitulo,
                                                         EmissaoTitulo =
                                                                 segmentoG.EmissaoTitulo.ConverteStringParaData(
                                                                         "ddMMyyyy") == DateTime.MinValue
                                                                         ? null
                                                                         : (DateTime?)
                                                                         segmentoG.EmissaoTitulo.ConverteStringParaData(
                                                                                 "ddMMyyyy"),
                                                         DataVencimento = segmentoG.DataVencimento
                                                                                   .ConverteStringParaData(
                                                                                           "ddMMyyyy") ==
                                                                          DateTime.MinValue
                                                                                  ? null
                                                                                  : (DateTime?) segmentoG
                                                                                          .DataVencimento
                                                                                          .ConverteStringParaData(
                                                                                                  "ddMMyyyy"),
                                                         NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                                                         ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                                                         QuantidadeMoeda = segmentoG.QuantidadeMoeda.ConvertTo2Decimal(),
                                                         Codigo1Desconto =
                                                                 (segmentoG.Codigo1Desconto ?? decimal.Zero).To<int>(),
                                                         Data1Desconto = data1Desconto,
                                                         Valor1Desconto = segmentoG.Valor1Desconto,
                                                         CodigoJurosMora =
                                                                 segmentoG.CodigoJurosMora?.To<int>() ?? decimal.Zero.To<int>(),
                                                         JurosDeMora = segmentoG.JurosDeMora,
                                                         CodigoProtesto = segmentoG.CodigoProtesto?.To<int>() ?? decimal.Zero.To<int>(),
                                                         DataLimiteProtesto = dataLimiteProtesto,
                                                         NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                                                         Codigo2Desconto = (segmentoH?.Codigo2Desconto ?? decimal.Zero).To<int>(),
                                                         Data2Desconto = data2Desconto,
                                                         Valor2Desconto = segmentoH?.Valor2Desconto ?? decimal.Zero,
                                                         Codigo3Desconto = (segmentoH?.Codigo3Desconto ?? decimal.Zero).To<int>(),
                                                         Data3Desconto = data3Desconto,
                                                         Valor3Desconto = segmentoH?.Valor3Desconto ?? 0,
                                                         CodigoMulta = segmentoH?.CodigoMulta?.To<int>() ?? decimal.Zero.To<int>(),
                                                         DataMulta = dataMulta,
                                                         ValorMulta = segmentoH?.ValorMulta ?? 0,
                                                         ValorAbatimento = segmentoH?.ValorAbatimento ?? 0,
                                                         Instrucao1 = segmentoH?.Instrucao1,
                                                         Instrucao2 = segmentoH?.Instrucao2,
                                                         SacadorAvalistaTipoInscricao =
                                                                 segmentoH?.TipoInscricaoSacadorAvalista.To<int>() ??
                                                                 decimal.Zero.To<int>(),
                                                         SacadorAvalistaNumeroInscricao =
                                                                 segmentoH?.TipoInscricaoSacadorAvalista == 1
                                                                         ? segmentoH.NumeroInscricaoSacadorAvalista?.TrimStart('0').PadLeft(11, '0').ComoCpf()
                                                                         : segmentoH?.NumeroInscricaoSacadorAvalista?.Substring(1, 14)
                                                                                 .ComoCnpj(),
                                                         SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista ?? " "
                                                 });
            }
        }

        /// <summary>
        /// Numbers DDA batch headers, G segments and H segments from 1 in file order with one
        /// shared counter, overwriting any Sequencia value they had. Other record types take no
        /// number. A Y segment between a G and its H therefore does not break the one-step gap the
        /// pairing relies on. The is checks also accept subclasses, unlike the exact type filters
        /// used later.
        /// </summary>
        static void AtualizaSequenciaRegistro(object[] listaDeRegistrosDoArquivoDeDda)
        {
            var sequencia = 1;
            foreach (var registroDaLista in listaDeRegistrosDoArquivoDeDda)
            {
                if (registroDaLista is DdaRegistroHeaderLote registroHeaderLote)
                {
                    registroHeaderLote.Sequencia = sequencia;
                    sequencia++;
                }
                else if (registroDaLista is DdaDetalheLoteSegmentoG segG)
                {
                    segG.Sequencia = sequencia;
                    sequencia++;
                }
                else if (registroDaLista is DdaDetalheLoteSegmentoH segH)
                {
                    segH.Sequencia = sequencia;
                    sequencia++;
                }
            }
        }

        /// <summary>
        /// Returns the first record whose exact type is the file header, or null when the file has
        /// none, which tells the caller to leave the file date unset.
        /// </summary>
        private static DdaRegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                   .Where(c => c.GetType() == typeof(DdaRegistroHeaderArquivo))
                   .Cast<DdaRegistroHeaderArquivo>()
                   .FirstOrDefault();
        }
    }
}
