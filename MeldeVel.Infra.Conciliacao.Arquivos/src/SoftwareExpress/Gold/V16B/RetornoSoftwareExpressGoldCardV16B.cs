/*
 * Reads a fixed-width card reconciliation return file and turns its records into card
 * transactions. The engine built by CrieEngineDeGeracaoDoArquivo passes each raw line to
 * CustomRecordSelector. That selector tries the header, detail and trailer checks in that order
 * and throws when none of them match. After parsing, ConvertaListaDeRegistrosEmTransacaoCartao
 * clears the shared transaction list, stores the A0 header in _headerDoArquivo, and then appends
 * sales, adjustments and cancellations in that order. The header has to be stored first because
 * every mapping method takes its processing and RV/RO dates from _headerDoArquivo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.Gold.V16B
{
    public class RetornoSoftwareExpressGoldCardV16B : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Set only by ObtemHeaderDaConciliacao, and left null when the file has no A0 record. The
        /// sale, adjustment and cancellation mappers all dereference it, so it must be assigned
        /// before any of them runs.
        /// </summary>
        private SoftwareExpressGoldCardA0HeaderV16B _headerDoArquivo;
        /// <summary>
        /// The A0 header is accepted only if this text appears in the 30 characters starting at
        /// offset 28, which is the administrator-name field of the header record.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "GOLDICARD";
        /// <summary>
        /// Written as Operadora on every transaction built here, whatever the record type.
        /// </summary>
        private const string CodigoOperadoraGold = "005";

        /// <summary>
        /// The layout set here supplies the code and description used in the selector's error
        /// message and the header data copied into the result.
        /// </summary>
        public RetornoSoftwareExpressGoldCardV16B()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressGoldCardV16B();
        }

        /// <summary>
        /// Declares the seven record classes the engine can produce. For each line,
        /// CustomRecordSelector decides which one to use.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var multiRecordEgine = new MultiRecordEngine(CustomRecordSelector, typeof(SoftwareExpressGoldCardA0HeaderV16B),
                                                         typeof(SoftwareExpressGoldCardL0HeaderLoteV16B),
                                                         typeof(SoftwareExpressGoldCardCVComprovanteVendaV16B),
                                                         typeof(SoftwareExpressGoldCardAjAjustesV16B),
                                                         typeof(SoftwareExpressGoldCardCcCancelamentoV16B),
                                                         typeof(SoftwareExpressGoldCardL9TrailerLoteV16B),
                                                         typeof(SoftwareExpressGoldCardA9TrailerV16B));
            return multiRecordEgine;
        }

        /// <summary>
        /// The checks run in a fixed order: headers, then details, then trailers. A line that
        /// matches none of them throws an exception naming the layout code and description, so a
        /// single unrecognised line stops the whole file.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            Type type2;
            if (ValidaTrailer(recordString, out type2))
                return type2;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - "
                                + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        /// <summary>
        /// Any exception raised while testing the line is rethrown with the raw line appended. For
        /// example, Substring fails on an "A0001.6b" line shorter than 58 characters, and that
        /// error surfaces here together with the offending line.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            try
            {
                if (SeForA0HeaderDoArquivo(recordString))
                {
                    type = typeof(SoftwareExpressGoldCardA0HeaderV16B);
                    return true;
                }

                if (SeForL0HeaderDoLote(recordString))
                {
                    type = typeof(SoftwareExpressGoldCardL0HeaderLoteV16B);
                    return true;
                }

                type = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro:" + ex.Message + " - [" + recordString + "]");
            }
        }

        /// <summary>
        /// Detail records are recognised by their two-letter prefix alone, with no length check.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            try
            {
                if (SeForCvComprovanteVenda(recordString))
                {
                    type1 = typeof(SoftwareExpressGoldCardCVComprovanteVendaV16B);
                    return true;
                }

                if (SeForAjAjustes(recordString))
                {
                    type1 = typeof(SoftwareExpressGoldCardAjAjustesV16B);
                    return true;
                }


                if (SeForCcComprovanteVenda(recordString))
                {
                    type1 = typeof(SoftwareExpressGoldCardCcCancelamentoV16B);
                    return true;
                }

                type1 = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro:" + ex.Message + " - [" + recordString + "]");
            }
        }

        /// <summary>
        /// Reached only after the header and detail checks have failed. Both trailer types are
        /// identified by prefix and exact length.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            try
            {
                if (SeForL9TrailerDoLote(recordString))
                {
                    typef = typeof(SoftwareExpressGoldCardL9TrailerLoteV16B);
                    return true;
                }

                if (SeForA9TrailerDoArquivo(recordString))
                {
                    typef = typeof(SoftwareExpressGoldCardA9TrailerV16B);
                    return true;
                }

                typef = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro:" + ex.Message + " - [" + recordString + "]");
            }
        }

        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            // The line must be at least 58 characters long, because Substring(28, 30) reads
            // characters 28 to 57. That is 2+6+8+6+6 characters in, exactly where the header's
            // administrator-name field begins.
            return (recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Trim().Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo));
        }

        private static bool SeForL0HeaderDoLote(string recordString)
        {
            // An L0 line is recognised only at exactly 18 characters. At any other length it falls
            // through to the detail and trailer checks and then to the exception.
            return (recordString.StartsWith("L0") && recordString.Length == 18);
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }

        private bool SeForAjAjustes(string recordString)
        {
            return recordString.StartsWith("AJ");
        }

        private bool SeForCcComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CC");
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            // Exactly 28 characters are required, so a longer or shorter L9 line is rejected.
            return (recordString.StartsWith("L9") && recordString.Length == 28);
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            // Exactly 14 characters are required, which matches the 2+6+6 width of the A9 trailer
            // record.
            return (recordString.StartsWith("A9") && recordString.Length == 14);
        }

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Empties the list held on ConciliacaoDeCartao, so that only this file's records end
            // up in the returned result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // Must run before the next two calls because they read _headerDoArquivo.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Records are selected by exact runtime type, so only objects created as the CV class
            // are picked up.
            List<SoftwareExpressGoldCardCVComprovanteVendaV16B> comprovantesDeVenda =
                listaDeRegistrosDoArquivoDeRetorno.Where(
                    x => x.GetType() == typeof(SoftwareExpressGoldCardCVComprovanteVendaV16B)).
                    Cast<SoftwareExpressGoldCardCVComprovanteVendaV16B>().ToList();

            // Each CV record produces exactly one transaction, appended in file order.
            foreach (var comprovante in comprovantesDeVenda)
            {
                var transacaoDeCartao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Adjustment transactions are added after all sales and before any cancellation.
        /// </summary>
        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantesDeAjustes =
                listaDeRegistrosDoArquivoDeRetorno.Where(
                    x => x.GetType() == typeof (SoftwareExpressGoldCardAjAjustesV16B)).
                    Cast<SoftwareExpressGoldCardAjAjustesV16B>().ToList();

            foreach (var comprovante in comprovantesDeAjustes)
            {
                TransacaoDeCartao transacaoDeCartao = ObterTransacaoAjuste(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Cancellations are appended last, after sales and adjustments.
        /// </summary>
        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            List<SoftwareExpressGoldCardCcCancelamentoV16B> comprovantes =
                listaDeRegistrosDoArquivoDeRetorno.Where(
                    x => x.GetType() == typeof(SoftwareExpressGoldCardCcCancelamentoV16B)).
                    Cast<SoftwareExpressGoldCardCcCancelamentoV16B>().ToList();

            foreach (var comprovante in comprovantes)
            {
                TransacaoDeCartao transacaoDeCartao = ObterTransacaoCancelamento(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// A cancellation carries no amounts: every value is zero and the bank fields are empty.
        /// Both due and debit/credit dates come from DataCancelamento. The NSU with its leading
        /// zeros stripped serves as the RV/RO, document and CV number, so "000123" gives "123" and
        /// an RV/RO of 123. The record is matched by NSU when it is settled.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(SoftwareExpressGoldCardCcCancelamentoV16B comprovante)
        {
            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = TipoDeConciliacao.ComercialEFinanceiro,
                                    TipoDeOperacao = TipoDeOperacao.Cancelamento,
                                    Operadora = CodigoOperadoraGold,
                                    NumeroFilial = comprovante.NumeroPv.Trim(),
                                    Bandeira = "VS",
                                    NumeroRvRo = comprovante.NumeroNsu.TrimStart('0').To<int>(),
                                    DataRvRo = _headerDoArquivo.DataArquivo,
                                    BancoCredito = string.Empty,
                                    AgenciaCredito = string.Empty,
                                    ContaCredito = string.Empty,
                                    DataVencimento = comprovante.DataCancelamento,
                                    DataDebitoCredito = comprovante.DataCancelamento,
                                    DataProcessamento = _headerDoArquivo.DataArquivo,
                                    DataTransacaoCv = comprovante.DataTransacao,
                                    ValorVenda = decimal.Zero,
                                    ValorTaxaDeDesconto = decimal.Zero,
                                    PercentualTaxaDeDesconto = decimal.Zero,
                                    NumeroDeParcelas = decimal.Zero.To<int>(),
                                    ValorLiquido = decimal.Zero,
                                    StatusTransacao = "0",
                                    MotivoAjuste = string.Empty,
                                    TipoDeAjuste = string.Empty,
                                    ValorAjuste = decimal.Zero,
                                    Produto = string.Empty,
                                    TipoDeTransacao = string.Empty,
                                    ResumoId = string.Empty,
                                    NumeroDoPvAjustado = comprovante.NumeroPv,
                                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorNsu,
                                    NumeroDocNsu = comprovante.NumeroNsu.TrimStart('0'),
                                    NumeroCv = comprovante.NumeroNsu.TrimStart('0')
                                };
            return transacao;
        }

        /// <summary>
        /// Maps an AJ record into an adjustment transaction. The sale and adjustment amounts are
        /// stored as absolute values, while the discount and net amounts keep the sign they have in
        /// the file.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressGoldCardAjAjustesV16B comprovante)
        {
            // The rate is the absolute value of discount over gross times 100, rounded to two
            // places. For example, a discount of -2.50 on a gross of 100 gives -2.50, which is
            // stored as 2.50. A gross of zero makes the decimal division throw
            // DivideByZeroException.
            decimal percentualTaxaDeDesconto = Math.Abs(decimal.Round(
                comprovante.ValorDescontoAjuste / comprovante.ValorBrutoAjuste * 100, 2));

            decimal valorTaxaDeDesconto = comprovante.ValorDescontoAjuste;
            decimal valorLiquido = comprovante.ValorLiquidoAjuste;
            TipoDeOperacao tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);

            // If the NSU's numeric value is above zero the adjustment is matched by NSU; otherwise
            // it has no grouping key. For example, "000045" becomes 45 and is matched by NSU.
            TipoAgrupadorNaBaixaEnum tipoAgrupador = comprovante.NumeroNsu.TrimStart('0').To<int>() > 0
                                                         ? TipoAgrupadorNaBaixaEnum.PorNsu
                                                         : TipoAgrupadorNaBaixaEnum.Nenhum;

            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = ObteerTipoDeConciliacaoDoAjuste(comprovante),
                                    TipoDeOperacao = tipoDeOperacao,
                                    Operadora = CodigoOperadoraGold,
                                    NumeroFilial = comprovante.NumeroPv.Trim(),
                                    Bandeira = "VS",
                                    NumeroRvRo = comprovante.NumeroNsu.TrimStart('0').To<int>(),
                                    DataRvRo = _headerDoArquivo.DataArquivo,
                                    BancoCredito = comprovante.Banco,
                                    AgenciaCredito = comprovante.Agencia,
                                    ContaCredito = comprovante.ContaCorrente,
                                    DataVencimento = comprovante.DataLancamento,
                                    DataDebitoCredito = comprovante.DataLancamento,
                                    DataProcessamento = _headerDoArquivo.DataArquivo,
                                    DataTransacaoCv = comprovante.DataTransacaoOriginal,
                                    ValorVenda = Math.Abs(comprovante.ValorBrutoAjuste),
                                    ValorTaxaDeDesconto = valorTaxaDeDesconto,
                                    PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                                    NumeroDeParcelas = decimal.Zero.To<int>(),
                                    ValorLiquido = valorLiquido,
                                    StatusTransacao = comprovante.TipoLancamento,
                                    MotivoAjuste = comprovante.CodigoAjuste,
                                    TipoDeAjuste = comprovante.TipoAjuste,
                                    ValorAjuste = Math.Abs(comprovante.ValorLiquidoAjuste),
                                    Produto = string.Empty,
                                    TipoDeTransacao = comprovante.TipoLancamento,
                                    ResumoId = string.Empty,
                                    NumeroDoPvAjustado = comprovante.NumeroPv,
                                    IdentificadoNaBaixaPor = tipoAgrupador,
                                    NumeroDocNsu = comprovante.NumeroNsu.TrimStart('0'),
                                    NumeroCv = comprovante.NumeroNsu.TrimStart('0'),
                                    DescricaoMotivoAjuste = comprovante.DescricaoMotivoAjuste

                                };
            return transacao;
        }

        /// <summary>
        /// A TipoAjuste of "1" means a discount fee. Any other value, including an empty one, is
        /// treated as an administrative fee.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressGoldCardAjAjustesV16B comprovante)
        {
            return comprovante.TipoAjuste == "1" ? TipoDeOperacao.TaxaDeDesconto : TipoDeOperacao.TaxaAdministrativa;
        }

        /// <summary>
        /// A TipoLancamento of "0" is commercial; every other value is financial.
        /// </summary>
        private static TipoDeConciliacao ObteerTipoDeConciliacaoDoAjuste(SoftwareExpressGoldCardAjAjustesV16B comprovante)
        {
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.Comercial : TipoDeConciliacao.Financeiro;
        }

        /// <summary>
        /// Maps a CV record into a sale transaction. A single-installment sale uses the whole-sale
        /// amounts, while an installment sale uses the per-installment amounts. The transaction is
        /// matched by summary when it is settled.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(SoftwareExpressGoldCardCVComprovanteVendaV16B comprovante)
        {
            // When NrParcelas is zero the record is treated as installment 1; otherwise the
            // installment number is taken from the record.
            int numeroDaParcela = comprovante.NrParcelas.To<int>() == 0
                                      ? 1.To<int>()
                                      : comprovante.NumeroDaParcela.To<int>();

            // With zero or one installment the net amount is the whole sale's net; with two or
            // more it is the net of this installment.
            decimal valorLiquidoParcela = Convert.ToInt32(comprovante.NrParcelas) <= 1
                                              ? comprovante.VendaLiquida
                                              : comprovante.ValorLiquidoParcela;

            // A count of zero is stored as one, so the comparisons with one below also cover
            // zero-installment records.
            int numeroDeParcelas = Convert.ToInt32(comprovante.NrParcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.NrParcelas);

            // A single installment takes the absolute rate from the whole-sale discount and gross.
            // Several installments use the installment figures without taking the absolute value.
            // For example, a discount of 1.50 on an installment gross of 50 gives 3.00.
            decimal percentualTaxaDeDesconto = (decimal)numeroDeParcelas == decimal.One
                      ? Math.Abs(decimal.Round(comprovante.ValorDesconto / comprovante.VendaBruta * 100, 2))
                      : decimal.Round(comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela * 100, 2);

            decimal valorTaxaDeDesconto = (decimal)numeroDeParcelas == decimal.One ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela;

            // Both dates come from the A0 header rather than from the CV record.
            DateTime dataProcessamento = _headerDoArquivo.DataArquivo;
            DateTime dataDoRvRo = _headerDoArquivo.DataArquivo;

            // The stripped NSU is used as CV, document, summary and transaction id. The net amount
            // goes into ValorLiquidoParcela1 only for installment 1, and into
            // ValorLiquidoDemaisParcelas only for later installments. For example, installment 2
            // with a net of 33.33 gives 0 and 33.33.
            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                                    TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                                    Operadora = CodigoOperadoraGold,
                                    NumeroFilial = comprovante.NumeroPv,
                                    Bandeira = "VS",
                                    NumeroRvRo = comprovante.NumeroNsu.TrimStart('0').To<int>(),
                                    DataRvRo = dataDoRvRo,
                                    BancoCredito = comprovante.Banco,
                                    AgenciaCredito = comprovante.Agencia,
                                    ContaCredito = comprovante.ContaCorrente,
                                    DataTransacaoCv = comprovante.DataTransacao,
                                    NumeroCv = comprovante.NumeroNsu.TrimStart('0'),
                                    NumeroDocNsu = comprovante.NumeroNsu.TrimStart('0'),
                                    DataProcessamento = dataProcessamento,
                                    ValorVenda = comprovante.VendaBruta,
                                    ValorTaxaDeDesconto = valorTaxaDeDesconto,
                                    ValorLiquido = valorLiquidoParcela,
                                    PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                                    DataVencimento = comprovante.DataLancamento,
                                    DataDebitoCredito = comprovante.DataLancamento,
                                    StatusTransacao = comprovante.TipoLancamento,
                                    NumeroAutorizacao = comprovante.CodigoAutorizacao,
                                    NumeroDoCartao = comprovante.NumeroDoCartao,
                                    Produto = comprovante.Produto,
                                    TipoDeCaptura = comprovante.MeioCaptura,
                                    TipoDeTransacao = comprovante.TipoLancamento,
                                    NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                                    HoraDaTransacaoCv = comprovante.HoraTransacao,
                                    NumeroDoTerminalCv = string.Empty,
                                    NumeroDoBilhete1 = string.Empty,
                                    NumeroDeParcelas = numeroDeParcelas,
                                    ResumoId = comprovante.NumeroNsu.TrimStart('0'),
                                    TransacaoId = comprovante.NumeroNsu.TrimStart('0'),
                                    ValorLiquidoParcela1 = numeroDaParcela == decimal.One ? valorLiquidoParcela : decimal.Zero,
                                    ValorLiquidoDemaisParcelas = numeroDaParcela > decimal.One ? valorLiquidoParcela : decimal.Zero,
                                    NumeroPedido = string.Empty,
                                    Tid = string.Empty,
                                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorResumo
                                };

            // A debit cancellation uses the file's processing date as its debit/credit date
            // instead of the record's launch date.
            if (transacao.TipoDeOperacao == TipoDeOperacao.CancelamentoDebito)
            {
                transacao.DataDebitoCredito = transacao.DataProcessamento;
            }

            // Must run after every field above is set, because it reads the installment number,
            // amounts, card, authorisation, status and due date from the transaction.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// Builds a one-element installment list. Installment 1 takes ValorLiquidoParcela1 and
        /// every other number takes ValorLiquidoDemaisParcelas. Consider an installment number of
        /// "00", which happens when NrParcelas is nonzero but NumeroDaParcela is zero. It takes the
        /// default branch, whose amount is zero, and is then labelled "01".
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcelaAtual = transacao.NumeroDaParacelaRv.To<int>();
            decimal valorLiquido;
            switch (numeroDaParcelaAtual)
            {
                case 1:
                    valorLiquido = transacao.ValorLiquidoParcela1;
                    break;

                default:
                    valorLiquido = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }

            transacao.Parcelas = new List<TransacaoDeCartaoParcela>
                                     {
                                         new TransacaoDeCartaoParcela
                                             {
                                                 // Zero is shown as "01"; any other number is padded
                                                 // to two digits, so 3 becomes "03".
                                                 NumeroParcela = numeroDaParcelaAtual == 0 ? 1.ToString("00") : numeroDaParcelaAtual.ToString("00"),
                                                 NumeroCartao = transacao.NumeroDoCartao,
                                                 DataVencimento = transacao.DataVencimento,
                                                 NumeroAutorizacao = transacao.NumeroAutorizacao,
                                                 StatusCredito = transacao.StatusTransacao,
                                                 ValorParcela = valorLiquido
                                             }
                                     };
        }

        private TipoDeOperacao ObterTipoDeOperacao(SoftwareExpressGoldCardCVComprovanteVendaV16B comprovante)
        {
            if (comprovante.TipoLancamento.Equals("0"))
            {
                // Entry type "0": product "C" with more than one installment is an installment sale,
                // and otherwise it is a debit sale; any other product is a voucher sale.
                return comprovante.Produto.Equals("C")
                           ? comprovante.NrParcelas.To<int>() > 1 ? TipoDeOperacao.VendaParceladaMaisDe1Parc : TipoDeOperacao.VendaDebito
                           : TipoDeOperacao.VendaVoucher;
            }
            // For entry type "1", product "C" is a credit cancellation and any other product is a
            // debit cancellation.
            if (comprovante.TipoLancamento.Equals("1"))
            {
                return comprovante.Produto.Equals("C") ? TipoDeOperacao.CancelamentoCredito : TipoDeOperacao.CancelamentoDebito;
            }
            // Entry type "2" is a projected deposit. Any type other than "0", "1" or "2" falls
            // back to a credit cancellation.
            return comprovante.TipoLancamento.Equals("2") ? TipoDeOperacao.DepositoProjetado : TipoDeOperacao.CancelamentoCredito;
        }

        /// <summary>
        /// Uses the same rule as the adjustments: "0" is commercial and anything else is financial.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(SoftwareExpressGoldCardCVComprovanteVendaV16B comprovante)
        {
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.Comercial : TipoDeConciliacao.Financeiro;
        }

        /// <summary>
        /// Copies the layout code, operator, file name and reconciliation type onto the result, and
        /// always marks the processing type as LI. The file date is set only when an A0 record
        /// exists.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            // If several A0 records are present, only the first one is used.
            _headerDoArquivo = (SoftwareExpressGoldCardA0HeaderV16B)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SoftwareExpressGoldCardA0HeaderV16B));
            if (_headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.LI;
        }
    }
}
