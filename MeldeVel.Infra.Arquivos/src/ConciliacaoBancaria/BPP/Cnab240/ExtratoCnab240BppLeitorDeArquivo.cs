/*
 * Reads a 240-column bank statement file and turns its segment E lines into ExtratoTransacao
 * entries on the inherited ExtratoArquivo. The constructor sets the layout.
 * CrieEngineDeGeracaoDoArquivo builds a FileHelpers MultiRecordEngine whose RecordSelector picks
 * one of five record classes for each line by testing fixed character positions.
 * ConvertaListaDeRegistrosEmExtratoArquivo passes the parsed objects to PreencheListaDeExtrato,
 * which copies file-header data and maps each segment E record with the helper methods that slice
 * account, origin and document fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240
{
    public class ExtratoCnab240BppLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240BppLeitorDeArquivo()
        {
            // The layout object is set here so that it exists before the base class uses it.
            LayoutBancario = new ExtratoCnab240BppLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine only knows the five record types listed, so a new record class must be
            // added both here and in the selector methods below.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(ExtratoCnab240BppHeaderArquivo),
                typeof(ExtratoCnab240BppHeaderLote),
                typeof(ExtratoCnab240BppSegmentoE),
                typeof(ExtratoCnab240BppTrailerLote),
                typeof(ExtratoCnab240BppTrailerArquivo));
        }

        /// <summary>
        /// The engine calls this for every line. File header and trailer are tested before batch
        /// records. A line that matches none of them stops the read with an exception quoting the
        /// line, rather than being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type)) return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BppHeaderArquivo);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BppTrailerArquivo);
                return true;
            }
            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BppHeaderLote);
                return true;
            }
            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240BppSegmentoE);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BppTrailerLote);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Columns 3 to 7 hold the four-digit batch number followed by the record type, so 00000
        /// means batch 0000 with type 0. A line shorter than eight characters makes Substring throw
        /// ArgumentOutOfRangeException before the selector's own message is reached.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");

        /// <summary>
        /// Same columns as the file header: 99999 is batch 9999 with record type 9.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// Checks record type 1 at column 7, operation E at column 8 and service 04 at columns 9
        /// and 10, the same offsets as TipoRegistro, TipoOperacao and TipoServico in
        /// ExtratoCnab240BppHeaderLote.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");

        /// <summary>
        /// Checks type 3 with segment letter E at column 13, which comes after the five-digit
        /// NumeroRegistro at columns 8 to 12. A type 3 line with any other segment letter matches
        /// nothing and throws.
        /// </summary>
        private static bool SeForLancamento(string recordString) => recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");

        /// <summary>
        /// Only the record type is tested, so every type 5 line is read as a batch trailer.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString) => recordString.Substring(7, 1).Equals("5");

        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Types are compared exactly, and only the first file header is used if several are
            // present.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240BppHeaderArquivo))
                .Cast<ExtratoCnab240BppHeaderArquivo>()
                .FirstOrDefault();

            IEnumerable<ExtratoCnab240BppSegmentoE> listaRegistrosSegmentoE = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240BppSegmentoE))
                .Cast<ExtratoCnab240BppSegmentoE>();

            if (headerArquivo != null)
            {
                // File-level fields are set only when a header exists. When there is none, the
                // CNPJ and convênio on each transaction come out null through the ?. operator.
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Removes any directory part from the name the base class already holds, keeping
                // only the file name.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            foreach (ExtratoCnab240BppSegmentoE lancamento in listaRegistrosSegmentoE)
            {
                var dataLancamento = lancamento.DataLancamento.ConverteStringParaData();
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                // When the accounting date converts to DateTime.MinValue, the posting date is used
                // in its place, so the accounting date is never left at that minimum.
                dataContabil = dataContabil == DateTime.MinValue ? dataLancamento : dataContabil;

                var extrato = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo?.NumeroInscricao,
                    Convenio = headerArquivo?.Convenio,
                    DataLancamento = dataLancamento,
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
                // Transactions are appended to the existing list. Nothing here clears it, so
                // calling the conversion again adds the same entries a second time.
                ExtratoArquivo.ListaExtratoTransacao.Add(extrato);
            }
        }
        /// <summary>
        /// Counts the leading digits and returns the rest of the 39-character document, trimmed.
        /// For example, "12345ABC" padded to 39 gives 5 digits, Substring(5, 34), and the result
        /// "ABC". The value must keep its full 39 characters; a shorter one makes Substring throw.
        /// </summary>
        private string ObterComplemento(String numeroDocumento)
        {
            int tamanhoNumStr = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            int qtdCaracteresDoComplemento = 39 - tamanhoNumStr;
            string complemento = numeroDocumento.Substring(tamanhoNumStr, qtdCaracteresDoComplemento);
            return complemento?.Trim();
        }

        private string ObterContaOrigem(ExtratoCnab240BppSegmentoE lancamento)
        {
            // Complemento type 01 is read as bank in columns 0 to 2, branch in columns 3 to 7 and
            // account in columns 8 to 19 of the 20-character field. Any other type yields 12
            // spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240BppSegmentoE lancamento) 
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240BppSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        private int ObterTipoDeLancamento(ExtratoCnab240BppSegmentoE lancamento)
        {
            // A blank or space-only value gives NaoInformado. "D" gives Debito, and any other
            // letter, not just "C", gives Credito.
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240BppSegmentoE lancamento)
        {
            // Strips leading zeros, so "000000012345" becomes "12345", and an all-zero account
            // becomes an empty string.
            return lancamento.Conta.TrimStart('0');
        }

        private static string ObterAgencia(ExtratoCnab240BppSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Returns the same inherited ExtratoArquivo instance that PreencheListaDeExtrato filled,
        /// not a new object.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
