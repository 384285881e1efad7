/*
 * Reads a CNAB 240 bank statement whose lines start with bank code 653 and turns its segment E
 * entries into transactions. The inherited reader asks this class for a FileHelpers
 * MultiRecordEngine. That engine's selector callback sorts each line by its fixed prefix into one
 * of five record types, and the parsed records then go to
 * ConvertaListaDeRegistrosEmExtratoArquivo. That method copies the file header's date, bank and
 * file name into the inherited ExtratoArquivo. It also appends one ExtratoTransacao per segment E
 * record, using the header's registration number as the CNPJ. Batch headers and trailers are
 * recognised, but their data is not read here.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Indusval.Cnab240
{
    public class ExtratoCnab240IndusvalLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240IndusvalLeitorDeArquivo()
        {
            this.LayoutBancario = new ExtratoCnab240IndusvalLayout();
        }

        /// <summary>
        /// The selector can only return these five types, so this list and the checks in
        /// RecordSelector must stay in step: a type chosen there but not registered here cannot be
        /// parsed by the engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                            new RecordTypeSelector(this.RecordSelector), typeof(ExtratoCnab240IndusvalHeaderArquivo), typeof(ExtratoCnab240IndusvalHeaderLote),
                            typeof(ExtratoCnab240IndusvalSegmentoE), typeof(ExtratoCnab240IndusvalTrailerLote), typeof(ExtratoCnab240IndusvalTrailerArquivo)
                            );

        }

        /// <summary>
        /// File header and trailer are tested before the batch-level checks. A line matching no
        /// check raises an Exception instead of returning null, which FileHelpers would treat as a
        /// line to skip.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type headersTrailers))
                return headersTrailers;
            if (ValidaDetalhes(recordString, out Type detalhes))
                return detalhes;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240IndusvalHeaderArquivo);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240IndusvalTrailerArquivo);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240IndusvalHeaderLote);
                return true;
            }
            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240IndusvalSegmentoE);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240IndusvalTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        // Header       65300000...
        // Trailer      65399999...
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("65300000");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("65399999");
        /// <summary>
        /// Indexes are zero-based: index 7 is the record type, index 8 the operation and indexes
        /// 9–10 the service. A batch header therefore reads 653, a four-character batch number,
        /// then 1E04, e.g. 65300011E04.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
            => recordString.StartsWith("653") &&
               recordString.Substring(7, 1).Equals("1") &&
               recordString.Substring(8, 1).Equals("E") &&
               recordString.Substring(9, 2).Equals("04");
        /// <summary>
        /// Record type 3 at index 7 and segment letter E at index 13 mark an entry; indexes 8 to 12
        /// are not checked. For example, 6530001300001E matches, while a type 3 line of another
        /// segment matches nothing.
        /// </summary>
        private static bool SeForLancamento(string recordString)
            => recordString.StartsWith("653") &&
               recordString.Substring(7, 1).Equals("3") &&
               recordString.Substring(13, 1).Equals("E");

        /// <summary>
        /// Only the record type is checked here, so any 653 line with 5 at index 7 that got past
        /// the earlier checks is taken as a batch trailer.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
            => recordString.StartsWith("653") &&
               recordString.Substring(7, 1).Equals("5");

        /// <summary>
        /// Records are chosen by exact runtime type, so only the first file header and the segment
        /// E entries are used; batch headers and trailers are ignored.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(
                            c => c.GetType() == typeof(ExtratoCnab240IndusvalHeaderArquivo))
                            .Cast<ExtratoCnab240IndusvalHeaderArquivo>().FirstOrDefault();
            var registrosDetalheDoArquivo = (from r in listaDeRegistrosDoArquivoDeExtrato
                                             where r.GetType() == typeof(ExtratoCnab240IndusvalSegmentoE)
                                             select (ExtratoCnab240IndusvalSegmentoE)r).ToList();
            // Without a file header, the file-level fields keep their current values and every
            // transaction gets a null CnpjExtrato.
            if (header != null)
            {
                this.ExtratoArquivo.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name of what is already stored, so a stored path such as
                // extratos/x.ret becomes x.ret.
                this.ExtratoArquivo.NomeArquivo = Path.GetFileName(this.ExtratoArquivo.NomeArquivo);
                this.ExtratoArquivo.Banco = header.Banco;
            }

            foreach (var lancamento in registrosDetalheDoArquivo)
            {
                var dataContabil = lancamento.DataContabil;
                // An accounting date left at DateTime.MinValue falls back to the entry date.
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = header?.NumeroInscricao,
                    DataLancamento = lancamento.DataLancamento,
                    DataContabil = dataContabil,
                    Banco = lancamento.Banco,
                    Agencia = ObterAgencia(lancamento),
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.NumeroDeInscricao,
                    Documento = lancamento.NumeroDocumento.SomenteNumeros(),
                    ComplementoDocumento = ObterComplemento(lancamento.NumeroDocumento),
                    NumeroLancamento = lancamento.CodigoLancamento,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = lancamento.HistoricoLancamento,
                    Ocorrencia = lancamento.HistoricoLancamento,
                    TipoLancamento = ObterTipoDeLancamento(lancamento),
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };
                this.ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Origin data is cut from Complemento only when TipoLancamento is exactly 01. Indexes 0–2
        /// hold the bank, 3–7 the agency and 8–18 the account, so Complemento then needs at least
        /// 19 characters. Other types get blanks: twelve spaces here, five for the agency and three
        /// for the bank.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            return lancamento.TipoLancamento.Equals("01") ? lancamento.Complemento.Substring(8, 11) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            return lancamento.TipoLancamento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            return lancamento.TipoLancamento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// Returns the text between the leading digits and index 6, trimmed. For 123AB 7890, three
        /// digits give Substring(3, 3) = "AB " and the result AB. Exactly six leading digits give
        /// an empty string. The input must be at least six characters long and start with no more
        /// than six digits.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var countDigits = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var countNegative = 6 - countDigits;
            var substring = numeroDocumento.Substring(countDigits, countNegative);
            return substring?.Trim();
        }

        /// <summary>
        /// A blank or whitespace type gives NaoInformado, exactly D gives Debito, and any other
        /// value, including C or 01, gives Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            return lancamento.Conta;

        }

        private static string ObterAgencia(ExtratoCnab240IndusvalSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }


        /// <summary>
        /// Fills the inherited ExtratoArquivo from the parsed records and returns that same
        /// instance rather than a new one.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(
                                                            object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return this.ExtratoArquivo;
        }
    }
}
