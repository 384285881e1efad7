/*
 * Turns the lines of a fixed-width, 240-character DDA return file into a DdaArquivo holding one
 * DdaTransacao per title. The FileHelpers MultiRecordEngine built here calls RecordSelector on
 * each line. RecordSelector picks the record class from fixed character positions, testing headers
 * first, then detail segments, then trailers, and it throws on any line that none of them claims.
 * ConvertaListaDeRegistrosEmDdaArquivo then takes the file date and time from the file header.
 * PreencheListaDda joins each G segment to the V022 header of its batch and to the H segment that
 * follows it, turning text dates and document numbers into typed values. LayoutBancario and
 * DdaArquivo are inherited members that this class sets and fills.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240
{
    /// <summary>
    /// Supplies the base reader with the record engine for this layout and with the step that turns
    /// the parsed records into a DdaArquivo.
    /// </summary>
    public class DdaBradesco240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {

        /// <summary>
        /// Assigns the inherited LayoutBancario once for each reader instance.
        /// </summary>
        public DdaBradesco240LeitorDeArquivo()
        {
            LayoutBancario = new DdaBradesco240Layout();
        }

        /// <summary>
        /// RecordSelector returns only types from this list. Adding a record class therefore means
        /// adding it both here and to one of the Valida methods.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector
                                        , typeof(DdaBradesco240HeaderDoArquivo)
                                        , typeof(DdaBradesco240HeaderDoLoteV010)
                                        , typeof(DdaBradesco240HeaderDoLoteV022)
                                        , typeof(DdaBradesco240TrailerDoLote)
                                        , typeof(DdaBradesco240TrailerDoArquivo)
                                        , typeof(DdaBradesco240SegmentoG)
                                        , typeof(DdaBradesco240SegmentoH)
                                        , typeof(DdaBradesco240SegmentoY2)
                                        , typeof(DdaBradesco240SegmentoY3)
                                        , typeof(DdaBradesco240SegmentoY51));
        }

        /// <summary>
        /// Chooses the record class for one line. Headers are tested first, so a batch header,
        /// whose offset 13 holds a version number, never reaches the segment checks that also read
        /// offset 13. It never returns null, so an unrecognized line stops the whole read with the
        /// exception below instead of being skipped. The Substring calls assume full-length lines:
        /// a line too short for an offset that a check reaches throws ArgumentOutOfRangeException
        /// before this message.
        /// </summary>
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            if (ValidaTrailer(recordString, out Type recordSelector)) return recordSelector;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The three checks cannot overlap. The file header has record type "0" at offset 7, while
        /// both batch headers need "1I" at offsets 7–8. V022 and V010 differ only in the three
        /// characters at offset 13.
        /// </summary>
        static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaBradesco240HeaderDoArquivo);

                return true;
            }

            if (SeForHeaderDoLoteV022(recordString))
            {
                type = typeof(DdaBradesco240HeaderDoLoteV022);

                return true;
            }

            if (SeForHeaderDoLoteV010(recordString))
            {
                type = typeof(DdaBradesco240HeaderDoLoteV010);

                return true;
            }

            type = null;

            return false;
        }

        /// <summary>
        /// The eight characters are bank code "237", lot "0000" and record type "0", which are the
        /// first three fields of DdaBradesco240HeaderDoArquivo.
        /// </summary>
        static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"23700000");

        /// <summary>
        /// The expected text is "22" left-padded to three characters, giving "022". Because
        /// &amp;&amp; short-circuits, offset 13 is read only when offsets 7–8 hold record type "1"
        /// and operation "I".
        /// </summary>
        static bool SeForHeaderDoLoteV022(string recordString) => (recordString.Substring(7, 2) == ("1I") && recordString.Substring(13, 3) ==
                                                                   (("22").PadLeft(3, '0')));

        static bool SeForHeaderDoLoteV010(string recordString) => (recordString.Substring(7, 2) == ("1I") && recordString.Substring(13, 3) == "010");

        /// <summary>
        /// Every detail segment needs "237" at the start and takes its segment letter from offset
        /// 13. Y lines also need their sub-type at offsets 17–18, so a Y line with a sub-type other
        /// than 02, 03 or 51 falls through to the trailer checks.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoG(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoG);

                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoH);

                return true;
            }

            if (SeForSegmentoY02(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY2);

                return true;
            }

            if (SeForSegmentoY03(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY3);

                return true;
            }

            if (SeForSegmentoY51(recordString))
            {
                type1 = typeof(DdaBradesco240SegmentoY51);

                return true;
            }

            type1 = null;

            return false;
        }

        static bool SeforSegmentoG(string recordString) => (recordString.StartsWith("237")                         &&
                                                            recordString.Substring(13, 1) == "G");

        static bool SeForSegmentoH(string recordString) =>
            recordString.StartsWith("237") && recordString.Substring(13, 1) == "H";

        static bool SeForSegmentoY02(string recordString) => (recordString.StartsWith("237")        &&
                                                              recordString.Substring(13, 1) == "Y" &&
                                                              recordString.Substring(17, 2) == "02");

        static bool SeForSegmentoY03(string recordString) => (recordString.StartsWith("237")        &&
                                                              recordString.Substring(13, 1) == "Y" &&
                                                              recordString.Substring(17, 2) == "03");

        static bool SeForSegmentoY51(string recordString) => (recordString.StartsWith("237")        &&
                                                              recordString.Substring(13, 1) == "Y" &&
                                                              recordString.Substring(17, 2) == "51");

        /// <summary>
        /// A batch trailer is recognized by "5" at offset 7, the record-type position. The file
        /// trailer is recognized by "99999" at offsets 3–7, which is lot "9999" followed by record
        /// type "9". A line matching neither returns false, and RecordSelector then throws.
        /// </summary>
        static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(DdaBradesco240TrailerDoLote);

                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaBradesco240TrailerDoArquivo);

                return true;
            }

            recordSelector1 = null;

            return false;
        }

        static bool SeForTrailerDoLote(string recordString) => (recordString.StartsWith("237") &&
                                                                recordString.Substring(7, 1).StartsWith("5"));

        static bool SeForTrailerDoArquivo(string recordString) => (recordString.StartsWith("237") &&
                                                                   recordString.Substring(3, 5).StartsWith("99999"));

        /// <summary>
        /// Fills the inherited DdaArquivo and returns that same instance. If the records hold no
        /// file header, the lookup yields null and reading DataDeGeracao fails with
        /// NullReferenceException.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var ddaBradesco240HeaderDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            // Date and time are joined with a space to match the "ddMMyyyy HHmmss" pattern. Any
            // other shape, such as blanks or a six-digit date, makes ParseExact throw
            // FormatException.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact($"{ddaBradesco240HeaderDoArquivo.DataDeGeracao} " +
                                                           $"{ddaBradesco240HeaderDoArquivo.HoraDaGeracao}", "ddMMyyyy HHmmss",
                                                           CultureInfo.InvariantCulture);
            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }

        /// <summary>
        /// Builds one DdaTransacao per G segment, in the order the segments appear, and appends
        /// each to ddaArquivo.ListaDdaTransacao. Each G takes the payer data from its batch's V022
        /// header. It takes the second and third discounts, fine, rebate and guarantor data from
        /// the H segment right after it.
        /// </summary>
        void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // Matching by exact GetType() picks only these record classes and never subclasses.
            // The record list is scanned again for headers and H segments on every G.
            var segmentoGS = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaBradesco240SegmentoG)).Cast<DdaBradesco240SegmentoG>();

            DateTime? dataNula = null;

            CultureInfo provider = CultureInfo.InvariantCulture;

            foreach (var segmentoG in segmentoGS)
            {
                var ddaBradesco240HeaderEmpresa =
                    listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaBradesco240HeaderDoLoteV022)).Cast<DdaBradesco240HeaderDoLoteV022>()
                                                  .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);

                // The H segment must be in the same batch and carry a sequence number exactly one
                // higher, compared as integers: a G numbered "00003" pairs with the H numbered
                // "00004". When there is no such H, segmentoH stays null and every H-derived field
                // below falls back to 0 or null.
                var segmentoH = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaBradesco240SegmentoH)).Cast<DdaBradesco240SegmentoH>()
                                                              .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote &&
                                                                                  x.NumeroDoRegistroNoLote.To<int>() ==
                                                                                  segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);

                // Only V022 batch headers are searched. A G segment whose batch has no V022
                // header, for instance a V010 batch, produces no transaction.
                if (ddaBradesco240HeaderEmpresa == null) { continue; }

                // Each optional date is null when its text is missing or converts to zero, so
                // "00000000" means no date. Any other value must be a valid ddMMyyyy date, or
                // ParseExact throws FormatException.
                var data1Desconto = segmentoG.Data1Desconto != null && segmentoG.Data1Desconto.To<int>() > 0
                                    ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", provider)
                                    : dataNula;

                var data2Desconto = segmentoH != null && segmentoH.Data2Desconto != null && segmentoH.Data2Desconto.To<int>() > 0
                                    ? DateTime.ParseExact(segmentoH.Data2Desconto, "ddMMyyyy", provider)
                                    : dataNula;

                var data3Desconto = segmentoH != null && segmentoH.Data3Desconto != null && segmentoH.Data3Desconto.To<int>() > 0
                                    ? DateTime.ParseExact(segmentoH.Data3Desconto, "ddMMyyyy", provider)
                                    : dataNula;

                var dataLimiteProtesto = segmentoG.DataLimiteProtesto != null && segmentoG.DataLimiteProtesto.To<int>() > 0
                                         ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", provider)
                                         : dataNula;

                var dataMulta = segmentoH != null && segmentoH.DataMulta != null && segmentoH.DataMulta.To<int>() > 0
                                ? DateTime.ParseExact(segmentoH.DataMulta, "ddMMyyyy", provider)
                                : dataNula;

                var codigoDeBarras = segmentoG.CodigoDeBarras;

                // Registration type 1 gives a CPF and any other type a CNPJ. Leading zeros are
                // stripped, then the value is padded back to 11 or 14 digits and cut to that
                // length from the left, so a longer trimmed value keeps its leftmost digits.
                // Example: "00012345678901" with type 1 trims to "12345678901" and stays 11
                // digits; with type 2 it pads back to "00012345678901".
                var docEmitente = segmentoG.TipoInscricaoCedente == 1
                                      ? segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0')
                                                 .Substring(0, 11).ComoCpf()
                                      : segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0')
                                                 .Substring(0, 14).ComoCnpj();

                // The batch field is 15 wide, so the leading pad digit is dropped and the last 14
                // characters are taken before the same trim-and-pad step as the payee document.
                var docEmpresa = ddaBradesco240HeaderEmpresa.TipoDaInscricaoDaEmpresa == 1
                                     ? ddaBradesco240HeaderEmpresa.NumeroDaInscricaoDaEmpresa.Substring(1, 14).TrimStart('0').PadLeft(11, '0')
                                                                  .Substring(0, 11).ComoCpf()
                                     : ddaBradesco240HeaderEmpresa.NumeroDaInscricaoDaEmpresa.Substring(1, 14).TrimStart('0').PadLeft(14, '0')
                                                                  .Substring(0, 14).ComoCnpj();

                // CodigoJurosMora is always EnumDdaCodigoJuroMoraGenerico.ValorAoDia, whatever the
                // segments hold. Discount and fine codes become 0 when absent. The guarantor's
                // registration type defaults to "0" when there is no H segment. Only type 1 is
                // formatted as a CPF; any other type takes the 14 characters starting at index 1
                // as a CNPJ. With no H segment the guarantor number is null, because the
                // null-conditional chain stops before Substring.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                                                 {
                                                     EmpresaNome = ddaBradesco240HeaderEmpresa.NomeDaEmpresa,
                                                     EmpresaInscricao = docEmpresa,
                                                     EmpresaCodigoConverio = ddaBradesco240HeaderEmpresa.CodigoConvenioNoBanco,
                                                     EmpresaConta =
                                                         new IdentificacaoDaContaCorrente
                                                         {
                                                             CodigoDoBanco = ddaBradesco240HeaderEmpresa.CodigoDoBanco,
                                                             NumeroDaAgencia = ddaBradesco240HeaderEmpresa.Agencia,
                                                             DigitoVerificadorDaAgencia = ddaBradesco240HeaderEmpresa.DigitoAgencia,
                                                             NumeroDaConta = ddaBradesco240HeaderEmpresa.ContaCorrente,
                                                             DigitoVerificadorDaConta = ddaBradesco240HeaderEmpresa.DigitoContaCorrente,
                                                             DigitoVerificadorDaAgenciaEConta = ddaBradesco240HeaderEmpresa.Dac
                                                         },
                                                     CedenteNome = segmentoG.NomeCedente,
                                                     CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                                                     CedenteNumeroInscricao = docEmitente,
                                                     PracaCobranca = segmentoG.PracaCobranca,
                                                     CedenteConta =
                                                         new IdentificacaoDaContaCorrente
                                                         {
                                                             CodigoDoBanco = segmentoG.CodigoDoBanco,
                                                             NumeroDaAgencia = segmentoG.AgenciaCobranca,
                                                             DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito,
                                                         },
                                                     CodigoMoeda = segmentoG.CodigoMoeda,
                                                     CodigoBarras = codigoDeBarras,
                                                     CarteiraCobranca = Convert.ToInt32(Decimal.Zero.To<string>()),
                                                     EspecieTitulo = segmentoG.EspecieTitulo,
                                                     EmissaoTitulo = segmentoG.EmissaoTitulo,
                                                     DataVencimento = segmentoG.DataVencimento,
                                                     NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                                                     ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                                                     QuantidadeMoeda = segmentoG.QuantidadeMoeda,
                                                     Codigo1Desconto = segmentoG.Codigo1Desconto?.To<int>() ?? 0,
                                                     Data1Desconto = data1Desconto,
                                                     Valor1Desconto = segmentoG.Valor1Desconto,
                                                     CodigoJurosMora = EnumDdaCodigoJuroMoraGenerico.ValorAoDia.To<int>(),
                                                     JurosDeMora = segmentoG.JurosDeMora,
                                                     CodigoProtesto = segmentoG.CodigoProtesto,
                                                     DataLimiteProtesto = dataLimiteProtesto,
                                                     NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                                                     Codigo2Desconto = segmentoH?.Codigo2Desconto?.To<int>() ?? 0,
                                                     Data2Desconto = data2Desconto,
                                                     Valor2Desconto = segmentoH?.Valor2Desconto ?? 0,
                                                     Codigo3Desconto = segmentoH?.Codigo3Desconto?.To<int>() ?? 0,
                                                     Data3Desconto = data3Desconto,
                                                     Valor3Desconto = segmentoH?.Valor3Desconto ?? 0,
                                                     CodigoMulta = segmentoH?.CodigoMulta?.To<int>() ?? 0,
                                                     DataMulta = dataMulta,
                                                     ValorMulta = segmentoH?.ValorMulta ?? 0,
                                                     ValorAbatimento = segmentoH?.ValorAbatimento ?? 0,
                                                     Instrucao1 = segmentoH?.Informacao,
                                                     Instrucao2 = segmentoH?.Informacao,
                                                     SacadorAvalistaTipoInscricao = (segmentoH?.TipoInscricaoSacadorAvalista ?? "0").To<int>(),
                                                     SacadorAvalistaNumeroInscricao =
                                                         (segmentoH?.TipoInscricaoSacadorAvalista ?? "0").To<int>() == 1
                                                             ? segmentoH.NumeroInscricaoSacadorAvalista.TrimStart('0').PadLeft(11, '0').ComoCpf()
                                                             : segmentoH?.NumeroInscricaoSacadorAvalista.Substring(1, 14).ComoCnpj(),
                                                     SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista
                                                 });
            }
        }

        /// <summary>
        /// Returns the only file header, or null when there is none. SingleOrDefault throws
        /// InvalidOperationException when the records hold two or more.
        /// </summary>
        static DdaBradesco240HeaderDoArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(DdaBradesco240HeaderDoArquivo))
                                              .Cast<DdaBradesco240HeaderDoArquivo>().SingleOrDefault();
    }
}
