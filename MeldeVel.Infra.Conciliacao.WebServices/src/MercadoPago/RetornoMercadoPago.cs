/*
 * Fetches payments from the "v1/payments/search" endpoint and turns them into card reconciliation
 * transactions. ObterDoWebService clears and refills the shared _listaDeRegistros and returns that
 * same list. ConverterRespostaEmTransacao takes the list, rewrites the ConciliacaoDeCartao header
 * and rebuilds its transaction list from the payment results. Non-OK HTTP responses end the fetch
 * with an exception that carries the first error cause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago
{
    public class RetornoMercadoPago : BaseLeitorDeWebService
    {
        public RetornoMercadoPago()
        {
            // Wires the base-class communicator and layout to the Mercado Pago implementations, so
            // the request and the lookup tables below use them.
            IConversor conversor = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceMercadoPago(conversor);
            LayoutDeConciliacaoDeCartao = new LayoutMercadoPago();
        }

        /// <summary>
        /// The same list instance is cleared and refilled on each fetch and handed out by
        /// reference.
        /// </summary>
        private readonly List<object> _listaDeRegistros = new List<object>();

        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            // The response must be a List<object>, or the cast throws; an empty list is an error.
            var listagemDeRegistros = (List<object>)respostaDoWebService;
            if (!listagemDeRegistros.Any()) throw new Exception("Nenhum informação retornou das requisições do webservice");
            ObterTransacoesDoConciliador(listagemDeRegistros);
            return ConciliacaoDeCartao;
        }

        private void ObterTransacoesDoConciliador(List<object> listaDeRegistros)
        {
            // Clearing first keeps a second conversion from adding to the transactions of an
            // earlier one.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao();
            ObtemTransacoesDePagamento(listaDeRegistros);
        }

        private void ObtemTransacoesDePagamento(List<object> listaDeRegistros)
        {
            // An exact type check, so only objects whose runtime type is PagamentoMercadoPago
            // itself are kept; every page's results are then flattened into one list.
            var listaDePagamentos = listaDeRegistros
                .Where(c => c.GetType() == typeof(PagamentoMercadoPago))
                .Cast<PagamentoMercadoPago>().ToList();

            var listaDeBandeiras = LayoutDeConciliacaoDeCartao.ObterBandeiras();
            // Results whose status is in this list are skipped; a null status is compared as ""
            // and so is kept.
            var saldosNaoPagos = new List<string>()
            {
                "refunded", "rejected", "pending"
            };

            var listaPagamentos = listaDePagamentos.SelectMany(x => x.results).ToList();

            foreach (PagamentoMercadoPago.Result registro in listaPagamentos
                         .Where(x => !saldosNaoPagos.Contains(x.status?? "") && x.payment_type_id != "pending")
                         .ToList())
            {
                // date_created is parsed after swapping 'T' for a space and dropping 'Z'; .Date
                // discards the time, so these dates hold only the creation day.
                DateTime dataConstavaNoPagamentoPreAprovado = registro.date_created
                    .Replace("T", " ").Replace("Z", "").To<DateTime>().Date;
                // A missing installments value counts as one installment.
                var parcelas = (registro.installments?.Trim() ?? "1").To<int>();
                // ValorVenda uses the full transaction amount, as do the net and the fees below.
                decimal valor = Math.Abs((registro.transaction_amount).ConvertTo2Decimal());
                var identificador = registro?.accounts_info;

                var dataOperacional = registro.date_created.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                DateTime dataPagamento = dataOperacional;
                // Without date_approved, the due date falls back to the creation day.
                if (!string.IsNullOrEmpty(registro.date_approved))
                {
                    dataPagamento = registro.date_approved.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                }
                DateTime dataCriacao = registro.date_created.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;


                // Gross value is the full transaction amount; for example 300.00 in 3 installments
                // gives 300.00 here.
                decimal valorBruto = Math.Abs(registro.transaction_amount.ConvertTo2Decimal());

                // Fees are summed with their signs and then made positive: fees of -15.00 and
                // -3.00 sum to -18.00, giving 18.00, so a 300.00 gross leaves 282.00 net and a
                // rate of 18/300*100 = 6.00%.
                decimal tarifasValores = 0.0M;

                foreach (PagamentoMercadoPago.FeeDetail feeDetailsItem in registro?.fee_details)
                {
                    tarifasValores += feeDetailsItem.amount.ConvertTo2Decimal();
                }
                
                decimal tarifasValoresPositivas = Math.Abs(tarifasValores);

                var quantidadeDeParcelas = (registro.installments?.Trim() ?? "1").To<int>();
                decimal valorLiquido = valorBruto - tarifasValoresPositivas;
               
                // A zero gross gives a 0% rate instead of a division by zero.
                decimal comissaoPct = (valorBruto != 0)
                    ? (Math.Round((tarifasValoresPositivas / valorBruto) * 100, 2))
                    : 0.0M;

                // The payment method type is the brand key, then operation_type, then a single
                // space; without a matching brand, the raw key is stored as both Bandeira and
                // Produto.
                var codigoExternoBandeira = registro.payment_method.type ?? registro.operation_type ?? " ";
                var bandeira = listaDeBandeiras.FirstOrDefault(x => x.CodigoExterno.Trim() == codigoExternoBandeira);

                var tipoDebitoCerto = registro.payment_method.type ?? registro.operation_type ?? " ";
                // DEBIT is passed here, so the sale branch of ObterTipoDeOperacao maps each
                // payment type to its sale operation.
                var tipoTransacaoTefEnum = ObterTipoDeOperacao(TipoDeConciliacao.DEBIT, tipoDebitoCerto, parcelas);
                // "1" is the default; "2" is used only when the operation maps to a debit or a
                // debit cancellation, such as a "pix" payment.
                var tipoDeTransacao = "1";
                switch (tipoTransacaoTefEnum)
                {
                    case TipoDeOperacao.DEBIT:
                    case TipoDeOperacao.DEBIT_CANCELAMENTO:
                    {
                        tipoDeTransacao = "2";
                        break;
                    }
                }


                // The whole net value goes to ValorLiquidoParcela1 for a single installment and to
                // ValorLiquidoDemaisParcelas otherwise; the installment count is written with two
                // digits, so 3 becomes "03", and NumeroFilial falls back to the contract when
                // collector_id is null.
                var transacao = new TransacaoDeCartao()
                {
                    TipoDeConciliacao = TipoDeConciliacao.CREDIT,
                    TipoDeOperacao = tipoTransacaoTefEnum,
                    Operadora = "323",
                    DataTransacaoCv = dataConstavaNoPagamentoPreAprovado,
                    ValorLiquido = valorLiquido,
                    ValorVenda = valor,
                    NumeroDaParacelaRv = parcelas.ToString("00"),
                    NumeroFilial =  registro.collector_id ??  ConciliacaoDeCartao.ContratoAdquirente,
                    ValorLiquidoDemaisParcelas = quantidadeDeParcelas != 1 ? valorLiquido : 0,
                    ValorLiquidoParcela1 = quantidadeDeParcelas == 1 ? valorLiquido : 0,
                    DataRvRo = dataCriacao,
                    Bandeira = bandeira?.Codigo ?? codigoExternoBandeira,
                    TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                    DataProcessamento = dataCriacao,
                    DataVencimento = dataPagamento,
                    DataDebitoCredito = dataOperacional,

                    Produto = bandeira?.Codigo ?? codigoExternoBandeira,
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Filial,
                    StatusTransacao = "2",
                    ValorTaxaDeDesconto = tarifasValoresPositivas,
                    PercentualTaxaDeDesconto = comissaoPct,
                    TransacaoId = registro.id,
                    TipoDeTransacao = tipoDeTransacao
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// In the DEBIT branch, "credit_card" with 3 installments gives CREDIT_PARCELADO, with 1
        /// installment it gives CREDIT, "debit_card", "pix", "boleto" and "ted" give DEBIT, and
        /// unknown types give CREDIT.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(TipoDeConciliacao tipoDeConciliacao,
            string tipoPagamento, int parcelas)
        {
            if (tipoDeConciliacao == TipoDeConciliacao.DEBIT)
            {
                return tipoPagamento switch
                {
                    "credit_card" => parcelas > 1 ? TipoDeOperacao.CREDIT_PARCELADO : TipoDeOperacao.CREDIT,
                    "debit_card" => TipoDeOperacao.DEBIT,
                    "pix" => TipoDeOperacao.DEBIT,
                    "boleto" or "ted" => TipoDeOperacao.DEBIT,
                    _ => TipoDeOperacao.CREDIT,
                };
            }
            // Any other reconciliation type maps to the cancellation counterparts, with unknown
            // types treated as credit cancellations.
            return tipoPagamento switch
            {
                "credit_card" => TipoDeOperacao.CREDIT_CANCELAMENTO,
                "debit_card" => TipoDeOperacao.DEBIT_CANCELAMENTO,
                "pix" or "boleto" or "ted" => TipoDeOperacao.DEBIT_CANCELAMENTO,
                _ => TipoDeOperacao.CREDIT_CANCELAMENTO
            };
        }

        /// <summary>
        /// The file name is built from the layout code and DataDeOperacao, as
        /// "API_V1.0_Pagamento_dd-MM-yyyy.json", and the timestamp is the local time of the
        /// conversion.
        /// </summary>
        private void ObtemHeaderDaConciliacao()
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.CREDIT;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo =
                $"{LayoutDeConciliacaoDeCartao.CodigoDoLayout}_Pagamento_{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}.json";
            ConciliacaoDeCartao.DataEHoraDoArquivo = DateTime.Now;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Batch;
        }

        protected override object ObterDoWebService()
        {
            // Clearing first stops records from an earlier fetch from being returned again.
            _listaDeRegistros.Clear();
            RealizarRequisicaoPagamentos(_listaDeRegistros);
            return _listaDeRegistros;
        }

        /// <summary>
        /// The communicator and its dictionaries persist between calls, so params and headers are
        /// cleared before the Add calls, which would otherwise throw on duplicate keys; the same
        /// authorization key goes in both headers.
        /// </summary>
        private void RealizarRequisicaoPagamentos(List<object> listaDeRegistros, int maxCount = 1000)
        {
            ComunicadorWebService.WsApi = "v1/payments/search";
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsHeaders.Add("api_key", ConciliacaoDeCartao.WsChaveDeAutorizacao);
            ComunicadorWebService.WsHeaders.Add("Authorization", "Bearer " + ConciliacaoDeCartao.WsChaveDeAutorizacao);
            // ObtenhaResposta returns object, so the result is cast back to the RestSharp response
            // it holds.
            var responseRequisicao = (IRestResponse)(object)ComunicadorWebService.ObtenhaResposta();
            List<PagamentoMercadoPago> listagemPagamentos;
            var respostaDeErro = new RetornoErroMercadoPago();
            // Only 200 OK is read as data, with the body deserialized as a JSON array of payment
            // pages.
            switch (responseRequisicao.StatusCode)
            {
                case HttpStatusCode.OK:
                    listagemPagamentos = new RestSharp.Deserializers.JsonDeserializer()
                        .Deserialize<List<PagamentoMercadoPago>>(responseRequisicao);
                    break;
                default:
                {
                    // A non-empty body is parsed as an error document; otherwise a single cause is
                    // built from the numeric status and the RestSharp error message, such as "401
                    // - ...".
                    if (!string.IsNullOrEmpty(responseRequisicao.Content))
                    {
                        respostaDeErro = new RestSharp.Deserializers.JsonDeserializer()
                            .Deserialize<RetornoErroMercadoPago>(responseRequisicao);
                    }
                    else
                    {
                        respostaDeErro.cause = new List<RetornoErroMercadoPago.Cause>()
                        {
                            new RetornoErroMercadoPago.Cause()
                            {
                                description =
                                    $"{responseRequisicao.StatusCode.To<int>()} - {responseRequisicao.ErrorMessage}"
                            }
                        };
                    }

                    // Only the first cause is reported, in an exception that names DataDeOperacao.
                    var erroRequisicao = respostaDeErro.cause?.FirstOrDefault();
                    var mensagemdeErro = string.IsNullOrEmpty(erroRequisicao?.description)
                        ? erroRequisicao?.description
                        : $"{erroRequisicao.description}, [Parametro:{erroRequisicao.description}, Tipo:{erroRequisicao.code}]";
                    throw new Exception(
                        $"Erro: [{mensagemdeErro}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
                }
            }

            // Pages are appended to the list passed in, which is the shared _listaDeRegistros when
            // called from ObterDoWebService.
            listagemPagamentos.ForEach(listaDeRegistros.Add);
        }

        /// <summary>
        /// No token request is made, because the key is sent in the request headers instead.
        /// </summary>
        protected override object ObterToken()
        {
            return new object();
        }
    }
}
