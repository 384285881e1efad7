/*
 * Reads an Itaú CNAB 240 statement into the inherited ExtratoArquivo. A FileHelpers
 * MultiRecordEngine calls RecordSelector for each line, which picks one of five record classes by
 * fixed character positions and throws on anything else. ConvertaListaDeRegistrosEmExtratoArquivo
 * then numbers batch headers and E segments in one running sequence and copies file-header and
 * first-batch data onto the statement. It turns each E segment into an ExtratoTransacao tied to
 * the batch header before it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240
{
    public class ExtratoCnab240ItauLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Value of the segment's Lancamento field that makes PreencherTipoLancamento report the
        /// entry type as not informed.
        /// </summary>
        private const string CodigoLancamentoFuturo = "5";
        /// <summary>
        /// Category code matched against TipoOcorrencia; the layout's table names 206 "resgate de
        /// aplicação".
        /// </summary>
        private readonly string _ocorrencia206 = "206";
        public ExtratoCnab240ItauLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240ItauLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var multiRecordEngine = new MultiRecordEngine(RecordSelector, typeof(ExtratoCnab240ItauHeaderArquivo),
                                                          typeof(ExtratoCnab240ItauHeaderLote), typeof(ExtratoCnab240ItauSegmentoE),
                                                          typeof(ExtratoCnab240ItauTrailerLote), typeof(ExtratoCnab240ItauTrailerArquivo));

            return multiRecordEngine;
        }

        /// <summary>
        /// File-level prefixes are tested before batch-level patterns, and a line matching none of
        /// them stops the read with an exception. Indexes are zero-based and index 7 is the record
        /// type: 0 and 9 in the file prefixes, 1 for a batch header, 3 for a detail and 5 for a
        /// batch trailer, so no line fits two checks.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;

            if (ValidaDetalhes(recordString, out type1))
                return type1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240ItauHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240ItauTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240ItauHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240ItauSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240ItauTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The prefix is bank 341, batch 0000 and record type 0, the same characters
        /// ExtratoCnab240ItauHeaderArquivo maps to Banco, LoteDeServico and TipoDeRegistro.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("34100000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("34199999");
        }

        /// <summary>
        /// Substring has no length guard, so a line that starts with 341 but is shorter than the
        /// indexes read throws ArgumentOutOfRangeException rather than the selector's own message.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("341") &&
                   recordString.Substring(7,1).Equals("1") &&
                   recordString.Substring(8,1).Equals("E") &&
                   recordString.Substring(9, 2).Equals("04");
        }

        /// <summary>
        /// Only segment E at index 13 is accepted; detail lines with another segment letter reach
        /// the selector's exception.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("341") &&
                   recordString.Substring(7,1).Equals("3") &&
                   recordString.Substring(13,1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Batch headers and E segments share one counter in file order, starting at 1; other
        /// records are not numbered. Example: file header, batch header, E, E, batch trailer, batch
        /// header, E gives 1, 2, 3 and then 4, 5, so each segment's number falls between its batch
        /// header's number and the next batch header's.
        /// </summary>
        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            int i = 1;
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                switch (registro)
                {
                    case ExtratoCnab240ItauHeaderLote item1:
                        item1.Sequencia = i;
                        i++;
                        break;

                    case ExtratoCnab240ItauSegmentoE item2:
                        item2.Sequencia = i;
                        i++;
                        break;
                }
            }
        }
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivoDeExtrato);

            var ExtratoCnab240ItauHeaderArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240ItauHeaderArquivo))
                .Cast<ExtratoCnab240ItauHeaderArquivo>()
                .FirstOrDefault();

            var ExtratoCnab240ItauHeaderLote = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240ItauHeaderLote))
                .Cast<ExtratoCnab240ItauHeaderLote>()
                .FirstOrDefault();

            var listaExtratoCnab240ItauHeaderLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240ItauHeaderLote))
                    .Cast<ExtratoCnab240ItauHeaderLote>().ToList();

            var listaExtratoCnab240ItauSegmentoE = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240ItauSegmentoE))
                .Cast<ExtratoCnab240ItauSegmentoE>();

            if (ExtratoCnab240ItauHeaderArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = ExtratoCnab240ItauHeaderArquivo.DataGeracao;
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = ExtratoCnab240ItauHeaderArquivo.Banco;
            }

            // Only the first batch header sets the statement's opening balance; each transaction
            // instead carries its own batch's ValorSaldo.
            if (ExtratoCnab240ItauHeaderLote != null)
            {
                ExtratoArquivo.SaldoInicial = ExtratoCnab240ItauHeaderLote.ValorSaldo;
            }

            foreach (var header in listaExtratoCnab240ItauHeaderLote)
            {
                // pega sequencia do lote
                var sequenciaLote = header.Sequencia;

                // pega sequencia do próximo lote
                var sequenciaProximoLote = listaExtratoCnab240ItauHeaderLote.FirstOrDefault(x => x.Sequencia > sequenciaLote)?.Sequencia ?? 0;

                // The header list is in file order, so the first greater Sequencia belongs to the
                // next batch, and 0 means no batch follows and the range is open-ended. With
                // headers 1 and 4, the first batch takes segments 2 and 3 and the second takes 5.
                foreach (var lancamento in listaExtratoCnab240ItauSegmentoE.Where(x => x.Sequencia > sequenciaLote && (x.Sequencia < sequenciaProximoLote || sequenciaProximoLote == 0)))
                {
                    // If the accounting date converts to DateTime.MinValue, the entry date
                    // replaces it.
                    var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                    dataContabil = dataContabil == DateTime.MinValue ?
                        lancamento.DataLancamento : dataContabil;

                    // CnpjExtrato and Convenio are null when the file has no header record;
                    // Historico and Ocorrencia both receive DescricaoHistorico.
                    var extratoTransacao = new ExtratoTransacao
                    {
                        CnpjExtrato = ExtratoCnab240ItauHeaderArquivo != null ? ExtratoCnab240ItauHeaderArquivo.NumeroInscricao : null,
                        Convenio = ExtratoCnab240ItauHeaderArquivo != null ? ExtratoCnab240ItauHeaderArquivo.Convenio : null,
                        DataLancamento = lancamento.DataLancamento,
                        DataContabil = dataContabil,
                        Banco = lancamento.Banco,
                        Agencia = ObterAgencia(lancamento),
                        Conta = ObterConta(lancamento),
                        TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                        Inscricao = lancamento.NumeroInscricao,
                        Documento = lancamento.NumeroDocumento.SomenteNumeros(),
                        ComplementoDocumento = lancamento.ComplementoRegistro,
                        NumeroLancamento = lancamento.CodigoHistorico,
                        TipoOcorrencia = lancamento.CategoriaLancamento,
                        Historico = lancamento.DescricaoHistorico,
                        Ocorrencia = lancamento.DescricaoHistorico,
                        ValorLancamento = lancamento.ValorLancamento,
                        BancoOrigem = lancamento.BancoOrigem,
                        AgenciaOrigem = lancamento.AgenciaOrigem,
                        ContaOrigem = lancamento.ContaOrigem,
                        SaldoInicial = header.ValorSaldo
                    };

                    PreencherTipoLancamento(extratoTransacao, lancamento);

                    // For category 206 with a filled AgenciaOrigem, the origin bank becomes the
                    // transaction's own bank and a blank ContaOrigem becomes "0". Trim is called
                    // on both origin fields, so neither may be null here.
                    if (extratoTransacao.TipoOcorrencia.Equals(_ocorrencia206) && !string.IsNullOrEmpty(extratoTransacao.AgenciaOrigem.Trim()))
                    {
                        extratoTransacao.BancoOrigem = extratoTransacao.Banco;
                        extratoTransacao.ContaOrigem = !string.IsNullOrEmpty(extratoTransacao.ContaOrigem.Trim()) ? extratoTransacao.ContaOrigem :
                            decimal.Zero.ToString(CultureInfo.InvariantCulture);
                    }

                    // The inherited list is not cleared here, so converting again with the same
                    // reader appends the entries again.
                    this.ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
                }
            }
        }

        /// <summary>
        /// A blank TipoLancamento or a Lancamento of "5" gives NaoInformado and sets
        /// TipoOperacaoVemDoArquivo to true. Otherwise "D" gives Debito and any other value gives
        /// Credito, and the flag is left untouched.
        /// </summary>
        private void PreencherTipoLancamento(ExtratoTransacao transacao, ExtratoCnab240ItauSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()) || lancamento.Lancamento.Equals(CodigoLancamentoFuturo))
            {
                transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
                transacao.TipoOperacaoVemDoArquivo = true;
            }
            else
                transacao.TipoLancamento = lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240ItauSegmentoE lancamento)
        {
            return  lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240ItauSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Returns the same ExtratoArquivo instance the reader holds, now filled.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
