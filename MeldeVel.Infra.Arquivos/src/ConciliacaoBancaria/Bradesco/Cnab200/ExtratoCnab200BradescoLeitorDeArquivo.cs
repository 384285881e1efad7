/*
 * Reads a Bradesco CNAB 200 statement file with the FileHelpers MultiRecordEngine and turns its
 * records into the inherited ExtratoArquivo. The constructor sets the layout,
 * CrieEngineDeGeracaoDoArquivo registers the five record classes, and RecordSelector chooses a
 * class for each line. It checks header and trailer first, then the three detail kinds, using the
 * first character, the character at index 41 and the "04" and "237" markers near the end of the
 * line. A line that matches none of these throws, which ends the read. After parsing, the header
 * and each posting record fill ExtratoArquivo; balance and trailer records are parsed but not
 * used.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
 
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200
{
    public class ExtratoCnab200BradescoLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab200BradescoLeitorDeArquivo()
        {
            // Must be set before any conversion, because PreencheListaDeExtrato casts this
            // property to ILayoutDeExtrato to get the category table.
            LayoutBancario = new ExtratoCnab200BradescoLayout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every class returned by RecordSelector must be listed here, or the engine cannot
            // build that record.
            return new MultiRecordEngine(RecordSelector, typeof(ExtratoCnab200BradescoHeaderArquivo), typeof(ExtratoCnab200BradescoSaldoInicial), typeof(ExtratoCnab200BradescoLancamento), typeof(ExtratoCnab200BradescoSaldoAtual), typeof(ExtratoCnab200BradescoTrailerArquivo));
        }

        /// <summary>
        /// Header and trailer are checked before the detail kinds. A line that fits no kind makes
        /// this throw instead of returning null, so one unknown line fails the whole file.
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
            //Header
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab200BradescoHeaderArquivo);
                return true;
            }

            //Trailler
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab200BradescoTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            //Saldo Inicial
            if (SeForSaldoInicial(recordString))
            {
                type1 = typeof(ExtratoCnab200BradescoSaldoInicial);
                return true;
            }

            //Lancamento
            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab200BradescoLancamento);
                return true;
            }

            //Saldo Atual
            if (SeForSaldoAtual(recordString))
            {
                type1 = typeof(ExtratoCnab200BradescoSaldoAtual);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Index 9–10 is the header's TipoDeServico and 191–193 its CodigoCompeBb. A line that
        /// starts with "0" but is shorter than 194 characters makes Substring throw
        /// ArgumentOutOfRangeException. Because &amp;&amp; stops at the first false test, a line
        /// with another first character never reaches the Substring calls.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("0") &&
                   recordString.Substring(9, 2).Equals("04") &&
                   recordString.Substring(191, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9") &&
                   recordString.Substring(189, 2).Equals("04") &&
                   recordString.Substring(191, 3).Equals("237");
        }

        /// <summary>
        /// Detail lines share the first character "1" and differ only at index 41, the
        /// TipoDeRegistro field: "0" is the opening balance, "1" a posting and "2" the current
        /// balance. Index 189–190 is TipoServico and 191–193 CodigoCompeBb.
        /// </summary>
        private static bool SeForSaldoInicial(string recordString)
        {
            return recordString.StartsWith("1") &&
                   recordString.Substring(41, 1).Equals("0") &&
                   recordString.Substring(189, 2).Equals("04") &&
                   recordString.Substring(191, 3).Equals("237");
        }

        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("1") &&
                   recordString.Substring(41, 1).Equals("1") &&
                   recordString.Substring(189, 2).Equals("04") &&
                   recordString.Substring(191, 3).Equals("237");
        }

        private static bool SeForSaldoAtual(string recordString)
        {
            return recordString.StartsWith("1") &&
                   recordString.Substring(41, 1).Equals("2") &&
                   recordString.Substring(189, 2).Equals("04") &&
                   recordString.Substring(191, 3).Equals("237");
        }

        /// <summary>
        /// Types are compared with == rather than "is", so only records of exactly these classes
        /// are taken. If there is no header, the file's date, name and bank are left as they were
        /// and the postings are still added.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {    
            var lancamentosExtratoConta = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() ==
                typeof(ExtratoCnab200BradescoLancamento)).Cast<ExtratoCnab200BradescoLancamento>();

            var extratoHeader = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() ==
                typeof(ExtratoCnab200BradescoHeaderArquivo)).Cast<ExtratoCnab200BradescoHeaderArquivo>().FirstOrDefault();

            if (extratoHeader != null)
            {
                ExtratoArquivo.DataDoArquivo = extratoHeader.DataGravacao;
                // Keeps only the file-name part of whatever path was stored, for example
                // "C:\in\ext.ret" becomes "ext.ret".
                ExtratoArquivo.NomeArquivo =Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = extratoHeader.CodigoDoBanco;
            }

            var categorias = ((ILayoutDeExtrato)LayoutBancario).ObterSituacaoDasCategorias();
            
            foreach (var lancamento in lancamentosExtratoConta)
            {
                // The category table maps codes to debit/credit classes, not descriptions. An
                // unknown code falls through FirstOrDefault to the default pair, whose value 0
                // becomes the TipoLancamento.
                var categoria = Convert.ToInt32(categorias.FirstOrDefault(x => x.Key == lancamento.CategoriaLancamento).Value);
                var dataContabil = lancamento.DataProcessamento.ConverteStringParaData("ddMMyyyy");
                
                // DataProcessamento is text in ddMMyyyy form. When the conversion yields
                // DateTime.MinValue, the posting date DataLancamento is used as the accounting
                // date instead.
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = lancamento.Inscricao,
                    Convenio = string.Empty,
                    DataContabil = dataContabil,
                    DataLancamento = lancamento.DataLancamento,
                    Banco = lancamento.CodigoCompeBb,
                    Agencia = lancamento.PrefixoAgencia,
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.Inscricao,
                    Documento = lancamento.NumeroDoDocumento.SomenteNumeros(),
                    NumeroLancamento = lancamento.NumeroLancamento,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = (lancamento.HistoricoDoLancamento + lancamento.ComplementoHistorico).Trim(),
                    Ocorrencia = lancamento.CategoriaLancamento,
                    TipoLancamento = categoria,
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = string.Empty,
                    AgenciaOrigem = string.Empty,
                    ContaOrigem = string.Empty
                };

                // Appends to the inherited list, so converting twice with the same reader adds
                // every posting twice.
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        private static string ObterConta(ExtratoCnab200BradescoLancamento lancamento)
        {
            // Returns the 11-character account field alone; ContaDoClienteDigito is not appended.
            return lancamento.ContaDoCliente;
        }

        /// <summary>
        /// Returns the same inherited ExtratoArquivo instance that PreencheListaDeExtrato filled,
        /// not a copy.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
