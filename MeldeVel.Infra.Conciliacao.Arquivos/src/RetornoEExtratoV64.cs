/*
 * Reads card-reconciliation statement files of this layout and turns their records into card
 * transactions for the reconciliation result. The FileHelpers engine built here classifies each
 * text line by its first character: header lines must also carry the layout tag and version, and
 * unknown lines stop the read. The parsed record list then goes through
 * ConvertaListaDeRegistrosEmTransacaoCartao. That method clears the shared transaction list and
 * reads the header into _headerDoArquivo, whose period-end date the sale, summary and payment
 * builders reuse. It then appends transactions grouped by record type, each with normalized
 * identifiers, derived net and fee amounts, and installment entries.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
    .EExtrato.V64
{
    /// <summary>
    /// Keeps _headerDoArquivo as instance state that each conversion replaces. The builders read
    /// it, so their dates are only right after ObtemHeaderDaConciliacao has run on the same record
    /// list.
    /// </summary>
    public class RetornoEExtratoV64 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        #region Dependencias

        /// <summary>
        /// Compared with the three characters that follow the record-type digit of a header line. A
        /// header carrying any other value fails the match, so the selector rejects that line.
        /// </summary>
        private static readonly string _versaoDoArquivo = "005";
        /// <summary>
        /// Assigned at the start of every conversion and read by the sale, summary and payment
        /// builders for their RV/RO and processing dates. It is null when the record list holds no
        /// header record.
        /// </summary>
        private EExtrato0HeaderV64 _headerDoArquivo;
        /// <summary>
        /// Must appear somewhere in a header line, at no fixed position, for the line to count as a
        /// header.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "EEXTRATO";

        #endregion

        #region Construtores

        public RetornoEExtratoV64()
        {
            // Supplies the code and description used in the rejection message, and the operator,
            // layout code and reconciliation type that are copied into the result.
            LayoutDeConciliacaoDeCartao = new LayoutEExtratoV64();
        }

        #endregion

        #region Implementacao de metodos Abstratos da classe Base

        /// <summary>
        /// Lists the seven record classes that CustomRecordSelector can return. A new record kind
        /// needs both a selector branch and an entry in this list.
        /// </summary>
        protected override
            FileHelpers.MultiRecordEngine
            CrieEngineDeGeracaoDoArquivo()
        {
            return
                new FileHelpers.MultiRecordEngine(
                    new FileHelpers.
                        RecordTypeSelector(CustomRecordSelector),
                    typeof(EExtrato0HeaderV64),
                    typeof(EExtrato3ResumoVendaV64),
                    typeof(EExtrato4DetalheVendaV64),
                    typeof(EExtrato5PagamentoV64),
                    typeof(EExtrato7AjustesV64),
                    typeof(EExtrato8FinanceiroV64),
                    typeof(EExtrato9TrailerV64));
        }

        #endregion

        #region Métodos de Suporte ao Reader

        /// <summary>
        /// Called by the engine once per line. Header, detail and trailer checks run in turn, but
        /// their prefixes never overlap, so the order does not change the result. A line that
        /// matches none of them makes the whole read fail with an exception that names the layout.
        /// This includes a line starting with "0" that lacks the tag or the version.
        /// </summary>
        private System.Type CustomRecordSelector(
            FileHelpers.MultiRecordEngine engine,
            string recordString)
        {
            System.Type type;
            if (ValidaHeaders(recordString, out type))
                return type;

            System.Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            System.Type type2;
            if (ValidaTrailer(recordString, out type2))
                return type2;

            throw new System.Exception(
                "Arquivo incompatível com o Layout [" +
                LayoutDeConciliacaoDeCartao.CodigoDoLayout +
                " - " +
                LayoutDeConciliacaoDeCartao.DescricaoDoLayout +
                "]!");
        }

        private bool ValidaHeaders(string recordString, out System.Type type)
        {
            // Header detection needs all three conditions in SeFor0HeaderDoArquivo, not just the
            // leading "0".
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(EExtrato0HeaderV64);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The first character alone decides the type: 3, 4, 5, 7 or 8 each map to one record
        /// class, with no length or content check. The catch writes the exception to the console
        /// and rethrows it with throw;, which keeps the original stack trace.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out System.Type type)
        {
            try
            {
                if (SeFor3ResumoDeVenda(recordString))
                {
                    type = typeof(EExtrato3ResumoVendaV64);
                    return true;
                }

                if (SeFor4ComprovanteVenda(recordString))
                {
                    type = typeof(EExtrato4DetalheVendaV64);
                    return true;
                }

                if (SeFor5Pagamento(recordString))
                {
                    type = typeof(EExtrato5PagamentoV64);
                    return true;
                }

                if (SeFor7AjustesDebito(recordString))
                {
                    type = typeof(EExtrato7AjustesV64);
                    return true;
                }

                if (SeFor8AjusteCredito(recordString))
                {
                    type = typeof(EExtrato8FinanceiroV64);
                    return true;
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e);
                throw;
            }

            type = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out System.Type typef)
        {
            // Any line starting with "9" is taken as the trailer, whatever its content.
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(EExtrato9TrailerV64);
                return true;
            }

            typef = null;
            return false;
        }

        private static bool SeFor0HeaderDoArquivo(string recordString)
        {
            // The && order matters. Contains needs at least eight characters to succeed, so
            // Substring(1, 3) only runs on lines long enough for it. A short line such as "0AB"
            // returns false instead of throwing ArgumentOutOfRangeException.
            return
                recordString.StartsWith("0") &&
                recordString.Contains(
                    NomeDaOperadoraECodLayoutDoHeaderDoArquivo) &&
                recordString.Substring(1, 3).Equals(_versaoDoArquivo);
        }

        private bool SeFor3ResumoDeVenda(string recordString)
        {
            // These prefix checks look only at the start of the line, and an empty string matches
            // none of them.
            return recordString.StartsWith("3");
        }

        private bool SeFor4ComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("4");
        }

        private bool SeFor5Pagamento(string recordString)
        {
            return recordString.StartsWith("5");
        }

        private bool SeFor7AjustesDebito(string recordString)
        {
            return recordString.StartsWith("7");
        }

        private bool SeFor8AjusteCredito(string recordString)
        {
            return recordString.StartsWith("8");
        }

        private static bool SeFor9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        #endregion

        #region Despachante

        protected override
            IConciliacaoCartao
            ConvertaListaDeRegistrosEmTransacaoCartao(
                object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list is cleared first so that a second conversion on the same instance does not
            // keep transactions from an earlier file.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // Must run before the transaction builders, because they read _headerDoArquivo, which
            // this call sets.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            // Returns the same ConciliacaoDeCartao object that was filled in place.
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The output is grouped by record type, not by file order: all type-4 sale details
            // come first, then type-3 summaries, payments, debit adjustments and credit
            // adjustments. Within each group Where keeps file order.
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesResumoVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDePagamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustesDebito(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustesCredito(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Matching uses exact GetType() equality, so each record lands only in the group of
            // its own class.
            var comprovantesDeVendaDaoArquivo =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x =>
                        x.GetType() == typeof(EExtrato4DetalheVendaV64))
                    .Cast<EExtrato4DetalheVendaV64>()
                    .ToList();
            foreach (var comprovante in comprovantesDeVendaDaoArquivo)
            {
                var item = ObterTransacaoVenda(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(item);
            }
        }

        private void ObterTransacoesDePagamento(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantesDeVendaDaoArquivo =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x =>
                        x.GetType() == typeof(EExtrato5PagamentoV64))
                    .Cast<EExtrato5PagamentoV64>()
                    .ToList();
            foreach (var comprovante in comprovantesDeVendaDaoArquivo)
            {
                var item = ObterTransacaoPagamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(item);
            }
        }

        private void ObterTransacoesResumoVenda(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resumoDeVendaDoArquivo =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x =>
                        x.GetType() ==
                        typeof(EExtrato3ResumoVendaV64))
                    .Cast<EExtrato3ResumoVendaV64>()
                    .ToList();
            foreach (var comprovante in resumoDeVendaDoArquivo)
            {
                var item = ObterTransacaoResumoVenda(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(item);
            }
        }

        private void ObterTransacoesDeAjustesDebito(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var ajustesDoArquivo =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x =>
                        x.GetType() == typeof(EExtrato7AjustesV64))
                    .Cast<EExtrato7AjustesV64>()
                    .ToList();
            foreach (var comprovante in ajustesDoArquivo)
            {
                var item = ObterTransacaoAjusteDebito(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(item);
            }
        }

        private void ObterTransacoesDeAjustesCredito(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var ajustesDoArquivo =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x =>
                        x.GetType() == typeof(EExtrato8FinanceiroV64))
                    .Cast<EExtrato8FinanceiroV64>()
                    .ToList();
            foreach (var comprovante in ajustesDoArquivo)
            {
                // A credit record whose ValorCredito is zero produces no transaction. Debit
                // records have no such filter, so every one of them is kept.
                if (comprovante.ValorCredito == 0)
                    continue;

                var item = ObterTransacaoAjusteCredito(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(item);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjusteDebito(
            EExtrato7AjustesV64 comprovante)
        {
            // The NSU is converted to int. A value above zero marks the adjustment as matched by
            // its own NSU (NsuDoAjuste); otherwise it is grouped as Outros.
            TipoAgrupadorNaBaixaEnum identificadoNaBaixaPor = (int)comprovante.NumeroNsu.To<int>() > 0
                ? TipoAgrupadorNaBaixaEnum.NsuDoAjuste
                : TipoAgrupadorNaBaixaEnum.Outros;
            // Operadora is trimmed and left-padded with zeros to three characters ("7" becomes
            // "007"; longer values stay as they are). PV and brand lose their leading zeros
            // ("000456" becomes "456"). All four credit-side dates take DataDeCredito. Amounts use
            // the absolute value, so -15.30 becomes 15.30. Fee and installments are zero, and
            // MotivoAjuste fills both the reason and the adjustment type.
            var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Operacao,
                    TipoDeOperacao = TipoDeOperacao.AjusteDebito,
                    Operadora =
                        comprovante.Operadora.Trim().PadLeft(3, '0'),
                    NumeroFilial =
                        comprovante.NumeroPv.Trim().TrimStart('0'),
                    Bandeira =
                        comprovante.Bandeira.Trim().TrimStart('0'),
                    NumeroRvRo =
                        comprovante.NumeroNsu.TrimStart('0').To<int>(),
                    DataRvRo = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    BancoCredito = comprovante.Banco,
                    AgenciaCredito = comprovante.Agencia,
                    ContaCredito = comprovante.ContaCorrente,
                    DataVencimento = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataProcessamento = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                    ValorVenda = System.Math.Abs(comprovante.ValorDebito),
                    ValorTaxaDeDesconto = 0,
                    PercentualTaxaDeDesconto = 0,
                    NumeroDeParcelas = 0M.To<int>(),
                    ValorLiquido = System.Math.Abs(comprovante.ValorDebito),
                    MotivoAjuste = comprovante.MotivoAjuste,
                    TipoDeAjuste = comprovante.MotivoAjuste,
                    ValorAjuste = System.Math.Abs(comprovante.ValorDebito),
                    Produto = string.Empty,
                    TipoDeTransacao = 0M.ToString("00"),
                    ResumoId = string.Empty,
                    NumeroDoPvAjustado = comprovante.NumeroPv.Trim().TrimStart('0'),
                    IdentificadoNaBaixaPor = identificadoNaBaixaPor,
                    NumeroDocNsu = comprovante.NumeroNsu,
                    NumeroCv = comprovante.Autorizacao.Trim()
                };

            return transacao;
        }

        private TransacaoDeCartao ObterTransacaoAjusteCredito(
            EExtrato8FinanceiroV64 comprovante)
        {
            // Mirrors the debit case with these differences: the NSU has zeros stripped before
            // whitespace, the reason is the fixed "Ajuste Financeiro", StatusTransacao takes
            // TipoLancamento, and the grouping is always Outros with no NSU or CV number.
            var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Operacao,
                    TipoDeOperacao = TipoDeOperacao.AjusteCredito,
                    Operadora =
                        comprovante.Operadora.Trim().PadLeft(3, '0'),
                    NumeroFilial =
                        comprovante.NumeroPv.Trim().TrimStart('0'),
                    Bandeira =
                        comprovante.Bandeira.Trim().TrimStart('0'),
                    NumeroRvRo =
                        comprovante.NumeroNsu.TrimStart('0').Trim().To<int>(),
                    DataRvRo = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    BancoCredito = comprovante.Banco,
                    AgenciaCredito = comprovante.Agencia,
                    ContaCredito = comprovante.ContaCorrente,
                    DataVencimento = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataProcessamento = comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                    ValorVenda = System.Math.Abs(comprovante.ValorCredito),
                    ValorTaxaDeDesconto = 0,
                    PercentualTaxaDeDesconto = 0,
                    NumeroDeParcelas = 0M.To<int>(),
                    ValorLiquido = System.Math.Abs(comprovante.ValorCredito),
                    StatusTransacao = comprovante.TipoLancamento,
                    MotivoAjuste = "Ajuste Financeiro",
                    TipoDeAjuste = string.Empty,
                    ValorAjuste = System.Math.Abs(comprovante.ValorCredito),
                    Produto = string.Empty,
                    TipoDeTransacao = 0M.ToString("00"),
                    ResumoId = string.Empty,
                    NumeroDoPvAjustado = comprovante.NumeroPv.Trim().TrimStart('0'),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Outros,
                    NumeroDocNsu = string.Empty,
                    NumeroCv = string.Empty
                };
            return transacao;
        }

        private TransacaoDeCartao ObterTransacaoResumoVenda(
            EExtrato3ResumoVendaV64 comprovante)
        {
            // Parses the installment count with Convert.ToInt32, so "03" gives 3 and "00" becomes
            // 1. A non-numeric value throws FormatException.
            int numeroDaParacelaRv =
                (decimal)System.Convert.ToInt32(comprovante.NrParcelas) == 0
                    ? ((decimal)1).To<int>()
                    : System.Convert.ToInt32(comprovante.NrParcelas);
            // This constant 1 becomes NumeroDaParacelaRv "01" on the summary. The real count from
            // the line above goes into NumeroDeParcelas.
            var numeroDeParcelas = ((decimal)1).To<int>();
            decimal valorLiquidoParcela1 = comprovante.ValorLiquido1Parcela;
            // Fee per installment is first-installment gross minus first-installment net. For
            // example, 33.33 − 32.33 = 1.00.
            decimal valorTaxaDeDesconto = comprovante.ValorBruto1Parcela -
                                          comprovante.ValorLiquido1Parcela;
            decimal valorLiquidoDemaisParcelas =
                comprovante.ValorLiquido1Parcela;
            decimal valorVenda = comprovante.VendaBruta;
            decimal percentualDeDesconto = comprovante.TaxaAdministracao;
            // Builds zero with scale 2 (0.00). It stays zero for a single installment, so the
            // later adjustment to the last installment then changes nothing.
            var descontoRoundDiff = new decimal(0, 0, 0, false, 2);
            // Example with VendaBruta 100.00, 3 installments and first installment 33.33 gross /
            // 32.33 net: the gross sum is 99.99, the rounding difference is 0.01, the later
            // installments' net is 32.33, and the total fee becomes 3.00.
            if (numeroDaParacelaRv > 1)
            {
                decimal valorBrutoDemaisParcelas = comprovante.ValorBruto1Parcela * numeroDaParacelaRv;

                descontoRoundDiff = valorVenda - valorBrutoDemaisParcelas;

                // Subtracts the per-installment fee. This must happen before the multiplication
                // below, which turns valorTaxaDeDesconto into the total fee.
                valorLiquidoDemaisParcelas =
                    comprovante.ValorBruto1Parcela - valorTaxaDeDesconto;
                // From here on valorTaxaDeDesconto holds the fee for all installments together,
                // and that total is stored as ValorTaxaDeDesconto.
                valorTaxaDeDesconto *= numeroDaParacelaRv;
            }

            // Both the RV/RO date and the processing date come from the header's period end, not
            // from the record.
            var dataTransacaoCv =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            var dataProcessamento =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            // The lot number becomes the RV/RO number through ObterNumeroRo's zero-stripping and
            // nine-digit cut.
            var numeroRo = ObterNumeroRo(comprovante.NumeroLote);

            var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Venda,
                    TipoDeOperacao = ObterTipoDeOperacao(
                        comprovante.StatusVenda,
                        comprovante.Produto,
                        comprovante.NrParcelas),
                    Operadora =
                        comprovante.Operadora.Trim().PadLeft(3, '0'),
                    NumeroFilial =
                        comprovante.NumeroPv.Trim().TrimStart('0'),
                    Bandeira =
                        comprovante.Bandeira.Trim().TrimStart('0'),
                    NumeroRvRo =
                        numeroRo.To<int>(),
                    DataRvRo = dataTransacaoCv,
                    BancoCredito = comprovante.Banco,
                    AgenciaCredito = comprovante.Agencia,
                    ContaCredito = comprovante.ContaCorrente,
                    DataTransacaoCv =
                        comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                    NumeroCv = comprovante.NumeroNsu.Trim(),
                    NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                    DataProcessamento = dataProcessamento,
                    ValorVenda = valorVenda,
                    ValorTaxaDeDesconto = valorTaxaDeDesconto,
                    ValorLiquido = valorLiquidoDemaisParcelas,
                    PercentualTaxaDeDesconto = percentualDeDesconto,
                    DataVencimento =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    StatusTransacao =
                        comprovante.StatusVenda,
                    NumeroAutorizacao = comprovante.Autorizacao.Trim(),
                    NumeroDoCartao = comprovante.NumeroDoCartao,
                    Produto =
                        comprovante.Bandeira?.Trim().TrimStart('0') +
                        comprovante.Produto?.Trim(),
                    TipoDeCaptura = string.Empty,
                    TipoDeTransacao = string.Empty,
                    NumeroDaParacelaRv = numeroDeParcelas.ToString("00"),
                    HoraDaTransacaoCv = comprovante.HoraTransacao,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroDoBilhete1 = string.Empty,
                    NumeroDeParcelas = numeroDaParacelaRv,
                    ResumoId = comprovante.NumeroNsu.Trim(),
                    TransacaoId = comprovante.NumeroNsu.Trim(),
                    ValorLiquidoParcela1 = valorLiquidoParcela1,
                    ValorLiquidoDemaisParcelas = valorLiquidoDemaisParcelas,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nsu
                };

            // When the header date converts to DateTime.MinValue, the record's own transaction
            // date replaces both the processing date and the RV/RO date.
            if (transacao.DataProcessamento == System.DateTime.MinValue)
            {
                transacao.DataProcessamento = transacao.DataTransacaoCv;
                transacao.DataRvRo = transacao.DataTransacaoCv;
            }

            if (transacao.TipoDeOperacao == TipoDeOperacao.ResumoVendaLoja)
            {
                transacao.DataDebitoCredito = transacao.DataProcessamento;
            }

            // Creates one installment per count, using ValorLiquidoParcela1 for the first and
            // ValorLiquidoDemaisParcelas for the rest. This must run before the rounding
            // difference is applied below.
            FormatarParcelasDaTransacaoResumo(transacao);

            // The list is empty when NumeroDeParcelas is below 1, for example from a negative
            // count, and then there is nothing to adjust.
            var ultimaParcela = transacao.Parcelas.LastOrDefault();

            if (ultimaParcela == null)
                return transacao;

            // The last installment absorbs the gross rounding difference. In the example above it
            // goes from 32.33 to 32.34.
            ultimaParcela.ValorParcela += descontoRoundDiff;

            return transacao;
        }

        private TransacaoDeCartao ObterTransacaoVenda(
            EExtrato4DetalheVendaV64 comprovante)
        {
            // The test is on NrParcelas, but the value taken is NumeroDaParcela. A sale with zero
            // installments becomes installment 1; otherwise the record's own installment number is
            // used, such as 2 for "02".
            int numeroDaParacelaRv =
                (decimal)comprovante.NrParcelas.To<int>() == 0
                    ? ((decimal)1).To<int>()
                    : comprovante.NumeroDaParcela.To<int>();
            // With one or no installments, the net is derived from the gross and the percentage
            // rate: 200.00 at 2.5 gives 200.00 − 5.00 = 195.00. With more installments, the
            // record's per-installment net is used as it stands.
            decimal valorLiquidoParcela =
                (decimal)System.Convert.ToInt32(comprovante.NrParcelas) <= 1
                    ? comprovante.VendaBruta -
                      comprovante.VendaBruta *
                      comprovante.TaxaAdministracao / 100
                    : comprovante.ValorLiquidoParcela;
            // Zero installments count as one, so the single-payment branch below also covers sales
            // without installments.
            int numeroDeParcelas =
                (decimal)System.Convert.ToInt32(comprovante.NrParcelas) == 0
                    ? ((decimal)1).To<int>()
                    : System.Convert.ToInt32(comprovante.NrParcelas);
            decimal percentualDeDesconto =
                comprovante.TaxaAdministracao;
            // For a single payment the fee comes from the percentage (5.00 in the example above).
            // For more installments it is per-installment gross minus net, such as 50.00 − 48.75 =
            // 1.25.
            decimal valorTEste =
                (decimal)numeroDeParcelas == 1
                    ? comprovante.VendaBruta * comprovante.TaxaAdministracao / 100
                    : comprovante.ValorBrutoParcela - comprovante.ValorLiquidoParcela;

            var dataTransacaoCv =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            var dataProcessamento =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            var numeroRo = ObterNumeroRo(comprovante.NumeroLote);

            // ValorLiquidoParcela1 receives the net only for installment 1, while
            // ValorLiquidoDemaisParcelas receives it for any number of at least 1. Installment 1
            // therefore carries it in both, and FormatarParcelasDaTransacao picks one of them by
            // number.
            var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Venda,
                    TipoDeOperacao = ObterTipoDeOperacao(
                        comprovante.StatusVenda,
                        comprovante.Produto,
                        comprovante.NrParcelas),
                    Operadora =
                        comprovante.Operadora.Trim().PadLeft(3, '0'),
                    NumeroFilial =
                        comprovante.NumeroPv.Trim().TrimStart('0'),
                    Bandeira =
                        comprovante.Bandeira.Trim().TrimStart('0'),
                    NumeroRvRo =
                        numeroRo.To<int>(),
                    DataRvRo = dataTransacaoCv,
                    BancoCredito = comprovante.Banco,
                    AgenciaCredito = comprovante.Agencia,
                    ContaCredito = comprovante.ContaCorrente,
                    DataTransacaoCv =
                        comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                    NumeroCv = comprovante.NumeroNsu.Trim(),
                    NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                    DataProcessamento =
                        dataProcessamento,
                    ValorVenda = comprovante.VendaBruta,
                    ValorTaxaDeDesconto = valorTEste,
                    ValorLiquido = valorLiquidoParcela,
                    PercentualTaxaDeDesconto = percentualDeDesconto,
                    DataVencimento =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    StatusTransacao =
                        comprovante.StatusVenda,
                    NumeroAutorizacao = comprovante.Autorizacao.Trim(),
                    NumeroDoCartao = comprovante.NumeroDoCartao,
                    Produto =
                        comprovante.Bandeira?.Trim().TrimStart('0') +
                        comprovante.Produto?.Trim(),
                    TipoDeCaptura = string.Empty,
                    TipoDeTransacao = string.Empty,
                    NumeroDaParacelaRv = numeroDaParacelaRv.ToString("00"),
                    HoraDaTransacaoCv = comprovante.HoraTransacao,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroDoBilhete1 = string.Empty,
                    NumeroDeParcelas = numeroDeParcelas,
                    ResumoId = comprovante.NumeroNsu.Trim(),
                    TransacaoId = comprovante.NumeroNsu.Trim(),
                    ValorLiquidoParcela1 =
                        numeroDaParacelaRv == 1
                            ? valorLiquidoParcela
                            : 0,
                    ValorLiquidoDemaisParcelas =
                        numeroDaParacelaRv >= 1
                            ? valorLiquidoParcela
                            : 0,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nsu

                };

            // Same fallback as for summaries: a header date that converts to DateTime.MinValue is
            // replaced by the transaction date.
            if (transacao.DataProcessamento == System.DateTime.MinValue)
            {
                transacao.DataProcessamento = transacao.DataTransacaoCv;
                transacao.DataRvRo = transacao.DataTransacaoCv;
            }

            if (transacao.TipoDeOperacao == TipoDeOperacao.ResumoVendaLoja)
            {
                transacao.DataDebitoCredito = transacao.DataProcessamento;
            }

            // A sale detail gets a single installment entry, the one named by its own installment
            // number.
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        private static string ObterNumeroRo(string numeroLote)
        {
            // Leading zeros are stripped first, then at most the last nine characters are kept.
            // "000001234567890123" becomes "1234567890123" and then "567890123". Nine digits never
            // exceed int.MaxValue, so the later To<int> gets a value that fits.
            string numeroRo = numeroLote.TrimStart('0');
            numeroRo = numeroRo.Length > 9
                ? numeroRo.Substring(numeroRo.Length - 9, 9)
                : numeroRo;
            return numeroRo;
        }

        private TransacaoDeCartao ObterTransacaoPagamento(
            EExtrato5PagamentoV64 comprovante)
        {
            // Same rule as for sale details: zero installments gives number 1, otherwise the
            // record's NumeroDaParcela is used.
            int numeroDaParacelaRv =
                (decimal)comprovante.NrParcelas.To<int>() == 0
                    ? ((decimal)1).To<int>()
                    : comprovante.NumeroDaParcela.To<int>();
            // With one or no installments the net is gross minus the fee amount, so 100.00 − 2.50
            // = 97.50. With more installments the record's per-installment net is used.
            var valorLiquido =
                (decimal)System.Convert.ToInt32(comprovante.NrParcelas) <= 1
                    ? comprovante.VendaBruta - comprovante.ValorTaxaAdministracao
                    : comprovante.ValorLiquidoParcela;
            // A count of zero becomes 1, as in the sale and summary builders.
            int numeroDeParcelas =
                (decimal)System.Convert.ToInt32(comprovante.NrParcelas) == 0
                    ? ((decimal)1).To<int>()
                    : System.Convert.ToInt32(comprovante.NrParcelas);
            // The percentage is measured against the net, not the gross. For example, a fee of
            // 2.50 on a net of 97.50 gives about 2.564. A net of zero gives a percentage of
            // 0.
            decimal percentualDeDesconto =
                valorLiquido == 0
                    ? 0
                    : comprovante.ValorTaxaAdministracao / valorLiquido * 100;
            decimal valorTaxaAdministracao =
                comprovante.ValorTaxaAdministracao;

            var dataTransacaoCv =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            var dataProcessamento =
                _headerDoArquivo.FinalPeridoVenda
                    .ConverteStringParaData("yyyyMMdd");
            var numeroRo = ObterNumeroRo(comprovante.NumeroLote);

            // Payments are recorded as Operacao. They carry StatusPag as status and no card
            // number, and their operation type comes from ObterTipoDeOperacaoPag rather than
            // ObterTipoDeOperacao.
            var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Operacao,
                    TipoDeOperacao = ObterTipoDeOperacaoPag(comprovante),
                    Operadora =
                        comprovante.Operadora.Trim().PadLeft(3, '0'),
                    NumeroFilial =
                        comprovante.NumeroPv.Trim().TrimStart('0'),
                    Bandeira =
                        comprovante.Bandeira.Trim().TrimStart('0'),
                    NumeroRvRo =
                        numeroRo.To<int>(),
                    DataRvRo = dataTransacaoCv,
                    BancoCredito = comprovante.Banco,
                    AgenciaCredito = comprovante.Agencia,
                    ContaCredito = comprovante.ContaCorrente,
                    DataTransacaoCv =
                        comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                    NumeroCv = comprovante.NumeroNsu.Trim(),
                    NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                    DataProcessamento =
                        dataProcessamento,
                    ValorVenda = comprovante.VendaBruta,
                    ValorTaxaDeDesconto = valorTaxaAdministracao,
                    ValorLiquido = valorLiquido,
                    PercentualTaxaDeDesconto = percentualDeDesconto,
                    DataVencimento =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito =
                        comprovante.DataDeCredito.ConverteStringParaData("yyyyMMdd"),
                    StatusTransacao =
                        comprovante.StatusPag,
                    NumeroAutorizacao =
                        comprovante.Autorizacao.Trim(),
                    NumeroDoCartao = string.Empty,
                    Produto =
                        comprovante.Bandeira?.Trim().TrimStart('0') +
                        comprovante.Produto?.Trim(),
                    TipoDeCaptura = string.Empty,
                    TipoDeTransacao = string.Empty,
                    NumeroDaParacelaRv = numeroDaParacelaRv.ToString("00"),
                    HoraDaTransacaoCv = comprovante.HoraTransacao,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroDoBilhete1 = string.Empty,
                    NumeroDeParcelas = numeroDeParcelas,
                    ResumoId = comprovante.NumeroNsu.Trim(),
                    TransacaoId = comprovante.NumeroNsu.Trim(),

                    ValorLiquidoParcela1 =
                        numeroDaParacelaRv == 1
                            ? valorLiquido
                            : 0,
                    ValorLiquidoDemaisParcelas =
                        numeroDaParacelaRv >= 1
                            ? valorLiquido
                            : 0,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nsu
                };

            // A header date that converts to DateTime.MinValue is replaced by the transaction date
            // for both the processing date and the RV/RO date.
            if (transacao.DataProcessamento == System.DateTime.MinValue)
            {
                transacao.DataProcessamento = transacao.DataTransacaoCv;
                transacao.DataRvRo = transacao.DataTransacaoCv;
            }

            // The processing date is never left later than a known credit date. DataRvRo is not
            // clamped here.
            if (transacao.DataProcessamento > transacao.DataDebitoCredito &&
                transacao.DataDebitoCredito != System.DateTime.MinValue)
            {
                transacao.DataProcessamento = transacao.DataDebitoCredito;
            }

            // Reached for "PAG" and unknown statuses whose product is not "C". Those get the
            // processing date, after the clamp above, as their debit/credit date.
            if (transacao.TipoDeOperacao == TipoDeOperacao.ResumoVendaLoja)
            {
                transacao.DataDebitoCredito = transacao.DataProcessamento;
            }

            // Builds the single installment from NumeroDaParacelaRv and the net stored above.
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        private TipoDeOperacao ObterTipoDeOperacaoPag(EExtrato5PagamentoV64 comprovante)
        {
            // "C" is the only product code treated as a sale here. Both the status and the product
            // are compared after Trim, case-sensitively.
            var produtosDeVenda = new List<string> { "C" };

            switch (comprovante.StatusPag.Trim())
            {
                // With status "PRE", product "C" splits by installment count into Venda or
                // VendaSemParcela. Any other product becomes PagamentoOnline.
                case "PRE":
                    if (produtosDeVenda.Contains(comprovante.Produto.Trim()))
                        return (comprovante.NrParcelas.To<int>() > 0
                            ? TipoDeOperacao.Venda
                            : TipoDeOperacao.VendaSemParcela);

                    return TipoDeOperacao.PagamentoOnline;
                // With status "PAG", product "C" gives RefOnlineVenda and any other product gives
                // ResumoVendaLoja. The default branch repeats this, so unknown statuses behave
                // like "PAG".
                case "PAG":
                    {
                        if (produtosDeVenda.Contains(comprovante.Produto.Trim()))
                            return TipoDeOperacao.RefOnlineVenda;

                        return TipoDeOperacao.ResumoVendaLoja;
                    }
                // "ANT" maps to AntecipacaoPagamento whatever the product.
                case "ANT":
                    return TipoDeOperacao.AntecipacaoPagamento;
                default:
                    {
                        if (produtosDeVenda.Contains(comprovante.Produto.Trim()))
                            return TipoDeOperacao.RefOnlineVenda;

                        return TipoDeOperacao.ResumoVendaLoja;
                    }
            }
        }

        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            // Reads the installment number back from its two-digit text ("03" becomes 3).
            // Installment 1 takes ValorLiquidoParcela1 and any other number takes
            // ValorLiquidoDemaisParcelas.
            var numeroParcela = transacao.NumeroDaParacelaRv.To<int>();
            var valorParcela = 0m;
            switch (numeroParcela)
            {
                case 1:
                    valorParcela = transacao.ValorLiquidoParcela1;
                    break;
                default:
                    valorParcela = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }

            // Replaces any existing installments with exactly one entry. Card number, due date,
            // authorization and status are copied from the transaction.
            transacao.Parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    // Number 0 is shown as "01". Values above 99 produce more than two characters,
                    // because "00" only sets a minimum width.
                    NumeroParcela = numeroParcela == 0 ? 1M.ToString("00") : numeroParcela.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorParcela
                }
            };
        }

        private static void FormatarParcelasDaTransacaoResumo(TransacaoDeCartao transacao)
        {
            // Numbers the installments from 1 up to NumeroDeParcelas, formatted as "01", "02" and
            // so on. All of them share the transaction's due date and status.
            int numeroDaParcela = 1;
            List<TransacaoDeCartaoParcela> parcelas = new List<TransacaoDeCartaoParcela>();

            // A count below 1 produces no entries, which leaves an empty installment list.
            while (numeroDaParcela <= transacao.NumeroDeParcelas)
            {
                decimal valorLiquido;

                switch (numeroDaParcela)
                {
                    case 1:
                        valorLiquido = transacao.ValorLiquidoParcela1;
                        break;

                    default:
                        valorLiquido = transacao.ValorLiquidoDemaisParcelas;
                        break;
                }

                var parcelaTransacao =
                    new TransacaoDeCartaoParcela
                    {
                        NumeroParcela = numeroDaParcela.ToString("00"),
                        NumeroCartao =
                            transacao.NumeroDoCartao,
                        DataVencimento =
                            transacao.DataVencimento,
                        NumeroAutorizacao =
                            transacao.NumeroAutorizacao,
                        StatusCredito =
                            transacao.StatusTransacao,
                        ValorParcela = valorLiquido
                    };

                parcelas.Add(parcelaTransacao);

                numeroDaParcela += 1;
            }

            // The new list replaces Parcelas entirely, so any earlier entries are discarded.
            transacao.Parcelas = parcelas;
        }

        private TipoDeOperacao ObterTipoDeOperacao(string statusVenda,
            string produto, string parcelas)
        {
            // Status "04" maps to Cancelamento before the product is checked, whatever product or
            // installment count the record has.
            switch (statusVenda.Trim())
            {
                case "04":
                    return TipoDeOperacao.Cancelamento;
                default:
                    // Any trimmed product other than exactly "C" becomes PagamentoOnline. Only
                    // product "C" reaches the installment test below.
                    if (!(new
                    [] { "C" }.Contains(produto.Trim())))
                        return TipoDeOperacao.PagamentoOnline;
                    break;
            }

            // The installment text is converted with To<int>. A count above zero gives Venda,
            // otherwise VendaSemParcela.
            return parcelas.To<int>() > 0
                ? TipoDeOperacao.Venda
                : TipoDeOperacao.VendaSemParcela;
        }

        #endregion

        #region Metodos comum aos Processos de Negócio

        private void ObtemHeaderDaConciliacao(
            IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout code, operator and reconciliation type come from the layout object set in the
            // constructor, not from the file.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao =
                LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora =
                LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao =
                LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            // Only the first header record is used; any later header is ignored. With no header
            // the field becomes null and DataEHoraDoArquivo is not assigned.
            _headerDoArquivo =
                (EExtrato0HeaderV64)
                listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                    x.GetType() == typeof(EExtrato0HeaderV64));
            if (_headerDoArquivo != null)
            {
                ConciliacaoDeCartao.DataEHoraDoArquivo =
                    _headerDoArquivo
                        .FinalPeridoVenda.ConverteStringParaData("yyyyMMdd");
                // When the header's period end converts to DateTime.MinValue, the header's own
                // DataArquivo value is used as the file date instead.
                if (ConciliacaoDeCartao.DataEHoraDoArquivo ==
                    System.DateTime.MinValue)
                {
                    ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;
                }
            }

            // Every conversion is marked as Online processing, whatever the file contains.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum =
                TipoDeProcessamentoEnum.Online;
        }

        #endregion
    }
}
