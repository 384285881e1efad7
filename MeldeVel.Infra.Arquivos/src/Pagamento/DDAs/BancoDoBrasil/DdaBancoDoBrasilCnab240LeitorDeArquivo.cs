/*
 * Reads a Banco do Brasil CNAB 240 DDA return file through a FileHelpers multi-record engine and
 * turns the parsed records into a DdaArquivo. RecordSelector classifies each line by fixed
 * character positions and picks one of six record classes. ConvertaListaDeRegistrosEmDdaArquivo
 * then takes the file date from the single file header and builds one DdaTransacao per G segment.
 * Each G segment is joined with the batch header that has the same batch code and, when present,
 * with the H segment that directly follows it in that batch. Results go into the inherited
 * DdaArquivo, and the constructor sets the inherited LayoutBancario.
 */
using System;
using System.Globalization;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil
{
    public class DdaBancoDoBrasilCnab240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        public DdaBancoDoBrasilCnab240LeitorDeArquivo()
        {
            LayoutBancario = new DdaBancoDoBrasilCnab240Layout();
        }

        /// <summary>
        /// Registers the six record classes the engine can produce. Each line is handed to
        /// RecordSelector first, and any type it returns must be one of these classes for the
        /// engine to parse the line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                         typeof(DdaBancoDoBrasilHeaderArquivo),
                                         typeof(DdaBancoDoBrasilHeaderLote),
                                         typeof(DdaBancoDoBrasilSegmentoG),
                                         typeof(DdaBancoDoBrasilSegmentoH),
                                         typeof(DdaBancoDoBrasilTrailerLote),
                                         typeof(DdaBancoDoBrasilTrailerArquivo));
        }

        /// <summary>
        /// Tries the header, detail and trailer tests in that order and returns the first match, so
        /// a line that fits several tests gets the earliest type. A line that fits none stops
        /// reading with an exception quoting the line. Each test reads fixed offsets, up to index
        /// 13, so a line too short for a test it reaches throws ArgumentOutOfRangeException from
        /// Substring instead.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type recordSelector)) return recordSelector;
            if (ValidaDetalhes(recordString, out recordSelector)) return recordSelector;
            if (ValidaTrailer(recordString, out recordSelector)) return recordSelector;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// The file header is tested before the batch header; both read the batch code and record
        /// type at the start of the record.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) { type = typeof(DdaBancoDoBrasilHeaderArquivo); return true; }
            if (SeForHeaderDoLote(recordString)) { type = typeof(DdaBancoDoBrasilHeaderLote); return true; }
            type = null;
            return false;
        }
        /// <summary>
        /// Indexes 3 to 7 hold the four-digit batch code followed by the record type, so "00000"
        /// means batch 0000 with record type 0, the file header.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");
        /// <summary>
        /// Index 7 is the record type, 8 the operation and 9 to 10 the service. "1103" and "1I03"
        /// both mean record type 1 and service 03, with operation 1 or I; any other batch header
        /// falls through to the later tests.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 4).Equals("1103") || recordString.Substring(7, 4).Equals("1I03");

        /// <summary>
        /// Detail records are told apart only by the segment letter at index 13.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoG(recordString)) { type1 = typeof(DdaBancoDoBrasilSegmentoG); return true; }
            if (SeForSegmentoH(recordString)) { type1 = typeof(DdaBancoDoBrasilSegmentoH); return true; }
            type1 = null;
            return false;
        }

        private static bool SeforSegmentoG(string recordString) => recordString.Substring(13, 1) == "G";
        private static bool SeForSegmentoH(string recordString) => recordString.Substring(13, 1) == "H";
        /// <summary>
        /// Runs only after the header and detail tests failed, so a line reaching here has neither
        /// G nor H at index 13.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString)) { recordSelector1 = typeof(DdaBancoDoBrasilTrailerLote); return true; }
            if (SeForTrailerDoArquivo(recordString)) { recordSelector1 = typeof(DdaBancoDoBrasilTrailerArquivo); return true; }
            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// Matches record type 5 at index 7, which marks the batch trailer.
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(7, 1).StartsWith("5");
        /// <summary>
        /// Batch code 9999 with record type 9 marks the file trailer. The batch trailer test runs
        /// first, so this one only sees lines whose index 7 is not 5.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(3, 5).StartsWith("99999");

        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Exactly one file header is needed. With none, the helper returns null and reading
            // its date throws; with several, SingleOrDefault throws InvalidOperationException.
            var ddaBancoDoBrasilHeaderArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            // Date and time are joined with a space and parsed as day, month, four-digit year,
            // then 24-hour hours, minutes and seconds, independent of the machine culture.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact(
                ddaBancoDoBrasilHeaderArquivo.DataDeGeracao + " " + ddaBancoDoBrasilHeaderArquivo.HoraDaGeracao,
                "ddMMyyyy HHmmss", CultureInfo.InvariantCulture);

            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }

        /// <summary>
        /// Treats null, or a value that converts to an integer of zero or less, as an absent date
        /// so that ParseExact never receives it. Any other string must be a valid ddMMyyyy date, or
        /// ParseExact throws.
        /// </summary>
        private static bool IsNotDataEmBrancoOrZero(string data) => !(data == null || data.To<int>() <= 0);

        /// <summary>
        /// For each G segment in file order, scans the whole record list again to find its batch
        /// header and H segment, then appends one DdaTransacao. Transactions therefore follow the
        /// order of the G segments, whatever batch they belong to.
        /// </summary>
        private void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            var segmentosG =
                listaDeRegistrosDoArquivoDeDda
                    .Where(c => c.GetType() == typeof(DdaBancoDoBrasilSegmentoG))
                    .Cast<DdaBancoDoBrasilSegmentoG>();

            DateTime? dataDesconto2Temp = null;
            var invariantCulture = CultureInfo.InvariantCulture;
            foreach (var segmentoG in segmentosG)
            {
                // Takes the first batch header with the same batch code. A G segment whose batch
                // has no header is skipped below and yields no transaction.
                var segmentoDoHeaderDoLote =
                    listaDeRegistrosDoArquivoDeDda
                        .Where(c => c.GetType() == typeof(DdaBancoDoBrasilHeaderLote))
                        .Cast<DdaBancoDoBrasilHeaderLote>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);

                // The H segment must share the batch code and carry the next record number in the
                // batch: a G numbered 00005 pairs with the H numbered 00006. An H that does not
                // sit directly after its G is not found, and the G is read without it.
                var segmentoH =
                    listaDeRegistrosDoArquivoDeDda
                        .Where(c => c.GetType() == typeof(DdaBancoDoBrasilSegmentoH))
                        .Cast<DdaBancoDoBrasilSegmentoH>()
                        .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote
                                             && x.NumeroDoRegistroNoLote.To<int>() == segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);

                if (segmentoDoHeaderDoLote == null)
                    continue;

                // dataDesconto2Temp is never assigned, so these defaults, and every date fallback
                // below, are null whenever a date is absent or there is no H segment.
                DateTime? dataDesconto2 = dataDesconto2Temp;
                DateTime? dataDesconto3 = dataDesconto2Temp;
                DateTime? dataDesconto4 = dataDesconto2Temp;
                // Defaults used when there is no H segment: a single-space guarantor number, the
                // integer value of the generic CNPJ inscription type, and zero codes.
                string sacadorAvalistaNumeroInscricao = " ";
                int sacadorAvalistaTipoInscricao = EnumTipoDeInscricaoGenerico.Cnpj.To<int>();
                int codigoDesconto2 = 0;
                int codigoDesconto3 = 0;
                int codigoMulta = 0;

                // Discount date 1 and the protest limit date come from the G segment, so they are
                // filled even when no H segment exists.
                DateTime? dataDesconto1 = IsNotDataEmBrancoOrZero(segmentoG.Data1Desconto) ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", invariantCulture) : dataDesconto2Temp;

                // Discount dates 2 and 3 and the fine date are parsed only when an H segment
                // exists; dataDesconto4 holds the fine date and is stored as DataMulta. On the
                // CNPJ branch below, the guarantor number must be at least 15 characters for
                // Substring(1, 14).
                if (segmentoH != null)
                {
                    dataDesconto2 = IsNotDataEmBrancoOrZero(segmentoH?.Data2Desconto) ? DateTime.ParseExact(segmentoH?.Data2Desconto, "ddMMyyyy", invariantCulture) : dataDesconto2Temp;
                    dataDesconto3 = IsNotDataEmBrancoOrZero(segmentoH?.Data3Desconto) ? DateTime.ParseExact(segmentoH.Data3Desconto, "ddMMyyyy", invariantCulture) : dataDesconto2Temp;
                    dataDesconto4 = IsNotDataEmBrancoOrZero(segmentoH?.DataMulta) ? DateTime.ParseExact(segmentoH?.DataMulta, "ddMMyyyy", invariantCulture) : dataDesconto2Temp;
                    // Type 1 means a CPF, padded to 11 digits; otherwise takes 14 digits starting
                    // at the second character of the guarantor's registration as a CNPJ.
                    sacadorAvalistaNumeroInscricao = segmentoH.TipoInscricaoSacadorAvalista == 1
                        ? segmentoH.NumeroInscricaoSacadorAvalista.TrimStart('0').PadLeft(11, '0').ComoCpf()
                        : segmentoH?.NumeroInscricaoSacadorAvalista.Substring(1, 14).ComoCnpj();
                    // The stored type is the H value as read, whichever formatting branch ran
                    // above.
                    sacadorAvalistaTipoInscricao =
                        segmentoH?.TipoInscricaoSacadorAvalista ?? 0;
                    // Codes that are null become zero; codes that are present are converted with
                    // To<int>.
                    codigoDesconto2 = segmentoH?.Codigo2Desconto?.To<int>() ?? 0;
                    codigoDesconto3 = segmentoH?.Codigo3Desconto?.To<int>() ?? 0;
                    codigoMulta = segmentoH?.CodigoMulta?.To<int>() ?? 0;
                }

                DateTime? dataLimiteProtesto = IsNotDataEmBrancoOrZero(segmentoG.DataLimiteProtesto) ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", invariantCulture) : dataDesconto2Temp;

                var codigoBarras = segmentoG.CodigoDeBarras;

                // The creditor inscription is formatted by type: 1 as CPF, anything else as CNPJ.
                // Leading zeros are stripped and the digits are repadded to 11 or 14; for example
                // "000000000000123" with type 1 becomes "00000000123" before ComoCpf. PadLeft
                // never truncates, so extra significant digits are kept.
                var cedenteNumeroInscricao = segmentoG.TipoInscricaoCedente == 1
                   ? segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0').ComoCpf()
                   : segmentoG.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0').ComoCnpj();

                // The company uses the same rule, reading from the batch header. Its 15-column
                // field fits a 14-digit CNPJ once the zeros are stripped.
                var empresaInscricao = segmentoDoHeaderDoLote.TipoDaInscricaoDaEmpresa == 1
                   ? segmentoDoHeaderDoLote.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(11, '0').ComoCpf()
                   : segmentoDoHeaderDoLote.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(14, '0').ComoCnpj();

                // Company data comes from the batch header, creditor and title data from G, and
                // discounts 2 and 3, fine, rebate, instructions and guarantor from H. Without an H
                // segment these fall back to zero, an empty string or the defaults above. The
                // interest code is always 0.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                {
                    EmpresaNome = segmentoDoHeaderDoLote.NomeDaEmpresa,
                    EmpresaInscricao = empresaInscricao,
                    EmpresaCodigoConverio = segmentoDoHeaderDoLote.CodigoConvenioNoBanco,
                    EmpresaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoDoHeaderDoLote.CodigoDoBanco,
                        NumeroDaAgencia = segmentoDoHeaderDoLote.Agencia,
                        DigitoVerificadorDaAgencia = segmentoDoHeaderDoLote.DigitoAgencia,
                        NumeroDaConta = segmentoDoHeaderDoLote.ContaCorrente,
                        DigitoVerificadorDaConta = segmentoDoHeaderDoLote.DigitoContaCorrente,
                        DigitoVerificadorDaAgenciaEConta = segmentoDoHeaderDoLote.Dac
                    },
                    CedenteNome = segmentoG.NomeCedente,
                    CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                    CedenteNumeroInscricao = cedenteNumeroInscricao,
                    PracaCobranca = segmentoG.PracaCobranca,
                    CedenteConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoG.CodigoDoBanco,
                        NumeroDaAgencia = segmentoG.AgenciaCobranca,
                        DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito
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
                    Codigo1Desconto = segmentoG.Codigo1Desconto?.To<int>() ?? 0,
                    Data1Desconto = dataDesconto1,
                    Valor1Desconto = segmentoG.Valor1Desconto,
                    CodigoJurosMora = 0,
                    JurosDeMora = segmentoG.JurosDeMora,
                    CodigoProtesto = segmentoG?.CodigoProtesto ?? 0,
                    DataLimiteProtesto = dataLimiteProtesto,
                    NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                    Codigo2Desconto = codigoDesconto2,
                    Data2Desconto = dataDesconto2,
                    Valor2Desconto = segmentoH?.Valor2Desconto ?? 0,
                    Codigo3Desconto = codigoDesconto3,
                    Data3Desconto = dataDesconto3,
                    Valor3Desconto = segmentoH?.Valor3Desconto ?? 0,
                    CodigoMulta = codigoMulta,
                    DataMulta = dataDesconto4,
                    ValorMulta = segmentoH?.ValorMulta ?? 0,
                    ValorAbatimento = segmentoH?.ValorAbatimento ?? 0,
                    Instrucao1 = segmentoH?.Instrucao1 ?? "",
                    Instrucao2 = segmentoH?.Instrucao2 ?? "",
                    SacadorAvalistaTipoInscricao = sacadorAvalistaTipoInscricao,
                    SacadorAvalistaNumeroInscricao = sacadorAvalistaNumeroInscricao,
                    SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista ?? ""
                });
            }
        }

        /// <summary>
        /// Filters by exact runtime type, so subclasses of the header class are not picked up.
        /// Returns null when the list has no file header and throws when it has more than one.
        /// </summary>
        private static DdaBancoDoBrasilHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(DdaBancoDoBrasilHeaderArquivo))
                .Cast<DdaBancoDoBrasilHeaderArquivo>()
                .SingleOrDefault();
        }
    }
}
