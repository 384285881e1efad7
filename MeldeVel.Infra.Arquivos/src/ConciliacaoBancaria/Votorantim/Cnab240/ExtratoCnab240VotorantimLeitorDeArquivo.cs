/*
 * Reads a CNAB 240 bank statement with a FileHelpers MultiRecordEngine and turns its entries into
 * the inherited ExtratoArquivo. Each text line goes to RecordSelector, which picks a record class
 * from fixed character positions; an unrecognized line stops the read with an exception. The
 * parsed records then come back through ConvertaListaDeRegistrosEmExtratoArquivo. There, the file
 * header fills the statement's date, name and bank, and every segment E record becomes one
 * ExtratoTransacao. The transaction's origin bank, agency and account are sliced out of the
 * 20-character complement field.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Votorantim.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Votorantim.Cnab240
{
    public class ExtratoCnab240VotorantimLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240VotorantimLeitorDeArquivo()
        {
            // Sets the inherited bank layout to this bank's CNAB 240 statement layout.
            LayoutBancario = new ExtratoCnab240VotorantimLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return must be registered here, or the engine cannot
            // build that record.
            return new MultiRecordEngine(RecordSelector,
                typeof(ExtratoCnab240VotorantimHeaderArquivo),
                typeof(ExtratoCnab240VotorantimHeaderLote),
                typeof(ExtratoCnab240VotorantimSegmentoE),
                typeof(ExtratoCnab240VotorantimTrailerLote),
                typeof(ExtratoCnab240VotorantimTrailerArquivo)
            );
        }

        /// <summary>
        /// File header and trailer are tried before the batch and detail checks. Any line matching
        /// neither group throws, so one stray line fails the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240VotorantimHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240VotorantimTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240VotorantimHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240VotorantimSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240VotorantimTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Positions 0-2 hold the Banco field, 3-6 the batch number and 7 the record type, so
            // this needs batch 0000 and record type 0.
            return recordString.StartsWith("65500000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Same layout as the header check, but with batch 9999 and record type 9.
            return recordString.StartsWith("65599999");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Index 7 is the record type, index 8 the operation type and indexes 9-10 the service
            // type, as laid out in ExtratoCnab240VotorantimHeaderLote.
            return recordString.StartsWith("655")
                && recordString.Substring(7, 1).Equals("1")
                && recordString.Substring(8, 1).Equals("E")
                && recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // Index 13 is the segment code: 3 + 4 + 1 + 5 characters for bank, batch, type and
            // sequence number come before it.
            return recordString.StartsWith("655")
                && recordString.Substring(7, 1).Equals("3")
                && recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Matches any line with bank prefix 655 and record type 5, with no further checks.
            return recordString.StartsWith("655")
                && recordString.Substring(7, 1).Equals("5");
        }

        private void PreencheListaDeExtrato(Object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Recebe informações do header do arquivo (registro do tipo 0)
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240VotorantimHeaderArquivo))
                .Cast<ExtratoCnab240VotorantimHeaderArquivo>()
                .FirstOrDefault();

            // Recebe as informações dos registros do tipo 3, segmento E
            var lancamentos = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240VotorantimSegmentoE))
                .Cast<ExtratoCnab240VotorantimSegmentoE>();

            // Se contiver header de arquivo preenche cabeçalho extrato
            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file name part of the existing value and drops any directory.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            // Percorre os lançamentos
            foreach (var lancamento in lancamentos)
            {
                // When the accounting date string converts to DateTime.MinValue, the entry date is
                // used in its place.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;

                // If the file has no header record, CnpjExtrato and Convenio stay null through the
                // null-conditional access.
                var extratoTransacao = new ExtratoTransacao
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
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };

                // Transactions are appended to the inherited list, one per segment E record, in
                // file order.
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// The document field is 39 characters; the leading digit run is the document and the rest
        /// is the complement. For "123ABC" padded to 39, the document is "123" and the complement
        /// is "ABC" after trimming. Digits later in the field stay in the complement.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var encontreTamanhoDoVerdadeiroDoc = numeroDocumento.TakeWhile(char.IsDigit).Count();
            // The length is computed as if the field always has its full 39 characters. For an
            // all-digit document the count is 39, so Substring(39, 0) gives an empty complement.
            var tamCampo = 39 - encontreTamanhoDoVerdadeiroDoc;
            var complemento = numeroDocumento.Substring(encontreTamanhoDoVerdadeiroDoc, tamCampo);
            return complemento?.Trim();
        }

        private string ObterContaOrigem(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            // With complement type "01", characters 8-19 of the 20-character complement are the
            // origin account. Otherwise the result is 12 spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            // With type "01", characters 3-7 are the origin agency. For a complement
            // "34100123000000456789", that gives "00123".
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            // With type "01", the first three characters are the origin bank, "341" in the same
            // example. Any other type gives three spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        private int ObterTipoDeLancamento(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            // A blank indicator maps to NaoInformado. Only "D" maps to Debito, and any other
            // non-blank value, "C" included, maps to Credito.
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return lancamento.TipoLancamento.Equals("D")
                ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>()
                : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240VotorantimSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(Object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // The transactions are added to the same ExtratoArquivo instance that is returned
            // here.
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
