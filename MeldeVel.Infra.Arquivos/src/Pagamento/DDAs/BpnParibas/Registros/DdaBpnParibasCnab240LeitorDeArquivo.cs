/*
 * Reads a CNAB 240 DDA return file from this bank and turns it into a DdaArquivo holding one
 * DdaTransacao per G segment. FileHelpers calls RecordSelector on every line, and the selector
 * picks one of six record classes by testing fixed character positions after the "752" prefix. The
 * header, detail and trailer tests run in that order, and a line none of them matches stops the
 * read with an exception. After parsing, ConvertaListaDeRegistrosEmDdaArquivo takes the file
 * timestamp from the single file header. It then joins each G segment to its lot header and to the
 * H segment that follows it.
 */
using System;
using System.Globalization;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    public class DdaBpnParibasCnab240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        public DdaBpnParibasCnab240LeitorDeArquivo() => LayoutBancario = new DdaBpnParibasCnab240Layout();
        
        /// <summary>
        /// The engine can only build the six types listed, so RecordSelector must return one of
        /// them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof (DdaBpnParibasHeaderArquivo),
                typeof (DdaBpnParibasHeaderLote),
                typeof (DdaBpnParibasSegmentoG),
                typeof(DdaBpnParibasSegmentoH),
                typeof (DdaBpnParibasTrailerLote),
                typeof (DdaBpnParibasTrailerArquivo)
            );
        }
        /// <summary>
        /// Headers are tested before details, and details before trailers, and the first match
        /// wins. A line matching none of them ends the whole read with the message exception below,
        /// which includes the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out type)) return type;

            if (ValidaTrailer(recordString, out type)) return type;

            // Any line shorter than 11 characters throws ArgumentOutOfRangeException from
            // Substring in the header tests before this point is reached.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (DdaBpnParibasHeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof (DdaBpnParibasHeaderLote);
                return true;
            }

            type = null;
            return false;
        }
        /// <summary>
        /// Zero-based indexes 3-7 hold the lot code and the record type, so "00000" there means lot
        /// 0000 with record type 0.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("752") && recordString.Substring(3, 5).Equals("00000");
        /// <summary>
        /// Matches when the line starts with "752" and indexes 7-10 read "1103", or when indexes
        /// 7-10 read "1I03" whatever the prefix.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("752") && recordString.Substring(7, 4).Equals("1103") || recordString.Substring(7, 4).Equals("1I03");

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeforSegmentoG(recordString))
            {
                type = typeof (DdaBpnParibasSegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type = typeof (DdaBpnParibasSegmentoH);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Index 13 is the segment letter; in "7520001300001G…", lot is "0001", type is "3",
        /// sequence is "00001" and the letter is "G".
        /// </summary>
        private static bool SeforSegmentoG(string recordString) => recordString.StartsWith("752") && recordString.Substring(13, 1) == "G";
        private static bool SeForSegmentoH(string recordString) => recordString.StartsWith("752") && recordString.Substring(13, 1) == "H";

        private static bool ValidaTrailer(string recordString, out Type recordSelector)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector = typeof (DdaBpnParibasTrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector = typeof (DdaBpnParibasTrailerArquivo);
                return true;
            }

            recordSelector = null;
            return false;
        }
        /// <summary>
        /// Only index 7, the record type, is checked here. This test runs after the header and
        /// detail tests, so lines those tests already claimed never reach it.
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.StartsWith("752") && recordString.Substring(7, 1).StartsWith("5");
        /// <summary>
        /// A file trailer carries "9999" as its lot code and "9" as its record type at indexes 3-7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("752") && recordString.Substring(3, 5).StartsWith("99999");

        /// <summary>
        /// SingleOrDefault throws if the file holds more than one file header. It returns null if
        /// there is none, and then reading DataDeGeracao fails.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            // The generation date (ddMMyyyy) and time (HHmmss) are joined with a space so both
            // parse into one DateTime. The culture is invariant, so the result does not depend on
            // the machine's locale.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact(
                $"{headerDoArquivo.DataDeGeracao} {headerDoArquivo.HoraDaGeracao}",
                "ddMMyyyy HHmmss",
                CultureInfo.InvariantCulture);
            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);
            return DdaArquivo;
        }

        private void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // Records are matched by exact runtime type. A G segment is paired only within this
            // list, so each transaction needs its lot header and, optionally, its H segment to be
            // in the same file.
            var listaSegmentosG = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof (DdaBpnParibasSegmentoG)).Cast<DdaBpnParibasSegmentoG>();

            // Never assigned, so every optional date below that is missing or zero-filled becomes
            // null.
            DateTime? data = null;
            var culture = CultureInfo.InvariantCulture;

            foreach (var segmentoG in listaSegmentosG)
            {
                // The lot header and the H segment are searched for across the whole record list
                // for every G segment. Work therefore grows with G segments times total records.
                var headerDeLote = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof (DdaBpnParibasHeaderLote)).Cast<DdaBpnParibasHeaderLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);
                // The H segment must share the lot code and carry the next sequence number. For
                // example, a G segment numbered "00003" pairs with an H segment whose number
                // converts to 4.
                var segmentoH = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaBpnParibasSegmentoH)).Cast<DdaBpnParibasSegmentoH>().FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote && x.NumeroDoRegistroNoLote.To<int>() == segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);


                // A G segment whose lot has no header produces no transaction; it is skipped
                // without an error.
                if (headerDeLote == null) continue;

                // A date is parsed only when its field is present and converts to a positive
                // number, so an all-zero field such as "00000000" yields null instead of a parse
                // error.
                DateTime? data1Desconto = segmentoG.Data1Desconto != null && segmentoG.Data1Desconto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", culture)
                    : data;

                DateTime? data2Desconto = segmentoH != null && segmentoH.Data2Desconto != null && segmentoH.Data2Desconto.To<int>() > 0 
                    ? DateTime.ParseExact(segmentoH?.Data2Desconto, "ddMMyyyy", culture)
                    : data;

                DateTime? data3Desconto = segmentoH != null && segmentoH.Data3Desconto != null && segmentoH.Data3Desconto.To<int>() > 0 
                    ? DateTime.ParseExact(segmentoH.Data3Desconto, "ddMMyyyy", culture)
                    : data;

                DateTime? dataMulta = segmentoH != null && segmentoH.DataMulta != null && segmentoH.DataMulta.To<int>() > 0 
                    ? DateTime.ParseExact(segmentoH.DataMulta, "ddMMyyyy", culture)
                    : data;

                DateTime? dataLimiteProtesto = segmentoG.DataLimiteProtesto != null && segmentoG.DataLimiteProtesto.To<int>() > 0
                    ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", culture)
                    : data;

                var codigoDeBarras = segmentoG.CodigoDeBarras;

                // When there is no H segment, the guarantor number becomes a single space and its
                // type defaults to CNPJ. The discount and fine codes default to 0.
                string numeroSacadorAvalista = segmentoH?.NumeroInscricaoSacadorAvalista.Substring(1, 14).ComoCnpj() ?? " ";
                var tipoSacadorAvalista = segmentoH?.TipoInscricaoSacadorAvalista ?? (int) EnumTipoDeInscricaoGenerico.Cnpj;
                var codigo2Desconto = segmentoH?.Codigo2Desconto ?? 0;
                var codigo3Desconto = segmentoH?.Codigo3Desconto ?? 0;
                var codigoMulta = segmentoH?.CodigoMulta?.To<int>() ?? 0;

                // Inscriptions are 15 characters in the record; Substring(1, 14) drops the first
                // character before formatting. Company and account data come from the lot header,
                // and title and payee data come from the G segment.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao()
                {
                    EmpresaNome = headerDeLote.NomeDaEmpresa,
                    EmpresaInscricao = headerDeLote.NumeroDaInscricaoDaEmpresa.Substring(1, 14).ComoCnpj(),
                    EmpresaCodigoConverio = headerDeLote.CodigoConvenioNoBanco,
                    EmpresaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = headerDeLote.CodigoDoBanco,
                        NumeroDaAgencia = headerDeLote.Agencia,
                        DigitoVerificadorDaAgencia = headerDeLote.DigitoAgencia,
                        NumeroDaConta = headerDeLote.ContaCorrente,
                        DigitoVerificadorDaConta = headerDeLote.DigitoContaCorrente,
                        DigitoVerificadorDaAgenciaEConta = headerDeLote.Dac
                    },
                    CedenteNome = segmentoG.NomeCedente,
                    CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                    CedenteNumeroInscricao = segmentoG.NumeroInscricaoCedente.Substring(1, 14).ComoCnpj(),
                    PracaCobranca = segmentoG.PracaCobranca,
                    CedenteConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoG.CodigoDoBanco,
                        NumeroDaAgencia = segmentoG.AgenciaCobranca,
                        DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito
                    },
                    CodigoMoeda = segmentoG.CodigoMoeda,
                    CodigoBarras = codigoDeBarras,
                    CarteiraCobranca = segmentoG.CarteiraCobranca,
                    EspecieTitulo = segmentoG.EspecieTitulo,
                    EmissaoTitulo = segmentoG.EmissaoTitulo,
                    DataVencimento = segmentoG.DataVencimento,
                    NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                    ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                    QuantidadeMoeda = segmentoG.QuantidadeMoeda,
                    Codigo1Desconto = segmentoG.Codigo1Desconto ?? 0,
                    Data1Desconto = data1Desconto,
                    Valor1Desconto = segmentoG.Valor1Desconto,
                    CodigoJurosMora = segmentoG.CodigoJuros.To<int>(),
                    JurosDeMora = segmentoG.JurosDeMora,
                    CodigoProtesto = segmentoG?.CodigoProtesto ?? 0,
                    DataLimiteProtesto =  dataLimiteProtesto,
                    NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                    Codigo2Desconto = codigo2Desconto,
                    Data2Desconto = data2Desconto,
                    Valor2Desconto = segmentoH?.Valor2Desconto ?? 0,
                    Codigo3Desconto = codigo3Desconto,
                    Data3Desconto = data3Desconto,
                    Valor3Desconto = segmentoH?.Valor3Desconto ?? 0,
                    CodigoMulta = codigoMulta,
                    DataMulta = dataMulta,
                    ValorMulta = segmentoH?.ValorMulta ?? 0,
                    ValorAbatimento = segmentoH?.ValorAbatimento ?? 0,
                    Instrucao1 = segmentoH?.Instrucao1 ?? "",
                    Instrucao2 = segmentoH?.Instrucao2 ?? "",
                    SacadorAvalistaTipoInscricao = tipoSacadorAvalista,
                    SacadorAvalistaNumeroInscricao = numeroSacadorAvalista,
                    SacadorAvalistaNome = segmentoH?.NomeSacadorAvalista ?? ""
                });
            }
        }

        /// <summary>
        /// The where-then-cast keeps only file-header records; at most one may exist.
        /// </summary>
        private static DdaBpnParibasHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof (DdaBpnParibasHeaderArquivo))
                .Cast<DdaBpnParibasHeaderArquivo>().SingleOrDefault();
    }
}
