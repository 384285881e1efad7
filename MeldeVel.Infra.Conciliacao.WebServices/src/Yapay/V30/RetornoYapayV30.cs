/*
 * Pulls one day of card activity from the Yapay REST API and turns it into reconciliation records
 * held on ConciliacaoDeCartao. ObterDoWebService runs four requests in order: sales, two
 * installment-schedule queries and settled receivables. It bundles them into one
 * RetornoTransacaoYapayV30, which ConverterRespostaEmTransacao maps into a header, one record per
 * sale with its installments and one record per settlement. Every request reuses the same
 * ComunicadorWebService, so each request clears its params and headers and resets the base URI and
 * API path first. Credentials, the operation date and the output list live on ConciliacaoDeCartao,
 * and a 401 response renews the token there and repeats the call.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay.V30
{
    using System;
    using System.Linq;
    using Tipos.Extensoes;
    using Tipos.Formatadoess;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using Retornos;
    using RestSharp;

    /// <summary>
    /// Yapay V3 reader that plugs into BaseLeitorDeWebService through the ObterDoWebService,
    /// ConverterRespostaEmTransacao and ObterToken overrides.
    /// </summary>
    public class RetornoYapayV30 : BaseLeitorDeWebService
    {
        /// <summary>
        /// Converter handed to the communicator at construction; nothing else in the class reads
        /// it.
        /// </summary>
        private readonly IConversor _conversor;

        /// <summary>
        /// The layout set here supplies the operator code, layout code and reconciliation type used
        /// by the header and by every record built below.
        /// </summary>
        public RetornoYapayV30()
        {
            _conversor = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceYapayV30(_conversor);
            LayoutDeConciliacaoDeCartao = new LayoutYapayV30();
        }

        /// <summary>
        /// Accepts only the bundle built by ExecutarRequisicao; any other object, including null,
        /// throws. Records are written into the inherited ConciliacaoDeCartao, and that same object
        /// is returned.
        /// </summary>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao( object respostaDoWebService )
        {
            var transacao = respostaDoWebService as RetornoTransacaoYapayV30;
            if (transacao == null) throw new Exception("Não foi possivel converter a resposta do webservice");

            ObterTransacoesDoConciliador( transacao );
            return ConciliacaoDeCartao;
        }

        private void ObterTransacoesDoConciliador( RetornoTransacaoYapayV30 retornoTransacao )
        {
            // Clearing first means a second conversion on the same instance replaces the previous
            // records instead of appending to them. The calls then run header, sales, settlements,
            // so sale records come before settlement records in the list.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao( retornoTransacao );
            ObtemTransacaoesDeVenda( retornoTransacao );
            ObtemTransacoesDePagamento( retornoTransacao );
        }

        private void ObtemTransacoesDePagamento( RetornoTransacaoYapayV30 retornoTransacao )
        {
            // Each settled receivable becomes one VendasEPagamentoDeParcelas record; processing,
            // transaction, credit and RV dates all come from the same settlement timestamp, and
            // NSU and CV both take transaction_id.
            foreach (var transacao in retornoTransacao.RetornoLiquidacao.data)
            {
                // NumeroRvRo is the settlement's UTC day written as yyyyMMdd and parsed to an int,
                // so every entry from the same day gets the same eight-digit number.
                var venda = new TransacaoDeCartao()
                {
                    NumeroFilial = ConciliacaoDeCartao.ContratoAdquirente,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = transacao.date.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    DataTransacaoCv = transacao.date.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    DataDebitoCredito = transacao.date.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    NumeroDocNsu = transacao.transaction_id,
                    NumeroCv = transacao.transaction_id,
                    NumeroAutorizacao = transacao.order_number,
                    DataRvRo = transacao.date.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    NumeroRvRo = Convert.ToInt32( transacao
                                                      .date
                                                      .ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc)
                                                      .ToString( "yyyyMMdd" ) ),
                    NumeroDeParcelas = transacao.split.total,
                    TipoDeConciliacao = TipoDeConciliacao.VendasEPagamentoDeParcelas,
                    TipoDeOperacao = ObterTipoDeOperacaoPagamento(transacao),
                    ValorVenda = transacao.integral_amount,
                    ValorLiquido = Math.Round(transacao.amount, 2),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NSU,
                };

                venda.PercentualTaxaDeDesconto = venda.ValorTaxaDeDesconto / venda.ValorVenda * 100;

                // Installment 1 puts integral_amount into ValorLiquidoParcela1; any other
                // installment number puts it into ValorLiquidoDemaisParcelas.
                ObterValorLiquidoDaParcela( transacao.split.current, venda, transacao );

                // An unset due date (DateTime.MinValue) falls back to the credit date, which here
                // is the settlement timestamp.
                if (venda.DataVencimento == DateTime.MinValue)
                    venda.DataVencimento = venda.DataDebitoCredito;

                ConciliacaoDeCartao.TransacaoDeCartao.Add( venda );
            }
        }

        private void ObtemTransacaoesDeVenda( RetornoTransacaoYapayV30 retornoTransacao )
        {
            // Holds schedule rows from both installment queries; each sale picks the rows whose
            // transaction_id equals its id.
            var parcelas = retornoTransacao.TranscoesParcelasVenda;

            foreach (var transacao in retornoTransacao.RetornoTransacaoVenda.data)
            {
                // The query is lazy, so Count() and the foreach below each run it again. A sale
                // with no matching rows takes the single-record branch.
                var parcelasNaTransacao = parcelas.Where( p => p.transaction_id == transacao.id );
                // Cancellation is detected by comparing the sale's status id with the Cancelado
                // value of the installment status enum, not with StatusVendaYapayEnum.
                var yapayCancelado = transacao.status.id == StatusParcelaYapayEnum.Cancelado.To<int>();

                // The branch number comes from the seller CNPJ, or from the contract when there is
                // none. NumeroRvRo is the created day as yyyyMMdd, and ValorLiquido is
                // seller_price rounded to cents. StatusTransacao "00" is later copied into each
                // installment's StatusCredito.
                var venda = new TransacaoDeCartao()
                {
                    NumeroFilial = transacao.seller?.cnpj ?? ConciliacaoDeCartao.ContratoAdquirente,
                    Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo,
                    DataProcessamento = transacao.created.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    DataTransacaoCv = transacao.created.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    NumeroDocNsu = transacao.id,
                    NumeroCv = transacao.id,
                    NumeroAutorizacao = transacao.order_number,
                    DataRvRo = transacao.created.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                    NumeroRvRo = Convert.ToInt32( transacao
                                                      .created
                                                      .ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc)
                                                      .ToString( "yyyyMMdd" ) ),
                    Tid = transacao.payment.tid,
                    NumeroDeParcelas = transacao.payment.installments,
                    TipoDeConciliacao = TipoDeConciliacao.Vendas,
                    TipoDeOperacao = ObterTipoDeOperacaoVenda( transacao, yapayCancelado ),
                    ValorVenda = transacao.original_price,
                    ValorLiquido = Math.Round(transacao.seller_price, 2),
                    Bandeira = transacao.payment.payment_method_name ?? "",
                    Produto = transacao?.payment?.payment_method_id ?? "",
                    TipoDeTransacao = transacao.payment?.payment_method_id != null ? transacao.payment.payment_method_id + " - " + transacao.payment.payment_method_name : transacao.payment.payment_method_id,
                    TipoDeCaptura = transacao.payment.payment_method_name,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NSU,
                    StatusTransacao = 0M.ToString( "00" )
                };

                // ObterTipoDeOperacaoVenda returns CancelamentoTotal whenever yapayCancelado is
                // true, so this block runs exactly for those sales. It records seller_price as the
                // cancelled value, moves the RV and due dates to the updated timestamp, switches
                // the type to VendasEPagamentoDeParcelas and sets Bandeira to the method id. A
                // sale mapped to CancelamentoTotal only through StatusVendaYapayEnum.Cancelada
                // skips this block.
                if (venda.TipoDeOperacao == TipoDeOperacao.CancelamentoTotal & yapayCancelado)
                {
                    venda.ValorCancelamento = Math.Round( transacao.seller_price, 2 );
                    venda.DataRvRo = transacao.updated.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc);
                    venda.DataVencimento = transacao.updated.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc);
                    venda.TipoDeConciliacao = TipoDeConciliacao.VendasEPagamentoDeParcelas;
                    venda.Bandeira = transacao.payment.payment_method_id;
                }

                // The fee percentage is taken over the seller's net price, not the original price:
                // a tax of 3.00 on a seller_price of 97.00 gives 3 / 97 × 100 ≈ 3.09. A zero or
                // negative fee leaves the percentage unchanged.
                var tarifa = transacao.tax;
                var totalDaVenda = transacao.seller_price;

                venda.ValorTaxaDeDesconto = tarifa;
                if (tarifa > 0) venda.PercentualTaxaDeDesconto = tarifa / totalDaVenda * 100;

                // With no schedule rows, the sale is stored as one record with installment number
                // "00" and its whole net price as the first-installment value.
                if (parcelasNaTransacao.Count() == 0)
                {
                    venda.NumeroDaParacelaRv = 0M.ToString( "00" );
                    venda.ValorLiquidoParcela1 = Math.Round( transacao.seller_price, 2 );
                    ConciliacaoDeCartao.TransacaoDeCartao.Add( venda );
                    continue;
                }

                // Each schedule row becomes a TransacaoDeCartaoParcela with a two-digit number (3
                // → "03") and its amount rounded to cents. ObterValorLiquidoDaParcela also
                // overwrites the sale's first or later installment value, so the last later
                // installment processed wins.
                foreach (var parcela in parcelasNaTransacao)
                {
                    var numeroDaParcela = parcela.split.current;
                    ObterValorLiquidoDaParcela( numeroDaParcela, venda, parcela );

                    var parcelaDaVenda = new TransacaoDeCartaoParcela
                    {
                        DataVencimento = parcela.date.ConverteMileSegundosUtcZonaParaData(DateTimeKind.Utc),
                        NumeroAutorizacao = parcela.transaction_id,
                        NumeroParcela = numeroDaParcela.ToString( "00" ),
                        ValorParcela = Math.Round( parcela.amount, 2 ),
                        StatusCredito = venda.StatusTransacao
                    };

                    venda.Parcelas.Add( parcelaDaVenda );
                }

                // When installments exist, the net value becomes their sum instead of
                // seller_price, e.g. 33.33 + 33.33 + 33.34 = 100.00.
                if (venda.Parcelas.Any()) venda.ValorLiquido = venda.Parcelas.Sum( x => x.ValorParcela );

                ConciliacaoDeCartao.TransacaoDeCartao.Add( venda );
            }
        }

        /// <summary>
        /// Only Antecipado maps to Antecipacao; Processado and any unlisted status id give
        /// Pagamento.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoPagamento( TransacaoRecebido transacao )
        {
            var yapayStatus = ( StatusParcelaYapayEnum ) transacao.status.id;

            switch (yapayStatus)
            {
                case StatusParcelaYapayEnum.Processado:
                    return TipoDeOperacao.Pagamento;

                case StatusParcelaYapayEnum.Antecipado:
                    return TipoDeOperacao.Antecipacao;

                default:
                    return TipoDeOperacao.Pagamento;
            }
        }

        /// <summary>
        /// The cancellation flag overrides the status. Otherwise AguardandoPagamento maps to
        /// VendaParceladaLojista, EmContestacao to ContestacaoPendente and Cancelada to
        /// CancelamentoTotal. Aprovada and any unlisted status depend on the installment count: 3
        /// gives VendaParceladaOperadora and 1 gives VendaNormal.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoVenda( TransacaoVendas transacaoVenda, bool cancelado )
        {
            if (cancelado) return TipoDeOperacao.CancelamentoTotal;

            var yapyStatus = ( StatusVendaYapayEnum ) transacaoVenda.status.id;
            var ehParcelado = transacaoVenda.payment.installments > 1.0M;

            switch (yapyStatus)
            {
                case StatusVendaYapayEnum.AguardandoPagamento:
                    return TipoDeOperacao.VendaParceladaLojista;

                case StatusVendaYapayEnum.Aprovada:
                    return ehParcelado ? TipoDeOperacao.VendaParceladaOperadora : TipoDeOperacao.VendaNormal;

                case StatusVendaYapayEnum.EmContestacao:
                    return TipoDeOperacao.ContestacaoPendente;

                case StatusVendaYapayEnum.Cancelada:
                    return TipoDeOperacao.CancelamentoTotal;

                default:
                    return ehParcelado ? TipoDeOperacao.VendaParceladaOperadora : TipoDeOperacao.VendaNormal;
            }
        }

        /// <summary>
        /// Each call overwrites the previous value in whichever field it targets; installment
        /// numbers other than 1, including 0, all go to the later-installments field.
        /// </summary>
        private static void ObterValorLiquidoDaParcela( int nrParcela, TransacaoDeCartao venda, TransacaoRecebido parcela )
        {
            if (nrParcela == 1.0M)
            {
                venda.ValorLiquidoParcela1 = Math.Round( parcela.integral_amount, 2 );
            }
            else
            {
                venda.ValorLiquidoDemaisParcelas = Math.Round( parcela.integral_amount, 2 );
            }
        }

        private void ObtemHeaderDaConciliacao( RetornoTransacaoYapayV30 retornoTransacao )
        {
            // Pagination comes from the sales response when it has rows, otherwise from
            // settlements; only its per_page is used, as part of the file name.
            var paginacao =
                retornoTransacao.RetornoTransacaoVenda.data.Any()
                    ? retornoTransacao.RetornoTransacaoVenda.pagination
                    : retornoTransacao.RetornoLiquidacao.pagination;

            var data = ConciliacaoDeCartao.DataDeOperacao;
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = string.Format( "YapayV3.00-{0}-{1}.Json", paginacao.per_page, data.ToString( "ddMMyyymm" ) );
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo = data;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ViaWebService;
        }

        protected override object ObterDoWebService()
        {
            return ExecutarRequisicao();
        }

        private object ExecutarRequisicao()
        {
            // Runs in this order: sales, all schedule rows, processed schedule rows appended to
            // the same list, then settlements. A row returned by both schedule queries is kept
            // twice. A failing response throws and stops the remaining requests.
            var transacao = new RetornoTransacaoYapayV30();

            var retornoVendas = ObterVendasRequisicaoApi();
            transacao.RetornoTransacaoVenda = retornoVendas;

            var retornoParcelasVenda = ObterRecebidosApi( true );
            transacao.TranscoesParcelasVenda = retornoParcelasVenda.data;

            var retornoParcelasVendaLiquidadas = ObterRecebidosApi( true, true );
            transacao.TranscoesParcelasVenda.AddRange( retornoParcelasVendaLiquidadas.data );

            var retornoRecebidos = ObterRecebidosApi();
            transacao.RetornoLiquidacao = retornoRecebidos;

            return transacao;
        }

        /// <summary>
        /// With ehParcelas false this is the settlement query, using a date window and the
        /// processed-status filter. With ehParcelas true there is no date filter, and
        /// parcelasLiquidas adds only the processed-status filter.
        /// </summary>
        private RetornoTransacaoRecebidoYapayV30 ObterRecebidosApi( bool ehParcelas = false,
                                                                    bool parcelasLiquidas = false )
        {
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            // Removing "sales" from the configured URL leaves the API root, to which WsApi
            // "schedulings" is appended.
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl.Replace( "sales", "" );
            var api = "schedulings";

            // Both bounds are midnight UTC of DataDeOperacao; they are converted by
            // ConverteDataEmSegundosUtcZona and sent as strings.
            var fimDoPeriodo = new DateTime( ConciliacaoDeCartao.DataDeOperacao.Year,
                                             ConciliacaoDeCartao.DataDeOperacao.Month,
                                             ConciliacaoDeCartao.DataDeOperacao.Day,
                                             0,
                                             0,
                                             0,
                                             0,
                                             DateTimeKind.Utc )
                                    .ConverteDataEmSegundosUtcZona(DateTimeKind.Utc);

            var inicioDoPeriodo = new DateTime( ConciliacaoDeCartao.DataDeOperacao.Year,
                                                ConciliacaoDeCartao.DataDeOperacao.Month,
                                                ConciliacaoDeCartao.DataDeOperacao.Day,
                                                0,
                                                0,
                                                0,
                                                0,
                                                DateTimeKind.Utc )
                                       .ConverteDataEmSegundosUtcZona(DateTimeKind.Utc);

            ComunicadorWebService.WsApi = api;
            // The header carries whichever access token the last token request stored on
            // ConciliacaoDeCartao.
            ComunicadorWebService.WsHeaders.Add( "Authorization", "Token token=" + ConciliacaoDeCartao.WsChaveAutorizacaoRawData + ", type=access_token" );
            if (!ehParcelas)
            {
                ComunicadorWebService.WsParams.Add( "start_date", inicioDoPeriodo.ToString() );
                ComunicadorWebService.WsParams.Add( "end_date", fimDoPeriodo.ToString() );
                ComunicadorWebService.WsParams.Add( "scheduling_status", StatusParcelaYapayEnum.Processado.To<int>() );
            }
            else
            {
                if (parcelasLiquidas) ComunicadorWebService.WsParams.Add( "scheduling_status", StatusParcelaYapayEnum.Processado.To<int>() );
            }

            var resposta = ( IRestResponse ) ComunicadorWebService.ObtenhaResposta();

            string mensagem;

            switch (resposta.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    var conciliacoesRetornadas = new RestSharp.Deserializers.JsonDeserializer()
                        .Deserialize<RetornoTransacaoRecebidoYapayV30>( resposta );
                    return conciliacoesRetornadas;

                case System.Net.HttpStatusCode.Unauthorized:
                    // If a refresh token is stored, the token pair is refreshed; otherwise a new
                    // access token is requested. The new pair is saved on ConciliacaoDeCartao and
                    // this query runs again with the same flags. A non-authorization result, such
                    // as the joined error messages, throws with its text.
                    var retorno = ObterOuAtualizarToken( !string.IsNullOrEmpty( ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData ) );
                    var autorizacao = retorno as AutorizacaoCredenciamentoApi;
                    if (autorizacao != null)
                    {
                        ConciliacaoDeCartao.WsChaveAutorizacaoRawData = autorizacao.Token;
                        ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData = autorizacao.TokenAtualizacao;
                        return ObterRecebidosApi( ehParcelas, parcelasLiquidas );
                    }
                    else throw new Exception( retorno.ToString() );

                default:
                    mensagem = string.Empty;
                    // The error text is the response body when there is one, otherwise the numeric
                    // status and its description, e.g. "500 - Internal Server Error". Any
                    // transport exception is kept as the inner exception.
                    if (resposta.Content == null || string.IsNullOrEmpty( resposta.Content ))
                    {
                        mensagem = string.Format( "{0} - {1}", Convert.ToInt32( resposta.StatusCode ), resposta.StatusDescription );
                    }
                    else
                    {
                        mensagem = resposta.Content;
                    }
                    throw new Exception( "Erro [" + mensagem + "] na comunicação com o webservice", resposta.ErrorException );
            }
        }

        private RetornoTransacaoVendaYapayV30 ObterVendasRequisicaoApi()
        {
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl.Replace( "sales", "" );

            var api = "sales";

            // The sales window spans the whole UTC day, from 00:00:00 to 23:59:59 of
            // DataDeOperacao, and filters on creation date.
            var fimDoPeriodo = new DateTime( ConciliacaoDeCartao.DataDeOperacao.Year,
                                             ConciliacaoDeCartao.DataDeOperacao.Month,
                                             ConciliacaoDeCartao.DataDeOperacao.Day,
                                             23,
                                             59,
                                             59,
                                             0,
                                             DateTimeKind.Utc )
                                    .ConverteDataEmSegundosUtcZona(DateTimeKind.Utc);

            var inicioDoPeriodo = new DateTime( ConciliacaoDeCartao.DataDeOperacao.Year,
                                                ConciliacaoDeCartao.DataDeOperacao.Month,
                                                ConciliacaoDeCartao.DataDeOperacao.Day,
                                                0,
                                                0,
                                                0,
                                                0,
                                                DateTimeKind.Utc )
                                       .ConverteDataEmSegundosUtcZona(DateTimeKind.Utc);

            ComunicadorWebService.WsApi = api;
            
            ComunicadorWebService.WsParams.Add( "end_date_created", fimDoPeriodo.ToString() );
            ComunicadorWebService.WsParams.Add( "start_date_created", inicioDoPeriodo.ToString() );
            ComunicadorWebService.WsHeaders.Add( "Authorization", "Token token=" + ConciliacaoDeCartao.WsChaveAutorizacaoRawData + ", type=access_token" );

            var resposta = ( IRestResponse ) ComunicadorWebService.ObtenhaResposta();

            string mensagem;

            switch (resposta.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    var conciliacoesRetornadas = new RestSharp.Deserializers.JsonDeserializer()
                        .Deserialize<RetornoTransacaoVendaYapayV30>( resposta );
                    return conciliacoesRetornadas;

                // Same token recovery as the schedule query; the retry rebuilds the request from
                // scratch.
                case System.Net.HttpStatusCode.Unauthorized:
                    var retorno = ObterOuAtualizarToken( !string.IsNullOrEmpty( ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData ) );
                    var autorizacao = retorno as AutorizacaoCredenciamentoApi;
                    if (autorizacao != null)
                    {
                        ConciliacaoDeCartao.WsChaveAutorizacaoRawData = autorizacao.Token;
                        ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData = autorizacao.TokenAtualizacao;
                        return ObterVendasRequisicaoApi();
                    }
                    else throw new Exception( retorno.ToString() );

                default:
                    mensagem = string.Empty;
                    if (resposta.Content == null || string.IsNullOrEmpty( resposta.Content ))
                    {
                        mensagem = string.Format( "{0} - {1}", Convert.ToInt32( resposta.StatusCode ), resposta.StatusDescription );
                    }
                    else
                    {
                        mensagem = resposta.Content;
                    }
                    throw new Exception( "Erro [" + mensagem + "] na comunicação com o webservice", resposta.ErrorException );
            }
        }

        /// <summary>
        /// The base-class token request always asks for a new access token, using the consumer key,
        /// consumer secret and authorization code.
        /// </summary>
        protected override object ObterToken()
        {
            return ObterOuAtualizarToken();
        }

        /// <summary>
        /// Targets the host root (WsUrl without "v3/sales") under v1/authorizations. A refresh
        /// sends the current access and refresh tokens; otherwise the consumer credentials and code
        /// are sent.
        /// </summary>
        private object ObterOuAtualizarToken( bool ehParaAtualizarToken = false )
        {
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl.Replace( "v3/sales", "" );

            if (ehParaAtualizarToken)
            {
                ComunicadorWebService.WsApi = "v1/authorizations/refresh";
                ComunicadorWebService.WsParams.Add( "access_token", ConciliacaoDeCartao.WsChaveAutorizacaoRawData );
                ComunicadorWebService.WsParams.Add( "refresh_token", ConciliacaoDeCartao.WsChaveAutorizacaoEncryptedData );
            }
            else
            {
                ComunicadorWebService.WsApi = "v1/authorizations/access_token";
                ComunicadorWebService.WsParams.Add( "consumer_key", ConciliacaoDeCartao.WsUsuario );
                ComunicadorWebService.WsParams.Add( "consumer_secret", ConciliacaoDeCartao.WsSenha );
                ComunicadorWebService.WsParams.Add( "code", ConciliacaoDeCartao.WsChaveDeAutorizacao );
            }

            var retorno = ComunicadorWebService.ObterToken();

            var autorizacao = retorno as AutorizacaoCredenciamentoApi;
            // Results that are not authorizations pass through unchanged. An authorization flagged
            // ErroToken becomes its messages joined by commas, so callers check for success by
            // type.
            if (autorizacao == null) return retorno;

            var resultado = autorizacao.ErroToken
                ? (object) string.Join( ",", autorizacao.Mensagens )
                : autorizacao;
            return resultado;
        }
    }
}
