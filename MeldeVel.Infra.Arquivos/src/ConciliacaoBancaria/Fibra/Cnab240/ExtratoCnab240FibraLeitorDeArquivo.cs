/*
 * Reads a bank statement file in the 240-character fixed-width layout declared in the Registros
 * classes, and turns its Segment E entry lines into ExtratoTransacao objects on the inherited
 * ExtratoArquivo. The engine built here passes each line to RecordSelector, which picks a record
 * class by checking characters at fixed indexes and throws when none match. The parsed records
 * then return through ConvertaListaDeRegistrosEmExtratoArquivo. It takes the first file header for
 * file-level data, then maps every Segment E record, deriving origin bank, branch and account, the
 * document complement and the debit or credit type from raw fields.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Fibra.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Fibra.Cnab240
{
    public class ExtratoCnab240FibraLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240FibraLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240FibraLayout();
        }

        /// <summary>
        /// RecordSelector returns only types from this list, and each line is parsed into an
        /// instance of whichever type it returns.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                RecordSelector,
                typeof(ExtratoCnab240FibraHeaderArquivo),
                typeof(ExtratoCnab240FibraHeaderLote),
                typeof(ExtratoCnab240FibraSegmentoE),
                typeof(ExtratoCnab240FibraTrailerLote),
                typeof(ExtratoCnab240FibraTrailerArquivo));
        }

        /// <summary>
        /// File header and trailer are tested before the batch records. A line matching none of the
        /// patterns raises a plain Exception instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240FibraHeaderArquivo);

                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240FibraTrailerArquivo);

                return true;
            }

            type = null;

            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240FibraHeaderLote);

                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240FibraSegmentoE);

                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240FibraTrailerLote);

                return true;
            }

            type1 = null;

            return false;
        }

        /// <summary>
        /// The eight characters span the Banco, LoteDeServico and TipoDeRegistro fields, so this
        /// requires lot 0000 and record type 0. The trailer check below likewise requires lot 9999
        /// and type 9.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("22400000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("22499999");
        }

        /// <summary>
        /// In the batch header layout, index 7 is TipoDeRegistro, index 8 is TipoOperacao and
        /// indexes 9-10 are TipoServico, so the line must carry 1, E and 04. A line starting with
        /// 224 but shorter than 11 characters can make Substring throw.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("224")
                    && recordString.Substring(7, 1).Equals("1")
                    && recordString.Substring(8, 1).Equals("E")
                    && recordString.Substring(9, 2).Equals("04");
        }

        /// <summary>
        /// Index 13 follows Banco, lot, record type and the five-character NumeroRegistro, landing
        /// on Segmento. Only type 3 with segment E is accepted as an entry line.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("224")
                    && recordString.Substring(7, 1).Equals("3")
                    && recordString.Substring(13, 1).Equals("E");
        }

        /// <summary>
        /// Any line with record type 5 counts as a batch trailer, with no segment check.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("224")
                    && recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Records are picked by exact runtime type. Without a file header the file-level fields
        /// stay untouched, and CnpjExtrato and Convenio become null on every transaction.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240FibraHeaderArquivo))
                .Cast<ExtratoCnab240FibraHeaderArquivo>()
                .FirstOrDefault();

            var registroDetalhes = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => (c.GetType() == typeof(ExtratoCnab240FibraSegmentoE)))
                .Cast<ExtratoCnab240FibraSegmentoE>();

            if (headerDoArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name, dropping any directory part already stored in
                // NomeArquivo.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerDoArquivo.Banco;
            }

            foreach (var lancamento in registroDetalhes)
            {
                // A DataContabil that converts to DateTime.MinValue is replaced by DataLancamento.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();

                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;

                // CnpjExtrato and Convenio come from the file header rather than from the entry's
                // own fields, and DescricaoHistorico fills both Historico and Ocorrencia.
                var extrato = new ExtratoTransacao
                {
                    CnpjExtrato = headerDoArquivo?.NumeroInscricao,
                    Convenio = headerDoArquivo?.Convenio,
                    DataLancamento = lancamento.DataLancamento,
                    DataContabil = dataContabil,
                    Banco = lancamento.Banco,
                    Agencia = ObterAgencia(lancamento),
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.NumeroInscricao,
                    Documento = lancamento.NumeroDocumento.SomenteNumeros(),
                    ComplementoDocumento = ObterComplemento(lancamento.NumeroDocumento),
                    NumeroLancamento = lancamento.CodigoHistorico,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = lancamento.DescricaoHistorico,
                    Ocorrencia = lancamento.DescricaoHistorico,
                    TipoLancamento = ObterTipoDeLancamento(lancamento),                    
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };

                ExtratoArquivo.ListaExtratoTransacao.Add(extrato);
            }
        }

        /// <summary>
        /// Splits the 39-character NumeroDocumento after its leading digits. For "12345ABC" padded
        /// to 39, five digits are counted, Substring(5, 34) takes the rest, and Trim yields "ABC".
        /// A string shorter than 39 characters makes Substring throw.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var numeroDocumentoLength = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();

            var lenght = 39 - numeroDocumentoLength;

            var complementoDocumento = numeroDocumento.Substring(numeroDocumentoLength, lenght);

            return complementoDocumento?.Trim();
        }

        /// <summary>
        /// With TipoComplemento 01, the 20-character Complemento holds the origin bank at 0-2, the
        /// branch at 3-7 and the account at 8-19, read by this method and the two below. Any other
        /// type yields blanks of the same widths: 3, 5 and 12.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240FibraSegmentoE lancamento)
        {
            var contaOrigem = lancamento.TipoComplemento.Equals("01")
                ? lancamento.Complemento.Substring(8, 12)
                : "".PadLeft(12);

            return contaOrigem;
        }

        private string ObterAgenciaOrigem(ExtratoCnab240FibraSegmentoE lancamento)
        {
            var agenciaOrigem = lancamento.TipoComplemento.Equals("01")
                ? lancamento.Complemento.Substring(3, 5)
                : "".PadLeft(5);

            return agenciaOrigem;
        }

        private string ObterBancoOrigem(ExtratoCnab240FibraSegmentoE lancamento)
        {
            var bancoOrigem = lancamento.TipoComplemento.Equals("01")
                ? lancamento.Complemento.Substring(0, 3)
                : "".PadLeft(3);

            return bancoOrigem;
        }

        /// <summary>
        /// Blank TipoLancamento maps to NaoInformado, D maps to Debito, and every other value maps
        /// to Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240FibraSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240FibraSegmentoE lancamento)
        {
            return lancamento.Conta;
        }        

        private static string ObterAgencia(ExtratoCnab240FibraSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Appends the parsed entries to the shared ExtratoArquivo and returns that same instance.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
