/*
 * Turns a Chase Bank statement export into an ExtratoArquivo. CorrigirArquivosQuandoNecessario
 * rewrites the file in place: it keeps the first line comma-separated and switches the other lines
 * to ';', while commas inside a quoted value survive. This matches HeaderChaseBank, which splits
 * on ',', and TransacaoChaseBank, which splits on ';', so the rewrite has to run before the engine
 * reads the file. For each line, RecordSelector treats a line starting with "Details" as the
 * header and any other line as a transaction. ConvertaListaDeRegistrosEmExtratoArquivo then copies
 * the transactions into the inherited ExtratoArquivo, with unsigned amounts and a debit or credit
 * flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Chase.Registros
{
    /// <summary>
    ///     Leitor de arquivo no layout Chase Bank
    /// </summary>
    public class ExtratoChaseBankLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        ///     Construtor padrão
        /// </summary>
        public ExtratoChaseBankLeitorDeArquivo()
        {
            // ObtertipoDeLancamento casts this object to ILayoutDeExtrato to read its debit and
            // credit table, so it must be a layout that implements that interface.
            LayoutBancario = new ExtratoChaseBankLayout();
        }

        /// <summary>
        ///     Converte a lista de registros de extrato na estrutura de extrato de arquivo
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(
            object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }

        /// <summary>
        ///     Preenche a lista de extrato
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {

            // The exact type test drops the header record. The query is lazy and is walked twice,
            // once by FirstOrDefault and once by the loop; over an in-memory array both walks see
            // the same items.
            var listaDeExtrato = listaDeRegistrosDoArquivoDeExtrato
                                                    .Where(c => c.GetType() == typeof(TransacaoChaseBank))
                                                    .Cast<TransacaoChaseBank>();

            var linha = listaDeExtrato.FirstOrDefault();

            // When there are no transactions, the file date, name and bank are not set here, and
            // the loop below adds nothing.
            if (linha != null)
            {
                // The posting date goes through RemovaSimbolos and is then parsed with the
                // MMddyyyy pattern, so the result must read month first, then day, then a
                // four-digit year.
                ExtratoArquivo.DataDoArquivo = linha.DataPostagem.RemovaSimbolos().ConverteStringParaData("MMddyyyy");
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = "10002";
            }
            
            foreach (var lancamento in listaDeExtrato)
            {
                var dataExtrato = lancamento.DataPostagem.RemovaSimbolos().ConverteStringParaData("MMddyyyy");
                var valor = (decimal)lancamento.Motante;
                // The sign is dropped: -125.40 and 125.40 both store 125.40. The direction is
                // carried only by TipoLancamento, which comes from the transaction type text.
                valor = valor < 0 ? valor * -1 : valor;

                var extratoTransacao = new ExtratoTransacao
                {
                    TipoOcorrencia = lancamento.TipoDeLancamento,
                    DataLancamento = dataExtrato,
                    DataContabil = dataExtrato,
                    ValorLancamento = valor,
                    BancoOrigem = "10002",
                    TipoLancamento = ObtertipoDeLancamento(lancamento),
                    Banco = "10002"
                };

                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Blank or null type gives NaoInformado. A type the layout lists (DEBIT, CREDIT, CHECK,
        /// DSLIP) takes the layout's debit or credit. Otherwise the result is decided by a
        /// case-insensitive "DEBIT" prefix: "debit card" gives Debito, and any other text gives
        /// Credito.
        /// </summary>
        private int ObtertipoDeLancamento(TransacaoChaseBank lancamento)
        {
            var tipoLancamento = lancamento.TipoDeLancamento?.Trim();

            if (string.IsNullOrEmpty(tipoLancamento))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            // The lookup key is upper-cased, so "check" and "Check" both hit the layout's CHECK
            // entry. The layout builds a new dictionary for every transaction checked here.
            if (((ILayoutDeExtrato)LayoutBancario).ObterSituacaoDasCategorias().TryGetValue(tipoLancamento.ToUpper(), out var situacao))
                return situacao;

            return tipoLancamento.ToUpper().StartsWith("DEBIT")
            ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>()
                : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();


        }

        /// <summary>
        ///     Cria uma engine de geração de arquivo.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(RecordSelector,
                typeof(HeaderChaseBank),
                typeof(TransacaoChaseBank)
            );
           
            return engine;

        }

        /// <summary>
        ///     Seletor do tipo de registro do arquivo.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipo;
            if (ValidaHeader(recordString, out tipo))
                return tipo;

            if (ValidaTransacoes(recordString, out tipo))
                return tipo;

            // Reached by a line that starts with upper-case "DETAILS". The header test is
            // case-sensitive and rejects it, and the transaction test excludes it as well.
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private bool ValidaHeader(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(HeaderChaseBank);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("Details");
        }

        private bool ValidaTransacoes(string recordString, out Type type2)
        {
            if (SeForTransacoes(recordString))
            {
                type2 = typeof(TransacaoChaseBank);
                return true;
            }

            type2 = null;
            return false;
        }

        private bool SeForTransacoes(string recordString)
        {
            return !recordString.StartsWith("Details") && !recordString.StartsWith("Details".ToUpper());
        }

        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
            var linhas = System.IO.File.ReadAllLines(caminhoENomeDoArquivo);

            var nativaCabecalho = linhas.FirstOrDefault();
            if (nativaCabecalho == null) return;

            var listaRetorno = new List<string>();

            // The first line is copied unchanged, keeping the ',' delimiter that the header record
            // expects.
            listaRetorno.Add(nativaCabecalho);

            foreach (var linha in linhas.Skip(1))
                listaRetorno.Add(ObterNovaLinhaFormatada(linha));

            File.WriteAllLines(caminhoENomeDoArquivo, listaRetorno);
        }
        
        /// <summary>
        /// Only the first quoted value in the line is protected. Example: in DEBIT,x,"A, B",-10.00
        /// the quoted part becomes "A{0} B". Every comma then becomes ';', and {0} turns back into
        /// ',', giving DEBIT;x;"A, B";-10.00.
        /// </summary>
        string ObterNovaLinhaFormatada(string linha)
        {

            // Group 1 captures the opening quote, either single or double. The lookahead lets a
            // backslash-escaped character pass, and the lazy repetition stops at the next matching
            // quote.
            const string pattern = "([\"'])(?:(?=(\\\\?))\\2.)*?\\1";
            var regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            var match = regex.Match(linha);
            var matchValue = match.Value;

            if (string.IsNullOrEmpty(matchValue))
                return linha.Replace(",", ";");

            var novoBalor = match.Value.Replace(",", "{0}");

            return linha.Replace(matchValue, novoBalor).Replace(",", ";").Replace("{0}", ",");
        }
    }
}
