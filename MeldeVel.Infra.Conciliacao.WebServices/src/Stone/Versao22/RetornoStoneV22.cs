/*
 * Turns a version-22 conciliation response from the acquirer's web service into the shared
 * card-conciliation model. The constructor creates one converter and hands it to the web-service
 * communicator. ObterToken and ObterDoWebService each reset and reconfigure that same communicator
 * before calling it. ConverterRespostaEmTransacao casts the response and rebuilds the inherited
 * ConciliacaoDeCartao.TransacaoDeCartao list in a fixed order: header fields, one sale record per
 * financial transaction, records per installment of each payment account, then one adjustment
 * record per financial event. Dates pass through _conversor, and every amount string goes through
 * TrocarPontoPorVirgula before Convert.ToDecimal.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao22
{
    /// <summary>
    /// Reader for layout version 22. ConciliacaoDeCartao, ComunicadorWebService and
    /// LayoutDeConciliacaoDeCartao are not declared here, so they come from the base class and are
    /// state shared by every method below.
    /// </summary>
    public class RetornoStoneV22 : BaseLeitorDeWebService
    {
        /// <summary>
        /// When a transaction's AccountType converts to this value, the NSU, CV and authorization
        /// numbers take InitiatorTransactionKey instead of the acquirer key or issuer code.
        /// </summary>
        const int TipoDeTransacaoCancelamento = 10;

        /// <summary>
        /// The constructor passes this same instance to the communicator, so response handling and
        /// the record building below share one converter.
        /// </summary>
        readonly IConversor _conversor;
        /// <summary>
        /// The converter is created first because the communicator's constructor receives it. The
        /// layout supplies OperadoraCodigo, CodigoDoLayout and TipoDeConciliacao, which are read
        /// when records and the header are filled.
        /// </summary>
        public RetornoStoneV22()
        {
            _conversor = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceStoneV22(_conversor);
            LayoutDeConciliacaoDeCartao = new LayoutStoneV22();
        }

        /// <summary>
        /// Fills and returns the inherited ConciliacaoDeCartao object rather than building a new
        /// one, so each call replaces what an earlier call produced.
        /// </summary>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            var conciliadorV2 = respostaDoWebService as ConciliationV22;

            // A null response or any object that is not a ConciliationV22 ends the conversion with
            // a plain Exception before the existing records are touched.
            if (conciliadorV2 == null) throw new Exception("Não foi possivel converter a resposta do webservice");

            ObterTransacoesDoConciliador(conciliadorV2);

            return ConciliacaoDeCartao;
        }

        void ObterTransacoesDoConciliador(ConciliationV22 conciliadorV22)
        {
            // Clearing first keeps a second conversion on the same reader from piling its records
            // onto the previous response's records.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(conciliadorV22);

            ObtemTransacaoesDeVenda(conciliadorV22);

            ObtemTransacoesDePagamento(conciliadorV22);

            ObtemTransacoesDeAjustes(conciliadorV22);
        }

        /// <summary>
        /// Adds one adjustment record per financial event. The single Amount, rounded to two
        /// places, fills ValorVenda, ValorLiquidoParcela1, ValorLiquido and ValorAjuste alike. Most
        /// dates prefer PaymentDate and fall back to PrevisionPaymentDate. DataVencimento prefers
        /// them the other way round, and DataRvRo uses PaymentDate alone.
        /// </summary>
        void ObtemTransacoesDeAjustes(ConciliationV22 conciliadorV22)
        {
            foreach (var transacao in conciliadorV22.FinancialEventAccounts)
            {
                // NumeroRvRo is the payment date formatted as yyyyMMdd and read as an eight-digit
                // integer. Each of these records has NSU "0", installment "00" and status "01".
                var transacaoDeAjuste = new TransacaoDeCartao
                {
                    NumeroFilial = conciliadorV22.Header.StoneCode,
                    TipoDeConciliacao = TipoDeConciliacao.Ajuste,
                    TipoDeOperacao = ObterTipoDeOperacaoDeAjuste(transacao),
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = _conversor.ConverteParaDateTime(transacao.PaymentDate ?? transacao.PrevisionPaymentDate, true),
                    DataTransacaoCv = _conversor.ConverteParaDateTime(transacao.PaymentDate ?? transacao.PrevisionPaymentDate, true),
                    NumeroDocNsu = 0.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    DataRvRo = _conversor.ConverteParaDateTime(transacao.PaymentDate, true),
                    NumeroRvRo = Convert.ToInt32(_conversor.ConverteParaDateTime(transacao.PaymentDate ?? transacao.PrevisionPaymentDate, true).ToString("yyyyMMdd")),
                    MotivoAjuste = transacao.Type.ToString(),
                    NumeroDaParacelaRv = 0.ToString("00"),
                    ValorVenda = Math.Round(Convert.ToDecimal(transacao.Amount.TrocarPontoPorVirgula()), 2),
                    ValorLiquidoParcela1 = Math.Round(Convert.ToDecimal(transacao.Amount.TrocarPontoPorVirgula()), 2),
                    ValorLiquido = Math.Round(Convert.ToDecimal(transacao.Amount.TrocarPontoPorVirgula()), 2),
                    ValorAjuste = Math.Round(Convert.ToDecimal(transacao.Amount.TrocarPontoPorVirgula()), 2),
                    DataDebitoCredito = _conversor.ConverteParaDateTime(transacao.PaymentDate ?? transacao.PrevisionPaymentDate, true),
                    DataVencimento = _conversor.ConverteParaDateTime(transacao.PrevisionPaymentDate ?? transacao.PaymentDate, true),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Parcela,
                    StatusTransacao = 1.ToString("00")
                };

                // When the converted due date is DateTime.MinValue, the credit/debit date stands
                // in for it. The installment records below repeat this rule.
                if (transacaoDeAjuste.DataVencimento == DateTime.MinValue) transacaoDeAjuste.DataVencimento = transacaoDeAjuste.DataDebitoCredito;
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeAjuste);

            }


        }

        /// <summary>
        /// Both rent adjustment types map to Aluguel and the financial adjustment type maps to
        /// AjustePorContestacao. Any other Type value, including ones not in the enum, falls
        /// through to Tarifa.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoDeAjuste(Event transacao)
        {
            if (transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteAluguel) || transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteAluguelNovo)) return TipoDeOperacao.Aluguel;

            return transacao.Type == Convert.ToInt32(TipoDeAjusteStoneEnum.AjusteFinanceiro) ? TipoDeOperacao.AjustePorContestacao : TipoDeOperacao.Tarifa;
        }

        /// <summary>
        /// Builds records from the installments of each payment account. Accounts with a null or
        /// empty installment array are skipped. Each remaining installment yields one main record,
        /// and sometimes a preceding partial-cancellation adjustment record.
        /// </summary>
        void ObtemTransacoesDePagamento(ConciliationV22 conciliadorV2)
        {
            foreach (var transacaoFinanceira in conciliadorV2.FinancialTransactionsAccounts)
            {
                if (transacaoFinanceira.Installments == null || transacaoFinanceira.Installments?.Length == 0) continue;

                foreach (var parcela in transacaoFinanceira.Installments)
                {
                    // A cancellation belongs to an installment when its string InstallmentNumber,
                    // converted with To<int>, equals the installment's number. Only the first
                    // match is used. When Cancellations is null, nothing matches.
                    var transacaoDeCancelamento = transacaoFinanceira.Cancellations?.FirstOrDefault(x => x.InstallmentNumber.To<int>() == parcela.InstallmentNumber);
                    var cancelado = transacaoDeCancelamento != null;

                    if (transacaoDeCancelamento != null)
                    {
                        var valorCancelamento = Convert.ToDecimal(transacaoDeCancelamento.ReturnedAmount.TrocarPontoPorVirgula());
                        var valorParcela = Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula());

                        // A cancellation that returns less than the installment's net amount
                        // counts as partial. For example, net 100.00 and returned 30.00 leaves the
                        // installment not cancelled and adds an extra record. Returned 100.00 or
                        // more keeps cancelado true, and the main record becomes a Cancelamento.
                        if (valorParcela > valorCancelamento)
                        {
                            cancelado = false;

                            var taxa = Convert.ToDecimal(transacaoDeCancelamento.Billing?.ChargedAmount.TrocarPontoPorVirgula());

                            decimal ajuste = 0.00M;

                            if (taxa > 0.00M)
                            {
                                ajuste = valorCancelamento - taxa;
                            }

                            // The extra record for a partial cancellation is a
                            // ChargebackPedidoControversia adjustment whose ValorTaxaDeDesconto
                            // and ValorCancelamento are both the returned amount, 30.00 in the
                            // example above. DataRvRo and DataVencimento come from the
                            // cancellation time, while NumeroRvRo still comes from the capture
                            // date.
                            var transacaoParcelada = new TransacaoDeCartao
                            {
                                Bandeira = transacaoFinanceira.BrandId ?? "",
                                Produto = transacaoFinanceira.BrandId ?? "",
                                NumeroFilial = conciliadorV2.Header.StoneCode,
                                TipoDeConciliacao = TipoDeConciliacao.Ajuste,
                                TipoDeOperacao = TipoDeOperacao.ChargebackPedidoControversia,
                                DataProcessamento = _conversor.ConverteParaDateTime(transacaoFinanceira.AuthorizationDateTime, true),
                                DataDebitoCredito = _conversor.ConverteParaDateTime(parcela.PaymentDate, true),
                                DataTransacaoCv = _conversor.ConverteParaDateTime(transacaoFinanceira.CaptureLocalDateTime, true),
                                NumeroDocNsu = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : transacaoFinanceira.AcquirerTransactionKey,
                                NumeroCv = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : transacaoFinanceira.AcquirerTransactionKey,
                                NumeroAutorizacao = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : "",
                                DataRvRo = _conversor.ConverteParaDateTime(transacaoDeCancelamento.CancellationDateTime, true),
                                NumeroRvRo = Convert.ToInt32(_conversor.ConverteParaDateTime(transacaoFinanceira.CaptureLocalDateTime, true).ToString("yyyyMMdd")),
                                NumeroDoTerminalCv = transacaoFinanceira.Poi?.PoiType,
                                StatusTransacao = 0.ToString("00"),
                                NumeroDaParacelaRv = parcela.InstallmentNumber.ToString("00"),
                                ValorTaxaDeDesconto = Math.Round(valorCancelamento, 2),
                                ValorVenda = Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()), 2),
                                Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Parcela,
                                ValorCancelamento = Math.Round(valorCancelamento, 2),
                                DataVencimento = _conversor.ConverteParaDateTime(transacaoDeCancelamento.CancellationDateTime, true),
                            };

                            if (transacaoParcelada.DataVencimento == DateTime.MinValue) transacaoParcelada.DataVencimento = transacaoParcelada.DataDebitoCredito;
                            ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoParcelada);
                        }
                    }

                    // Either a chargeback or a chargeback refund on the installment forces the
                    // main record's status to "00", just as a full cancellation does.
                    var possuiChargeback = parcela.Chargeback != null || parcela.ChargebackRefund != null;
                    // The payment is matched by PaymentId. With no match, a null WalletTypeId
                    // reaches ObterTipoDeOperacaoPagamento, where Convert.ToInt32 turns a null
                    // string into 0.
                    var payment = conciliadorV2.Payments.FirstOrDefault(p => p.Id == parcela.PaymentId);

                    // The main installment record is grouped by transaction and installment.
                    // Status is "01" only when the installment has no chargeback and is not fully
                    // cancelled. The discount is gross minus net: gross 100.00 and net 97.50 give
                    // 2.50.
                    var transacaoParcelada1 = new TransacaoDeCartao
                    {
                        Bandeira = transacaoFinanceira.BrandId ?? "",
                        Produto = transacaoFinanceira.BrandId ?? "",
                        NumeroFilial = conciliadorV2.Header.StoneCode,
                        TipoDeConciliacao = TipoDeConciliacao.Ajuste,
                        TipoDeOperacao = ObterTipoDeOperacaoPagamento(transacaoFinanceira.InstallmentType, transacaoFinanceira.AccountType, cancelado, payment?.WalletTypeId),
                        DataProcessamento = _conversor.ConverteParaDateTime(transacaoFinanceira.AuthorizationDateTime, true),
                        DataDebitoCredito = _conversor.ConverteParaDateTime(parcela.PaymentDate, true),
                        DataTransacaoCv = _conversor.ConverteParaDateTime(transacaoFinanceira.CaptureLocalDateTime, true),
                        NumeroDocNsu = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : transacaoFinanceira.AcquirerTransactionKey,
                        NumeroCv = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : transacaoFinanceira.AcquirerTransactionKey,
                        NumeroAutorizacao = Convert.ToInt32(transacaoFinanceira.AccountType) == TipoDeTransacaoCancelamento ? transacaoFinanceira.InitiatorTransactionKey : "",
                        DataRvRo = _conversor.ConverteParaDateTime(transacaoFinanceira.CaptureLocalDateTime, true),
                        NumeroRvRo = Convert.ToInt32(_conversor.ConverteParaDateTime(transacaoFinanceira.CaptureLocalDateTime, true).ToString("yyyyMMdd")),
                        NumeroDoTerminalCv = transacaoFinanceira.Poi?.PoiType,
                        StatusTransacao = !(possuiChargeback || cancelado) ? 1.ToString("00") : 0.ToString("00"),
                        NumeroDaParacelaRv = parcela.InstallmentNumber.ToString("00"),
                        ValorLiquido = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2),
                        ValorVenda = Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()), 2),
                        Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                        IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoEParcela,
                        ValorTaxaDeDesconto = Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()) - Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2),
                        DataVencimento = _conversor.ConverteParaDateTime(parcela.PrevisionPaymentDate, true)
                    };

                    // Continuing the example, 2.50 / 100.00 * 100 = 2.5 percent. A ValorVenda of
                    // zero makes this decimal division throw DivideByZeroException.
                    transacaoParcelada1.PercentualTaxaDeDesconto = (transacaoParcelada1.ValorTaxaDeDesconto / transacaoParcelada1.ValorVenda) * 100;

                    // Installment 1 fills ValorLiquidoParcela1 and any other number fills
                    // ValorLiquidoDemaisParcelas on this installment's own record.
                    ObterValorLiquidoDaParcela(Convert.ToInt32(parcela.InstallmentNumber), transacaoParcelada1, parcela);

                    if (transacaoParcelada1.DataVencimento == DateTime.MinValue) transacaoParcelada1.DataVencimento = transacaoParcelada1.DataDebitoCredito;
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoParcelada1);
                }
            }
        }

        /// <summary>
        /// Builds one sale record per financial transaction and skips null entries. Any
        /// cancellation at all marks the sale as cancelled. For installment sales, the record also
        /// carries one child entry per installment.
        /// </summary>
        void ObtemTransacaoesDeVenda(ConciliationV22 conciliadorV2)
        {
            foreach (var transacao in conciliadorV2.FinancialTransactions)
            {
                if (transacao == null) continue;

                var cancelado = transacao.Cancellations != null && transacao.Cancellations.Length > 0;

                var venda = new TransacaoDeCartao
                {
                    NumeroFilial = conciliadorV2.Header.StoneCode,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = _conversor.ConverteParaDateTime(transacao.AuthorizationDateTime, true),
                    DataTransacaoCv = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true),
                    NumeroDocNsu = Convert.ToInt32(transacao.AccountType) == TipoDeTransacaoCancelamento ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey,
                    NumeroCv = Convert.ToInt32(transacao.AccountType) == TipoDeTransacaoCancelamento ? transacao.InitiatorTransactionKey : transacao.AcquirerTransactionKey,
                    NumeroAutorizacao = Convert.ToInt32(transacao.AccountType) == TipoDeTransacaoCancelamento ? transacao.InitiatorTransactionKey : transacao.IssuerAuthorizationCode,
                    DataRvRo = _conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true),
                    NumeroRvRo = Convert.ToInt32(_conversor.ConverteParaDateTime(transacao.CaptureLocalDateTime, true).ToString("yyyyMMdd")),
                    NumeroDoCartao = transacao.CardNumber,
                    NumeroDeParcelas = Convert.ToInt32(transacao.NumberOfInstallments),
                    TipoDeConciliacao = TipoDeConciliacao.Venda,
                    TipoDeOperacao = ObterTipoDeOperacaoVenda(transacao.InstallmentType, transacao.AccountType, cancelado),
                    ValorCancelamento = Convert.ToDecimal(transacao.CanceledAmount.TrocarPontoPorVirgula()),
                    ValorVenda = Math.Round(Convert.ToDecimal(transacao.CapturedAmount.TrocarPontoPorVirgula()), 2),
                    ValorLiquido = Math.Round(Convert.ToDecimal(transacao.AuthorizedAmount.TrocarPontoPorVirgula()), 2),
                    Bandeira = transacao.BrandId ?? "",
                    Produto = transacao.BrandId ?? "",
                    NumeroDoTerminalCv = transacao.Poi?.PoiType,
                    TipoDeTransacao = transacao.AccountType,
                    TipoDeCaptura = transacao.EntryMode,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Transacao
                };

                // Operation types in this list are filed as adjustments instead of sales. Every
                // other sale is set back to Venda here, which overrides the initializer's value.
                var listVendasQueNaoDeduzemNoExtrato = new List<TipoDeOperacao>
                {
                    TipoDeOperacao.RecusadaPagSeguro
                };

                if (listVendasQueNaoDeduzemNoExtrato.Contains(venda.TipoDeOperacao))
                {
                    venda.TipoDeConciliacao = TipoDeConciliacao.Ajuste;
                }
                else
                {
                    venda.TipoDeConciliacao = TipoDeConciliacao.Venda;
                }

                // Every sale starts with status "00". It must be set before the installment loop,
                // because each installment copies it into StatusCredito.
                venda.StatusTransacao = 0.ToString("00");

                // Because ObterTipoDeOperacaoVenda returns Cancelamento exactly when cancelado is
                // true, this branch runs for every cancelled sale. The cancelled value is the sum
                // of all returned amounts, so 20.00 and 30.00 give 50.00. The dates come from the
                // first cancellation, and here Bandeira takes BrandId without the empty-string
                // fallback.
                if (venda.TipoDeOperacao == TipoDeOperacao.Cancelamento && cancelado)
                {
                    venda.ValorCancelamento = transacao.Cancellations.Sum(c => Convert.ToDecimal(c.ReturnedAmount.TrocarPontoPorVirgula()));
                    venda.DataRvRo = _conversor.ConverteParaDateTime(transacao.Cancellations?.FirstOrDefault()?.CancellationDateTime, true);
                    venda.DataVencimento = _conversor.ConverteParaDateTime(transacao.Cancellations?.FirstOrDefault()?.CancellationDateTime, true);
                    venda.TipoDeConciliacao = TipoDeConciliacao.Ajuste;
                    venda.Bandeira = transacao.BrandId;
                    
                    var transactionBilling = transacao.Cancellations?.FirstOrDefault()?.Billing;

                    if (transactionBilling != null)
                    {
                        // The due date prefers the billing's PrevisionChargeDate, then ChargeDate.
                        // If both are null or empty, it keeps the cancellation date set above.
                        var pcd = !string.IsNullOrEmpty(transactionBilling.PrevisionChargeDate) ? transactionBilling.PrevisionChargeDate : transactionBilling.ChargeDate;
                        if (!string.IsNullOrEmpty(pcd))
                        {
                            venda.DataVencimento = _conversor.ConverteParaDateTime(pcd, true);
                        }
                    }

                }

                // A sale without installments is stored as installment "00", with the authorized
                // amount as ValorLiquidoParcela1 and no child entries.
                if (transacao.Installments == null || transacao.Installments?.Length == 0)
                {
                    venda.NumeroDaParacelaRv = 0.ToString("00");
                    venda.ValorLiquidoParcela1 = Math.Round(Convert.ToDecimal(transacao.AuthorizedAmount.TrocarPontoPorVirgula()), 2);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(venda);
                    continue;
                }

                //Venda é parcelada
                decimal ajuste = 0.00M;
                // storna sums each installment's gross amount and ajuste sums each gross-minus-net
                // difference. Each term is rounded to two places before it is added.
                decimal storna = 0.00M;
                foreach (var parcela in transacao.Installments)
                {
                    var nrParcela = parcela.InstallmentNumber;
                    storna += Math.Round(Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()), 2);
                    ajuste +=
                        Math.Round(
                            Convert.ToDecimal(parcela.GrossAmount.TrocarPontoPorVirgula()) -
                            Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
                    // Called on the same sale for every installment, so ValorLiquidoDemaisParcelas
                    // ends up holding the net amount of the last installment numbered other than
                    // 1.
                    ObterValorLiquidoDaParcela(nrParcela, venda, parcela);

                    // Each child entry carries the installment's predicted payment date, net
                    // amount and two-digit number, plus the sale's card, authorization code and
                    // status.
                    var transacaoParcelada = new TransacaoDeCartaoParcela
                    {
                        DataVencimento = _conversor.ConverteParaDateTime(parcela.PrevisionPaymentDate, true),
                        NumeroAutorizacao = transacao.IssuerAuthorizationCode,
                        NumeroCartao = transacao.CardNumber,
                        NumeroParcela = nrParcela.ToString("00"),
                        ValorParcela = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2),
                        StatusCredito = venda.StatusTransacao
                    };

                    venda.Parcelas.Add(transacaoParcelada);
                }

                venda.ValorTaxaDeDesconto = ajuste;
                
                // For example, gross 50.00 and 50.00 with net 48.00 and 48.50 give ajuste 3.50 and
                // storna 100.00, which is 3.5 percent. If storna is zero, the decimal division
                // throws DivideByZeroException.
                venda.PercentualTaxaDeDesconto = ajuste / storna * 100;
                // The sale's net value becomes the sum of its installment nets, 96.50 in the
                // example, which replaces the authorized amount set in the initializer.
                if (venda.Parcelas.Any()) venda.ValorLiquido = venda.Parcelas.Sum(x => x.ValorParcela);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(venda);
            }
        }

        /// <summary>
        /// Maps a payment installment to an operation type. Full cancellation wins first. A null
        /// account type is decided by the payment's wallet type: the four debit arrangements and
        /// Boleto give Debito, and anything else gives CreditoCliente.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoPagamento(string tipoOperacao, string tipoVenda, bool cancelado, string tipoDePagamento)
        {
            if (cancelado) return TipoDeOperacao.Cancelamento;
            if (tipoVenda == null)
            {
                var arranjos = new List<TipoArranjoPagamentoStoneEnum>
                {
                    TipoArranjoPagamentoStoneEnum.VisaDebito,
                    TipoArranjoPagamentoStoneEnum.MastercardDebito,
                    TipoArranjoPagamentoStoneEnum.HiperDebito,
                    TipoArranjoPagamentoStoneEnum.EloDebito,
                    TipoArranjoPagamentoStoneEnum.Boleto
                };
                return arranjos.Contains((TipoArranjoPagamentoStoneEnum)Convert.ToInt32(tipoDePagamento)) ? TipoDeOperacao.Debito : TipoDeOperacao.CreditoCliente;
            }

            // Both strings pass through Convert.ToInt32, so a non-numeric value throws
            // FormatException, and the int is cast to the enum without checking that it is
            // defined.
            var tipoDePlano = (TipoDePlanoStoneEnum)Convert.ToInt32(tipoOperacao);
            var tipoDeVenda = (ModalidadeDeVendaEnum)Convert.ToInt32(tipoVenda);
            // Debit accounts map to Debito. Credit accounts map to VendaAVista for the AvistaLoja
            // plan and to CreditoPrePago otherwise. Every other account value gives
            // CreditoCliente.
            switch (tipoDeVenda)
            {
                case ModalidadeDeVendaEnum.Debito:
                    return TipoDeOperacao.Debito;
                case ModalidadeDeVendaEnum.Credito:
                    return tipoDePlano == TipoDePlanoStoneEnum.AvistaLoja ? TipoDeOperacao.VendaAVista : TipoDeOperacao.CreditoPrePago;
            }
            return TipoDeOperacao.CreditoCliente;
        }

        /// <summary>
        /// Sale mapping that mirrors the payment one, except that debit sales map to VendaATaxa and
        /// unmatched account types fall back to VendaAVista. A null account type converts to 0
        /// instead of being handled separately.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoVenda(string tipoOperacao, string tipoVenda, bool cancelado)
        {
            if (cancelado) return TipoDeOperacao.Cancelamento;

            var tipoDePlano = (TipoDePlanoStoneEnum)Convert.ToInt32(tipoOperacao);
            var modalidade = (ModalidadeDeVendaEnum)Convert.ToInt32(tipoVenda);
            switch (modalidade)
            {
                case ModalidadeDeVendaEnum.Debito:
                    return TipoDeOperacao.VendaATaxa;
                case ModalidadeDeVendaEnum.Credito:
                    return tipoDePlano == TipoDePlanoStoneEnum.AvistaLoja ? TipoDeOperacao.VendaAVista : TipoDeOperacao.CreditoPrePago;
            }

            return TipoDeOperacao.VendaAVista;
        }

        /// <summary>
        /// Shared by the payment and sale builders. The record receives the installment's rounded
        /// net amount in the field chosen by the installment number.
        /// </summary>
        static void ObterValorLiquidoDaParcela(int nrParcela, TransacaoDeCartao venda, Installment parcela)
        {
            if (nrParcela == 1)
            {
                venda.ValorLiquidoParcela1 = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
            }
            else
            {
                venda.ValorLiquidoDemaisParcelas = Math.Round(Convert.ToDecimal(parcela.NetAmount.TrocarPontoPorVirgula()), 2);
            }

        }

        /// <summary>
        /// The header values come from the layout. The file name joins the response's runtime type
        /// name, the header's StoneCode and ReferenceDate with hyphens and ends in ".xml".
        /// Processing is marked synchronous.
        /// </summary>
        void ObtemHeaderDaConciliacao(ConciliationV22 conciliadorV2)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = $"{conciliadorV2.GetType().Name}-{conciliadorV2.Header.StoneCode}-{conciliadorV2.Header.ReferenceDate}.xml";
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo = _conversor.ConverteParaDateTime(conciliadorV2.Header.ReferenceDate, true);
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Sincrono;
        }

        /// <summary>
        /// Calls the conciliation-file endpoint for the contract and operation date. The
        /// communicator is shared with ObterToken, so its parameters and headers are cleared first,
        /// which keeps the headers below from being added twice.
        /// </summary>
        protected override object ObterDoWebService()
        {
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            // String.Replace removes every occurrence of "conciliation-file" from the configured
            // URL, leaving the base that both endpoints extend.
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl.Replace("conciliation-file", "");
            // The operation date is formatted as yyyyMMdd inside the path, after the merchant's
            // acquirer contract.
            var api = $"v1/merchant/{ConciliacaoDeCartao.ContratoAdquirente}/conciliation-file/{ConciliacaoDeCartao.DataDeOperacao:yyyyMMdd}";
            ComunicadorWebService.WsApi = api;
            ComunicadorWebService.WsHeaders.Add("Authorization", $"Bearer {ConciliacaoDeCartao.WsChaveDeAutorizacao}");
            ComunicadorWebService.WsHeaders.Add("X-Authorization-Raw-Data", ConciliacaoDeCartao.WsChaveAutorizacaoRawData);
            ComunicadorWebService.WsHeaders.Add("X-Authorization-Encrypted-Data", ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData);
            // Asks the server for a gzip-compressed response. The auth headers above send the
            // bearer key and the raw and encrypted authorization values stored on the
            // conciliation.
            ComunicadorWebService.WsHeaders.Add("Accept-Encoding", "gzip");
            var resposta = ComunicadorWebService.ObtenhaResposta();
            return resposta;
        }

        protected override object ObterToken()
        {
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl.Replace("conciliation-file", "");
            // Path.Combine joins with the platform's directory separator, a backslash on Windows.
            // Replacing backslashes with forward slashes keeps the API path valid in a URL.
            ComunicadorWebService.WsApi = Path.Combine("v1/merchant", $"{ConciliacaoDeCartao.ContratoAdquirente}", "access-authorization").Replace("\\", "/");
            ComunicadorWebService.WsHeaders.Add("Authorization", $"Bearer {ConciliacaoDeCartao.WsChaveDeAutorizacao}");
            ComunicadorWebService.WsHeaders.Add("X-Authorization-Raw-Data", ConciliacaoDeCartao.WsChaveAutorizacaoRawData);
            ComunicadorWebService.WsHeaders.Add("X-Authorization-Encrypted-Data", ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData);
            // Uses the same base URI and authorization headers as the file request, but targets
            // the access-authorization endpoint and calls the communicator's token method.
            return ComunicadorWebService.ObterToken();
        }
    }
}
