/*
 * Reads a Sicredi DDA return file in CNAB 240 layout and turns it into a DdaArquivo with one
 * DdaTransacao per title. A FileHelpers MultiRecordEngine is built with the record types, and
 * RecordSelector picks a type for each line from fixed character positions, trying headers, then
 * details, then trailers, and throwing if none match. ConvertaListaDeRegistrosEmDdaArquivo then
 * takes the parsed record objects and reads the file date from the file header. For each segment G
 * it joins the lot header with the same lot code and the segment H that directly follows it, and
 * builds a transaction from the three.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote3;
using System;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi
{
    public class DdaSicrediCnab240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        public DdaSicrediCnab240LeitorDeArquivo()
        {
            // The Sicredi layout is set on construction, before any file is read.
            LayoutBancario = new DdaSicrediCnab240Layout();
        }

        /// <summary>
        /// Every type RecordSelector can return must appear in this list, or the engine cannot
        /// build that record.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(RecordSelector,
                typeof(DdaSicrediRegistroHeaderArquivo),
                typeof(DdaSicrediRegistroHeaderLote),
                typeof(DdaSicrediDetalheLoteSegmentoG),
                typeof(DdaSicrediDetalheLoteSegmentoH),
                typeof(DdaSicrediDetalheLoteSegmentoY),
                typeof(DdaSicrediRegistroTrailerLote),
                typeof(Febraban240HeaderDoLoteV012),
                typeof(Febraban240SegmentoJ),
                typeof(DdaSicrediRegistroTrailerArquivo));

        /// <summary>
        /// The order matters: headers, then details, then trailers. In CNAB 240 the eighth
        /// character (index 7) is the record type and the fourteenth (index 13) is the segment
        /// code. Any line that fails all three groups raises an exception that quotes the line. A
        /// line shorter than 14 characters that is not a header throws ArgumentOutOfRangeException
        /// from Substring in the segment checks instead.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
            => ValidaHeaders(recordString, out Type recordSelector)
                ? recordSelector
                : (ValidaDetalhes(recordString, out Type recordSelector1)
                    ? recordSelector1 : (ValidaTrailer(recordString, out Type recordSelector2)
                        ? recordSelector2 : throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                            $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]")));

        // Header
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // The file header is matched by its fixed eight-character prefix before any index-7
            // test runs.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaSicrediRegistroHeaderArquivo);
                return true;
            }
            else if (SeForHeaderDoLote(recordString))
            {
                type = typeof(DdaSicrediRegistroHeaderLote);
                return true;
            }
            else if (SeForHeaderDoLotePagamento(recordString))
            {
                type = typeof(Febraban240HeaderDoLoteV012);
                return true;
            }
            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("74800000");

        /// <summary>
        /// "1I" and "1T" at indexes 7–8 both map to the Sicredi lot header. "1C" maps to the
        /// Febraban v012 lot header, which PreencheListaDda does not search.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1I" || recordString.Substring(7, 2) == "1T";

        private static bool SeForHeaderDoLotePagamento(string recordString) => recordString.Substring(7, 2) == "1C";

        // Detalhes
        private static bool SeForSegmentoJ(string recordString) => recordString.Substring(7, 1) == "3" && recordString.Substring(13, 1) == "J";
        
        /// <summary>
        /// J is tested first and also requires record type "3" at index 7. G, H and Y only look at
        /// index 13, so any line with one of those letters there is taken as a detail.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // If the character at index 7 is not "3", the && short-circuits and index 13 is not
            // read for J.
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Febraban240SegmentoJ);
                return true;
            }
            else if (SeforSegmentoG(recordString))
            {
                type1 = typeof(DdaSicrediDetalheLoteSegmentoG);
                return true;
            }
            else if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaSicrediDetalheLoteSegmentoH);
                return true;
            }
            else if (SeForSegmentoY(recordString))
            {
                type1 = typeof(DdaSicrediDetalheLoteSegmentoY);
                return true;
            }

            type1 = null;

            return false;
        }

        /// <summary>
        /// Only index 13 is compared. A lot trailer with G at that position would be read as
        /// segment G, because details are tried before trailers.
        /// </summary>
        private static bool SeforSegmentoG(string recordString) => recordString.Substring(13, 1) == "G";

        private static bool SeForSegmentoH(string recordString) => recordString.Substring(13, 1) == "H";

        private static bool SeForSegmentoY(string recordString) => recordString.Substring(13, 1) == "Y";

        // Trailer
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            // Index 7 is "5" for a lot trailer and "9" for a file trailer.
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(DdaSicrediRegistroTrailerLote);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaSicrediRegistroTrailerArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// StartsWith on a one-character substring is the same as comparing that character to "5".
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(7, 1).StartsWith("5");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(7, 1).StartsWith("9");

        /// <summary>
        /// The DdaArquivo member is filled in place and then returned, so its date and transaction
        /// list are set on the same object.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault throws if there are two file headers. With none, it returns null and
            // the date parsing below fails with a NullReferenceException.
            DdaSicrediRegistroHeaderArquivo registroHeaderDoArquivo =
                BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            // The generation date and time are joined with a space and parsed as "ddMMyyyy
            // HHmmss", so both fields must be exactly eight and six digits.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact($"{registroHeaderDoArquivo.DataDeGeracao} {registroHeaderDoArquivo.HoraDaGeracao}",
                "ddMMyyyy HHmmss", CultureInfo.InvariantCulture);

            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }

        private static void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // The exact-type comparison leaves out subclasses of segment G.
            var listaDeTitulos = listaDeRegistrosDoArquivoDeDda
                .Where(c => c.GetType() == typeof(DdaSicrediDetalheLoteSegmentoG))
                .Cast<DdaSicrediDetalheLoteSegmentoG>();

            // This is never reassigned, so a title with no first-discount date gets null.
            DateTime? data1Desconto = null;

            var formatoDeData = CultureInfo.InvariantCulture;

            foreach (var segmentoG in listaDeTitulos)
            {
                // For each title, the list is rescanned for the Sicredi lot header with the same
                // lot code.
                var empresa = listaDeRegistrosDoArquivoDeDda
                    .Where(c => c.GetType() == typeof(DdaSicrediRegistroHeaderLote))
                    .Cast<DdaSicrediRegistroHeaderLote>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);

                // The matching H is in the same lot and numbered one higher than the G. For
                // example, G record "00003" pairs with H "00004". If no such H exists, segmentoH
                // is null.
                var segmentoH = listaDeRegistrosDoArquivoDeDda
                    .Where(c => c.GetType() == typeof(DdaSicrediDetalheLoteSegmentoH))
                    .Cast<DdaSicrediDetalheLoteSegmentoH>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote 
                                      && x.NumeroDoRegistroNoLote.To<int>() == segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);

                // A title whose lot has no Sicredi lot header is skipped and produces no
                // transaction. This includes lots opened by a "1C" header.
                if (empresa == null)
                {
                    continue;
                }

                // Dates are yyyyMMdd strings. A null value or all zeros, such as "00000000", means
                // no date, because To<int>() gives 0.
                DateTime? data1Descontotitulo = segmentoG.Data1Desconto != null && segmentoG.Data1Desconto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoG.Data1Desconto, "yyyyMMdd", formatoDeData) : data1Desconto;

                // If segment H is missing, the second discount date and the other H dates stay
                // null.
                DateTime? data2Desconto = segmentoH?.Data2Desconto != null && segmentoH.Data2Desconto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoH?.Data2Desconto, "yyyyMMdd", formatoDeData) : (DateTime?) null;

                DateTime? data3Desconto = segmentoH?.Data3Desconto != null && segmentoH.Data3Desconto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoH?.Data3Desconto, "yyyyMMdd", formatoDeData) : (DateTime?)null;

                DateTime? dataLimiteProtestoo = segmentoG.DataLimiteProtesto != null && segmentoG.DataLimiteProtesto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "yyyyMMdd", formatoDeData) : (DateTime?)null;

                DateTime? dataDeMulta = segmentoH?.DataMulta != null && segmentoH.DataMulta.To<int>() > 0
                    ? DateTime.ParseExact(segmentoH?.DataMulta, "yyyyMMdd", formatoDeData) : (DateTime?)null;
       
                // The G fields are joined in barcode order: bank, currency, check digit, due-date
                // factor, value and free field.
                var codigoDeBarrasNum = segmentoG.NumeroBancoCamaraCompensadora + segmentoG.CodigoMoedaCodigoBarras + segmentoG.Dac +
                                        segmentoG.FatorVencimento + segmentoG.Valor + segmentoG.CampoLivre;

                // Leading zeros are stripped and the number is re-padded to the document's width.
                // For example, "00012345678901" with type 1 becomes "12345678901", formatted as
                // CPF. Any type other than 1 is padded to 14 and formatted as CNPJ.
                var numeroInscricaoCedente = segmentoG.TipoInscricaoCedente == 1
                    ? segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0').ComoCpf()
                    : segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0').ComoCnpj();

                // The company number follows the same CPF/CNPJ rule, using the lot header's
                // inscription type.
                var empresaNumeroInscricao = empresa.TipoDaInscricaoDaEmpresa == 1
                    ? empresa.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(11, '0').ComoCpf()
                    : empresa.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(14, '0').ComoCnpj();

                var listaDdaTransacao = ddaArquivo.ListaDdaTransacao;

                // Missing codes become 0 through decimal.Zero.To<int>(). When segment H is absent,
                // its values fall back to zero or null, and the guarantor name falls back to a
                // single space. The guarantor number is formatted as CPF for type 1. Otherwise, 14
                // characters starting at index 1 are taken as CNPJ, so that field must hold at
                // least 15 characters.
                listaDdaTransacao.Add(new DdaTransacao
                {
                    EmpresaNome = empresa.NomeDaEmpresa,
                    EmpresaInscricao = empresaNumeroInscricao,
                    EmpresaCodigoConverio = empresa.CodigoConvenioNoBanco,
                    EmpresaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = empresa.CodigoDoBanco,
                        NumeroDaAgencia = empresa.Agencia,
                        DigitoVerificadorDaAgencia = empresa.DigitoAgencia,
                        NumeroDaConta = empresa.ContaCorrente,
                        DigitoVerificadorDaConta = empresa.DigitoContaCorrente,
                        DigitoVerificadorDaAgenciaEConta = empresa.Dac
                    },
                    CedenteNome = segmentoG.NomeCedente,
                    CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                    CedenteNumeroInscricao = numeroInscricaoCedente,
                    PracaCobranca = segmentoG.PracaCobranca,
                    CedenteConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoG.NumeroBancoCamaraCompensadora,
                        NumeroDaAgencia = segmentoG.AgenciaCobranca,
                        DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito
                    },
                    CodigoMoeda = segmentoG.CodigoMoeda,
                    CodigoBarras = codigoDeBarrasNum,
                    CarteiraCobranca = segmentoG.CarteiraCobranca,
                    EspecieTitulo = segmentoG.EspecieTitulo,
                    EmissaoTitulo = segmentoG.EmissaoTitulo,
                    DataVencimento = segmentoG.DataVencimento,
                    NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                    ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                    QuantidadeMoeda = segmentoG.QuantidadeMoeda,
                    Codigo1Desconto = segmentoG.Codigo1Desconto?.To<int>() ?? decimal.Zero.To<int>(),
                    Data1Desconto = data1Descontotitulo,
                    Valor1Desconto = segmentoG.Valor1Desconto,
                    CodigoJurosMora = segmentoG.CodigoJurosMora?.To<int>() ?? decimal.Zero.To<int>(),
                    JurosDeMora = segmentoG.JurosDeMora,
                    CodigoProtesto = segmentoG.CodigoProtesto,
                    DataLimiteProtesto = dataLimiteProtestoo,
                    NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                    Codigo2Desconto = segmentoH?.Codigo2Desconto?.To<int>() ?? decimal.Zero.To<int>(),
                    Data2Desconto = data2Desconto,
                    Valor2Desconto = segmentoH?.Valor2Desconto ?? decimal.Zero,
                    Codigo3Desconto = segmentoH?.Codigo3Desconto?.To<int>() ?? decimal.Zero.To<int>(),
                    Data3Desconto = data3Desconto,
                    Valor3Desconto = segmentoH?.Valor3Desconto ?? decimal.Zero,
                    CodigoMulta = segmentoH?.CodigoMulta?.To<int>() ?? decimal.Zero.To<int>(),
                    DataMulta = dataDeMulta,
                    ValorMulta = segmentoH?.ValorMulta?? decimal.Zero,
                    ValorAbatimento = segmentoH?.ValorAbatimento ?? decimal.Zero,
                    Instrucao1 = segmentoH?.Instrucao1,
                    Instrucao2 = segmentoH?.Instrucao2,
                    SacadorAvalistaTipoInscricao = segmentoH?.TipoInscricaoSacadorAvalista.To<int>() ?? decimal.Zero.To<int>(),
                    SacadorAvalistaNumeroInscricao = segmentoH?.TipoInscricaoSacadorAvalista.To<int>() == 1
                        ? segmentoH.NumeroInscricaoSacadorAvalista?.TrimStart('0').PadLeft(11, '0').ComoCpf()
                        : segmentoH?.NumeroInscricaoSacadorAvalista?.Substring(1, 14).ComoCnpj(),
                    SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista?? " "
                });
            }
        }

        /// <summary>
        /// Returns null when no file header was parsed and throws when there is more than one.
        /// </summary>
        private static DdaSicrediRegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(DdaSicrediRegistroHeaderArquivo))
                .Cast<DdaSicrediRegistroHeaderArquivo>().SingleOrDefault();
    }
}
