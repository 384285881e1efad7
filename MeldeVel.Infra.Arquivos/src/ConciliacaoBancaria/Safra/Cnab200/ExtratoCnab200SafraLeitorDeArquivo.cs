/*
 * Reads a Safra CNAB 200 statement file into the inherited ExtratoArquivo. The engine factory
 * registers six record types, and FileHelpers calls RecordSelector for every line to pick one of
 * them by fixed character positions, throwing when none fits. After parsing, the conversion
 * override takes file-level data from the first header and turns each movement record into an
 * ExtratoTransacao. Balance and trailer records are parsed but not converted here.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200
{
    public class ExtratoCnab200SafraLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab200SafraLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab200SafraLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(ExtratoCnab200SafraLancamentosUm), typeof(ExtratoCnab200SafraSaldoFinalDois), typeof(ExtratoCnab200SafraSaldoInicialZero), typeof(ExtratoCnab200SafraTraillerArquivo), typeof(ExtratoCnab200SafraTraillerArquivoErro), typeof(ExtratoCnab200SafraHeaderArquivo));

        /// <summary>
        /// Header detection runs first, and only lines that are not a header go through the detail
        /// checks. The returned type is the class the engine parses the line with, and the
        /// exception is raised for the first line that fits no type.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type2)) return type2;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// The checks run in a fixed order: trailer, opening balance, movement, closing balance,
        /// then the short-line fallback. Every full check needs at least 194 characters, the record
        /// type at index 0, "04" at 189–190 and "422" at 191–193; type-1 lines also need a kind
        /// digit at index 41. For example, a line starting with "1" that has '1' at index 41 and
        /// both codes becomes ExtratoCnab200SafraLancamentosUm.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForTraillerDoArquivo(recordString))
            {
                type2 = typeof(ExtratoCnab200SafraTraillerArquivo);
                return true;
            }

            if (SeForSaldoInicialZeroDoArquivo(recordString))
            {
                type2 = typeof(ExtratoCnab200SafraSaldoInicialZero);
                return true;
            }

            if (SeForLancamentosUmDoArquivo(recordString))
            {
                type2 = typeof(ExtratoCnab200SafraLancamentosUm);
                return true;
            }

            if (SeForSaldoFinalDoisDoArquivo(recordString))
            {
                type2 = typeof(ExtratoCnab200SafraSaldoFinalDois);
                return true;
            }

            // A line that matched nothing above and is empty or shorter than 200 characters, such
            // as a blank trailing line, is read as the error trailer record instead of throwing.
            if (string.IsNullOrEmpty(recordString) || recordString.Length < 200)
            {
                type2 = typeof(ExtratoCnab200SafraTraillerArquivoErro);
                return true;
            }

            type2 = null;
            return false;
        }

        /// <summary>
        /// The length test runs first, so the Substring calls up to index 193 never read past the
        /// end of a short line.
        /// </summary>
        private bool SeForSaldoFinalDoisDoArquivo(string recordString) => recordString.Length > 193 && recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("2") && recordString.Substring(189, 2).Equals("04") && recordString.Substring(191, 3).Equals("422");

        private bool SeForLancamentosUmDoArquivo(string recordString) => recordString.Length > 193 && recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("1") && recordString.Substring(189, 2).Equals("04") && recordString.Substring(191, 3).Equals("422");

        private bool SeForSaldoInicialZeroDoArquivo(string recordString) => recordString.Length > 193 && recordString.StartsWith("1") && recordString.Substring(41, 1).Equals("0") && recordString.Substring(189, 2).Equals("04") && recordString.Substring(191, 3).Equals("422");

        /// <summary>
        /// Unlike the type-1 records, the trailer has no kind digit at index 41 to test.
        /// </summary>
        private bool SeForTraillerDoArquivo(string recordString) => recordString.Length > 193 && recordString.StartsWith("9") && recordString.Substring(189, 2).Equals("04") && recordString.Substring(191, 3).Equals("422");

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(ExtratoCnab200SafraHeaderArquivo);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Header lines are checked at other positions than detail lines: "04" at index 9 and "422"
        /// at 76–78, which is why the length must exceed 78.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.Length > 78 && recordString.StartsWith("0") && recordString.Substring(76, 3).Equals("422") && recordString.Substring(9, 2).Equals("04");

        /// <summary>
        /// Fills and returns the same inherited ExtratoArquivo instance, and new transactions are
        /// appended to its existing list.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencherListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }

        private void PreencherListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Only the first header is used. When none is present, file date, name and bank stay
            // as they were and each transaction's Convenio is null.
            var header = listaDeRegistrosDoArquivoDeExtrato.FirstOrDefault(c => c.GetType() == typeof(ExtratoCnab200SafraHeaderArquivo)) as ExtratoCnab200SafraHeaderArquivo;
            if (header != null)
            {
                ExtratoArquivo.DataDoArquivo = header.DataGeracao; 
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = header.Banco;
            }
            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab200SafraLancamentosUm)).Cast<ExtratoCnab200SafraLancamentosUm>();

            foreach (var lancamento in lancamentos)
            {
                var dataContabil = lancamento.DataContabil;
                // A movement whose accounting date holds DateTime.MinValue falls back to its
                // posting date.
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;

                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = lancamento.NumInscricaoEmpresa,
                    Convenio = header?.CodigoEmpresa,
                    DataLancamento = lancamento.DataLancamento,
                    DataContabil = dataContabil,
                    Banco = lancamento.Banco,
                    Agencia = lancamento.Agencia,
                    Conta = lancamento.ContaEmpresa,
                    TipoInscricao = lancamento.CodInscricaoEmpresa.To<int>(),
                    Inscricao = lancamento.NumInscricaoEmpresa,
                    Documento = lancamento.NumDocumento.SomenteNumeros(),
                    NumeroLancamento = lancamento.Lancamentos,
                    TipoOcorrencia = lancamento.Categoria,
                    Historico = ObterHistorico(lancamento),
                    Ocorrencia = lancamento.Historico,
                    TipoLancamento = ObterTipoDeLancamento(lancamento),
                    ValorLancamento = lancamento.ValorLancamento
                };
                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        private string ObterHistorico(ExtratoCnab200SafraLancamentosUm lancamento)
        {
            // Joins the history text and the counterparty name with one space. Only the name is
            // trimmed, so any padding inside Historico is kept.
            return lancamento.Historico + " " + lancamento.FavorecidoRementente.Trim();
        }
        
        private int ObterTipoDeLancamento(ExtratoCnab200SafraLancamentosUm lancamento)
        {
            // Blank or whitespace gives NaoInformado, and exactly "D" gives Debito. Any other
            // value, including lowercase "d" or "C", gives Credito.
            if (string.IsNullOrWhiteSpace(lancamento.DebitoCredito))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return lancamento.DebitoCredito.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }
    }
}
