/*
 * Reads a bank statement file whose lines begin with bank code 741 and turns it into an
 * ExtratoArquivo holding ExtratoTransacao entries. CrieEngineDeGeracaoDoArquivo supplies a
 * FileHelpers MultiRecordEngine that calls RecordSelector on every line. RecordSelector picks one
 * of five record classes by the line's prefix and by characters at fixed positions, and throws on
 * a line that fits none. ConvertaListaDeRegistrosEmExtratoArquivo then takes the parsed objects.
 * The first file header provides the file-level data, and each segment E record becomes one
 * transaction, with the document number and the transfer origin cut out of fixed slices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.RibeiraoPreto.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.RibeiraoPreto.Cnab240
{
    /// <summary>
    /// The ExtratoArquivo member written to below is not created in this class: this reader only
    /// sets its fields and appends to its ListaExtratoTransacao.
    /// </summary>
    public class ExtratoCnab240RibeiraoPretoLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240RibeiraoPretoLeitorDeArquivo()
        {
            // Sets the inherited LayoutBancario to this bank's CNAB 240 layout.
            LayoutBancario = new ExtratoCnab240RibeiraoPretoLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine can only yield these five types, so RecordSelector must return one of
            // them for every line. PreencheListaDeExtrato reads only the file header and segment E
            // objects.
            var recordTypes = new[]
                              {
                                  typeof(ExtratoCnab240RibeiraoPretoHeaderArquivo),
                                  typeof(ExtratoCnab240RibeiraoPretoHeaderLote),
                                  typeof(ExtratoCnab240RibeiraoPretoSegmentoE),
                                  typeof(ExtratoCnab240RibeiraoPretoTrailerLote),
                                  typeof(ExtratoCnab240RibeiraoPretoTrailerArquivo)
                              };

            return new MultiRecordEngine(RecordSelector, recordTypes);
        }

        /// <summary>
        /// Called by the engine once per line, and the first check that matches wins. Example: a
        /// line beginning 74100011E04 has '1' at index 7, 'E' at index 8 and '04' at indexes 9-10,
        /// so it fails both file-level checks and becomes a batch header. A line that matches
        /// nothing, including any line not starting with 741, throws instead of being skipped.
        /// </summary>
        private System.Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type)) return type;
            if (ValidaDetalhes(recordString, out type)) return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// Returns false with a null type, so RecordSelector falls through to ValidaDetalhes.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240RibeiraoPretoHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240RibeiraoPretoTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// A batch header is accepted only with record type 1, operation E and service 04. Batch
        /// headers with other values match nothing here and make RecordSelector throw.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240RibeiraoPretoHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240RibeiraoPretoSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240RibeiraoPretoTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Throws on every call, so records reach this reader only through the engine built in
        /// CrieEngineDeGeracaoDoArquivo.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The prefix is bank 741, batch 0000 and record type 0.
            return recordString.StartsWith("74100000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The prefix is bank 741, batch 9999 and record type 9.
            return recordString.StartsWith("74199999");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Indexes follow HeaderLote: 7 is TipoRegistro, 8 is TipoOperacao and 9-10 are
            // TipoServico. A line starting with 741 but shorter than 11 characters makes Substring
            // throw ArgumentOutOfRangeException before the layout message is reached.
            return recordString.StartsWith("741") && recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // Index 7 is TipoRegistro and index 13 is Segmento in SegmentoE, so detail lines of
            // any segment other than E fall through to the throw.
            return recordString.StartsWith("741") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Any line with bank 741 and record type 5 counts, and no further positions are
            // checked.
            return recordString.StartsWith("741") && recordString.Substring(7, 1).Equals("5");
        }

        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Types are compared exactly, and only the first file header is used. Without one, the
            // file-level fields stay unset and every transaction gets a null CnpjExtrato and
            // Convenio.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240RibeiraoPretoHeaderArquivo)).Cast<ExtratoCnab240RibeiraoPretoHeaderArquivo>().FirstOrDefault();
            // Filtered lazily and enumerated once by the loop below, in file order.
            IEnumerable<ExtratoCnab240RibeiraoPretoSegmentoE> lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240RibeiraoPretoSegmentoE)).Cast<ExtratoCnab240RibeiraoPretoSegmentoE>();

            if (headerDoArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name of the value already held, for example dir/extrato.ret
                // becomes extrato.ret.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerDoArquivo.Banco;
            }

            foreach (var lancamento in lancamentos)
            {
                // SegmentoE keeps DataContabil as raw text. When the conversion yields
                // DateTime.MinValue, the next line falls back to the posting date.
                DateTime dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                // Historico and Ocorrencia both take DescricaoHistorico. Documento and
                // ComplementoDocumento are both derived from NumeroDocumento, through
                // SomenteNumeros and ObterComplemento.
                var linhaExtrato = new ExtratoTransacao
                                   {
                                       CnpjExtrato = headerDoArquivo != null ? headerDoArquivo.NumeroInscricao : null,
                                       Convenio = headerDoArquivo != null ? headerDoArquivo.Convenio : null,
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

                ExtratoArquivo.ListaExtratoTransacao.Add(linhaExtrato);
            }
        }

        /// <summary>
        /// Splits the 39-character NumeroDocumento into its leading digits and the text after them.
        /// The 39 must match the field width in SegmentoE. For example, "123ABC" padded to 39 gives
        /// 3 digits, so 36 characters are taken from index 3 and trimmed to "ABC". Only the leading
        /// digits are counted, so digits further along stay in the complement.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            int tamanhoDoNumeroSomentes = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            int removidosComNumero = 39 - tamanhoDoNumeroSomentes;
            string complemento = numeroDocumento.Substring(tamanhoDoNumeroSomentes, removidosComNumero);
            return complemento?.Trim();
        }

        #region Obter dados de transferencia

        /// <summary>
        /// With TipoComplemento 01, the 20-character Complemento holds the bank at 0-2, the agency
        /// at 3-7 and the account at 8-19, which is exactly 3+5+12 characters. For example,
        /// 12300045000000678901 gives bank 123, agency 00045 and account 000000678901. Any other
        /// type gives spaces of the same width, never null.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        /// <summary>
        /// Uses the same TipoComplemento rule as ObterContaOrigem and returns five characters.
        /// </summary>
        private string ObterAgenciaOrigem(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        #endregion

        #region Obter dados de lançamento

        /// <summary>
        /// A blank or whitespace-only value gives NaoInformado, exactly "D" gives Debito, and any
        /// other character, such as "C" or "X", gives Credito. The enum is returned as an int
        /// through To.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Returns the parsed field unchanged.
        /// </summary>
        private static string ObterConta(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240RibeiraoPretoSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        #endregion

        /// <summary>
        /// Fills the same ExtratoArquivo member it returns, rather than building a new one.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
