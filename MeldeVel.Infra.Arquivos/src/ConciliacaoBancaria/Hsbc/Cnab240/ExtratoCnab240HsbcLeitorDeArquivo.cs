/*
 * Turns a fixed-width statement file into an ExtratoArquivo. A FileHelpers MultiRecordEngine is
 * built over five record classes with RecordSelector, which picks the class for each line from its
 * leading characters. ConvertaListaDeRegistrosEmExtratoArquivo receives the parsed record array
 * and keeps only the first file header and the segment-E entries. It copies header data onto the
 * inherited ExtratoArquivo and turns each entry into an ExtratoTransacao appended to
 * ExtratoArquivo.ListaExtratoTransacao.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Hsbc.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Hsbc.Cnab240
{
    public class ExtratoCnab240HsbcLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240HsbcLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240HsbcLayout();
        }

        /// <summary>
        /// RecordSelector must return one of these five types for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                RecordSelector,
                typeof(ExtratoCnab240HsbcHeaderArquivo),
                typeof(ExtratoCnab240HsbcHeaderLote),
                typeof(ExtratoCnab240HsbcSegmentoE),
                typeof(ExtratoCnab240HsbcTrailerLote),
                typeof(ExtratoCnab240HsbcTrailerArquivo));
        }

        /// <summary>
        /// The engine calls this for each line. File header and trailer prefixes are tested before
        /// the batch-level patterns. A line matching none of the five patterns, such as one
        /// starting with another bank code, raises the exception.
        /// </summary>
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var tipoArquivo)) return tipoArquivo;
            if (ValidaDetalhes(recordString, out var tipoDetalhes)) return tipoDetalhes;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) { type = typeof(ExtratoCnab240HsbcHeaderArquivo); return true; }
            if (SeForTrailerDoArquivo(recordString)) { type = typeof(ExtratoCnab240HsbcTrailerArquivo); return true; }
            type = null;
            return false;
        }

        static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString)) { type1 = typeof(ExtratoCnab240HsbcHeaderLote); return true; }
            if (SeForLancamento(recordString)) { type1 = typeof(ExtratoCnab240HsbcSegmentoE); return true; }
            if (SeForTrailerDoLote(recordString)) { type1 = typeof(ExtratoCnab240HsbcTrailerLote); return true; }
            type1 = null;
            return false;
        }

        static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("39900000");
        static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("39999999");
        /// <summary>
        /// Index 7 holds the record type, after the 3-character bank and 4-character batch fields.
        /// A batch header needs "1" there, "E" at index 8 and "04" at 9 to 10. An entry needs "3"
        /// at 7 and "E" at 13, while a batch trailer needs only "5" at 7. For example, "3990001"
        /// followed by "3" and an "E" at index 13 selects ExtratoCnab240HsbcSegmentoE. A line
        /// starting with "399" but too short for these indexes makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("399") && recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        static bool SeForLancamento(string recordString) => recordString.StartsWith("399") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");
        static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("399") && recordString.Substring(7, 1).Equals("5");

        void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Only the first file header is used. When none is present, CnpjExtrato and Convenio
            // are null and the date, name and bank on ExtratoArquivo are left unchanged.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240HsbcHeaderArquivo))
                .Cast<ExtratoCnab240HsbcHeaderArquivo>()
                .FirstOrDefault();

            
            // Batch headers and trailers are parsed but not read here; only segment-E records
            // become transactions, in file order.
            var segmentos = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240HsbcSegmentoE))
                .Cast<ExtratoCnab240HsbcSegmentoE>();

            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // This reduces the stored name to its file-name part, dropping any directory path
                // already set.
                ExtratoArquivo.NomeArquivo = System.IO.Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            foreach (var lancamento in segmentos)
            {
                // DataContabil gets the same value as DataLancamento, since no separate accounting
                // date is taken from the segment.
                var dataContabil = lancamento.DataLancamento;
                var transacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo?.NumeroInscricao,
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
                    TipoLancamento = ObterTipoDeLancamento(lancamento),
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = "",
                    AgenciaOrigem = "",
                    ContaOrigem = "",
                };
                // Transactions are appended to the list already held by ExtratoArquivo, not to a
                // fresh list.
                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        /// <summary>
        /// This counts the leading digits and returns the trimmed text from there up to position
        /// 39. For example, "00123 REF X" padded to 39 has 5 leading digits, so Substring(5, 34) is
        /// trimmed to "REF X". The input must be at least 39 characters long, or Substring throws.
        /// </summary>
        string ObterComplemento(string numeroDocumento)
        {
            var documentoLimpo = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tamanho = 39 - documentoLimpo;
            var complemento = numeroDocumento.Substring(documentoLimpo, tamanho);
            return complemento?.Trim();
        }

        /// <summary>
        /// A blank type gives NaoInformado. Otherwise only an exact, case-sensitive "D" gives
        /// Debito, and any other value, such as "C" or "d", gives Credito.
        /// </summary>
        int ObterTipoDeLancamento(ExtratoCnab240HsbcSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) 
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        static string ObterConta(ExtratoCnab240HsbcSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        static string ObterAgencia(ExtratoCnab240HsbcSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }
        /// <summary>
        /// Fills ExtratoArquivo from the parsed records and returns that same inherited instance.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(
            object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
