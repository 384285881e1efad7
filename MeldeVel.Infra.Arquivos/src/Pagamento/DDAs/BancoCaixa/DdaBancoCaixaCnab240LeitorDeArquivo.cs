/*
 * Reads a Caixa CNAB 240 DDA file with a FileHelpers MultiRecordEngine and turns its records into
 * the inherited DdaArquivo. The record selector picks each line's type by fixed positions, testing
 * headers, then detail segments, then trailers, and throws on any line none of them matches. After
 * parsing, the file header supplies the file date. Each segment G record, paired with the batch
 * header of the same lot, becomes one DdaTransacao; every other record type is only parsed.
 */
using System;
using System.Globalization;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa
{
    public class DdaBancoCaixaCnab240LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        #region "Construtor"
        public DdaBancoCaixaCnab240LeitorDeArquivo()
        {
            // The layout is set in the constructor so the inherited members can use it.
            LayoutBancario = new DdaBancoCaixaCnab240Layout();
        }
        #endregion

        #region "Métodos Protegidos"
        /// <summary>
        /// Needs exactly one file header: SingleOrDefault throws on two, and with none the header
        /// is null before its date fields are read. The date is set before the transactions are
        /// added to the same DdaArquivo.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeDda)
        {
            var header = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeDda);
            // Joins the date and time fields with a space so the single "ddMMyyyy HHmmss" pattern
            // parses both; a field of the wrong length or with non-digits makes ParseExact throw.
            DdaArquivo.DataDoArquivo = DateTime.ParseExact(header.DataDeGeracao + " " + header.HoraDaGeracao, "ddMMyyyy HHmmss", CultureInfo.InvariantCulture);
            PreencheListaDda(listaDeRegistrosDoArquivoDeDda, DdaArquivo);

            return DdaArquivo;
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Lists every type that RecordSelector can return, so a new record type must be added
            // both here and in the selector.
            return new MultiRecordEngine(RecordSelector,
          typeof(DdaBancoCaixa240SegmentoG),
          typeof(DdaBancoCaixa240SegmentoH),
          typeof(DdaBancoCaixa240SegmentoY3),
          typeof(DdaBancoCaixaRegistroHeaderArquivo),
          typeof(DdaBancoCaixaRegistroHeaderLote),
          typeof(DdaBancoCaixaTrailerArquivo),
          typeof(DdaBancoCaixaRegistroTrailerLote));
        }

        /// <summary>
        /// Tries the checks in a fixed order and takes the first match. A line no check accepts
        /// stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var recordSelector)) return recordSelector;
            if (ValidaDetalhes(recordString, out var recordSelector1)) return recordSelector1;
            if (ValidaTrailer(recordString, out var recordSelector2)) return recordSelector2;
            // Lines shorter than the positions the checks read make Substring throw an
            // ArgumentOutOfRangeException before this message is reached.
            throw new Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(DdaBancoCaixaRegistroTrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(DdaBancoCaixaTrailerArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Index 7 holds the record type, and '5' marks a lot trailer. The file trailer
            // "10499999" has '9' there, so the two trailer checks cannot both match.
            return recordString.StartsWith("104") && (recordString.Substring(7, 1).StartsWith("5"));
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Bank "104", lot "9999" and record type '9'.
            return recordString.StartsWith("10499999");
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // G is tested first; a line is tested for H only when it is not G, and for Y03 only
            // when it is neither.
            if (SeforSegmentoG(recordString))
            {
                type1 = typeof(DdaBancoCaixa240SegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaBancoCaixa240SegmentoH);
                return true;
            }

            if (SeForSegmentoY03(recordString))
            {
                type1 = typeof(DdaBancoCaixa240SegmentoY3);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForSegmentoH(string recordString)
        {
            // Index 13 holds the segment code.
            return recordString.StartsWith("104") && recordString.Substring(13, 1) == "H";
        }

        private static bool SeForSegmentoY03(string recordString)
        {
            // A Y segment matches only when indexes 17 and 18 read "03"; a Y line with any other
            // pair fails every check and triggers the exception.
            return recordString.StartsWith("104") && recordString.Substring(13, 1) == "Y" && (recordString.Substring(17, 2) == "03");
        }

        private static bool SeforSegmentoG(string recordString)
        {
            // Unlike the H and Y checks, this tests only the segment code and not the "104"
            // prefix.
            return recordString.Substring(13, 1) == "G";
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaBancoCaixaRegistroHeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLoteV022(recordString))
            {
                type = typeof(DdaBancoCaixaRegistroHeaderLote);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Bank "104", lot "0000" and record type '0'.
            return recordString.StartsWith("10400000");
        }

        private static bool SeForHeaderDoLoteV022(string recordString)
        {
            // Needs record type '1' and operation 'I' at indexes 7 and 8, and "022" at indexes 13
            // to 15 ("22" padded left to three digits); the bank code is not tested.
            return (recordString.Substring(7, 2) == "1I" && (recordString.Substring(13, 3) == "22".PadLeft(3, '0')));
        }

        private void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // The query is lazy, so the record array is filtered again as the loop runs.
            var segmentoG = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaBancoCaixa240SegmentoG))
                .Cast<DdaBancoCaixa240SegmentoG>();
            DateTime? dataPadrao = null;
            CultureInfo culture = CultureInfo.InvariantCulture;

            foreach (var registro in segmentoG)
            {
                // For each G record, scans all batch headers and takes the first whose
                // CodigoDoLote equals the record's lot.
                var header = listaDeRegistrosDoArquivoDeDda
                             .Where(c => c.GetType() == typeof(DdaBancoCaixaRegistroHeaderLote))
                             .Cast<DdaBancoCaixaRegistroHeaderLote>()
                             .FirstOrDefault(x => x.CodigoDoLote == registro.CodigoDoLote);

                // A G record with no batch header for its lot yields no transaction.
                if (header != null)
                {
                    // Second and third discount, fine and guarantor values are not read from any
                    // record here; they take these defaults: null dates, zero codes, a single
                    // space for the guarantor number and the CNPJ inscription type.
                    var data2Desconto = dataPadrao;
                    var data3Desconto = dataPadrao;
                    var dataMulta = dataPadrao;
                    var NumeroSacadorAvalista = " ";
                    var TipoSacadorAvalista = EnumTipoDeInscricaoGenerico.Cnpj.To<int>();
                    var CodDesconto2 = 0;
                    var CodDesconto3 = 0;
                    var CodMulta = 0;


                    // Parses the date only when the field is not null and its int value is above
                    // zero, so "00000000" leaves it null.
                    DateTime? DataDesconto = registro.Data1Desconto != null && registro.Data1Desconto.To<int>() > 0 ? DateTime.ParseExact(registro.Data1Desconto, "ddMMyyyy", culture) : dataPadrao;
                    DateTime? DataProtesto = registro.DataLimiteProtesto != null && registro.DataLimiteProtesto.To<int>() > 0 ? DateTime.ParseExact(registro.DataLimiteProtesto, "ddMMyyyy", culture) : dataPadrao;
                    // Type 1 is CPF: leading zeros are stripped and the number re-padded to 11
                    // digits, so "000012345678901" becomes "12345678901" before ComoCpf; any other
                    // type pads to 14 digits for ComoCnpj, so "012345678000199" becomes
                    // "12345678000199".
                    var CedenteCnpjCpf = registro.TipoInscricaoCedente == 1 ? registro.NumeroInscricaoCedente.TrimStart('0').PadLeft(11, '0').ComoCpf() : registro.NumeroInscricaoCedente.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                    var EmpresaInscricao = header.TipoDaInscricaoDaEmpresa == 1 ? header.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(11, '0').ComoCpf() : header.NumeroDaInscricaoDaEmpresa.TrimStart('0').PadLeft(14, '0').ComoCnpj();

                    // Company data comes from the batch header and the title data from the G
                    // record. For CedenteConta only bank, agency and agency digit are filled.
                    ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                    {
                        EmpresaNome = header.NomeDaEmpresa,
                        EmpresaInscricao = EmpresaInscricao,
                        EmpresaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = header.CodigoDoBanco,
                            NumeroDaAgencia = header.Agencia,
                            DigitoVerificadorDaAgencia = header.DigitoAgencia,
                            NumeroDaConta = header.ContaCorrente,
                            DigitoVerificadorDaConta = header.DigitoContaCorrente,
                            DigitoVerificadorDaAgenciaEConta = header.Dac
                        },
                        EmpresaCodigoConverio = header.CodigoConvenioNoBanco,
                        CedenteNome = registro.NomeCedente,
                        CedenteTipoInscricao = registro.TipoInscricaoCedente,
                        CedenteNumeroInscricao = CedenteCnpjCpf,
                        PracaCobranca = registro.PracaCobranca,
                        CedenteConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = registro.CodigoDoBanco,
                            NumeroDaAgencia = registro.AgenciaCobranca,
                            DigitoVerificadorDaAgencia = registro.AgenciaCobrancaDigito
                        },
                        CodigoMoeda = registro.CodigoMoeda,
                        CarteiraCobranca = registro.CarteiraCobranca,
                        EspecieTitulo = registro.EspecieTitulo,
                        EmissaoTitulo = registro.EmissaoTitulo,
                        DataVencimento = registro.DataVencimentoTitulo,
                        NumeroDocumento = registro.NumeroDocumentoCobranca,
                        ValorNominalTitulo = registro.ValorNominalTitulo,
                        QuantidadeMoeda = registro.QuantidadeMoeda,
                        Codigo1Desconto = registro.Codigo1Desconto?.To<int>() ?? 0,
                        Data1Desconto = DataDesconto,
                        Valor1Desconto = registro.Valor1Desconto,
                        CodigoJurosMora = 0,
                        JurosDeMora = registro.JurosDeMora,
                        CodigoProtesto = registro?.CodigoProtesto ?? 0,
                        DataLimiteProtesto = DataProtesto,
                        NumeroDiaProtesto = registro.NumeroDiaProtesto,
                        Codigo2Desconto = CodDesconto2,
                        Data2Desconto = data2Desconto,
                        Codigo3Desconto = CodDesconto3,
                        Data3Desconto = data3Desconto,
                        CodigoMulta = CodMulta,
                        DataMulta = dataMulta,
                        SacadorAvalistaTipoInscricao = TipoSacadorAvalista,
                        SacadorAvalistaNumeroInscricao = NumeroSacadorAvalista,
                        CodigoBarras = registro.CodigoDeBarra
                    });
                }
            }
        }

        /// <summary>
        /// Finds the file header by exact type; SingleOrDefault returns null when none is present
        /// and throws when there are two or more.
        /// </summary>
        private static DdaBancoCaixaRegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(DdaBancoCaixaRegistroHeaderArquivo))
              .Cast<DdaBancoCaixaRegistroHeaderArquivo>()
              .SingleOrDefault();
        }
        #endregion
    }
}
