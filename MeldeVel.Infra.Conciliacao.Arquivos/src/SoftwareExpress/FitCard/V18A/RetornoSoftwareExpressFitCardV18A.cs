/*
 * Reads a FitCard reconciliation return file and turns it into one card reconciliation result that
 * holds a flat list of card transactions. A FileHelpers MultiRecordEngine parses each line, and
 * CustomRecordSelector picks the record class from the line's prefix and, for headers and
 * trailers, from its exact length. A line that matches nothing aborts the read with an exception.
 * ConvertaListaDeRegistrosEmTransacaoCartao then stores the A0 file header in _headerDoArquivo
 * before building any transaction, because every builder stamps that header's file date onto its
 * transaction. Sale, payment, pharmacy payment, adjustment and cancellation records each have
 * their own builder, and their transactions are appended grouped by record type rather than in
 * file order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    /// <summary>
    /// The instance keeps state between calls in _headerDoArquivo and in the inherited
    /// ConciliacaoDeCartao, and each conversion overwrites both.
    /// </summary>
    public class RetornoSoftwareExpressFitCardV18A : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Set by ObtemHeaderDaConciliacao and read for DataArquivo by all five transaction
        /// builders, so it must be assigned before they run. It is null when the parsed records
        /// contain no A0 header.
        /// </summary>
        private SoftwareExpressFitCardA0HeaderV18A _headerDoArquivo;

        /// <summary>
        /// This text must appear somewhere in characters 28 to 57 of a line that starts with the A0
        /// prefix for that line to count as the file header.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "FITCARD";
        /// <summary>
        /// Written to Operadora on every transaction this reader builds, whatever the record type.
        /// </summary>
        private const string CodigoOperadoraFitCard = "004";

        public RetornoSoftwareExpressFitCardV18A()
        {
            // The layout supplies the code and description used in the incompatibility message of
            // CustomRecordSelector. It also supplies the layout metadata that
            // ObtemHeaderDaConciliacao copies onto the result.
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressFitCardV18A();
        }

        /// <summary>
        /// Registers the nine record classes the selector can return. Any type returned by
        /// CustomRecordSelector has to be in this list for the engine to read a line into it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector,
                typeof(SoftwareExpressFitCardA0HeaderV18A),
                typeof(SoftwareExpressFitCardL0HeaderLoteV18A),
                typeof(SoftwareExpressFitCardCvComprovanteVendaV18A),
                typeof(SoftwareExpressFitCardCpComprovantePagamentoV18A),
                typeof(SoftwareExpressFitCardPfPagamentoFarmaciaV18A),
                typeof(SoftwareExpressFitCardAjAjustesV18A),
                typeof(SoftwareExpressFitCardCcCancelamentoV18A),
                typeof(SoftwareExpressFitCardL9TrailerLoteV18A),
                typeof(SoftwareExpressFitCardA9TrailerV18A));
        }

        /// <summary>
        /// The engine calls this once per line. Headers are tried first, then detail records, then
        /// trailers, and the first match wins. FileHelpers treats a null result as a line to skip,
        /// but this method throws instead, so a single unrecognised line stops the whole file from
        /// being read.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeaders(recordString, out type)) return type;
            if (ValidaDetalhes(recordString, out type)) return type;
            if (ValidaTrailer(recordString, out type)) return type;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        /// <summary>
        /// The out value is null whenever false is returned, so callers use it only on true.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(SoftwareExpressFitCardA0HeaderV18A);
                return true;
            }
            // An L0 line is accepted only when it is exactly 18 characters long. A longer or
            // shorter L0 line falls through the other checks and reaches the exception.
            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(SoftwareExpressFitCardL0HeaderLoteV18A);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// Detail records are matched by their two-letter prefix alone, with no length check. The
        /// prefixes CV, CP, PF, AJ and CC cannot overlap, so the order of these tests does not
        /// change the result.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressFitCardCvComprovanteVendaV18A);
                return true;
            }

            if (SeForCvComprovantePagamento(recordString))
            {
                type1 = typeof(SoftwareExpressFitCardCpComprovantePagamentoV18A);
                return true;
            }

            if (SeForCvComprovantePagamentoFarmacia(recordString))
            {
                type1 = typeof(SoftwareExpressFitCardPfPagamentoFarmaciaV18A);
                return true;
            }

            if (SeForAjAjustes(recordString))
            {
                type1 = typeof(SoftwareExpressFitCardAjAjustesV18A);
                return true;
            }

            if (SeForCcComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressFitCardCcCancelamentoV18A);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Trailers are matched by prefix plus an exact length, 28 characters for L9 and 14 for A9,
        /// in the same way as the batch header.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(SoftwareExpressFitCardL9TrailerLoteV18A);
                return true;
            }
            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(SoftwareExpressFitCardA9TrailerV18A);
                return true;
            }
            typef = null;
            return false;
        }

        /// <summary>
        /// Precondition: a line starting with the A0 prefix must be at least 58 characters long,
        /// because Substring(28, 30) throws ArgumentOutOfRangeException on shorter input. The
        /// &amp;&amp; operator keeps Substring from running on lines with any other prefix.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("A0001.8a") &&
                   recordString.Substring(28, 30).Trim().Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo);
        }
        private static bool SeForL0HeaderDoLote(string recordString)
        {
            return recordString.StartsWith("L0") && recordString.Length == 18;
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }
        private bool SeForCvComprovantePagamento(string recordString)
        {
            return recordString.StartsWith("CP");
        }
        private bool SeForCvComprovantePagamentoFarmacia(string recordString)
        {
            return recordString.StartsWith("PF");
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
            return recordString.StartsWith("L9") && recordString.Length == 28;
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("A9") && recordString.Length == 14;
        }

        /// <summary>
        /// Called by the base reader with the parsed records. The transaction list is cleared
        /// first, so a reused instance does not carry transactions from an earlier file into this
        /// result. The header step must come before the builders because they dereference
        /// _headerDoArquivo.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            // Cancellations are appended last, after the four kinds gathered by
            // ObtemTransacoesDaConciliacao.
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Sets the append order: sales, then payments, then pharmacy payments, then adjustments.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDePagamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDePagamentoFarmacia(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDePagamentoFarmacia(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Filters by exact runtime type, so a subclass of the record class would not be
            // collected. Each matching record produces exactly one transaction.
            var comprovantesPfPagamentoFarmacia = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() ==
                                  typeof(SoftwareExpressFitCardPfPagamentoFarmaciaV18A))
                                              .Cast<SoftwareExpressFitCardPfPagamentoFarmaciaV18A>().ToList();

            foreach (var comprovante in comprovantesPfPagamentoFarmacia)
            {
                var novaTransacao = ObterTransacaoPagamentoFarmacia(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(novaTransacao);
            }
        }

        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Each collector follows the same pattern: select records of one exact type, map each
            // with its builder and append the result to the shared list in file order within that
            // type.
            var comprovantesCvComprovanteVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() ==
                                  typeof(SoftwareExpressFitCardCvComprovanteVendaV18A))
                                              .Cast<SoftwareExpressFitCardCvComprovanteVendaV18A>().ToList();

            foreach (var comprovante in comprovantesCvComprovanteVenda)
            {
                var novaTransacao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(novaTransacao);
            }
        }

        private void ObterTransacoesDePagamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Payment records are mapped one to one by ObterTransacaoPagamento.
            var comprovantesCvComprovantePagamento = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() ==
                                                             typeof(SoftwareExpressFitCardCpComprovantePagamentoV18A))
                                                              .Cast<SoftwareExpressFitCardCpComprovantePagamentoV18A>().ToList();

            foreach (var comprovante in comprovantesCvComprovantePagamento)
            {
                var novaTransacao = ObterTransacaoPagamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(novaTransacao);
            }
        }

        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Adjustment records are mapped one to one by ObterTransacaoAjuste.
            var comprovantesAjustes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() ==
                typeof(SoftwareExpressFitCardAjAjustesV18A))
                .Cast<SoftwareExpressFitCardAjAjustesV18A>().ToList();

            foreach (var comprovante in comprovantesAjustes)
            {
                var novaTransacao = ObterTransacaoAjuste(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(novaTransacao);
            }
        }

        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Cancellation records are mapped one to one by ObterTransacaoCancelamento.
            var comprovantesCancelamento = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() ==
                typeof(SoftwareExpressFitCardCcCancelamentoV18A))
                .Cast<SoftwareExpressFitCardCcCancelamentoV18A>().ToList();

            foreach (var comprovante in comprovantesCancelamento)
            {
                var novaTransacao = ObterTransacaoCancelamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(novaTransacao);
            }
        }

        /// <summary>
        /// Cancellations carry no amounts: every monetary field and the installment count are zero,
        /// and the bank fields are empty. Both the due date and the debit/credit date come from
        /// DataCancelamento parsed as yyyyMMdd. NumeroNsu serves as the RV/RO number, the document
        /// NSU and the CV number. Parcelas is not built here, because FormatarParcelasDaTransacao
        /// is not called.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(SoftwareExpressFitCardCcCancelamentoV18A comprovante)
        {
            var conciliacaoDeCartaoAtual = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cancelamento,
                TipoDeOperacao = TipoDeOperacao.Cancelamento,
                Operadora = CodigoOperadoraFitCard,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "FC",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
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
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NsuId,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return conciliacaoDeCartaoAtual;
        }

        /// <summary>
        /// Builds an adjustment transaction. The record's signed discount and net values go
        /// straight into ValorTaxaDeDesconto and ValorLiquido, while ValorVenda and ValorAjuste are
        /// stored as absolute values.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressFitCardAjAjustesV18A comprovante)
        {

            // Produces the discount rate as a positive percentage rounded to two decimals. For
            // example, a discount of -2.50 over a gross of -100.00 gives 2.50. A gross value of
            // zero makes the decimal division throw DivideByZeroException.
            var percentual = Math.Abs(decimal.Round((comprovante.ValorDescontoAjuste / comprovante.ValorBrutoAjuste) * 100, 2));
            var valorDesconto = comprovante.ValorDescontoAjuste;
            var valorLiquido = comprovante.ValorLiquidoAjuste;
            var tipoOperacao = ObterTipoDeOperacaoAjuste(comprovante);

            // A record with an NSU above zero is identified at settlement by NSU. An NSU of zero
            // falls back to Bilhete1.
            var identificadoNaBaixaPor = comprovante.NumeroNsu.To<int>() > decimal.Zero ? TipoAgrupadorNaBaixaEnum.NsuId : TipoAgrupadorNaBaixaEnum.Bilhete1;

            // Unlike cancellations, the bank fields come from the record, and DataTransacaoCv
            // comes from the original transaction date. StatusTransacao and TipoDeTransacao both
            // carry the launch type.
            var conciliacaoDeCartaoAtual = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObteerTipoDeConciliacaoDoAjuste(comprovante),
                TipoDeOperacao = tipoOperacao,
                Operadora = CodigoOperadoraFitCard,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "FC",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacaoOriginal.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Abs(comprovante.ValorBrutoAjuste),
                ValorTaxaDeDesconto = valorDesconto,
                PercentualTaxaDeDesconto = percentual,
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
                IdentificadoNaBaixaPor = identificadoNaBaixaPor,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return conciliacaoDeCartaoAtual;
        }


        /// <summary>
        /// Only TipoAjuste "1" gives a positive adjustment. Every other value, including an empty
        /// one, is treated as negative.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressFitCardAjAjustesV18A comprovante)
        {
            return comprovante.TipoAjuste == "1"
                ? TipoDeOperacao.AjustePOS
                : TipoDeOperacao.AjusteNEG;
        }

        /// <summary>
        /// Uses the same rule as ObterTipoDeConciliacao: "0" maps to Pagamento and everything else
        /// to Recebimento.
        /// </summary>
        private static TipoDeConciliacao ObteerTipoDeConciliacaoDoAjuste(SoftwareExpressFitCardAjAjustesV18A comprovante)
        {
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.Pagamento : TipoDeConciliacao.Recebimento;
        }


        /// <summary>
        /// Builds a sale transaction. A record with an installment count of 0 is treated as a
        /// one-installment sale, with installment number 1, count 1 and the whole-sale net and
        /// discount values.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(SoftwareExpressFitCardCvComprovanteVendaV18A comprovante)
        {
            // For example, NrParcelas "00" gives installment 1, and NrParcelas "03" with
            // NumeroDaParcela "02" gives installment 2.
            var numeroParcela = comprovante.NrParcelas.To<int>() == decimal.Zero ? decimal.One.To<int>() : comprovante.NumeroDaParcela.To<int>();
            // With at most one installment, the whole net sale is the net value. Otherwise the
            // installment's own net value is used.
            var valorLiquidoParcela = Convert.ToInt32(comprovante.NrParcelas) <= 1 ? comprovante.VendaLiquida : comprovante.ValorLiquidoParcela;
            var nrParcelas = Convert.ToInt32(comprovante.NrParcelas) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NrParcelas);
            // For a single installment, the rate is the absolute value of ValorDesconto over
            // VendaBruta, so 3.00 over 100.00 gives 3.00. For several installments, it is the
            // installment discount over the installment gross without the absolute value, so 1.50
            // over 50.00 gives 3.00. A zero divisor in the chosen branch throws.
            var percentual = nrParcelas == decimal.One ? Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.VendaBruta) * 100, 2)) : decimal.Round((comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela) * 100, 2);
            var valorTaxaDesconto = nrParcelas == decimal.One ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela;
            // The RV date and the processing date are both the file header date, not a date taken
            // from the record.
            var dataRv = _headerDoArquivo.DataArquivo;
            var dataProcessamento = _headerDoArquivo.DataArquivo;

            // The product and the count are passed, so ObterTipoDeOperacao applies its
            // product-aware rules, and nrParcelas is at least 1 here. ValorLiquidoParcela1 gets
            // the net value only for installment 1, and ValorLiquidoDemaisParcelas only for later
            // installments. FormatarParcelasDaTransacao reads this split.
            var conciliacaoDeCartaoAtual = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoLancamento, comprovante.Produto, nrParcelas),
                Operadora = CodigoOperadoraFitCard,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "FC",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataRv,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDesconto,
                ValorLiquido = valorLiquidoParcela,
                PercentualTaxaDeDesconto = percentual,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = nrParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroParcela == 1 ? valorLiquidoParcela : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela > 1 ? valorLiquidoParcela : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NsdId
            };

            // AjustePOSNa entries are booked on the file date instead of the launch date. The
            // parcel built next copies DataVencimento, which this override leaves unchanged.
            if (conciliacaoDeCartaoAtual.TipoDeOperacao == TipoDeOperacao.AjustePOSNa)
                conciliacaoDeCartaoAtual.DataDebitoCredito = conciliacaoDeCartaoAtual.DataProcessamento;

            // Must run after the initializer and the date override, because the parcel is built
            // from the fields already set on the transaction.
            FormatarParcelasDaTransacao(conciliacaoDeCartaoAtual);

            return conciliacaoDeCartaoAtual;
        }

        /// <summary>
        /// Builds a payment transaction. The payment-method sequence is used as the installment
        /// number, and the payment-method total as the installment count.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoPagamento(SoftwareExpressFitCardCpComprovantePagamentoV18A comprovante)
        {
            // Adds 1 only when the sequence is 0, so sequence 0 becomes installment 1 and any
            // other sequence, such as 3, stays 3.
            var numeroParcela = (comprovante.SequencialMeioPagamento.To<int>() == decimal.Zero ? decimal.One : decimal.Zero).To<int>() + comprovante.SequencialMeioPagamento.To<int>();
            // A sequence of 0 or 1 takes the whole net sale. Later sequences take that payment
            // method's own value.
            var valorLiquidoParcela = Convert.ToInt32(comprovante.SequencialMeioPagamento) <= 1 ? comprovante.VendaLiquida : comprovante.ValorDoMeioDePagamento;
            // A total of 0 is read as one installment, so the count is never below 1.
            var nrParcelas = Convert.ToInt32(comprovante.TotalMeioPagamento) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.TotalMeioPagamento);
            // Both branches divide ValorDesconto by VendaBruta and round to two decimals, and only
            // the single-installment branch takes the absolute value. With several installments a
            // negative discount keeps its sign, so -2.00 over 100.00 gives -2.00.
            var percentual = nrParcelas == decimal.One ? Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.VendaBruta) * 100, 2)) : decimal.Round((comprovante.ValorDesconto / comprovante.VendaBruta) * 100, 2);
            var valorTaxaDesconto = comprovante.ValorDesconto;
            var dataRv = _headerDoArquivo.DataArquivo;
            var dataProcessamento = _headerDoArquivo.DataArquivo;

            // No product is passed here, so ObterTipoDeOperacao uses only its launch-type switch:
            // "0" is a sale, "2" is a chargeback and anything else is AjustePOSNa.
            var conciliacaoDeCartaoAtual = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoLancamento),
                Operadora = CodigoOperadoraFitCard,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "FC",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataRv,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDesconto,
                ValorLiquido = valorLiquidoParcela,
                PercentualTaxaDeDesconto = percentual,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.CodigoProduto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = nrParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroParcela == 1 ? valorLiquidoParcela : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela > 1 ? valorLiquidoParcela : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NsdId
            };

            if (conciliacaoDeCartaoAtual.TipoDeOperacao == TipoDeOperacao.AjustePOSNa)
                conciliacaoDeCartaoAtual.DataDebitoCredito = conciliacaoDeCartaoAtual.DataProcessamento;

            FormatarParcelasDaTransacao(conciliacaoDeCartaoAtual);

            return conciliacaoDeCartaoAtual;
        }

        /// <summary>
        /// Builds a pharmacy payment transaction. NumeroDaParcela serves as both the installment
        /// number and the installment count.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoPagamentoFarmacia(SoftwareExpressFitCardPfPagamentoFarmaciaV18A comprovante)
        {
            // Installment 0 becomes 1, and any other installment number is kept as it is.
            var numeroParcela = (comprovante.NumeroDaParcela.To<int>() == decimal.Zero ? decimal.One : decimal.Zero).To<int>() + comprovante.NumeroDaParcela.To<int>();
            // Installment 0 or 1 takes the amount received by the pharmacy. Later installments
            // take the net transfer value.
            var valorLiquidoParcela = Convert.ToInt32(comprovante.NumeroDaParcela) <= 1 ? comprovante.ValorRecebidoFarmacia : comprovante.ValorLiquidoRepasse;
            var nrParcelas = Convert.ToInt32(comprovante.NumeroDaParcela) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NumeroDaParcela);
            // With NumeroDaParcela "0", the count is 1 and the rate is the absolute value of
            // ValorComissao over VendaBruta. With NumeroDaParcela "3", the count is 3 and the rate
            // is ValorComissaoParcela over VendaBruta, without the absolute value.
            var percentual = nrParcelas == decimal.One ? Math.Abs(decimal.Round((comprovante.ValorComissao / comprovante.VendaBruta) * 100, 2)) : decimal.Round((comprovante.ValorComissaoParcela / comprovante.VendaBruta) * 100, 2);
            // Installment 0 keeps the whole commission as the discount. Any other installment
            // number uses the per-installment commission.
            var valorTaxaDesconto = Convert.ToInt32(comprovante.NumeroDaParcela) == decimal.Zero ? comprovante.ValorComissao : comprovante.ValorComissaoParcela;
            var dataRv = _headerDoArquivo.DataArquivo;
            var dataProcessamento = _headerDoArquivo.DataArquivo;

            var conciliacaoDeCartaoAtual = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoLancamento),
                Operadora = CodigoOperadoraFitCard,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "FC",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataRv,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDesconto,
                ValorLiquido = valorLiquidoParcela,
                PercentualTaxaDeDesconto = percentual,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.CodigoProduto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = nrParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroParcela == 1 ? valorLiquidoParcela : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela > 1 ? valorLiquidoParcela : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NsdId
            };

            if (conciliacaoDeCartaoAtual.TipoDeOperacao == TipoDeOperacao.AjustePOSNa)
                conciliacaoDeCartaoAtual.DataDebitoCredito = conciliacaoDeCartaoAtual.DataProcessamento;

            FormatarParcelasDaTransacao(conciliacaoDeCartaoAtual);

            return conciliacaoDeCartaoAtual;
        }

        /// <summary>
        /// Replaces Parcelas with a one-element list describing this transaction's installment,
        /// parsed back from the two-digit NumeroDaParacelaRv, so "02" gives 2. The parcel value is
        /// ValorLiquidoParcela1 for installment 1 and ValorLiquidoDemaisParcelas otherwise, which
        /// matches the split the builders make. An installment number of 0 is written as "01",
        /// although the builders here always set at least 1.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var n = transacao.NumeroDaParacelaRv.To<int>();
            var valorParcela = n == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas;

            transacao.Parcelas =
                new List<TransacaoDeCartaoParcela>()
                {
                    new TransacaoDeCartaoParcela()
                    {
                        NumeroParcela = n == decimal.Zero ? decimal.One.ToString("00") : n.ToString("00"),
                        NumeroCartao = transacao.NumeroDoCartao,
                        DataVencimento = transacao.DataVencimento,
                        NumeroAutorizacao = transacao.NumeroAutorizacao,
                        StatusCredito = transacao.StatusTransacao,
                        ValorParcela = valorParcela
                    }
                };
        }

        /// <summary>
        /// Without a product (payment and pharmacy records), only the launch type counts. With a
        /// product, launch "0" gives Venda for product C with a positive count,
        /// VendaRecorrenteAPrazo for C with a count of 0, and VendaRecorrente for any other
        /// product. Launch "1" gives RepasseAPrazo for C and AjustePOSNa otherwise. Launch "2"
        /// always gives ChargeBack, and any other launch type gives RepasseAPrazo.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(string tipoLancamento, string tipoProduto = null, int nrParcelas = 0)
        {
            if (string.IsNullOrEmpty(tipoProduto))
            {
                // Unknown launch types get the same result as "1", which is AjustePOSNa.
                switch (tipoLancamento)
                {
                    case "1":
                        return TipoDeOperacao.AjustePOSNa;
                    case "2":
                        return TipoDeOperacao.ChargeBack;

                    case "0":
                        return TipoDeOperacao.Venda;
                    default:
                        return TipoDeOperacao.AjustePOSNa;
                }
            }

            if (tipoLancamento.Equals("0"))
            {
                return tipoProduto.Equals("C") ? nrParcelas > decimal.Zero ? TipoDeOperacao.Venda : TipoDeOperacao.VendaRecorrenteAPrazo :
                       TipoDeOperacao.VendaRecorrente;
            }
            if (tipoLancamento.Equals("1"))
            {
                return tipoProduto.Equals("C") ? TipoDeOperacao.RepasseAPrazo : TipoDeOperacao.AjustePOSNa;
            }
            if (tipoLancamento.Equals("2"))
            {
                return TipoDeOperacao.ChargeBack;
            }
            return TipoDeOperacao.RepasseAPrazo;
        }

        /// <summary>
        /// Only "0" maps to Pagamento. Every other value, including an empty one, maps to
        /// Recebimento.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeLancamento)
        {
            return tipoDeLancamento == "0" ? TipoDeConciliacao.Pagamento : TipoDeConciliacao.Recebimento;
        }

        /// <summary>
        /// Copies the layout code, carrier, file name and reconciliation type onto the result, then
        /// keeps the header record for the builders. DataEHoraDoArquivo is set only when an A0
        /// record exists; otherwise it keeps its earlier value and _headerDoArquivo becomes null.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            // FirstOrDefault means that when there are several A0 records, only the first is used.
            _headerDoArquivo = (SoftwareExpressFitCardA0HeaderV18A)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SoftwareExpressFitCardA0HeaderV18A));
            if (_headerDoArquivo != null) ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Arquivo;
        }
    }
}
