/*
 * Reads a CNAB 240 statement file for bank 246 with a FileHelpers MultiRecordEngine and turns it
 * into the inherited ExtratoArquivo. The engine sends every line to RecordSelector, which picks
 * one of five record classes by checking fixed character positions. The conversion override then
 * takes the first file header and every segment E record, building one ExtratoTransacao per
 * segment. Agency, account, document complement, debit/credit type and origin bank data are each
 * derived from the segment's fields.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240
{
    public class ExtratoCnab240BancoAbcLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// The layout must be set here so the inherited members that rely on LayoutBancario see the
        /// bank 246 definitions.
        /// </summary>
        public ExtratoCnab240BancoAbcLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240BancoAbcLayout();
        }

        /// <summary>
        /// Registers every record class the selector can return. Adding a new record type means
        /// listing it here and teaching RecordSelector to recognise it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(
                RecordSelector,
                typeof(ExtratoCnab240BancoAbcHeaderArquivo),
                typeof(ExtratoCnab240BancoAbcHeaderLote),
                typeof(ExtratoCnab240BancoAbcSegmentoE),
                typeof(ExtratoCnab240BancoAbcTrailerLote),
                typeof(ExtratoCnab240BancoAbcTrailerArquivo)
                );
            return engine;
        }

        /// <summary>
        /// The file header and trailer are tested before the batch records. A line that matches no
        /// rule throws, which stops reading the whole file rather than skipping the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoAbcHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoAbcTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoAbcHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            { 
                type1 = typeof(ExtratoCnab240BancoAbcSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoAbcTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Zero-based index 3 to 7 covers the batch number and the record type. For example, a line
        /// starting "24600000" has "0000" + "0" there, which is the file header. A line shorter
        /// than 8 characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // "99999" is batch 9999 with record type 9, which is the file trailer.
            return recordString.Substring(3, 5).Equals("99999");
        }


        /// <summary>
        /// Index 7 is the record type "1", index 8 is the operation "E", and indexes 9 and 10 are
        /// the service "04". A batch header with another operation or service matches no rule, so
        /// RecordSelector throws.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }

        /// <summary>
        /// Index 7 "3" marks a detail record, and index 13 (column 14) holds the segment code. Only
        /// segment E is accepted, so any other segment causes an exception.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Filtering uses the exact runtime type, and only the first file header is used. Batch
        /// headers and trailers are parsed but ignored here. Transactions are appended to the
        /// shared list, so a second call with the same records adds them again.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            //Tratamento para Header
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BancoAbcHeaderArquivo)).Cast<ExtratoCnab240BancoAbcHeaderArquivo>().FirstOrDefault();
            //Lançamentos
            var listaDeLancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BancoAbcSegmentoE)).Cast<ExtratoCnab240BancoAbcSegmentoE>();
            // Without a file header, the file metadata stays unchanged and CnpjExtrato and
            // Convenio end up null on every transaction.
            if (header != null)
            {
                ExtratoArquivo.DataDoArquivo = header.DataGeracao;
                // Strips any directory, keeping only the file name and extension.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = header.Banco;
            }
            // Registro detalhe
            foreach (var lancamento in listaDeLancamentos)
            {
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                // When the accounting date converts to DateTime.MinValue, the posting date is used
                // instead, so DataContabil always holds a usable date.
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = header != null ? header.NumeroInscricao : null,
                    Convenio = header != null ? header.Convenio : null,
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
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Counts the leading digits n and returns the next 39 - n characters, trimmed. For
        /// example, "12345ABC" padded to 39 gives n = 5, takes 34 characters from index 5, and
        /// returns "ABC". A document shorter than 39 characters throws, and anything past 39 is
        /// dropped.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var numDoc = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tam = 39 - numDoc;
            var ret = numeroDocumento.Substring(numDoc, tam);
            return ret?.Trim();
        }

        private string ObterContaOrigem(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            // With complement type "01", the complement holds the bank at 0-2, the agency at 3-7
            // and the account at 8-19. Other types yield spaces of the same widths.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        private int ObterTipoDeLancamento(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            // A blank type becomes NaoInformado, and only an exact "D" becomes Debito. Any other
            // non-blank value, including a lowercase "d", counts as Credito.
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            // Leading zeros are removed: "000000012345" becomes "12345", and an all-zero account
            // becomes "".
            return lancamento.Conta.TrimStart('0');
        }

        private static string ObterAgencia(ExtratoCnab240BancoAbcSegmentoE lancamento)
        {
            // Unlike the account, the agency keeps its zero padding.
            return lancamento.Agencia;
        }

        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            // Returns the same inherited ExtratoArquivo instance that PreencheListaDeExtrato
            // filled, not a copy.
            return ExtratoArquivo;
        }
    }
}
