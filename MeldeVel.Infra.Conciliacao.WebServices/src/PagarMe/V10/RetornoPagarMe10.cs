/*
 * Fetches one day of card activity from a payment gateway's REST API and turns it into a card
 * reconciliation record. ObterDoWebService fills one shared list with recipients, transactions,
 * payables and balance operations, in that order, and stops on the first response whose status is
 * not OK. ConverterRespostaEmTransacao then fills in the header and rebuilds
 * ConciliacaoDeCartao.TransacaoDeCartao. It adds one sale entry per payable of each non-refused
 * transaction, then one payment entry per balance operation that passes the filter. Records in the
 * mixed list are told apart by their exact runtime type, and recipients supply the credit bank
 * account and branch id for both kinds of entry.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V10;

using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

/// <summary>
/// ConciliacaoDeCartao supplies the operation date, base URL and key that every request reads. It
/// also receives the header values and the converted entries.
/// </summary>
public class RetornoPagarMe10 : BaseLeitorDeWebService
{
    /// <summary>
    /// Holds the mixed records from all four requests. It is cleared at the start of each fetch, so
    /// the object that ObterDoWebService returns is this same instance, and the next fetch empties
    /// and refills it.
    /// </summary>
    private readonly List<object> _listaDeRegistros = new List<object>();

    public RetornoPagarMe10()
    {
        // The communicator owns the HTTP details. The layout supplies the brand table, the capture
        // type and the layout and operator codes used in the header and the entries.
        IConversor conversor = new Conversor();
        ComunicadorWebService = new ComunicadorWebServicePagarMeV10(conversor);
        LayoutDeConciliacaoDeCartao = new LayoutPagarMeV10();
    }

    protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
    {
        // The response must be the List<object> built by ObterDoWebService; any other type makes
        // the cast throw InvalidCastException.
        var listaDeRegistros = (List<object>)respostaDoWebService;

        // This only happens when all four requests returned empty lists, since any failed request
        // has already thrown during the fetch.
        if (!listaDeRegistros.Any()) throw new Exception("Nenhum informação retornou das requisições do webservice");

        ObterTransacoesDoConciliador(listaDeRegistros);

        return ConciliacaoDeCartao;
    }
    //Retornando informações parta o conciliador
    private void ObterTransacoesDoConciliador(List<object> listaDeRegistros)
    {
        // Clearing first keeps a repeated conversion from duplicating entries. The call order puts
        // every sale entry ahead of every payment entry in the list.
        ConciliacaoDeCartao.TransacaoDeCartao.Clear();
        ObtemHeaderDaConciliacao(listaDeRegistros);
        ObtemTransacoesDeVendas(listaDeRegistros);
        ObtemTransacoesDePagamento(listaDeRegistros);
    }

    private void ObtemTransacoesDeVendas(List<object> listaDeRegistros)
    {
        // GetType() == typeof(...) matches the exact type only, so each record goes to exactly one
        // of these lists.
        var transacoes = listaDeRegistros.Where(c => c.GetType() == typeof(TransacaoPagarMeV10))
                                         .Cast<TransacaoPagarMeV10>().ToList();

        var pagamentos = listaDeRegistros.Where(c => c.GetType() == typeof(PagamentoPagarMeV10))
                                         .Cast<PagamentoPagarMeV10>().ToList();
        var recipientes = listaDeRegistros.Where(c => c.GetType() == typeof(RecipientePagarMeV10))
                                         .Cast<RecipientePagarMeV10>().ToList();

        var bandeiras = LayoutDeConciliacaoDeCartao.ObterBandeiras();

        // Only transactions whose status is exactly "refused" are skipped. A null status becomes
        // "" and the transaction is kept.
        foreach (var transaction in transacoes.Where(x => (x.status ?? "") != "refused").ToList())
        {
            // Payables are linked to their sale through transaction_id. A transaction with no
            // matching payable produces no entry at all.
            var pagamentosDaVenda = pagamentos.Where(x => x.transaction_id == transaction.id).ToList();
            // The ISO text has its T turned into a space and its Z removed before conversion, and
            // only the calendar date is kept, so the time of day is dropped.
            var dataDaVenda = transaction.date_created.Replace("T", " ").Replace("Z", "").To<DateTime>().Date;
            // A missing installments value counts as one installment.
            var parcelasDaVenda = (transaction.installments?.Trim() ?? "1").To<int>();
            var valorDaVenda = Math.Abs(transaction.authorized_amount.ConvertTo2Decimal());
            // Falls back to the first recipient. Inside the loop it then tracks the last recipient
            // that was actually found, and that one is used for later payables whose recipient_id
            // has no match. The fallback starts over for each transaction.
            RecipientePagarMeV10 recipienteSelecionado = recipientes.FirstOrDefault();

            foreach (var pagamento in pagamentosDaVenda)
            {
                var recipiente = recipientes.FirstOrDefault(x => x.id == pagamento.recipient_id);

                if (recipiente != null)
                {
                    recipienteSelecionado = recipiente;
                }
                if (recipiente == null && recipienteSelecionado != null)
                {
                    recipiente = recipienteSelecionado;
                }

                var conta = recipiente?.bank_account;

                var bancoCredito = conta?.bank_code;
                // The branch and its check digit are joined with a hyphen: agencia "1234" with
                // agencia_dv "5" gives "1234-5". Without a check digit the bare branch is used,
                // and without an account the result is "". The account number below follows the
                // same rule.
                var agenciaCredito = string.IsNullOrEmpty(conta?.agencia_dv) ? conta?.agencia ?? "" : $"{conta?.agencia}-{conta?.agencia_dv}";
                var contaCredito = string.IsNullOrEmpty(conta?.conta_dv) ? conta?.conta ?? "" : $"{conta?.conta}-{conta?.conta_dv}";
                // Here the Z becomes a space rather than being removed, which leaves trailing
                // whitespace in the text passed to the conversion.
                var dataDoPagamento = pagamento.payment_date.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                var dataProcessamento = pagamento.date_created.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                // Absolute values are used, so negative amounts or fees from the API are treated
                // as positive.
                var valorBrutoDaParcela = Math.Abs(pagamento.amount.ConvertTo2Decimal());
                var taxaDeTransacao = Math.Abs(pagamento.fee.ConvertTo2Decimal());
                var parcela = (pagamento.installment?.Trim() ?? "1").To<int>();
                // Net equals gross minus the transaction fee: a payable of 100.00 with a fee of
                // 3.50 gives 96.50.
                var valorLiquido = valorBrutoDaParcela - taxaDeTransacao;
                // The card number is masked as the first digits, seven asterisks, then the last
                // digits. It is empty whenever the first digits are missing.
                var numeroDoCartao = !string.IsNullOrEmpty(transaction.card_first_digits) ? transaction.card_first_digits + "*******" + transaction.card_last_digits : string.Empty;
                // The fee is shown as a percentage of the gross installment, rounded to two
                // places: 3.50 / 100.00 * 100 gives 3.50.
                var percentualTaxaDesconto = Math.Round((taxaDeTransacao / valorBrutoDaParcela) * 100, 2);
                // The branch id is the trimmed recipient id, cut to its last 15 characters. An id
                // of 20 characters keeps characters 6 to 20, one of 15 or fewer is kept whole, and
                // a missing recipient or id gives "".
                var recipienteIdSplit = (recipiente?.id?.Trim() ?? " ").Length <= 15 ? recipiente?.id?.Trim() ?? "" : recipiente?.id?.Trim().Substring((recipiente?.id?.Trim() ?? "").Length - 15, 15);
                var filial = recipienteIdSplit;
                // The brand key is card_brand, then payment_method, then "". It is compared with
                // each layout brand's trimmed CodigoExterno, and if nothing matches, the raw key
                // is used for Bandeira and Produto.
                var codigoExternoBandeira = transaction.card_brand ?? transaction.payment_method ?? "";
                var bandeira = bandeiras.FirstOrDefault(x => x.CodigoExterno.Trim() == codigoExternoBandeira);
                // A null payment_method is passed as " ", which matches no case and takes the
                // default branch of the mapping.
                var tipoOperadora = ObterTipoDeOperacao(TipoDeConciliacao.CartaoDeCredito, transaction.payment_method ?? " ", parcelasDaVenda);
                // Debit-type operations are tagged "2"; all others are tagged "1".
                var tipoOperadoraSplit = tipoOperadora == TipoDeOperacao.VendaDebito || tipoOperadora == TipoDeOperacao.RecebimentoDebito ? "2" : "1";
                // Sale entries carry StatusTransacao "1", against "2" for payment entries. The
                // installment number is padded to two digits (3 becomes "03"). The net value goes
                // to ValorLiquidoParcela1 for installment 1 and to ValorLiquidoDemaisParcelas for
                // any other, and the unused field stays 0.
                var transacaoCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.CartaoDeCredito,
                    AgenciaCredito = agenciaCredito,
                    ContaCredito = contaCredito,
                    BancoCredito = bancoCredito,
                    TipoDeOperacao = tipoOperadora,
                    Operadora = "016",
                    DataTransacaoCv = dataDaVenda,
                    ValorLiquido = valorLiquido,
                    ValorVenda = valorDaVenda,
                    NumeroDaParacelaRv = parcela.ToString("00"),
                    NumeroDocNsu = transaction.nsu?.Trim(),
                    NumeroAutorizacao = transaction.authorization_code,
                    NumeroCv = transaction.nsu?.Trim(),
                    NumeroRvRo = (transaction.nsu?.Trim() ?? "0").To<int>(),
                    NumeroFilial = filial,
                    ValorLiquidoDemaisParcelas = parcela != 1 ? valorLiquido : 0,
                    ValorLiquidoParcela1 = parcela == 1 ? valorLiquido : 0,
                    NumeroDeParcelas = (transaction.installments?.Trim() ?? "1").To<int>(),
                    DataRvRo = dataProcessamento,
                    Bandeira = bandeira?.Codigo ?? codigoExternoBandeira?.Trim(),
                    DataProcessamento = dataProcessamento,
                    DataVencimento = dataDoPagamento,
                    NumeroDoCartao = numeroDoCartao,
                    TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                    Produto = bandeira?.Codigo ?? codigoExternoBandeira?.Trim(),
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.AgrupadorVendaLiquidacao,
                    StatusTransacao = "1",
                    ValorTaxaDeDesconto = taxaDeTransacao,
                    PercentualTaxaDeDesconto = percentualTaxaDesconto,
                    ResumoId = transaction.nsu?.Trim(),
                    Tid = transaction.tid,
                    TransacaoId = transaction.id,
                    TipoDeTransacao = tipoOperadoraSplit
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }
    }

    private void ObtemTransacoesDePagamento(List<object> listaDeRegistros)
    {
        // Each balance operation wraps the payable data it moved in movement_object, which gives
        // the amounts, fees, dates and recipient.
        var saldoEPagamento = listaDeRegistros.Where(c => c.GetType() == typeof(SaldoEPagamentoPagarMeV10))
                                         .Cast<SaldoEPagamentoPagarMeV10>().ToList();

        var recipientes = listaDeRegistros.Where(c => c.GetType() == typeof(RecipientePagarMeV10))
                                         .Cast<RecipientePagarMeV10>().ToList();

        var bandeiras = LayoutDeConciliacaoDeCartao.ObterBandeiras();

        // Unlike the sales pass, this fallback is set once and never reset. The last recipient
        // found carries over from one balance operation to the next.
        var recipienteSelecionado = recipientes.FirstOrDefault();


        //Saldos que foram pagos na data processada
        List<string> statusPagamentoNaoPago = new List<string>() {
            "refused", "transfer"
        };//transfer nao eh processado as transferencias eh internas

        // Operations with status "refused" or "transfer", or with type "transfer", are excluded. A
        // null status becomes "" and the operation is kept.
        foreach (var saldo in saldoEPagamento
            .Where(x => !statusPagamentoNaoPago.Contains(x.status ?? "") && x.type != "transfer")
            .ToList()
        )
        {
            var movimentoPagamento = saldo.movement_object;
            var dataDaVenda = movimentoPagamento.date_created.Replace("T", " ").Replace("Z", "").To<DateTime>().Date;

            // A missing installment counts as 1. This value drives the installment check in
            // ObterTipoDeOperacao.
            var parcelasDaVenda = (movimentoPagamento.installment?.Trim() ?? "1").To<int>();

            var valorDaVenda = Math.Abs(movimentoPagamento.amount.ConvertTo2Decimal());

            var recipiente = recipientes.FirstOrDefault(x => x.id == movimentoPagamento.recipient_id);

            if (recipiente != null)
            {
                recipienteSelecionado = recipiente;
            }
            if (recipiente == null && recipienteSelecionado != null)
            {
                recipiente = recipienteSelecionado;
            }

            var conta = recipiente?.bank_account;

            var bancoCredito = conta?.bank_code;
            var agenciaCredito = string.IsNullOrEmpty(conta?.agencia_dv) ? conta?.agencia ?? "" : $"{conta?.agencia}-{conta?.agencia_dv}";
            var contaCredito = string.IsNullOrEmpty(conta?.conta_dv) ? conta?.conta ?? "" : conta?.conta + "-" + conta?.conta_dv;


            // The processing date comes from the balance operation itself, not from the payable
            // inside it.
            var dataProcessamento = saldo.date_created.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
            // The due date defaults to the processing date and is replaced by
            // original_payment_date when that value is present.
            var dataDoPagamento = dataProcessamento;

            if (!string.IsNullOrEmpty(movimentoPagamento.original_payment_date))
            {
                dataDoPagamento = movimentoPagamento.original_payment_date.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
            }

            // Converted from the same field as dataProcessamento, so the two always hold the same
            // date.
            var dataCriacao = saldo.date_created.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
            var valorBrutoDaParcela = Math.Abs(movimentoPagamento.amount.ConvertTo2Decimal());
            var taxaDeTransacao = Math.Abs(movimentoPagamento.fee.ConvertTo2Decimal());
            var parcela = (movimentoPagamento.installment?.Trim() ?? "1").To<int>();
            var taxaDeAntecipacao = Math.Abs(movimentoPagamento.anticipation_fee.ConvertTo2Decimal());
            // The net value subtracts both fees: 100.00 gross with a 3.50 fee and 2.00
            // anticipation fee gives 94.50.
            var valorLiquido = valorBrutoDaParcela - (taxaDeTransacao + taxaDeAntecipacao);

            // The percentage uses only the transaction fee, so the anticipation fee never affects
            // it.
            var percentualTaxaDesconto = Math.Round((taxaDeTransacao / valorBrutoDaParcela) * 100, 2);
            var recipienteIdSplit = (recipiente?.id?.Trim() ?? " ").Length <= 15 ? recipiente?.id?.Trim() ?? "" : recipiente?.id?.Trim().Substring((recipiente?.id?.Trim() ?? "").Length - 15, 15);
            var filial = recipienteIdSplit;
            // The brand key here is payment_method, then the movement type, then " ", because
            // card_brand is not read in this pass.
            var codigoExternoBandeira = movimentoPagamento.payment_method ?? movimentoPagamento.type ?? " ";
            var bandeira = bandeiras.FirstOrDefault(x => x.CodigoExterno.Trim() == codigoExternoBandeira);
            var pagamentoMetodo = movimentoPagamento.payment_method ?? movimentoPagamento.type ?? " ";
            var tipoOperadora = ObterTipoDeOperacao(TipoDeConciliacao.PagamentoDeCartao, pagamentoMetodo, parcelasDaVenda);
            // The "1"/"2" tag is worked out before the anticipation override below. An anticipated
            // entry therefore keeps the tag that comes from its payment method.
            var tipoOperadoraSplit = tipoOperadora == TipoDeOperacao.VendaDebito || tipoOperadora == TipoDeOperacao.RecebimentoDebito ? "2" : "1";

            // Any non-zero anticipation fee replaces the mapped operation type with
            // RetornoPorAntecipacao, whatever the payment method.
            if (taxaDeAntecipacao > 0)
            {
                tipoOperadora = TipoDeOperacao.RetornoPorAntecipacao;
            }

            // When the movement has no transaction_id, the balance operation's id fills the NSU,
            // CV, summary and Tid fields, and NumeroRvRo falls back to "0". DataDebitoCredito is
            // only set on payment entries.
            var transacaoCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.PagamentoDeCartao,
                AgenciaCredito = agenciaCredito,
                ContaCredito = contaCredito,
                BancoCredito = bancoCredito,
                TipoDeOperacao = tipoOperadora,
                Operadora = "016",
                DataTransacaoCv = dataDaVenda,
                ValorLiquido = valorLiquido,
                ValorVenda = valorDaVenda,
                NumeroDaParacelaRv = parcela.ToString("00"),
                NumeroDocNsu = movimentoPagamento.transaction_id?.Trim() ?? saldo.id,
                NumeroCv = movimentoPagamento.transaction_id?.Trim() ?? saldo.id, //Nao tem CV nesse tipo de baixa, podemos usar o Id do saldo.
                NumeroRvRo = (movimentoPagamento.transaction_id?.Trim() ?? "0").To<int>(),
                NumeroFilial = filial,
                ValorLiquidoDemaisParcelas = parcela != 1 ? valorLiquido : 0,
                ValorLiquidoParcela1 = parcela == 1 ? valorLiquido : 0,
                DataRvRo = dataCriacao,
                Bandeira = bandeira?.Codigo ?? codigoExternoBandeira,
                DataProcessamento = dataCriacao,
                DataVencimento = dataDoPagamento,
                DataDebitoCredito = dataProcessamento,
                TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                Produto = bandeira?.Codigo ?? codigoExternoBandeira,
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.AgrupadorVendaLiquidacao,
                StatusTransacao = "2",
                ValorTaxaDeDesconto = taxaDeTransacao,
                PercentualTaxaDeDesconto = percentualTaxaDesconto,
                ResumoId = movimentoPagamento.transaction_id?.Trim() ?? saldo.id,
                Tid = movimentoPagamento.transaction_id?.Trim() ?? saldo.id,
                TransacaoId = saldo.id,
                TipoDeTransacao = tipoOperadoraSplit,
                ValorTaxaDeAntecipacao = taxaDeAntecipacao

            };

            ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
        }
    }

    /// <summary>
    /// Maps a payment method to an operation type. For sales, credit_card with more than one
    /// installment is an installment sale; otherwise it is a single-payment sale. Debit card, pix,
    /// boleto and ted are debit sales, and unknown methods count as single-payment sales. The
    /// installment count is only used for credit_card sales.
    /// </summary>
    private TipoDeOperacao ObterTipoDeOperacao(TipoDeConciliacao tipoDeConciliacao, string tipoPagamento, int parcelas)
    {
        if (tipoDeConciliacao == TipoDeConciliacao.CartaoDeCredito)
        {
            //credit_card,debit_card,boleto,ted,pix
            return tipoPagamento switch
            {
                "credit_card" => parcelas > 1 ? TipoDeOperacao.VendaCreditoDebitoParcelado : TipoDeOperacao.VendaCreditoDebitoAvista,
                "debit_card" => TipoDeOperacao.VendaDebito,
                "pix" => TipoDeOperacao.VendaDebito,
                "boleto" => TipoDeOperacao.VendaDebito,
                "ted" => TipoDeOperacao.VendaDebito,
                _ => TipoDeOperacao.VendaCreditoDebitoAvista,
            };
        }
        else
        {
            // For payments, credit_card and unknown methods become installment anticipation, and
            // debit card, pix, boleto and ted become debit receipts.
            return tipoPagamento switch
            {
                "credit_card" => TipoDeOperacao.AntecipacaoDeParcelas,
                "debit_card" => TipoDeOperacao.RecebimentoDebito,
                "pix" => TipoDeOperacao.RecebimentoDebito,
                "boleto" => TipoDeOperacao.RecebimentoDebito,
                "ted" => TipoDeOperacao.RecebimentoDebito,
                _ => TipoDeOperacao.AntecipacaoDeParcelas,
            };
        }
    }

    /// <summary>
    /// Reads only the layout and the operation date, not the records. The file name joins the
    /// layout code, a fixed "_VendaEPagamento_" part and the date as dd-MM-yyyy. The file timestamp
    /// is the local time at conversion.
    /// </summary>
    private void ObtemHeaderDaConciliacao(List<object> listaDeRegistros)
    {
        ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
        ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
        ConciliacaoDeCartao.NomeDoArquivo = $"{LayoutDeConciliacaoDeCartao.CodigoDoLayout}_VendaEPagamento_{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}.json";
        ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.VendaEPagamento;
        ConciliacaoDeCartao.DataEHoraDoArquivo = DateTime.Now;
        ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Automatico;
    }

    protected override object ObterDoWebService()
    {
        // Any request that throws leaves the records gathered so far in this list, and the next
        // fetch clears them.
        _listaDeRegistros.Clear();

        // Recipients are fetched first and without a date filter. Both conversion passes look up
        // bank accounts and branch ids among them.
        RealizarRequisicaoRecebedor(_listaDeRegistros);
        RealizarRequisicaoTransacao(_listaDeRegistros);
        RealizarRequisicaoPagamentos(_listaDeRegistros);
        RealizarRequisicaoSaldoEPagamentos(_listaDeRegistros);

        return _listaDeRegistros;
    }

    /// <summary>
    /// Makes a single request capped at maxCount records (default 1000) and asks for no further
    /// pages.
    /// </summary>
    private void RealizarRequisicaoRecebedor(List<object> listaDeRegistros, int maxCount = 1000)
    {
        // The communicator is shared by all four requests, so parameters and headers are cleared
        // first. Otherwise the previous request's values would be sent again.
        ComunicadorWebService.WsParams.Clear();
        ComunicadorWebService.WsHeaders.Clear();
        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
        ComunicadorWebService.WsApi = $"1/recipients";
        ComunicadorWebService.WsParams.Add("api_key", ConciliacaoDeCartao.WsChaveDeAutorizacao);
        ComunicadorWebService.WsParams.Add("count", maxCount);

        var resposta = (IRestResponse)ComunicadorWebService.ObtenhaResposta();
        List<RecipientePagarMeV10> lista;
        RetornoErroPagarMeV10 erro = new RetornoErroPagarMeV10();

        // Only 200 OK is parsed into records. Any other status builds an error from the JSON body,
        // or, if the body is empty, from the numeric status plus the client's error text (such as
        // "404 - ..."). An exception is then thrown, which ends the whole fetch.
        switch (resposta.StatusCode)
        {
            case HttpStatusCode.OK:
                lista = new JsonDeserializer().Deserialize<List<RecipientePagarMeV10>>(resposta);
                break;
            default:
                if (!string.IsNullOrEmpty(resposta.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroPagarMeV10>(resposta);
                }
                else
                {
                    erro.errors = new List<ErroPagarMeV10> {
                        new ErroPagarMeV10 { message = $"{resposta.StatusCode.To<int>()} - {resposta.ErrorMessage}"}
                    };
                }

                var error = erro.errors.FirstOrDefault();
                // Only the first error is reported. The parameter name and type are added when the
                // gateway gives a parameter name.
                var mensagem = string.IsNullOrEmpty(error?.parameter_name) ? error?.message : $"{error.message}, [Parametro:{error.parameter_name}, Tipo:{error.type}]";

                throw new Exception($"Erro: [{mensagem}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
        }

        // The records are appended to the shared list passed in, after any records added by
        // earlier requests.
        lista.ForEach(listaDeRegistros.Add);
    }
    private void RealizarRequisicaoTransacao(List<object> listaDeRegistros, int maxCount = 1000)
    {

        //transactions
        //https://docs.pagar.me/reference/listar-transacoes

        var dataInicialMs = new
            DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc)
            .ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);

        var dataFinalMs = new
            DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc)
            .ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);
        ComunicadorWebService.WsParams.Clear();
        ComunicadorWebService.WsHeaders.Clear();
        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
        ComunicadorWebService.WsApi = $"1/transactions";
        ComunicadorWebService.WsParams.Add("api_key", ConciliacaoDeCartao.WsChaveDeAutorizacao);
        // The bounds are sent as comparison strings, with ">=" before the start value and "<="
        // before the end value.
        ComunicadorWebService.WsParams.Add("date_created", string.Format(">={0}", dataInicialMs));
        ComunicadorWebService.WsParams.Add("#date_created", string.Format("<={0}", dataFinalMs));
        ComunicadorWebService.WsParams.Add("count", maxCount);

        var resposta = (IRestResponse)ComunicadorWebService.ObtenhaResposta();

        List<TransacaoPagarMeV10> lista;
        RetornoErroPagarMeV10 erro = new RetornoErroPagarMeV10();

        switch (resposta.StatusCode)
        {
            case HttpStatusCode.OK:
                lista = new JsonDeserializer().Deserialize<List<TransacaoPagarMeV10>>(resposta);
                break;
            default:
                if (!string.IsNullOrEmpty(resposta.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroPagarMeV10>(resposta);
                }
                else
                {
                    erro.errors = new List<ErroPagarMeV10> {
                        new ErroPagarMeV10 { message = $"{resposta.StatusCode.To<int>()} - {resposta.ErrorMessage}"}
                    };
                }

                var error = erro.errors.FirstOrDefault();
                var mensagem = string.IsNullOrEmpty(error?.parameter_name) ? error?.message : $"{error.message}, [Parametro:{error.parameter_name}, Tipo:{error.type}]";

                throw new Exception($"Erro: [{mensagem}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
        }

        lista.ForEach(listaDeRegistros.Add);
    }

    private void RealizarRequisicaoPagamentos(List<object> listaDeRegistros, int maxCount = 1000)
    {
        // Payables are filtered with ISO 8601 text instead of converted numbers. The "O" format
        // writes seven fractional digits, and the Replace trims them to three, so
        // "T00:00:00.0000000Z" becomes "T00:00:00.000Z" and ".9990000Z" becomes ".999Z".
        var dataInicialMs = new
            DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc).ToString("O").Replace(".0000000Z", ".000Z");
        var dataFinalMs = new
            DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc).ToString("O").Replace(".9990000Z", ".999Z");
        ComunicadorWebService.WsParams.Clear();
        ComunicadorWebService.WsHeaders.Clear();
        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
        ComunicadorWebService.WsApi = $"1/payables";
        ComunicadorWebService.WsParams.Add("api_key", ConciliacaoDeCartao.WsChaveDeAutorizacao);
        // Both bounds carry a comparison prefix, and the upper bound uses a separate '#'-prefixed
        // key, like the transactions request.
        ComunicadorWebService.WsParams.Add("created_at", string.Concat(">=", dataInicialMs));
        ComunicadorWebService.WsParams.Add("#created_at", string.Concat("<=", dataFinalMs));
        ComunicadorWebService.WsParams.Add("count", maxCount);

        var resposta = (IRestResponse)ComunicadorWebService.ObtenhaResposta();

        List<PagamentoPagarMeV10> lista;
        RetornoErroPagarMeV10 erro = new RetornoErroPagarMeV10();

        switch (resposta.StatusCode)
        {
            case HttpStatusCode.OK:
                lista = new JsonDeserializer().Deserialize<List<PagamentoPagarMeV10>>(resposta);
                break;
            default:
                if (!string.IsNullOrEmpty(resposta.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroPagarMeV10>(resposta);
                }
                else
                {
                    erro.errors = new List<ErroPagarMeV10> {
                        new ErroPagarMeV10 { message = $"{resposta.StatusCode.To<int>()} - {resposta.ErrorMessage}"}
                    };
                }

                var error = erro.errors.FirstOrDefault();
                var mensagem = string.IsNullOrEmpty(error?.parameter_name) ? error?.message : $"{error.message}, [Parametro:{error.parameter_name}, Tipo:{error.type}]";

                throw new Exception($"Erro: [{mensagem}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");

        }

        lista.ForEach(listaDeRegistros.Add);
    }

    private void RealizarRequisicaoSaldoEPagamentos(List<object> listaDeRegistros, int maxCount = 1000)
    {
        // The same UTC day window as the transactions request is used, but here the converted
        // values go out as plain start_date and end_date parameters, without comparison prefixes.
        var dataInicialMs = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc)
                                                               .ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);

        var dataFinalMs = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc)
                                                             .ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);
        ComunicadorWebService.WsParams.Clear();
        ComunicadorWebService.WsHeaders.Clear();
        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
        // Balance operations feed the payment pass, and each one carries its payable in
        // movement_object.
        ComunicadorWebService.WsApi = $"1/balance/operations";
        ComunicadorWebService.WsParams.Add("api_key", ConciliacaoDeCartao.WsChaveDeAutorizacao);
        ComunicadorWebService.WsParams.Add("start_date", dataInicialMs);
        ComunicadorWebService.WsParams.Add("end_date", dataFinalMs);
        ComunicadorWebService.WsParams.Add("count", maxCount);

        var resposta = (IRestResponse)ComunicadorWebService.ObtenhaResposta();
        List<SaldoEPagamentoPagarMeV10> lista;
        RetornoErroPagarMeV10 erro = new RetornoErroPagarMeV10();

        switch (resposta.StatusCode)
        {
            case HttpStatusCode.OK:
                lista = new JsonDeserializer().Deserialize<List<SaldoEPagamentoPagarMeV10>>(resposta);
                break;
            default:
                if (!string.IsNullOrEmpty(resposta.Content))
                {
                    erro = new JsonDeserializer().Deserialize<RetornoErroPagarMeV10>(resposta);
                }
                else
                {
                    erro.errors = new List<ErroPagarMeV10> {
                        new ErroPagarMeV10 { message = $"{resposta.StatusCode.To<int>()} - {resposta.ErrorMessage}"}
                    };
                }

                var error = erro.errors.FirstOrDefault();
                var mensagem = string.IsNullOrEmpty(error?.parameter_name) ? error?.message : $"{error.message}, [Parametro:{error.parameter_name}, Tipo:{error.type}]";

                throw new Exception($"Erro: [{mensagem}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
        }

        lista.ForEach(listaDeRegistros.Add);
    }

    /// <summary>
    /// Authentication goes in the api_key parameter on every request, so no token is fetched and a
    /// new plain object is returned.
    /// </summary>
    protected override object ObterToken()
    {
        return new object();
    }
}
