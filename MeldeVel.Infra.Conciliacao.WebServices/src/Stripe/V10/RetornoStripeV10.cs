/*
 * Turns one day of Stripe invoices, transfers and payouts into the standard card reconciliation
 * record. ObterDoWebService runs three GET requests through one shared communicator, each limited
 * to the UTC day of ConciliacaoDeCartao.DataDeOperacao, and bundles the three deserialized lists
 * into a RetornoTransacaoStripeV10. ConverterRespostaEmTransacao expects that bundle: it clears
 * the transaction list of ConciliacaoDeCartao, fills its header, and appends one TransacaoDeCartao
 * per invoice, then per transfer, then per payout. Amounts arrive in the smallest currency unit
 * and are divided by 100, and Unix-second timestamps are multiplied by 1000 before they are turned
 * into dates.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;


namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10
{
    /// <summary>
    /// Reader for the Stripe source; state flows through the inherited ConciliacaoDeCartao,
    /// ComunicadorWebService and LayoutDeConciliacaoDeCartao members.
    /// </summary>
    public class RetornoStripeV10 : BaseLeitorDeWebService
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public RetornoStripeV10()
        {
            // The communicator is shared by the three request methods, which reset its parameters
            // and headers before each call; the layout supplies the operator code, layout code and
            // reconciliation type copied into the header and into every transaction.
            ComunicadorWebService = new ComunicadorWebServiceStripeV10();
            LayoutDeConciliacaoDeCartao = new LayoutStripeV10();
        }

        /// <summary>
        /// Método que converte a resposta do webServico em Transacoes Padronizadas.
        /// </summary>
        /// <param name="respostaDoWebService">Objeto com a resposta do webService</param>
        /// <returns>ConciliacaoDeCartao com os status processados por transação.</returns>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            // An as-cast gives null both for a null response and for any other type, so both cases
            // end in the exception below rather than failing later inside the conversion.
            RetornoTransacaoStripeV10 retornoTransacao = respostaDoWebService as RetornoTransacaoStripeV10;
            if (retornoTransacao == null)
                throw new Exception("Não foi possivel converter a resposta do webservice");
            // The record is filled in place and the same ConciliacaoDeCartao instance is returned,
            // so the caller sees exactly what ObterTransacoesDoConciliador built.
            ObterTransacoesDoConciliador(retornoTransacao);
            return ConciliacaoDeCartao;

        }

        private void ObterTransacoesDoConciliador(RetornoTransacaoStripeV10 retornoTransacao)
        {
            // Clearing first keeps a repeated conversion on the same instance from adding the same
            // transactions twice; afterwards the list holds invoices, then transfers, then
            // payouts, each group in the order the API returned it.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao();
            ObtemTransacaoesDeVenda(retornoTransacao);
            ObtemTransacoesDeTransferencia(retornoTransacao);
            ObtemTransacoesDePagamento(retornoTransacao);
        }
        
        /// <summary>
        /// Header fields come only from the layout and DataDeOperacao, so the header is the same
        /// whatever the response held.
        /// </summary>
        private void ObtemHeaderDaConciliacao()
        {
            var dataDaConciliacao = ConciliacaoDeCartao.DataDeOperacao;

            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            // No file is read, so the file name is built from the operation date, which also
            // serves as the file's date and hour.
            ConciliacaoDeCartao.NomeDoArquivo = "StripeV1.0-invoices-" + dataDaConciliacao.ToString("ddMMyyymm") + ".Json";
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo = dataDaConciliacao;
            //Define o tipo de processamento como Automatico.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Automatico;
        }

        private void ObtemTransacaoesDeVenda(RetornoTransacaoStripeV10 retornoTransacao)
        {
            // Each invoice becomes one transaction; a void status marks it cancelled, and
            // ObterTipoDeOperacaoVenda checks that flag before anything else.
            foreach (DataVenda retornoTransacaoVenda in retornoTransacao.RetornoTransacaoVenda.data)
            {
                bool cancelado = retornoTransacaoVenda.status == "void";

                // Dates take Unix seconds times 1000 because the converter works in milliseconds:
                // created 1700000000 becomes 1700000000000. NumeroRvRo is that date formatted
                // yyyyMMdd and parsed as an eight-digit int, so all invoices created on the same
                // day share it. The invoice id fills NSU, CV and authorization number, and baixa
                // matching is by authorization number. Amount strings are parsed to decimal and
                // divided by 100, so a total of "1999" gives 19.99.
                TransacaoDeCartao transacaoConciliacao = new TransacaoDeCartao
                {
                    NumeroFilial = ConciliacaoDeCartao.ContratoAdquirente,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = (retornoTransacaoVenda.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataTransacaoCv = (retornoTransacaoVenda.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataVencimento = (retornoTransacaoVenda.due_date * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataDebitoCredito = (retornoTransacaoVenda.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroDocNsu = retornoTransacaoVenda.id,
                    NumeroCv = retornoTransacaoVenda.id,
                    NumeroAutorizacao = retornoTransacaoVenda.id,
                    DataRvRo = (retornoTransacaoVenda.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroRvRo = Convert.ToInt32((retornoTransacaoVenda.created * 1000).ConverteMileSegundosUtcZonaParaData().ToString("yyyyMMdd")),
                    Tid = retornoTransacaoVenda.customer,
                    TipoDeConciliacao = TipoDeConciliacao.Venda,
                    TipoDeOperacao = ObterTipoDeOperacaoVenda(retornoTransacaoVenda, cancelado),
                    ValorVenda = retornoTransacaoVenda.total.To<decimal>() / 100,
                    ValorLiquido = retornoTransacaoVenda.total_excluding_tax.To<decimal>() / 100,
                    TipoDeTransacao = "2 - vendas",
                    TipoDeCaptura = retornoTransacaoVenda.default_payment_method,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaAutorizacao
                };

                // A null or empty tax counts as zero. The percentage is tax over the tax-exclusive
                // total: tax "500" and total_excluding_tax "10000" give 5.00 / 100.00 * 100 = 5.
                // With zero tax the percentage is left unset.
                decimal valorTaxa = string.IsNullOrEmpty(retornoTransacaoVenda.tax) ? 0 : retornoTransacaoVenda.tax.To<decimal>() / 100;
                decimal valorVendaSemTaxa = retornoTransacaoVenda.total_excluding_tax.To<decimal>() / 100;

                transacaoConciliacao.ValorTaxaDeDesconto = valorTaxa;
                if (valorTaxa > 0)
                    transacaoConciliacao.PercentualTaxaDeDesconto = (valorTaxa / valorVendaSemTaxa) * 100;

                var lDataVenda = retornoTransacaoVenda.lines.data;
                // An invoice with no lines is added without parcels, as installment "00" whose
                // first-installment net value is the tax-exclusive total, and ValorLiquido keeps
                // the value from the initializer.
                if (lDataVenda.Count() == 0)
                {
                    transacaoConciliacao.NumeroDaParacelaRv = 0.ToString("00");
                    transacaoConciliacao.ValorLiquidoParcela1 = retornoTransacaoVenda.total_excluding_tax.To<decimal>() / 100;
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliacao);
                    continue;
                }
                // Each invoice line becomes one parcel; lines are DataVenda objects too, of which
                // only id, number, amount_excluding_tax and due_date are read here.
                foreach (DataVenda item in lDataVenda)
                {
                    string numeroParcela = item.number;
                    TransacaoDeCartaoParcela parcela = new TransacaoDeCartaoParcela
                    {
                        NumeroAutorizacao = item.id,
                        NumeroParcela = string.IsNullOrEmpty(numeroParcela) ? "1": numeroParcela,
                        ValorParcela = item.amount_excluding_tax.To<decimal>() / 100,
                        StatusCredito = transacaoConciliacao.StatusTransacao,
                    };
                    // A zero due_date leaves the parcel's due date at its default instead of
                    // converting a zero timestamp.
                    if (item.due_date != 0)
                        parcela.DataVencimento = (item.due_date * 1000).ConverteMileSegundosUtcZonaParaData();
                    transacaoConciliacao.Parcelas.Add(parcela);
                }
                // The net value is replaced by the sum of the line amounts, so lines of 30.00 and
                // 20.00 give 50.00 regardless of the invoice's total_excluding_tax.
                if (transacaoConciliacao.Parcelas.Any())
                    transacaoConciliacao.ValorLiquido = transacaoConciliacao.Parcelas.Sum(x => x.ValorParcela);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliacao);
            }
        }

        private void ObtemTransacoesDeTransferencia(RetornoTransacaoStripeV10 retornoTransacao)
        {
            // Each transfer becomes one credit transaction with no parcels or due date; its
            // destination is stored as Tid, its source_type as both transaction and capture type,
            // and sale and net value both equal amount / 100.
            foreach (DataTransferencia retornoTransacaoTransferencia in retornoTransacao.RetornoTransacaoTransferencia.data)
            {
                TransacaoDeCartao transacaoConciliacao = new TransacaoDeCartao
                {
                    NumeroFilial = ConciliacaoDeCartao.ContratoAdquirente,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = (retornoTransacaoTransferencia.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataTransacaoCv = (retornoTransacaoTransferencia.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataDebitoCredito = (retornoTransacaoTransferencia.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroDocNsu = retornoTransacaoTransferencia.id,
                    NumeroCv = retornoTransacaoTransferencia.id,
                    NumeroAutorizacao = retornoTransacaoTransferencia.id,
                    DataRvRo = (retornoTransacaoTransferencia.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroRvRo = Convert.ToInt32((retornoTransacaoTransferencia.created * 1000).ConverteMileSegundosUtcZonaParaData().ToString("yyyyMMdd")),
                    Tid = retornoTransacaoTransferencia.destination,
                    TipoDeConciliacao = TipoDeConciliacao.TransferenciaOuTransacoesDestrutivasDiversas, //Transferencia
                    TipoDeOperacao = TipoDeOperacao.OutrosCreditos,
                    ValorVenda = retornoTransacaoTransferencia.amount.To<decimal>() / 100,
                    ValorLiquido = retornoTransacaoTransferencia.amount.To<decimal>() / 100,
                    TipoDeTransacao = retornoTransacaoTransferencia.source_type,
                    TipoDeCaptura = retornoTransacaoTransferencia.source_type,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaAutorizacao
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliacao);
            }
        }

        private void ObtemTransacoesDePagamento(RetornoTransacaoStripeV10 retornoTransacao)
        {
            // Each payout becomes one payment transaction; a canceled status makes
            // ObterTipoDeOperacaoPagamento return Cancelamento straight away. Sale and net value
            // are both amount / 100, and the destination goes to Tid.
            foreach (DataPagamento retornoTransacaoPagamento in retornoTransacao.RetornoTransacaoPagamento.data)
            {
                bool cancelado = retornoTransacaoPagamento.status == "canceled";
                TransacaoDeCartao transacaoConciliacao = new TransacaoDeCartao
                {
                    NumeroFilial = ConciliacaoDeCartao.ContratoAdquirente,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = (retornoTransacaoPagamento.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataTransacaoCv = (retornoTransacaoPagamento.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    DataDebitoCredito = (retornoTransacaoPagamento.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroDocNsu = retornoTransacaoPagamento.id,
                    NumeroCv = retornoTransacaoPagamento.id,
                    NumeroAutorizacao = retornoTransacaoPagamento.id,
                    DataRvRo = (retornoTransacaoPagamento.created * 1000).ConverteMileSegundosUtcZonaParaData(),
                    NumeroRvRo = Convert.ToInt32((retornoTransacaoPagamento.created * 1000).ConverteMileSegundosUtcZonaParaData().ToString("yyyyMMdd")),
                    Tid = retornoTransacaoPagamento.destination,
                    TipoDeConciliacao = TipoDeConciliacao.Pagamento, //Pagamento
                    TipoDeOperacao = ObterTipoDeOperacaoPagamento(retornoTransacaoPagamento, cancelado),
                    ValorVenda = retornoTransacaoPagamento.amount.To<decimal>() / 100,
                    ValorLiquido = retornoTransacaoPagamento.amount.To<decimal>() / 100,
                    TipoDeTransacao = "1 - pagamento",
                    TipoDeCaptura = retornoTransacaoPagamento.source_type,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaAutorizacao
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliacao);
            }
        }

        /// <summary>
        /// Maps an invoice to an operation type, treating it as installments when it has more than
        /// one line: a paid invoice with two lines gives Atualizacao, a paid one with one line
        /// gives OutrosCreditos, and any other status with one line gives Venda.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoVenda(DataVenda transacaoVenda, bool cancelado)
        {
            if (cancelado)
                return TipoDeOperacao.Cancelamento;
            string tipoVenda = transacaoVenda.status;
            bool vendaParcelada = transacaoVenda.lines.data.Count > 1;
            switch (tipoVenda)
            {
                case "paid":
                    return vendaParcelada ? TipoDeOperacao.Atualizacao : TipoDeOperacao.OutrosCreditos;
                case "void":
                    return TipoDeOperacao.Cancelamento;
                default:
                    return vendaParcelada ? TipoDeOperacao.Atualizacao : TipoDeOperacao.Venda;
            }
        }

        /// <summary>
        /// Maps a payout status: paid and any status not listed give Pagamento, in_transit gives
        /// Desconto, and failed gives Cancelamento, as does the cancelled flag passed by the
        /// caller.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoPagamento(DataPagamento transacaoVenda, bool cancelado)
        {
            if (cancelado)
                return TipoDeOperacao.Cancelamento;
            string tipoVenda = transacaoVenda.status;            
            switch (tipoVenda)
            {
                case "paid":
                    return TipoDeOperacao.Pagamento;
                case "in_transit":
                    return TipoDeOperacao.Desconto;
                case "canceled":
                case "failed":
                    return TipoDeOperacao.Cancelamento;
                default:
                    return TipoDeOperacao.Pagamento;
            }
        }

        /// <summary>
        /// Executa a requisição para o webservice e obtem e cria um objeto gerico com a
        /// resposta do webService
        /// </summary>
        /// <returns>Objeto gerico com a resposta do webService</returns>
        protected override object ObterDoWebService()
        {
            // Returns the bundle that ConverterRespostaEmTransacao casts back.
            return ExecutarRequisicao();
        }

        /// <summary>
        /// Requests run in the order invoices, transfers, payouts on the shared communicator; a
        /// non-OK status in any of them throws, and the requests after it are not made.
        /// </summary>
        private object ExecutarRequisicao()
        {
            RetornoTransacaoStripeV10 retornoTransacoesStripe = new RetornoTransacaoStripeV10();
            RetornoTransacaoVendaStripeV10 retornoTransacaoVenda = ObterVendasRequisicaoApi();
            retornoTransacoesStripe.RetornoTransacaoVenda = retornoTransacaoVenda;

            RetornoTransacaoTransferenciaStripeV10 retornoTransacaoTransferencia = ObterTransferenciaRequisicaoApi();
            retornoTransacoesStripe.RetornoTransacaoTransferencia = retornoTransacaoTransferencia;

            RetornoTransacaoPagamentoStripeV10 retornoTransacaoPagameto = ObterPagamentoRequisicaoApi();
            retornoTransacoesStripe.RetornoTransacaoPagamento = retornoTransacaoPagameto;

            return retornoTransacoesStripe;
        }

        private RetornoTransacaoVendaStripeV10 ObterVendasRequisicaoApi()
        {           
            // All three requests reuse this communicator, so its parameters and headers are
            // cleared first; otherwise the Authorization header from the previous call would carry
            // over into this one.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;

            // The window is the whole UTC calendar day of DataDeOperacao, from 00:00:00.000 to
            // 23:59:59.999, using only its year, month and day; both ends become Unix seconds for
            // the created[gte] and created[lte] filters, and both filters are inclusive.
            var dateStart = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc);
            var dateEnd = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc);
            long dataInicio = dateStart.ConverteDataEmSegundosUtcZona();
            long dataFim = dateEnd.ConverteDataEmSegundosUtcZona();
            string api = string.Format("invoices?created[gte]={0}&created[lte]={1}", dataInicio, dataFim);            
            ComunicadorWebService.WsApi = api;
            // Stripe takes the secret key as a bearer token, so no separate token request is made.
            ComunicadorWebService.WsHeaders.Add("Authorization", "Bearer " + ConciliacaoDeCartao.WsChaveDeAutorizacao);

            var resposta = ComunicadorWebService.ObtenhaResposta();

            // Any status other than 200 aborts with the response body, or else the numeric status
            // and its description, and passes the transport exception on as the inner exception.
            if (resposta.StatusCode != System.Net.HttpStatusCode.OK)
                throw new System.Exception("Erro [" + ObterDescricaoDoErro(resposta) + "] na comunicação com o webservice", resposta.ErrorException);

            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            // RestSharp's JsonDeserializer fills the response classes by matching JSON keys to
            // their snake_case property names.
            return jsonDeserializer.Deserialize<RetornoTransacaoVendaStripeV10>(resposta);
        }

        private RetornoTransacaoTransferenciaStripeV10 ObterTransferenciaRequisicaoApi()
        {
            // Same reset, day window and authorization as the invoice request, sent to the
            // transfers list.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;

            var dateStart = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc);
            var dateEnd = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc);
            long dataInicio = dateStart.ConverteDataEmSegundosUtcZona();
            long dataFim = dateEnd.ConverteDataEmSegundosUtcZona();
            string api = string.Format("transfers?created[gte]={0}&created[lte]={1}", dataInicio, dataFim);
            ComunicadorWebService.WsApi = api;
            ComunicadorWebService.WsHeaders.Add("Authorization", "Bearer " + ConciliacaoDeCartao.WsChaveDeAutorizacao);
            
            var resposta = ComunicadorWebService.ObtenhaResposta();

            if (resposta.StatusCode != System.Net.HttpStatusCode.OK)
                throw new System.Exception("Erro [" + ObterDescricaoDoErro(resposta) + "] na comunicação com o webservice", resposta.ErrorException);

            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();

            var retorno = jsonDeserializer.Deserialize<RetornoTransacaoTransferenciaStripeV10>(resposta);

            return retorno;
        }

        private RetornoTransacaoPagamentoStripeV10 ObterPagamentoRequisicaoApi()
        {
            // Same steps again, sent to the payouts list.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;

            var dateStart = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 0, 0, 0, 0, DateTimeKind.Utc);
            var dateEnd = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day, 23, 59, 59, 999, DateTimeKind.Utc);
            long dataInicio = dateStart.ConverteDataEmSegundosUtcZona();
            long dataFim = dateEnd.ConverteDataEmSegundosUtcZona();
            string api = string.Format("payouts?created[gte]={0}&created[lte]={1}", dataInicio, dataFim);
            ComunicadorWebService.WsApi = api;
            ComunicadorWebService.WsHeaders.Add("Authorization", "Bearer " + ConciliacaoDeCartao.WsChaveDeAutorizacao);
            
            var resposta = ComunicadorWebService.ObtenhaResposta();

            if (resposta.StatusCode != System.Net.HttpStatusCode.OK)
                throw new System.Exception("Erro [" + ObterDescricaoDoErro(resposta) + "] na comunicação com o webservice", resposta.ErrorException);

            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            return jsonDeserializer.Deserialize<RetornoTransacaoPagamentoStripeV10>(resposta);
        }

        /// <summary>
        /// Uses the raw response body when there is one; when it is empty, builds the numeric
        /// status code and its description, e.g. "401 - Unauthorized".
        /// </summary>
        private static string ObterDescricaoDoErro(RestSharp.IRestResponse resposta)
        {
            if (string.IsNullOrEmpty(resposta.Content))
                return string.Format("{0} - {1}", Convert.ToInt32(resposta.StatusCode), resposta.StatusDescription);
            return resposta.Content;
        }

        /// <summary>
        /// Requests use the bearer key directly, and this method always throws.
        /// </summary>
        protected override object ObterToken()
        {
            throw new Exception("Método não implementado para essa operadora");
        }
    }
}
