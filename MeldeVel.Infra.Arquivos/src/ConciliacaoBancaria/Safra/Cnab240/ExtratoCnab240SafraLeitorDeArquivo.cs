/*
 * Reads a CNAB 240 bank statement into an ExtratoArquivo. The constructor attaches the matching
 * layout description. CrieEngineDeGeracaoDoArquivo builds a FileHelpers MultiRecordEngine whose
 * selector picks one of five record classes for each line from fixed character positions.
 * ConvertaListaDeRegistrosEmExtratoArquivo takes the parsed objects and turns every segment E
 * record into an ExtratoTransacao. File-header values are copied onto the file and onto each
 * transaction, while origin bank, agency and account come from the segment's complement field only
 * when its type is "01".
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240
{
    public class ExtratoCnab240SafraLeitorDeArquivo:ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Sets the inherited LayoutBancario to the layout that describes this format's codes and
        /// categories.
        /// </summary>
        public ExtratoCnab240SafraLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240SafraLayout();
        }
        /// <summary>
        /// The engine calls RecordSelector for every line, and each Type the selector can return is
        /// registered here; MultiRecordEngine parses only records of the types it was given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
            typeof(ExtratoCnab240SafraHeaderArquivo),
            typeof(ExtratoCnab240SafraHeaderLote),
            typeof(ExtratoCnab240SafraSegmentoE),
            typeof(ExtratoCnab240SafraTrailerLote),
            typeof(ExtratoCnab240SafraTrailerArquivo)
        );

        /// <summary>
        /// Tries the file header and trailer tests first, then the lot header, segment E and lot
        /// trailer tests. A line that matches none of them aborts the whole read with a plain
        /// Exception.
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
                type = typeof(ExtratoCnab240SafraHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240SafraTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240SafraHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240SafraSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240SafraTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Bank code, lot "0000" and record type "0" form the eight-character prefix of a file
        /// header, matching the first three fields of ExtratoCnab240SafraHeaderArquivo (3 + 4 + 1
        /// characters).
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("42200000");
        }
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("42299999");
        }
        /// <summary>
        /// Indexes are zero-based: the record type is the eighth character (index 7), followed by
        /// "E" at index 8 and "04" at indexes 9 and 10. Because &amp;&amp; short-circuits, a line
        /// is indexed only as far as the first failing test. A line that starts with "422" but is
        /// too short for an index being read makes Substring throw ArgumentOutOfRangeException
        /// instead of the selector's own exception.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }
        /// <summary>
        /// Record type "3" at index 7 and segment letter "E" at index 13. For "4220001300001E..."
        /// index 7 is '3' and index 13 is 'E', so the line maps to ExtratoCnab240SafraSegmentoE.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("422") && recordString.Substring(7,1).Equals("3") && recordString.Substring(13,1).Equals("E");
        }
        private static bool SeForTrailerDoLote(string recordString)
        {
            // Only record type "5" is tested here; there is no segment letter check.
            return recordString.StartsWith("422") && recordString.Substring(7,1).Equals("5");
        }

        /// <summary>
        /// Filters by exact runtime type, so an instance of a subclass would not match. Only the
        /// first file header is used; with none, the file-level fields are left untouched and the
        /// header values on each transaction become null through ?.. Each segment E record appends
        /// one transaction to ExtratoArquivo.ListaExtratoTransacao, so the list grows rather than
        /// being replaced.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headersDoArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240SafraHeaderArquivo)).Cast<ExtratoCnab240SafraHeaderArquivo>();
            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240SafraSegmentoE)).Cast<ExtratoCnab240SafraSegmentoE>();
            var headerArquivo = headersDoArquivo.FirstOrDefault();
            if (headerArquivo != null)
            {
                this.ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao.ConverteStringParaData();
                // Strips any directory part, so "dir\ret.txt" becomes "ret.txt"; this runs only
                // when a file header exists.
                this.ExtratoArquivo.NomeArquivo = Path.GetFileName(this.ExtratoArquivo.NomeArquivo);
                this.ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            foreach (var lancamento in lancamentos)
            {
                var dtContabil = lancamento.DataContabil.ConverteStringParaData();
                var dtLiquidacao = lancamento.DataLancamento.ConverteStringParaData();
                // When the accounting date converts to DateTime.MinValue, the entry date is used
                // in its place.
                dtContabil = dtContabil == DateTime.MinValue ? dtLiquidacao : dtContabil;
                // Historico and Ocorrencia both receive DescricaoHistorico. TipoOcorrencia carries
                // the category code that the layout's two tables map to a label and a side.
                var lancamentoDeExtrato = new ExtratoTransacao
                                          {
                                              CnpjExtrato =  headerArquivo?.NumeroInscricao,
                                              Convenio = headerArquivo?.Convenio,
                                              DataLancamento = dtLiquidacao,
                                              DataContabil = dtContabil,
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
                                              TipoLancamento =  ObterTipoDeLancamento(lancamento),
                                              ValorLancamento = lancamento.ValorLancamento,
                                              BancoOrigem = ObterBancoOrigem(lancamento),
                                              AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                                              ContaOrigem =ObterContaOrigem(lancamento)
                                          };
                this.ExtratoArquivo.ListaExtratoTransacao.Add(lancamentoDeExtrato);
            }
        }

        /// <summary>
        /// The document field is read as a leading run of digits followed by a complement. The
        /// literal 39 assumes the field is 39 characters long. For "12345ABC" padded to 39, the
        /// digit count is 5, so Substring(5, 34) gives the complement, which is then trimmed to
        /// "ABC". Only the leading digits are counted, so digits further along stay in the
        /// complement.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var tamanhoDoCampo = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tamanhoProximoCampo = 39 - tamanhoDoCampo;
            var complemento = numeroDocumento.Substring(tamanhoDoCampo, tamanhoProximoCampo);
            return complemento?.Trim();

        }

        /// <summary>
        /// With TipoComplemento "01" the complement is read as bank (indexes 0-2), agency (3-7) and
        /// account (8-19). For example "00101234000000056789" gives bank "001", agency "01234" and
        /// account "000000056789". Any other type yields spaces of the same width, 12 here.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240SafraSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01")
                       ? lancamento.Complemento.Substring(8, 12)
                       : "".PadLeft(12);
        }

        /// <summary>
        /// Same "01" rule as ObterContaOrigem, taking the five characters at indexes 3-7, or else
        /// five spaces.
        /// </summary>
        private string ObterAgenciaOrigem(ExtratoCnab240SafraSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01")
                       ? lancamento.Complemento.Substring(3, 5)
                       :"".PadLeft(5);
        }

        /// <summary>
        /// Same "01" rule, taking the first three characters, or else three spaces.
        /// </summary>
        private string ObterBancoOrigem(ExtratoCnab240SafraSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01")
                       ? lancamento.Complemento.Substring(0, 3):"".PadLeft(3);
        }

        /// <summary>
        /// A blank or whitespace-only TipoLancamento gives NaoInformado, exactly "D" gives Debito,
        /// and any other value, such as "C", gives Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240SafraSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240SafraSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240SafraSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills the inherited ExtratoArquivo from the parsed records and returns that same
        /// instance rather than a new one.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return this.ExtratoArquivo;
        }
    }

 
}
