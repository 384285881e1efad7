/*
 * Reads a CCB Brasil CNAB 200 bank statement with a FileHelpers MultiRecordEngine and turns its
 * entries into ExtratoTransacao items. The engine calls RecordSelector for each line. It checks
 * for header and trailer first, then for the three detail kinds told apart by the character at
 * offset 41, and throws when none matches. ConvertaListaDeRegistrosEmExtratoArquivo then takes the
 * parsed objects and copies header data onto the inherited ExtratoArquivo. It appends one
 * transaction per entry record, using the category map from the layout set in the constructor.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200
{
    public class ExtratoCnab200CcbBrasilLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab200CcbBrasilLeitorDeArquivo()
        {
            // PreencheListaDeExtrato casts this to ILayoutDeExtrato to get the category map, so
            // the layout assigned here must implement that interface.
            LayoutBancario = new ExtratoCnab200CcbBrasilLayout();
        }

        /// <summary>
        /// Each of the five record classes adds up to 200 characters, and the selector decides
        /// which one a line is parsed into.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(ExtratoCnab200CcbBrasilHeaderArquivo),
                typeof(ExtratoCnab200CcbBrasilSaldoInicial),
                typeof(ExtratoCnab200CcbBrasilLancamento),
                typeof(ExtratoCnab200CcbBrasilSaldoFinal),
                typeof(ExtratoCnab200CcbBrasilTrailerArquivo));

        /// <summary>
        /// An empty line, or one matching no rule, reaches the throw, so the whole read fails
        /// instead of skipping the line. A line whose first character matches but is shorter than
        /// 194 characters makes Substring throw ArgumentOutOfRangeException instead.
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
                type = typeof(ExtratoCnab200CcbBrasilHeaderArquivo);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab200CcbBrasilTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSaldoInicial(recordString))
            {
                type1 = typeof(ExtratoCnab200CcbBrasilSaldoInicial);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab200CcbBrasilLancamento);
                return true;
            }

            if (SeForSaldoAtual(recordString))
            {
                type1 = typeof(ExtratoCnab200CcbBrasilSaldoFinal);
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
        /// Header: '0' in column 0, service type "04" at offsets 9–10 (TipoDeServico) and bank
        /// "320" at 191–193 (CodigoDoBanco2), as the header record's field widths place them.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0")
            && recordString.Substring(9, 2).Equals("04")
            && recordString.Substring(191, 3).Equals("320");

        /// <summary>
        /// Trailer: '9' first, then "04" and "320" at offsets 189–193, the CodigoDoServico and
        /// CodigoBanco fields of the trailer record.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9")
            && recordString.Substring(189, 2).Equals("04")
            && recordString.Substring(191, 3).Equals("320");

        /// <summary>
        /// All detail lines start with '1'. Offset 41 is TipoDeRegistro, where 0 selects the
        /// opening balance, 1 an entry and 2 the closing balance, each also checked for "04" and
        /// "320" at 189–193.
        /// </summary>
        private static bool SeForSaldoInicial(string recordString) => recordString.StartsWith("1")
            && recordString.Substring(41, 1).Equals("0")
            && recordString.Substring(189, 2).Equals("04")
            && recordString.Substring(191, 3).Equals("320");

        private static bool SeForLancamento(string recordString) => recordString.StartsWith("1")
            && recordString.Substring(41, 1).Equals("1")
            && recordString.Substring(189, 2).Equals("04")
            && recordString.Substring(191, 3).Equals("320");

        private static bool SeForSaldoAtual(string recordString) => recordString.StartsWith("1")
            && recordString.Substring(41, 1).Equals("2")
            && recordString.Substring(189, 2).Equals("04")
            && recordString.Substring(191, 3).Equals("320");

        /// <summary>
        /// Only ExtratoCnab200CcbBrasilLancamento records become transactions, and balance and
        /// trailer records are parsed but not read here. Matching uses GetType equality, so
        /// subclasses of a record type would not be picked up.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var listaDeRegistros = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab200CcbBrasilLancamento)).Cast<ExtratoCnab200CcbBrasilLancamento>();

            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab200CcbBrasilHeaderArquivo))
                .Cast<ExtratoCnab200CcbBrasilHeaderArquivo>().FirstOrDefault();

            // With no header, the file date, name and bank on ExtratoArquivo are left as they
            // were.
            if (header != null)
            {
                ExtratoArquivo.DataDoArquivo = header.DataGravacao.ConverteStringParaData("ddMMyy");
                // Keeps only the name part, so a stored path ending in \entrada\extrato.ret
                // becomes extrato.ret.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = header.CodigoDoBanco;
            }

            // The keys are 000, 100 and 200. The indexer below throws KeyNotFoundException for any
            // other CategoriaLancamento text, which stops the whole conversion.
            var situacaoDasCategorias = ((ILayoutDeExtrato)LayoutBancario).ObterSituacaoDasCategorias();

            foreach (var lancamento in listaDeRegistros)
            {
                // The posting date fills both DataLancamento and DataContabil, each parsed from
                // six digits with the ddMMyy pattern. Historico joins the 25-column literal and
                // the 5-column complement and trims only the ends of the joined text.
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = lancamento.CpfCnpj,
                    Convenio = string.Empty,
                    DataLancamento = lancamento.DataLancamento.ConverteStringParaData("ddMMyy"),
                    DataContabil = lancamento.DataLancamento.ConverteStringParaData("ddMMyy"),
                    Banco = lancamento.CodigoBanco,
                    Agencia = lancamento.PrefixoAgencia,
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.CpfCnpj,
                    Documento = lancamento.NumeroDoDocumento.SomenteNumeros(),
                    NumeroLancamento = lancamento.CodHistoricoAnterior,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = (lancamento.LiteralHistorico + lancamento.ComplementoHistorico).Trim(),
                    Ocorrencia = lancamento.CategoriaLancamento,
                    TipoLancamento = situacaoDasCategorias[lancamento.CategoriaLancamento],
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = string.Empty,
                    AgenciaOrigem = string.Empty,
                    ContaOrigem = string.Empty
                };

                // Appends to the inherited list, so entries already there are kept.
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Returns the 20-column account field as read, with no reformatting.
        /// </summary>
        private static string ObterConta(ExtratoCnab200CcbBrasilLancamento lancamento)
        {
            return lancamento.ContaDoCliente;
        }

        /// <summary>
        /// Fills and returns the same ExtratoArquivo instance held by the base class, so calling it
        /// twice on one reader appends the entries twice.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
