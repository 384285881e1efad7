/*
 * Reads a Banco do Brasil DEB558/DEB668 fixed-width statement into the inherited ExtratoArquivo. A
 * FileHelpers MultiRecordEngine asks RecordSelector for the type of each line. The selector tries
 * the header and trailer tests, then the three detail tests, and throws on any other line.
 * ConvertaListaDeRegistrosEmExtratoArquivo receives the parsed records. It copies header and
 * SaldoAnterior data onto ExtratoArquivo and appends one ExtratoTransacao per posting record,
 * classified through the category table of the layout set in the constructor.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668
{
    using FileHelpers;
    using Conversores;
    using Registros;
    using Infra.Tipos.Extensoes;

    using System;
    using System.Collections;
    using System.Linq;
    using System.IO;

    public class ExtratoConsolidadoBancoDoBrasilLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoConsolidadoBancoDoBrasilLeitorDeArquivo()
        {
            // Must be set here because PreencheListaDeExtrato casts LayoutBancario to
            // ILayoutDeExtrato to get the debit/credit table.
            LayoutBancario = new ExtratoDeb558Deb668BancoDoBrasilLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return is registered here, so the engine can build
            // each line the selector recognises.
            return new MultiRecordEngine(RecordSelector, typeof(ExtratoDeb558Deb668HeaderArquivo), typeof(ExtratoDeb558Deb668RegistroSaldoAnterior), typeof(ExtratoDeb558Deb668RegistroLancamento), typeof(ExtratoDeb558Deb668RegistroSaldoAtual), typeof(ExtratoDeb558Deb668TrailerArquivo));
        }
        /// <summary>
        /// The engine calls this once per line. The tests require a first character of "0", "9" or
        /// "1", so at most one group can match and their order never changes the result. A line
        /// matching none throws, which stops the whole read instead of skipping that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoDeb558Deb668HeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoDeb558Deb668TrailerArquivo);
                return true;
            }
            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSaldoAnterior(recordString))
            {
                type1 = typeof(ExtratoDeb558Deb668RegistroSaldoAnterior);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoDeb558Deb668RegistroLancamento);
                return true;
            }

            if (SeForSaldoAtual(recordString))
            {
                type1 = typeof(ExtratoDeb558Deb668RegistroSaldoAtual);
                return true;
            }
            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Offsets are zero-based. A header starts with "0", has "04" at offset 9
        /// (IdentificadorServico), and has "001" in either CodigoCompeBb (offset 191) or
        /// CodigoDoBanco (offset 76). The offset-191 test runs first, so such a line must be at
        /// least 194 characters long or Substring throws.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0") && recordString.Substring(9, 2).Equals("04") &&
                                                                         (recordString.Substring(191, 3).Equals("001") ||
                                                                             recordString.Substring(76, 3).Equals("001"));

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9") &&
                                                                          recordString.Substring(189, 2).Equals("04");

        /// <summary>
        /// The three detail tests share record code "1" and "04" at offset 189 (TipoServico). They
        /// differ only at offset 41: "0" selects RegistroSaldoAnterior, "1" RegistroLancamento and
        /// "2" RegistroSaldoAtual.
        /// </summary>
        private static bool SeForSaldoAnterior(string recordString) => recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("0") &&
                                                                       recordString.Substring(189, 2).Equals("04");

        private static bool SeForLancamento(string recordString) => recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("1") && 
                                                                    recordString.Substring(189, 2).Equals("04");

        private static bool SeForSaldoAtual(string recordString) => recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("2") &&
                                                                    recordString.Substring(189, 2).Equals("04");

        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var listaDeExtrato = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoDeb558Deb668RegistroLancamento))
                .Cast<ExtratoDeb558Deb668RegistroLancamento>();
            // If several headers or SaldoAnterior records appear, only the first of each is used;
            // with none, the matching ExtratoArquivo fields are left untouched.
            var extratoHeaderArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoDeb558Deb668HeaderArquivo))
                .Cast<ExtratoDeb558Deb668HeaderArquivo>()
                .FirstOrDefault();
            var extratoRegistroSaldoAnterior = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoDeb558Deb668RegistroSaldoAnterior))
                .Cast<ExtratoDeb558Deb668RegistroSaldoAnterior>()
                .FirstOrDefault();

            if (extratoHeaderArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = extratoHeaderArquivo.DataGravacao;
                // Keeps only the file name of the value already held, so a full path loses its
                // directories; this runs only when a header was parsed.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = extratoHeaderArquivo.CodigoDoBanco;
            }

            if (extratoRegistroSaldoAnterior != null)
            {
                ExtratoArquivo.SaldoInicial = extratoRegistroSaldoAnterior.SaldoAnterior;
            }

            var situacaoCategorias = ((ILayoutDeExtrato)LayoutBancario).ObterSituacaoDasCategorias();
            foreach (var lancamento in listaDeExtrato)
            {
                var dataContabil = lancamento.DataBalancete.ConverteStringParaData("ddMMyy");
                // When converting DataBalancete yields DateTime.MinValue, the posting date stands
                // in as the accounting date.
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                // FirstOrDefault returns a default pair for a missing category, so an unknown code
                // such as "116" gives 0, while "101" gives the Debito value and "201" the Credito
                // value.
                var tipoLancamento = Convert.ToInt32(situacaoCategorias.FirstOrDefault(x => x.Key == lancamento.CategoriaLancamento).Value);
                // A null, empty or all-zero CodigoCompeBb falls back to the header's bank code, or
                // to null with no header; e.g. "000" trims to "" and falls back, while "001" is
                // kept as read.
                var banco = string.IsNullOrEmpty(lancamento.CodigoCompeBb?.TrimStart('0')) ? extratoHeaderArquivo?.CodigoDoBanco : lancamento.CodigoCompeBb;

                var extrato = new ExtratoTransacao
                {
                    CnpjExtrato = extratoHeaderArquivo != null ? extratoHeaderArquivo.CnpjExtrato : null,
                    Convenio = extratoHeaderArquivo != null ? extratoHeaderArquivo.CodigoConvenio : null,
                    DataContabil = dataContabil,
                    DataLancamento = lancamento.DataLancamento,
                    Banco = banco,
                    Agencia = lancamento.PrefixoAgencia,
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.Inscricao,
                    Documento = lancamento.NumeroDocumento.SomenteNumeros(),
                    NumeroLancamento = lancamento.NumeroLancamento,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = (lancamento.LiteralCodigoNumerico + lancamento.CodigoSubHistorico).Trim(),
                    Ocorrencia = lancamento.LiteralCodigoNumerico,
                    TipoLancamento = tipoLancamento,
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = lancamento.CodigoCompeBancoOrigem,
                    AgenciaOrigem = lancamento.PrefixoAgenciaOrigem,
                    ContaOrigem = lancamento.Brancos1
                };

                ExtratoArquivo.ListaExtratoTransacao.Add(extrato);
            }
        }

        /// <summary>
        /// Returns the account number without DigitoDaContaDoCliente.
        /// </summary>
        private static string ObterConta(ExtratoDeb558Deb668RegistroLancamento lancamento)
        {
            return lancamento.ContaDoCliente;
        }
        

        /// <summary>
        /// Fills the inherited ExtratoArquivo in place and returns that same instance; transactions
        /// are appended to its existing list.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
