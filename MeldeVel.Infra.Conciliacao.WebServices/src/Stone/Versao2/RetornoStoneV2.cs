/*
 * Turns a Stone reconciliation response into one filled card reconciliation record.
 * ObterDoWebService fetches the response through the communicator, using the record's URL,
 * authorization key and operation date plus the layout code. ConverterRespostaEmTransacao then
 * casts the response to Conciliation and fills the inherited ConciliacaoDeCartao: first the
 * header, then sales from FinancialTransactions, then one payment entry per installment from
 * FinancialTransactionsAccounts, then adjustments from FinancialEventAccounts. All entries go into
 * the same TransacaoDeCartao list. Dates go through the shared IConversor, amounts are parsed with
 * Convert.ToDecimal after TrocarPontoPorVirgula, and small helpers map Stone's numeric codes to
 * TipoDeOperacao.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao2;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao2
{
    public class RetornoStoneV2 : BaseLeitorDeWebService
    {
        private readonly IConversor _conversor;

        /// <summary>
        /// Builds one Conversor and gives that same instance to the communicator, so the response
        /// and every date here use one converter. The layout object supplies the operator code,
        /// layout code and reconciliation type read in the other methods.
        /// </summary>
        public RetornoStoneV2()
        {
            _conversor  = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceStone(_conversor);
            LayoutDeConciliacaoDeCartao = new LayoutStoneV2();
        }

        /// <summary>
        /// A null response or one that is not a Conciliation throws before anything is filled. On
        /// success the returned object is the inherited ConciliacaoDeCartao, holding everything
        /// ObterTransacoesDoConciliador appended.
        /// </summary>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            var conciliadorV2 = respostaDoWebService as Conciliation;
            if (conciliadorV2 is null) throw new Exception("Não foi possivel converter a resposta do webservice");

            ObterTransacoesDoConciliador(conciliadorV2);
            return ConciliacaoDeCartao;
        }

        private void ObterTransacoesDoConciliador(Conciliation conciliadorV2)
        {
            // The header runs first and sets the record-level fields. The three passes after it
            // only append, so the list ends up holding sales, then installment payments, then
            // adjustments.
            ObtemHeaderDaConciliacao(conciliadorV2);
            ObtemTransacaoesDeVenda(conciliadorV2);
            ObtemTransacoesDePagamento(conciliadorV2);
            ObtemTransacoesDeAjustes(conciliadorV2);
        }

        /// <summary>
        /// Makes one Pagamento entry per adjustment event. It has no card, brand or installment
        /// data, and its sale, net, adjustment and first-installment values all come from the
        /// event's Amount.
        /// </summary>
        private void ObtemTransacoesDeAjustes(Conciliation conciliadorV2)
        {
            foreach (var evento in conciliadorV2.FinancialEventAccounts)
            {
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    NumeroFilial        = conciliadorV2.Header.StoneCode,
                    TipoDeConciliacao   = TipoDeConciliacao.Pagamento,
                    TipoDeOperacao      = ObterTipoDeOperacaoDeAjuste(evento),
                    Operadora           = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                };

                // When PaymentDate is null, the processing, transaction and debit/credit dates
                // fall back to PrevisionPaymentDate.
                transacaoDeCartao.DataProcessamento     = _conversor.ConverteParaDateTime(evento.PaymentDate ?? evento.PrevisionPaymentDate,    true);
                transacaoDeCartao.DataTransacaoCv       = _conversor.ConverteParaDateTime(evento.PaymentDate ?? evento.PrevisionPaymentDate,    true);
                transacaoDeCartao.NumeroDocNsu          = decimal.Zero.ToString(CultureInfo.InvariantCulture);

                // Unlike the dates around it, DataRvRo takes PaymentDate with no fallback, so it
                // can differ from DataProcessamento.
                transacaoDeCartao.DataRvRo              = _conversor.ConverteParaDateTime(evento.PaymentDate, true);
                // The converted day is formatted as yyyyMMdd and read back as an eight-digit
                // integer, so entries from the same day share one NumeroRvRo.
                transacaoDeCartao.NumeroRvRo            = Convert.ToInt32(_conversor.ConverteParaDateTime(evento.PaymentDate ?? evento.PrevisionPaymentDate, true).ToString("yyyyMMdd"));
                transacaoDeCartao.MotivoAjuste          = evento.Type.ToString();
                // decimal.Zero.ToString("00") yields "00", and decimal.One.ToString("00") below
                // yields "01".
                transacaoDeCartao.NumeroDaParacelaRv    = decimal.Zero.ToString("00");

                transacaoDeCartao.ValorVenda            = Math.Round(Convert.ToDecimal(evento.Amount.TrocarPontoPorVirgula()), 2);
                // This is the only amount here that is not rounded to two decimals.
                transacaoDeCartao.ValorLiquidoParcela1  = Convert.ToDecimal(evento.Amount.TrocarPontoPorVirgula());
                transacaoDeCartao.ValorLiquido          = Math.Round(Convert.ToDecimal(evento.Amount.TrocarPontoPorVirgula()), 2);
                transacaoDeCartao.ValorAjuste           = Math.Round(Convert.ToDecimal(evento.Amount.TrocarPontoPorVirgula()), 2);

                transacaoDeCartao.DataDebitoCredito     = _conversor.ConverteParaDateTime(evento.PaymentDate ?? evento.PrevisionPaymentDate, true);
                transacaoDeCartao.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Desconhecido;
                transacaoDeCartao.StatusTransacao       = decimal.One.ToString("00");

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Type is compared with the enum members converted to int. Either rent code maps to
        /// AjusteAluguel and AjusteFinanceiro maps to Desconhecido. Every other code, including
        /// unknown ones, maps to Antescipacao.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoDeAjuste(Event transacao)
        {
            return transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteAluguel) || transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteAluguelNovo)
                ? TipoDeOperacao.AjusteAluguel
                : transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteFinanceiro) ? TipoDeOperacao.Desconhecido : TipoDeOperacao.Antescipacao;
        }

        /// <summary>
        /// Makes one Pagamento entry per installment, not per transaction. A transaction with null
        /// or empty Installments adds nothing.
        /// </summary>
        private void ObtemTransacoesDePagamento(Conciliation conciliadorV2)
        {
            foreach (var transacao in conciliadorV2.FinancialTransactionsAccounts)
            {
                // The null-conditional makes a null Cancellations array count as not cancelled,
                // because null > 0 is false.
                bool transacaoCancelada = transacao.Cancellations?.Length > 0;

                if (transacao.Installments == null) continue;
                if (transacao.Installments.Length == decimal.Zero) continue;

                foreach (var parcela in transacao.Installments)
                {
                    // The installment is linked to Payments by PaymentId. When no payment matches,
                    // null is passed as the wallet type, and it only matters when AccountType is
                    // null.
                    var payment = conciliadorV2.Payments.FirstOrDefault(p => p.Id == parcela.PaymentId);
                    bool parcelaFoiEstornada = parcela.Chargeback != null || parcela.ChargebackRefund != null;

                    var venda = new TransacaoDeCartao
                    {
                        Bandeira = transacao.BrandId ?? "",
                        Produto = transacao.BrandId ?? "",
                        NumeroFilial = conciliadorV2.Header.StoneCode,
                        TipoDeConciliacao = TipoDeConciliacao.Pagamento,
                        TipoDeOperacao = ObterTipoDeOperacaoPagamento(transacao.AccountType, transacaoCancelada, payment != null ? payment.WalletTypeId : null)
                    };

                    venda.DataProcessamento = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true);
                    venda.DataDebitoCredito = _conversor.ConverteParaDateTime(parcela.PaymentDate, true);
                    venda.DataTransacaoCv = _conversor.ConverteParaDateTime(transacao.AuthorizationDateTime, true);
                    // AccountType 10 takes the initiator key for NSU, CV and authorization. Any
                    // other value takes the acquirer key and an empty authorization.
                    venda.NumeroDocNsu = Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey;
                    venda.NumeroCv = Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey;
                    venda.NumeroAutorizacao =  Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : "";
                    venda.DataRvRo = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true);
                    venda.NumeroRvRo = Convert.ToInt32(_conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true).ToString("yyyyMMdd"));
                    venda.NumeroDoTerminalCv = transacao.Poi?.PoiType.ToString();
                    // "00" marks an installment with a chargeback or chargeback refund, or a
                    // cancelled transaction. Otherwise it is "01".
                    venda.StatusTransacao = (parcelaFoiEstornada || transacaoCancelada) ? decimal.Zero.ToString("00") : decimal.One.ToString("00");
                    venda.NumeroDaParacelaRv = parcela.InstallmentNumber.ToString("00");
                    venda.ValorLiquido = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
                    venda.ValorVenda = Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()), 2);
                    venda.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
                    venda.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Parcela;
                    // Discount is gross minus net, rounded. For example, gross 100.00 and net
                    // 97.50 give 2.50, and the next line gives 2.50 / 100.00 * 100 = 2.5. A gross
                    // of zero makes that division throw.
                    venda.ValorTaxaDeDesconto = Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()) - Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
                    venda.PercentualTaxaDeDesconto = (venda.ValorTaxaDeDesconto / venda.ValorVenda) * 100;

                    // A DataDebitoCredito equal to DateTime.MinValue leaves DataVencimento unset.
                    if (venda.DataDebitoCredito != DateTime.MinValue)
                        venda.DataVencimento = venda.DataDebitoCredito;

                    // Each entry holds a single installment, so only one of the two installment
                    // net fields is set on it.
                    ObterValorLiquidoDaParcela(Convert.ToInt32(parcela.InstallmentNumber), venda, parcela);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(venda);
                }
            }
        }

        /// <summary>
        /// Makes one entry per sale transaction. When the sale has installments, they are nested in
        /// Parcelas instead of becoming separate entries.
        /// </summary>
        private void ObtemTransacaoesDeVenda(Conciliation conciliadorV2)
        {
            foreach (var transacao in conciliadorV2.FinancialTransactions)
            {
                bool transacaoCancelada = transacao.Cancellations?.Length > 0;

                var venda = new TransacaoDeCartao
                {
                    NumeroFilial                = conciliadorV2.Header.StoneCode,
                    Operadora                   = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento           = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true),
                    DataTransacaoCv             = _conversor.ConverteParaDateTime(transacao.AuthorizationDateTime, true),
                    NumeroDocNsu                = Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey,
                    NumeroCv                    = Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey,
                    NumeroAutorizacao           = Convert.ToInt32(transacao.AccountType) == 10 ? transacao.InitiatorTransactionKey : transacao.IssuerAuthorizationCode,
                    DataRvRo                    = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true),
                    NumeroRvRo                  = Convert.ToInt32(_conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true).ToString("yyyyMMdd")),
                    NumeroDoCartao              = transacao.CardNumber,
                    NumeroDeParcelas            = Convert.ToInt32(transacao.NumberOfInstallments),
                    TipoDeConciliacao           = TipoDeConciliacao.Venda,
                    TipoDeOperacao              = ObterTipoDeOperacaoVenda(transacao.InstallmentType, transacao.AccountType, transacaoCancelada),
                    ValorCancelamento           = Convert.ToDecimal(transacao.CanceledAmount.TrocarPontoPorVirgula()),
                    ValorVenda                  = Convert.ToDecimal(transacao.CapturedAmount.TrocarPontoPorVirgula()),
                    ValorLiquido                = Convert.ToDecimal(transacao.AuthorizedAmount.TrocarPontoPorVirgula()),
                    Bandeira                    = transacao.BrandId,
                    Produto                     = transacao.BrandId,
                    NumeroDoTerminalCv          = transacao.Poi?.PoiType.ToString(),
                    TipoDeTransacao             = transacao.AccountType,
                    TipoDeCaptura               = transacao.EntryMode.ToString(),
                    IdentificadoNaBaixaPor      = TipoAgrupadorNaBaixaEnum.Recebivel,
                };

                // Only PreAutorizacao moves a sale into the Pagamento reconciliation type. Every
                // other operation stays Venda.
                venda.TipoDeConciliacao         = new List<TipoDeOperacao> { TipoDeOperacao.PreAutorizacao }.Contains(venda.TipoDeOperacao)
                    ? TipoDeConciliacao.Pagamento
                    : TipoDeConciliacao.Venda;
                // Sales always carry status "00", and each installment copies it into
                // StatusCredito.
                venda.StatusTransacao           = decimal.Zero.ToString("00");

                // A cancelled sale's operation is already Cancelamento, so this runs for every
                // cancelled sale. The total returned across all cancellations replaces
                // CanceledAmount, and DataRvRo moves to the first cancellation's date.
                if (venda.TipoDeOperacao == TipoDeOperacao.Cancelamento && transacaoCancelada)
                {
                    venda.ValorCancelamento     = transacao.Cancellations?.Sum(c => Convert.ToDecimal(c.ReturnedAmount.TrocarPontoPorVirgula())) ?? 0;
                    venda.DataRvRo              = _conversor.ConverteParaDateTime(transacao.Cancellations?.FirstOrDefault()?.CancellationDateTime, true);
                }


                // Without installments the sale is added with installment "00", and its whole
                // authorized amount is counted as the first installment's net value.
                if (transacao.Installments == null || transacao.Installments.Length == decimal.Zero)
                {
                    venda.NumeroDaParacelaRv        = decimal.Zero.ToString("00");
                    venda.ValorLiquidoParcela1      = Convert.ToDecimal(transacao.AuthorizedAmount.TrocarPontoPorVirgula());
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(venda);
                }
                else
                {
                    // Both accumulators span all installments. Discount is summed in currency, not
                    // percent, despite the variable's name.
                    decimal descontoPercentualTotal     = decimal.Zero;
                    decimal valorTotal                  = decimal.Zero;

                    foreach (var parcela in transacao.Installments)
                    {
                        var nrParcela = parcela.InstallmentNumber;

                        valorTotal                      += Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula());
                        descontoPercentualTotal         += Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()) - Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula());
                        // Installment 1 writes ValorLiquidoParcela1. Each later installment
                        // overwrites ValorLiquidoDemaisParcelas, so the last one visited wins.
                        ObterValorLiquidoDaParcela(nrParcela, venda, parcela);

                        var novaParcela = new TransacaoDeCartaoParcela
                        {
                            DataVencimento      = _conversor.ConverteParaDateTime(parcela.PrevisionPaymentDate, true),
                            NumeroAutorizacao   = transacao.IssuerAuthorizationCode,
                            NumeroCartao        = transacao.CardNumber,
                            NumeroParcela       = nrParcela.ToString("00"),
                            ValorParcela        = Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()),
                            StatusCredito       = venda.StatusTransacao,
                        };

                        // When PrevisionPaymentDate converts to DateTime.MinValue, the
                        // installment's due date falls back to PaymentDate.
                        if (novaParcela.DataVencimento == DateTime.MinValue)
                            novaParcela.DataVencimento = _conversor.ConverteParaDateTime(parcela.PaymentDate, true);

                        venda.Parcelas.Add(novaParcela);
                    }

                    venda.ValorTaxaDeDesconto       = descontoPercentualTotal;
                    // Two installments of gross 50.00 and net 48.75 give 2.50 / 100.00 * 100 =
                    // 2.5. A zero gross total makes this division throw.
                    venda.PercentualTaxaDeDesconto  = descontoPercentualTotal / valorTotal * 100;

                    // Net value becomes the sum of the installment net amounts, replacing the
                    // authorized amount set above.
                    if (venda.Parcelas.Any())
                        venda.ValorLiquido          = venda.Parcelas.Sum(x => x.ValorParcela);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(venda);
                }
            }
        }

        /// <summary>
        /// A cancellation wins over everything else. Otherwise the sale type decides, and only when
        /// it is null does the wallet type decide.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoPagamento(string tipoVenda, bool cancelado, string tipoDePagamento)
        {
            if (cancelado) return TipoDeOperacao.Cancelamento;

            if (tipoVenda is null)
            {
                var listaTipoArranjoDeCartoesDeDebito = new List<TipoArranjoPagamentoStoneEnum>(){
                    TipoArranjoPagamentoStoneEnum.VisaDebito,
                    TipoArranjoPagamentoStoneEnum.MastercardDebito,
                    TipoArranjoPagamentoStoneEnum.HiperDebito,
                    TipoArranjoPagamentoStoneEnum.EloDebito,
                    TipoArranjoPagamentoStoneEnum.Boleto
                };

                // Convert.ToInt32 turns a null string into 0 and throws on non-numeric text. Debit
                // arrangements and Boleto become VendaDebito, and any other code becomes
                // VendaCredito.
                return listaTipoArranjoDeCartoesDeDebito.Contains((TipoArranjoPagamentoStoneEnum)Convert.ToInt32(tipoDePagamento))
                    ? TipoDeOperacao.VendaDebito
                    : TipoDeOperacao.VendaCredito;
            }

            // Any value other than Debito, including an unknown code, ends as VendaCredito.
            var tipoDeVenda = (ModalidadeDeVendaEnum)Convert.ToInt32(tipoVenda);

            switch (tipoDeVenda)
            {
                case ModalidadeDeVendaEnum.Debito:
                    return TipoDeOperacao.VendaDebito;

                case ModalidadeDeVendaEnum.Credito:
                    return TipoDeOperacao.VendaCredito;
            }

            return TipoDeOperacao.VendaCredito;
        }

        /// <summary>
        /// The caller passes InstallmentType as tipoOperacao and AccountType as tipoVenda.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoVenda(string tipoOperacao, string tipoVenda, bool cancelado)
        {
            if (cancelado) return TipoDeOperacao.Cancelamento;

            var tipoDeOperacao      = (TipoDePlanoStoneEnum)Convert.ToInt32(tipoOperacao);
            var tipoDeVenda         = (ModalidadeDeVendaEnum)Convert.ToInt32(tipoVenda);

            switch (tipoDeVenda)
            {
                case ModalidadeDeVendaEnum.Debito:
                    return TipoDeOperacao.VendaDebito;

                case ModalidadeDeVendaEnum.Credito:
                    // Credit on the AvistaLoja plan is Credito, and credit on any other plan is
                    // VendaEmParcelado. Unknown sale types fall through to Credito below.
                    return tipoDeOperacao == TipoDePlanoStoneEnum.AvistaLoja ? TipoDeOperacao.Credito : TipoDeOperacao.VendaEmParcelado;
            }

            return TipoDeOperacao.Credito;
        }

        /// <summary>
        /// The net amount is rounded to two decimals before it is stored in either field.
        /// </summary>
        private static void ObterValorLiquidoDaParcela(int nrParcela, TransacaoDeCartao venda, Installment parcela)
        {
            if (nrParcela == decimal.One)
            {
                venda.ValorLiquidoParcela1      = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
            }
            else
            {
                venda.ValorLiquidoDemaisParcelas = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
            }
        }

        /// <summary>
        /// Sets the record-level fields once per response, before any entries are added.
        /// </summary>
        private void ObtemHeaderDaConciliacao(Conciliation conciliadorV2)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao     = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora                       = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            // Builds the file name from the response's runtime type name, then the layout code,
            // StoneCode and ReferenceDate, joined by hyphens and ending in .xml.
            ConciliacaoDeCartao.NomeDoArquivo                   = conciliadorV2.GetType().Name + LayoutDeConciliacaoDeCartao.CodigoDoLayout + "-" + conciliadorV2.Header.StoneCode + "-" + conciliadorV2.Header.ReferenceDate + ".xml";
            ConciliacaoDeCartao.TipoDeConciliacao               = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo              = _conversor.ConverteParaDateTime(conciliadorV2.Header.GenerationDateTime, true);
            ConciliacaoDeCartao.TipoDeProcessamentoEnum         = TipoDeProcessamentoEnum.OnLine;
        }

        protected override object ObterDoWebService()
        {
            // The communicator is reused, so its parameters and headers are cleared first to keep
            // values from an earlier call out of this request.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();

            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            // The API path is the layout code and the operation day as yyyyMMdd, joined by
            // Path.Combine with the platform's directory separator.
            ComunicadorWebService.WsApi = Path.Combine(LayoutDeConciliacaoDeCartao.CodigoDoLayout, ConciliacaoDeCartao.DataDeOperacao.ToString("yyyyMMdd"));
            ComunicadorWebService.WsHeaders.Add("Authorization", ConciliacaoDeCartao.WsChaveDeAutorizacao);

            // The response is returned untyped. ConverterRespostaEmTransacao later casts it to
            // Conciliation.
            var resposta = ComunicadorWebService.ObtenhaResposta();

            return resposta;
        }

        protected override object ObterToken()
        {
            // This reader has no token step, so any call here throws.
            throw new NotSupportedException();
        }
    }

}
