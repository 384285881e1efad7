/*
 * Reads a CNAB 240 bank statement whose lines start with bank code 104 and fills the shared
 * ExtratoArquivo with one ExtratoTransacao per segment E entry. The FileHelpers multi-record
 * engine built here asks RecordSelector which record type each line is. RecordSelector tests the
 * fixed file header and trailer prefixes first, then the record-type character at index 7 for
 * batch headers, entries and batch trailers. ConvertaListaDeRegistrosEmExtratoArquivo takes the
 * parsed record array and uses the first file header for file-level values. It maps every entry,
 * cutting origin bank details and the document complement out of fixed character slices.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Caixa.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Caixa.Cnab240
{
    public class ExtratoCnab240CaixaLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240CaixaLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240CaixaLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The five types listed are the only ones RecordSelector can return, and each parsed
            // line becomes an instance of the chosen type in the engine's result.
            var engine = new MultiRecordEngine(RecordSelector, typeof(ExtratoCnab240CaixaHeaderArquivo),
                    typeof(ExtratoCnab240CaixaHeaderLote), typeof(ExtratoCnab240CaixaSegmentoE), typeof(ExtratoCnab240CaixaTrailerLote), typeof(ExtratoCnab240CaixaTrailerArquivo));
            return engine;
        }

        /// <summary>
        /// File header and trailer are tested before the batch records. A line that matches neither
        /// group throws instead of returning null, so an unrecognised line is not skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1))
                return type1;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240CaixaHeaderArquivo);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240CaixaTrailerArquivo);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240CaixaHeaderLote);
                return true;
            }
            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240CaixaSegmentoE);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240CaixaTrailerLote);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The file header prefix is bank 104, batch 0000 and record type 0, which are the
            // first three fields of ExtratoCnab240CaixaHeaderArquivo.
            return recordString.StartsWith("10400000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The file trailer prefix is bank 104, batch 9999 and record type 9.
            return recordString.StartsWith("10499999");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Index 7 is the record type, index 8 TipoOperacao and indexes 9–10 TipoServico, so
            // this matches type 1 with operation E and service 04. A line that starts with 104 but
            // is shorter than 11 characters makes Substring throw.
            return recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // This matches record type 3 with "E" at index 13, the Segmento offset. Other type-3
            // segments match nothing in the selector and end in its exception.
            return recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Only the record type is checked. The file trailer has "9" at index 7, so it cannot
            // match here.
            return recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("5");
        }

        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Only the first file header is used. With no header, entries are still read, but
            // CnpjExtrato and Convenio are null.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240CaixaHeaderArquivo)).Cast<ExtratoCnab240CaixaHeaderArquivo>().FirstOrDefault();
            // This lazy query is enumerated once by the loop and yields segment E records in file
            // order.
            var detalhe = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240CaixaSegmentoE)).Cast<ExtratoCnab240CaixaSegmentoE>();
            if (header != null)
            {
                ExtratoArquivo.DataDoArquivo = header.DataGeracao;
                // This keeps only the file-name part of the path already held on ExtratoArquivo,
                // and only when a header exists.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = header.Banco;
            }
            foreach (var lancamento in detalhe)
            {
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                // When the accounting date text converts to DateTime.MinValue, the entry date is
                // used instead, so DataContabil never stays at MinValue from this step.
                dataContabil = (dataContabil == DateTime.MinValue) ? lancamento.DataLancamento : dataContabil;
                // Documento and ComplementoDocumento both come from NumeroDocumento. Historico and
                // Ocorrencia both get the same description.
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = (header != null) ? header.NumeroInscricao:null,
                    Convenio = (header != null) ? header.Convenio:null,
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
                    ContaOrigem = ObterContaOrigem(lancamento),
                };
                // Entries are appended to the list held by ExtratoArquivo. Nothing here clears it,
                // so a second call would add to entries already there.
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// The document field is 39 wide; the count of its leading digits is the split point.
        /// Example: "12345ABC" padded to 39 gives 5 digits, and the complement is characters 5 to 38
        /// trimmed, "ABC".
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var tamanhoNumeroDocumento = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tamanhoComplemento = 39 - tamanhoNumeroDocumento;
            // The value must be at least 39 characters, or Substring throws
            // ArgumentOutOfRangeException. Thirty-nine digits give Substring(39, 0), an empty
            // complement.
            var complemento = numeroDocumento.Substring(tamanhoNumeroDocumento, tamanhoComplemento);
            return complemento?.Trim();
        }

        /// <summary>
        /// For complement type "01", the 20-character Complemento splits 3 + 5 + 12 into bank,
        /// agency and account. For example, "10412345000000001234" gives "104", "12345" and
        /// "000000001234". Any other type yields spaces of the same width.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            // Uses the same "01" rule and takes characters 3–7, otherwise five spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            // Uses the same "01" rule and takes characters 0–2, otherwise three spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// A blank value gives NaoInformado and exactly "D" gives Debito. Any other non-blank value
        /// counts as Credito, including a lower-case "d".
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return (lancamento.TipoLancamento.Equals("D")) ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240CaixaSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills and returns the same ExtratoArquivo instance the class holds, not a new one.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
