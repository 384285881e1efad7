/*
 * Reads a bank-237 CNAB 240 statement with FileHelpers and turns it into the shared ExtratoArquivo
 * result. CrieEngineDeGeracaoDoArquivo registers six record classes with a MultiRecordEngine. Its
 * RecordSelector picks a class for every line by prefix, length and fixed-position markers, and a
 * line matching none of them stops the read with an exception.
 * ConvertaListaDeRegistrosEmExtratoArquivo then takes the parsed records and copies file-level
 * data from the first file header. It turns each segment E record into an ExtratoTransacao,
 * deriving debit or credit, the document complement and the origin bank data from fixed slices.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240
{
    /// <summary>
    /// Leitor de arquivo de EXTRATO Bradesco no formato CNAB 240 - https://cobranca.bradesco.com.br/jsp/downloads/SSO/Febraban/240_Extrato_V11_3_CNAB.pdf
    /// </summary>
    public class ExtratoCnab240BradescoLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Sets the layout at construction, so the instance carries this bank's codes, country and
        /// category tables before any file is read.
        /// </summary>
        public ExtratoCnab240BradescoLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240BradescoLayout();
        }

        /// <summary>
        /// The six registered types correspond one-to-one to the six outcomes RecordSelector can
        /// return.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var headerArquivo = typeof(ExtratoCnab240BradescoHeaderArquivo);
            var headerLote = typeof(ExtratoCnab240BradescoHeaderLote);
            var Lote = typeof(ExtratoCnab240BradescoSegmentoE);
            var trailerLote = typeof(ExtratoCnab240BradescoTrailerLote);
            var trailerArquivo = typeof(ExtratoCnab240BradescoTrailerArquivo);
            var errosPosTrailer = typeof(ExtratoCnab240BradescoErroPosTraller);

            return new MultiRecordEngine(RecordSelector,
                new[]
                {
                    headerArquivo,
                    headerLote,
                    Lote,
                    trailerLote,
                    trailerArquivo,
                    errosPosTrailer,
                });
        }

        /// <summary>
        /// Called by the engine once per line. Header, trailer and short-line checks run before the
        /// batch checks, and this order matters. The batch checks call Substring at indexes up to
        /// 13, but a line shorter than 240 characters has already been claimed as ErroPosTraller,
        /// so they never receive a line too short to slice. Any line of 240 or more characters that
        /// does not start with 237, or that carries an unknown marker, ends in the exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type returnType))
                return returnType;

            if (ValidaDetalhes(recordString, out Type returnType1))
                return returnType1;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// The file header and trailer need the full eight-character prefix: bank 237, four batch
        /// columns (0000 or 9999) and the record-type column, the split the trailer record classes
        /// use for their first three fields.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BradescoHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BradescoTrailerArquivo);
                return true;
            }

            if (SeForErroPosTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BradescoErroPosTraller);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// All three checks need the 237 prefix and read the record-type column at index 7: "1" for
        /// the batch header, "3" for a detail line and "5" for the batch trailer. For example, a
        /// 240-character line starting "2370001" + "3" with "E" at index 13 becomes SegmentoE,
        /// while the same line with another letter at index 13 matches nothing, and RecordSelector
        /// throws.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BradescoHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240BradescoSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BradescoTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("23700000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("23799999");
        }

        // Evita problema com linhas de trailer ou traniling spaces
        private static bool SeForErroPosTrailerDoArquivo(string recordString)
        {
            // Claims empty lines and any line under 240 characters, such as a leftover last line,
            // as an optional all-blank record instead of letting them reach the slicing checks.
            return recordString.IsEmpty() || recordString?.Length < 240;
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Besides type "1", requires "E" at index 8 and "04" at indexes 9 and 10; a batch
            // header with other values there is rejected and aborts the read.
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("1") &&
                   recordString.Substring(8, 1).Equals("E") &&
                   recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // Only segment E details are accepted, identified by the letter at index 13.
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Any 237 line with "5" at index 7 qualifies, with no further checks.
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Uses only the first file header. Without one, the file date, name and bank are left
        /// untouched, and the transactions get no CNPJ or agreement. Records are filtered by exact
        /// runtime type, so segment E objects are found wherever they sit among headers and
        /// trailers.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BradescoHeaderArquivo))
                .Cast<ExtratoCnab240BradescoHeaderArquivo>().FirstOrDefault();

            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BradescoSegmentoE))
                .Cast<ExtratoCnab240BradescoSegmentoE>();

            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Strips any directory part from the name already stored, keeping only the file
                // name with its extension.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            foreach (var lancamento in lancamentos)
            {
                // When the accounting date converts to DateTime.MinValue, DataContabil falls back
                // to the launch date.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;

                // DescricaoHistorico fills both Historico and Ocorrencia. The document number is
                // split into Documento and ComplementoDocumento, the part after its leading
                // digits.
                var transacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo != null ? headerArquivo.NumeroInscricao : null,
                    Convenio = headerArquivo?.Convenio,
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
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };

                // Runs after the initializer so the type fields are set on the finished object
                // before it enters the list.
                PreencherTipoLancamento(transacao, lancamento);
                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        /// <summary>
        /// Decides in this order. A blank type gives not informed. Otherwise the real/simulated
        /// flag "1" gives not informed and sets TipoOperacaoVemDoArquivo to true. Otherwise "D"
        /// gives debit, and any other value, "C" included, gives credit.
        /// </summary>
        private void PreencherTipoLancamento(ExtratoTransacao transacao, ExtratoCnab240BradescoSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
            {
                transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
                return;
            }

            if ("1".Equals(lancamento.TipoLancamentoRealSimulado))
            {
                transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
                transacao.TipoOperacaoVemDoArquivo = true;
                return;
            }

            transacao.TipoLancamento =
                lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Counts the leading digits and returns the rest of the first 39 characters, trimmed.
        /// Example: "12345ABC" padded with spaces to 39 characters has 5 digits, so the slice is 34
        /// long from index 5 and yields "ABC". The field must be at least 39 characters long for
        /// the Substring call to succeed.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var tamanhoDoSomenteNumero = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tamanhoDoComplemento = 39 - tamanhoDoSomenteNumero;
            var comp = numeroDocumento.Substring(tamanhoDoSomenteNumero, tamanhoDoComplemento);
            return comp?.Trim();
        }

        /// <summary>
        /// With TipoComplemento "01", the complement is read as bank (indexes 0–2), agency (3–7)
        /// and account (8–19). Any other type yields blanks of the same widths: 3, 5 and 12.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240BradescoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        /// <summary>
        /// Agency slice of the complement: 5 characters starting at index 3.
        /// </summary>
        private string ObterAgenciaOrigem(ExtratoCnab240BradescoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        /// <summary>
        /// Bank slice of the complement: the first 3 characters.
        /// </summary>
        private string ObterBancoOrigem(ExtratoCnab240BradescoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// Thin wrapper that returns the segment's account field as it is, like ObterAgencia below.
        /// </summary>
        private static string ObterConta(ExtratoCnab240BradescoSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240BradescoSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Override entry point: fills the ExtratoArquivo held by the base class with header data
        /// and transactions, then returns that same object.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(
            object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
