/*
 * Reads a 240-column DDA return file into a DdaArquivo. CrieEngineDeGeracaoDoArquivo registers ten
 * record classes with a FileHelpers MultiRecordEngine. The engine calls RecordSelector for each
 * line, and RecordSelector picks a class by fixed character positions: headers first, then detail
 * segments, then trailers, throwing when none fits. ConvertaListaDeRegistrosEmDdaArquivo then
 * takes the parsed objects and sets the file date from the single file header. For each segment G
 * it joins the V022 lot header of the same lot and the segment H right after it, producing one
 * DdaTransacao.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;


namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240
{
    public class DdaTribanco240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        /// <summary>
        /// Only sets the inherited LayoutBancario. Nothing else is prepared here, so the record
        /// classes come into play only when the engine is created.
        /// </summary>
        public DdaTribanco240LeitorDeArquivo()
        {
            LayoutBancario = new DdaTribanco240Layout();
        }

        /// <summary>
        /// These ten classes are exactly the set RecordSelector can return. A new record kind needs
        /// both an entry here and a check in one of the Valida methods.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(DdaTribanco240HeaderDoArquivo), typeof(DdaTribanco240HeaderDoLoteV010), typeof(DdaTribanco240HeaderDoLoteV022)
            , typeof(DdaTribanco240TrailerDoLote), typeof(DdaTribanco240TrailerDoArquivo)
            , typeof(DdaTribanco240SegmentoG), typeof(DdaTribanco240SegmentoH), typeof(DdaTribanco240SegmentoY2), typeof(DdaTribanco240SegmentoY3), typeof(DdaTribanco240SegmentoY51));

        /// <summary>
        /// The first check that matches decides the type, so the order headers, details, trailers
        /// matters. A line that matches nothing throws with the whole line in the message. A line
        /// shorter than nine characters throws ArgumentOutOfRangeException from the lot-header
        /// Substring calls before that message is reached.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out type))
                return type;
            if(ValidaTrailer(recordString, out type))
                return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// The two lot-header versions differ only in the layout field, so they can't both match
        /// one line. Both are tried before any detail check.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoArquivo);
                return true;
            }

            if(SeForHeaderDoLoteV022(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV022);
                return true;
            }

            if (SeForHeaderDoLoteV010(recordString))
            {
                type = typeof(DdaTribanco240HeaderDoLoteV010);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Indexes 0–7 span CodigoDoBanco, CodigoDoLote and TipoDeRegistro of the file header. A
        /// match therefore means bank 634, lot 0000 and record type 0.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith(@"63400000");
        /// <summary>
        /// Indexes 7–8 are TipoDeRegistro and TipoOperacao; indexes 13–15 are LayoutDoArquivo.
        /// "22".PadLeft(3, '0') gives "022", so the field must be zero-filled. Unlike the detail
        /// checks, the bank code is not tested.
        /// </summary>
        private static bool SeForHeaderDoLoteV022(string recordString) => recordString.Substring(7, 2) == "1I" && recordString.Substring(13, 3) == "22".PadLeft(3, '0');
        private static bool SeForHeaderDoLoteV010(string recordString) => recordString.Substring(7, 2) == "1I" && recordString.Substring(13, 3) == "010";

        /// <summary>
        /// Every segment check requires the 634 prefix and reads the segment letter at index 13. Y
        /// lines are split further by indexes 17–18. A Y line with another sub-code, such as 04,
        /// falls through to the trailer checks and then to the exception in RecordSelector.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeforSegmentoG(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoH);
                return true;
            }

            if (SeForSegmentoY02(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoY2);
                return true;
            }

            if (SeForSegmentoY03(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoY3);
                return true;
            }

            if (SeForSegmentoY51(recordString))
            {
                type1 = typeof(DdaTribanco240SegmentoY51);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeforSegmentoG(string recordString) => recordString.StartsWith("634") && recordString.Substring(13, 1) == "G";
        private static bool SeForSegmentoH(string recordString) => recordString.StartsWith("634") && recordString.Substring(13, 1) == "H";
        private static bool SeForSegmentoY02(string recordString) => recordString.StartsWith("634") && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "02";
        private static bool SeForSegmentoY03(string recordString) =>recordString.StartsWith("634") && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "03";
        private static bool SeForSegmentoY51(string recordString) => recordString.StartsWith("634") && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "51";

        /// <summary>
        /// A lot trailer has 5 at index 7, the record-type position. A file trailer has 99999
        /// across indexes 3–7, meaning lot 9999 and record type 9. Since index 7 holds 9 there, one
        /// line can't satisfy both checks.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(DdaTribanco240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaTribanco240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("634") && recordString.Substring(7,1).StartsWith("5");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("634") && recordString.Substring(3, 5).StartsWith(@"99999");

        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            DdaTribanco240HeaderDoArquivo headerDoArqivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            // Date and time are joined with a space and parsed as "ddMMyyyy HHmmss" in the
            // invariant culture. A blank or malformed value throws FormatException. A missing file
            // header fails here with NullReferenceException.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact(headerDoArqivo.DataDeGeracao + " " + headerDoArqivo.HoraDaGeracao, "ddMMyyyy HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            
            // DdaArquivo is not created in this method. The transactions are appended to the
            // instance the class already holds, and that same instance is returned.
            PreencheListaDda(listaDeRegistrosDoArquivoDeRetorno, DdaArquivo);

            return DdaArquivo;
        }

        /// <summary>
        /// Builds one DdaTransacao per segment G. For each G the whole record array is scanned
        /// twice. The first scan finds the V022 header with the same CodigoDoLote. The second finds
        /// the H in that lot whose NumeroDoRegistroNoLote is exactly one higher. So an H is joined
        /// only when it directly follows its G: G numbered 3 pairs with H numbered 4, never 5.
        /// </summary>
        private void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            var segmentosG = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaTribanco240SegmentoG)).Cast<DdaTribanco240SegmentoG>();
            // The typed null gives each conditional below a DateTime? branch, so the parsed
            // DateTime branch converts to DateTime?.
            DateTime? dataDefaultNull = (DateTime?)null;
            System.Globalization.CultureInfo cultura = System.Globalization.CultureInfo.InvariantCulture;

            foreach (var segmentoG in segmentosG)
            {
                var headerV022 = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaTribanco240HeaderDoLoteV022))
                                                                     .Cast<DdaTribanco240HeaderDoLoteV022>()
                                                                     .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote);

                var segmentoH = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaTribanco240SegmentoH))
                                                              .Cast<DdaTribanco240SegmentoH>()
                                                              .FirstOrDefault(x => x.CodigoDoLote == segmentoG.CodigoDoLote && x.NumeroDoRegistroNoLote.To<int>() == segmentoG.NumeroDoRegistroNoLote.To<int>() + 1);

                // A G whose lot has no V022 header adds no transaction. This includes every G
                // under a V010 header. A missing H still produces a transaction.
                if (headerV022 == null)
                    continue;

                // Each optional date is null when its field is null or its To<int>() value is zero
                // or less. Any other value must be a valid ddMMyyyy date, or ParseExact throws
                // FormatException. The three H-based dates are also null when no H was matched.
                var Data1Desconto = !(segmentoG.Data1Desconto == null || segmentoG.Data1Desconto.To<int>() <= 0) ? DateTime.ParseExact(segmentoG.Data1Desconto, "ddMMyyyy", cultura) : dataDefaultNull;
                var Data2Desconto = !(segmentoH == null || segmentoH.Data2Desconto == null || segmentoH.Data2Desconto.To<int>() <= 0) ? DateTime.ParseExact(segmentoH.Data2Desconto, "ddMMyyyy", cultura) : dataDefaultNull;
                var Data3Desconto = !(segmentoH == null || segmentoH.Data3Desconto == null || segmentoH.Data3Desconto.To<int>() <= 0) ? DateTime.ParseExact(segmentoH.Data3Desconto, "ddMMyyyy", cultura) : dataDefaultNull;
                var DataLimiteProtesto = !(segmentoG.DataLimiteProtesto == null || segmentoG.DataLimiteProtesto.To<int>() <= 0) ? DateTime.ParseExact(segmentoG.DataLimiteProtesto, "ddMMyyyy", cultura) : dataDefaultNull;
                var DataMulta = !(segmentoH == null || segmentoH.DataMulta == null || segmentoH.DataMulta.To<int>() <= 0) ? DateTime.ParseExact(segmentoH.DataMulta, "ddMMyyyy", cultura) : dataDefaultNull;

                var codigoDeBarras = segmentoG.CodigoDeBarras;

                // Company data comes from the lot header and title data from G. Both CNPJ
                // inscriptions keep characters 1–14, dropping the first. For the drawer, type 1 is
                // trimmed of leading zeros, left-padded to 11 and formatted as a CPF, so 00000123
                // becomes 123 and then 00000000123. Other types use characters 1–14 as a CNPJ.
                // Without an H, every H-derived field is 0, decimal.Zero or null.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                {
                    EmpresaNome = headerV022.NomeDaEmpresa,
                    EmpresaInscricao = headerV022.NumeroDaInscricaoDaEmpresa.Substring(1, 14).ComoCnpj(),
                    EmpresaCodigoConverio = headerV022.CodigoConvenioNoBanco,
                    EmpresaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = headerV022.CodigoDoBanco,
                        NumeroDaAgencia = headerV022.Agencia,
                        DigitoVerificadorDaAgencia = headerV022.DigitoAgencia,
                        NumeroDaConta = headerV022.ContaCorrente,
                        DigitoVerificadorDaConta = headerV022.DigitoContaCorrente,
                        DigitoVerificadorDaAgenciaEConta = headerV022.Dac
                    },
                    CedenteNome = segmentoG.NomeCedente,
                    CedenteTipoInscricao = segmentoG.TipoInscricaoCedente,
                    CedenteNumeroInscricao = segmentoG.NumeroInscricaoCedente.Substring(1, 14).ComoCnpj(),
                    PracaCobranca = segmentoG.PracaCobranca,
                    CedenteConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoG.CodigoDoBanco,
                        NumeroDaAgencia = segmentoG.AgenciaCobranca,                        
                        DigitoVerificadorDaAgencia = segmentoG.AgenciaCobrancaDigito
                    },
                    CodigoMoeda = segmentoG.CodigoMoeda,
                    CodigoBarras = codigoDeBarras,
                    CarteiraCobranca = Convert.ToInt32(decimal.Zero.To<string>()),
                    EspecieTitulo = segmentoG.EspecieTitulo,
                    EmissaoTitulo = segmentoG.EmissaoTitulo,
                    DataVencimento = segmentoG.DataVencimento,
                    NumeroDocumento = segmentoG.NumeroDocumentoCobranca,
                    ValorNominalTitulo = segmentoG.ValorNominalTitulo,
                    QuantidadeMoeda = segmentoG.QuantidadeMoeda,
                    Codigo1Desconto = segmentoG.Codigo1Desconto?.To<int>() ?? 0,
                    Data1Desconto = Data1Desconto,
                    Valor1Desconto = segmentoG.Valor1Desconto,
                    CodigoJurosMora = decimal.Zero.To<int>(),
                    JurosDeMora = segmentoG.JurosDeMora,
                    CodigoProtesto = segmentoG.CodigoProtesto,
                    DataLimiteProtesto = DataLimiteProtesto,
                    NumeroDiaProtesto = segmentoG.NumeroDiaProtesto,
                    Codigo2Desconto = segmentoH is null ? 0 : segmentoH.Codigo2Desconto?.To<int>() ?? 0,
                    Data2Desconto = Data2Desconto,
                    Valor2Desconto = segmentoH is null ? decimal.Zero : segmentoH.Valor2Desconto,
                    Codigo3Desconto = segmentoH is null ? 0 : segmentoH.Codigo3Desconto?.To<int>() ?? 0,
                    Data3Desconto = Data3Desconto,
                    Valor3Desconto = segmentoH is null ? decimal.Zero : segmentoH.Valor3Desconto,
                    CodigoMulta = segmentoH is null ? 0 : segmentoH.CodigoMulta?.To<int>() ?? 0,
                    DataMulta = DataMulta,
                    ValorMulta = segmentoH is null ? decimal.Zero : segmentoH.ValorMulta,
                    ValorAbatimento = segmentoH is null ? decimal.Zero : segmentoH.ValorAbatimento,

                    Instrucao1 = segmentoH is null ? null : segmentoH.Informacao,
                    Instrucao2 = segmentoH is null ? null : segmentoH.Informacao,
                    SacadorAvalistaTipoInscricao = segmentoH is null ? 0 : segmentoH.TipoInscricaoSacadorAvalista,
                    SacadorAvalistaNumeroInscricao = segmentoH is null ? null
                        : segmentoH.TipoInscricaoSacadorAvalista == 1 ? segmentoH.NumeroInscricaoSacadorAvalista.TrimStart('0').PadLeft(11, '0').ComoCpf()
                        : segmentoH.NumeroInscricaoSacadorAvalista.Substring(1,14).ComoCnpj(),
                    SacadorAvalistaNome = segmentoH is null ? null : segmentoH.NomeSacadorAvalista,
                });
            }
        }

        /// <summary>
        /// Only records whose runtime type is exactly DdaTribanco240HeaderDoArquivo count. None
        /// gives null; two or more make SingleOrDefault throw InvalidOperationException.
        /// </summary>
        private static DdaTribanco240HeaderDoArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(DdaTribanco240HeaderDoArquivo)).Cast<DdaTribanco240HeaderDoArquivo>().SingleOrDefault();
    }
}
