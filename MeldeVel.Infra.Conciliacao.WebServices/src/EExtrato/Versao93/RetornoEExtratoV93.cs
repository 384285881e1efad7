/*
 * Reads one day of card statement data from four paginated endpoints and turns it into card
 * transactions on the shared ConciliacaoDeCartao object. ObterDoWebService calls each endpoint
 * page by page through ChamadaWebService, which rebuilds the communicator's headers and query
 * parameters before every request, and collects each deserialized success page in a list.
 * ConverterRespostaEmTransacao accepts a list of that shape, writes the header fields, empties the
 * transaction list and maps every adjustment, payment, receivable and detailed-sale entry into a
 * TransacaoDeCartao. All amounts and dates arrive as text and are converted here.
 */
using System;
using System.Collections.Generic;
using System.Net;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93
{
    public class RetornoEExtratoV93 : BaseLeitorDeWebService
    {


        /// <summary>
        /// Fallback parcel text: a missing parcela counts as 1 for quantidadeParcela, and a parcel
        /// number parsed as zero or less becomes 1.
        /// </summary>
        private const string NumeroUm = "1";

        /// <summary>
        /// Wires a Conversor into the V9.03 communicator and sets the layout whose code, operator
        /// and reconciliation type PreencherHeaderDaConciliacao copies into the result.
        /// </summary>
        public RetornoEExtratoV93()
        {
            IConversor conversor = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceEExtratoV93(conversor);
            LayoutDeConciliacaoDeCartao = new LayoutEExtratoV93();
        }

        /// <summary>
        /// Fills the transactions only when given a List&lt;RetornoSucessoEExtratoV93&gt;. Any
        /// other object, null included, leaves ConciliacaoDeCartao and its current transactions as
        /// they were, and that same object is returned either way.
        /// </summary>
        protected override Infra.Conciliacao.ConciliacaoDeCartao.IConciliacaoCartao ConverterRespostaEmTransacao(object listaDeRegistros)
        {
            if (listaDeRegistros is List<RetornoSucessoEExtratoV93> listaTransacoes)
                PreencherTransacoesDoConciliador(listaTransacoes);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Writes the header first, then rebuilds the emptied list in page order, with each page
        /// contributing its adjustments, payments, receivables and sales in that order.
        /// </summary>
        private void PreencherTransacoesDoConciliador(List<RetornoSucessoEExtratoV93> listaTransacoes)
        {
            PreencherHeaderDaConciliacao();

            // Limpar lista atual pra q não duplique os dados na lista no retorno.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            foreach (var retornoSucesso in listaTransacoes)
            {
                // A section missing from a page is skipped, but a present section whose inner list
                // is null would throw in the foreach of its mapper.
                if (retornoSucesso.ajustes != null)
                    PreencherDadosDaRespostaAjusteETarifa(retornoSucesso.ajustes.ajustesV9);

                if (retornoSucesso.pagamentos != null)
                    PreencherDadosDaRespostaPagamento(retornoSucesso.pagamentos.pagamentosV9);

                if (retornoSucesso.recebiveis != null)
                    PreencherDadosDaRespostaRecebiveis(retornoSucesso.recebiveis.recebiveisV9);

                if (retornoSucesso.vendas != null)
                    PreencherDadosDaRespostaVendasDetalhada(retornoSucesso.vendas.vendasV9);
            }
        }

        /// <summary>
        /// Maps detailed sales into Transacoes records, one per entry. The sale date fills the
        /// processing, CV, RV/RO and due dates, while dataCredito fills DataDebitoCredito.
        /// </summary>
        private void PreencherDadosDaRespostaVendasDetalhada(List<DetalhesDeVendasParcelaEExtratoV93> sucessoVendasParcelaV93)
        {
            foreach (var item in sucessoVendasParcelaV93)
            {
                var dataVenda = ObterDataFormatada(item.dataVenda, DateTime.MinValue);
                var dataCredito = ObterDataFormatada(item.dataCredito, DateTime.MinValue);
                int numeroParcela;
                // Installment number as text, defaulting to 1 when parcela is null. For example,
                // "03" gives 3, which is later written as "03" in NumeroDaParacelaRv and also
                // picks the net-value column.
                var quantidadeParcela = (item.parcela?.Trim() ?? NumeroUm).To<int>();

                // Zero or negative parcels become 1, so the credit classification below never
                // treats them as installments. A null parcela makes the lifted comparison false
                // and goes to the else branch.
                if (item.parcela?.To<int>() <= 0)
                    numeroParcela = ConvertExtentions.To<int>(NumeroUm);
                else
                    numeroParcela = ConvertExtentions.To<int>(item.parcela);

                // Trimmed produto "C" with more than one parcel is CreditoParcelado, "C" alone is
                // Credito, and anything else, null included, is DebitoAdquirencia. For example,
                // produto " C " with parcela "3" gives CreditoParcelado.
                var tipoDeOperacao = item.produto?.Trim() == "C" && numeroParcela > 1
                    ? TipoDeOperacao.CreditoParcelado
                    : item.produto?.Trim() == "C"
                        ? TipoDeOperacao.Credito
                        : TipoDeOperacao.DebitoAdquirencia;

                // Each amount has its point swapped for a comma before Convert.ToDecimal, which
                // parses with the current culture. So "12.34" reads as 12.34 only under a culture
                // whose decimal separator is the comma.
                var percentualTaxaMdrEx = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorTaxaAdministracao));
                var valorLiquido = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorLiquidoParcela));
                var valorVenda = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorVenda));
                var percentualTaxaDeAntecipacao = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.taxaAntecipacao));

                // With quantidadeParcela 0 or 1, the net value goes to ValorLiquidoParcela1 and
                // ValorLiquidoDemaisParcelas is 0; from 2 up it is the other way round. For
                // example, parcela "0" gives NumeroDaParacelaRv "00", the Parcela1 column and
                // NumeroDeParcelas 1. The administration fee fills both discount-fee fields, and
                // an empty authorization falls back to codigoProduto.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    DataProcessamento = dataVenda,
                    DataDebitoCredito = dataCredito,
                    DataTransacaoCv = dataVenda,
                    DataRvRo = dataVenda,
                    DataVencimento = dataVenda,
                    TransacaoId = item.nsu,
                    NumeroAutorizacao = string.IsNullOrEmpty(item.autorizacao) ? item.codigoProduto : item.autorizacao.RemovaSimbolos(),
                    StatusTransacao = item.status,
                    Operadora = item.rede,
                    NumeroDeParcelas = numeroParcela,
                    NumeroDaParacelaRv = quantidadeParcela.ToString("00"),
                    NumeroDocNsu = item.nsu,
                    NumeroCv = item.nsu,
                    ValorTaxaDeAntecipacao = percentualTaxaDeAntecipacao,
                    ValorLiquido = valorLiquido,
                    ValorVenda = valorVenda,
                    ValorLiquidoDemaisParcelas = quantidadeParcela > 1 ? valorLiquido : 0,
                    ValorLiquidoParcela1 = quantidadeParcela > 1 ? 0 : valorLiquido,
                    TipoDeCaptura = item.modoCaptura,
                    Bandeira = item.bandeira,
                    Produto = item.codigoProduto,
                    TipoDeTransacao = item.produto,
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    NumeroPedido = string.Empty,
                    Tid = item.tid,
                    PercentualTaxaDeDesconto = percentualTaxaMdrEx,
                    ValorTaxaDeDesconto = percentualTaxaMdrEx,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroFilial = item.codigoEstabelecimento,
                    TipoDeOperacao = tipoDeOperacao,
                    NumeroDoCartao = item.numeroCartao,
                    AgenciaCredito = item.agencia.MaxLength(10),
                    ContaCredito = item.conta,
                    BancoCredito = item.banco,
                    TipoDeConciliacao = TipoDeConciliacao.Transacoes
                };

                // Appended to the shared list that PreencherTransacoesDoConciliador emptied before
                // the loop.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Maps receivable units, which carry no sale date, so every date field takes
        /// dataCreditoDebito and TransacaoId comes from numeroLote.
        /// </summary>
        private void PreencherDadosDaRespostaRecebiveis(List<DetalhesDeUnidadesRecebiveisV93> sucessoRecebiveisV93)
        {
            foreach (var item in sucessoRecebiveisV93)
            {
                var dataVenda = ObterDataFormatada(item.dataCreditoDebito, DateTime.MinValue);

                // Only produto "C", ignoring surrounding spaces, reads the credit column; this
                // trimmed compare matches the one below.
                var valorLiquidoDaParcela = item.produto?.Trim() == "C" ? Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.credito)) : Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.debito));

                // Same trimmed "C" test as the amount above; no installment is read here, so
                // receivables never become CreditoParcelado.
                var tipoDeOperacao = item.produto?.Trim() == "C"
                    ? TipoDeOperacao.Credito
                    : TipoDeOperacao.DebitoAdquirencia;

                // The chosen credito or debito value fills both ValorLiquido and ValorVenda, while
                // historico and tipoProduto go to the adjustment fields.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    DataProcessamento = dataVenda,
                    DataDebitoCredito = dataVenda,
                    DataTransacaoCv = dataVenda,
                    DataRvRo = dataVenda,
                    DataVencimento = dataVenda,
                    TransacaoId = item.numeroLote,
                    NumeroAutorizacao = item.codigoProduto,
                    Operadora = item.rede,
                    ValorLiquido = valorLiquidoDaParcela,
                    ValorVenda = valorLiquidoDaParcela,
                    Bandeira = item.bandeira,
                    Produto = item.codigoProduto,
                    TipoDeTransacao = item.produto,
                    MotivoAjuste = item.historico,
                    TipoDeAjuste = item.tipoProduto,
                    NumeroPedido = string.Empty,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroFilial = item.codigoEstabelecimento,
                    TipoDeOperacao = tipoDeOperacao,
                    AgenciaCredito = item.agencia.MaxLength(10),
                    ContaCredito = item.conta,
                    BancoCredito = item.banco,
                    TipoDeConciliacao = TipoDeConciliacao.Transacoes
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Maps payment entries as sale cancellations: the operation is CancelamentoDeCredito for
        /// trimmed produto "C" and CancelamentoDeDebito otherwise, and TipoDeConciliacao is
        /// CancelamentosDeVendas.
        /// </summary>
        private void PreencherDadosDaRespostaPagamento(List<DetalhesDePagamentoV93> sucessoPagamentoV93)
        {
            foreach (var item in sucessoPagamentoV93)
            {
                var dataVenda = ObterDataFormatada(item.dataVenda, DateTime.MinValue);
                // dataPagamento drives DataProcessamento and DataVencimento, while dataVenda fills
                // DataDebitoCredito, DataTransacaoCv and DataRvRo.
                var dataCredito = ObterDataFormatada(item.dataPagamento, DateTime.MinValue);
                int numeroParcela;
                // Same parcel rules as the detailed sales: a missing parcela counts as 1 here, and
                // zero or less becomes 1 for NumeroDeParcelas.
                var quantidadeParcela = (item.parcela?.Trim() ?? NumeroUm).To<int>();

                if (item.parcela?.To<int>() <= 0)
                    numeroParcela = ConvertExtentions.To<int>(NumeroUm);
                else
                    numeroParcela = ConvertExtentions.To<int>(item.parcela);

                var tipoDeOperacao = item.produto?.Trim() == "C"
                    ? TipoDeOperacao.CancelamentoDeCredito
                    : TipoDeOperacao.CancelamentoDeDebito;

                // valorBruto becomes ValorVenda and valorAdministracao fills both discount-fee
                // fields, using the same point-to-comma parsing as the sales.
                var valorLiquido = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorLiquido));
                var valorVenda = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorBruto));
                var percentualTaxaDeDesconto = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorAdministracao));
                var percentualTaxaDeAntecipacao = Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.valorAntecipacao));

                // The net value split mirrors the sales mapping: a quantidadeParcela above 1 puts
                // it in ValorLiquidoDemaisParcelas, otherwise it goes to ValorLiquidoParcela1.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    DataProcessamento = dataCredito,
                    DataDebitoCredito = dataVenda,
                    DataTransacaoCv = dataVenda,
                    DataRvRo = dataVenda,
                    DataVencimento = dataCredito,
                    TransacaoId = item.nsu,
                    NumeroAutorizacao = string.IsNullOrEmpty(item.autorizacao) ? item.codigoProduto : item.autorizacao.RemovaSimbolos(),
                    StatusTransacao = item.status,
                    Operadora = item.rede,
                    NumeroDeParcelas = numeroParcela,
                    NumeroDaParacelaRv = quantidadeParcela.ToString("00"),
                    NumeroDocNsu = item.nsu,
                    NumeroCv = item.nsu,
                    ValorTaxaDeAntecipacao = percentualTaxaDeAntecipacao,
                    ValorLiquido = valorLiquido,
                    ValorVenda = valorVenda,
                    ValorLiquidoDemaisParcelas = quantidadeParcela > 1 ? valorLiquido : 0,
                    ValorLiquidoParcela1 = quantidadeParcela > 1 ? 0 : valorLiquido,
                    TipoDeCaptura = item.modoCaptura,
                    Bandeira = item.bandeira,
                    Produto = item.codigoProduto,
                    TipoDeTransacao = item.produto,
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    NumeroPedido = string.Empty,
                    Tid = item.tid,
                    PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                    ValorTaxaDeDesconto = percentualTaxaDeDesconto,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroFilial = item.codigoEstabelecimento,
                    TipoDeOperacao = tipoDeOperacao,
                    AgenciaCredito = item.agencia.MaxLength(10),
                    ContaCredito = item.conta,
                    BancoCredito = item.banco,
                    TipoDeConciliacao = TipoDeConciliacao.CancelamentosDeVendas,
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Maps adjustments and fees into CancelamentosDeVendas records. dataCreditoDebito fills
        /// the processing, credit/debit and due dates, and the original dataVenda fills the CV and
        /// RV/RO dates.
        /// </summary>
        private void PreencherDadosDaRespostaAjusteETarifa(List<DetalhesDeAjusteETarifaV93> sucessoAjusteETarifaV93)
        {
            foreach (var item in sucessoAjusteETarifaV93)
            {
                var dataVenda = ObterDataFormatada(item.dataCreditoDebito, DateTime.MinValue);
                var dataVendaOriginal = ObterDataFormatada(item.dataVenda, DateTime.MinValue);
                // Here produto is compared to "C" without trimming, so only an exact "C" reads the
                // credito column and any other value, " C" included, reads debito.
                var valor = item.produto == "C" ? Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.credito)) : Convert.ToDecimal(EstencoesParaStrings.TrocarPontoPorVirgula(item.debito));

                int numeroParcela;

                // Only NumeroDeParcelas is normalized; NumeroDaParacelaRv keeps the raw parcela
                // text, unpadded.
                if (item.parcela?.To<int>() <= 0)
                    numeroParcela = ConvertExtentions.To<int>(NumeroUm);
                else
                    numeroParcela = ConvertExtentions.To<int>(item.parcela);

                // tipoProduto fills both TipoDeTransacao and TipoDeAjuste, and the operation type
                // comes from ObterTipoDeOperacaoAjuste on the untrimmed produto.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    DataProcessamento = dataVenda,
                    DataDebitoCredito = dataVenda,
                    DataTransacaoCv = dataVendaOriginal,
                    DataRvRo = dataVendaOriginal,
                    DataVencimento = dataVenda,
                    NumeroDocNsu = item.nsu,
                    NumeroCv = item.nsu,
                    TransacaoId = item.nsu,
                    NumeroAutorizacao = item.codigoProduto,
                    Operadora = item.rede,
                    ValorLiquido = valor,
                    ValorVenda = valor,
                    Bandeira = item.bandeira,
                    Produto = item.codigoProduto,
                    TipoDeTransacao = item.tipoProduto,
                    MotivoAjuste = item.historico,
                    TipoDeAjuste = item.tipoProduto,
                    NumeroPedido = string.Empty,
                    Tid = item.tid,
                    NumeroDeParcelas = numeroParcela,
                    NumeroDaParacelaRv = item.parcela,
                    NumeroDoTerminalCv = string.Empty,
                    NumeroFilial = item.codigoEstabelecimento,
                    TipoDeOperacao = ObterTipoDeOperacaoAjuste(item.produto),
                    AgenciaCredito = item.agencia.MaxLength(10),
                    ContaCredito = item.conta,
                    BancoCredito = item.banco,
                    TipoDeConciliacao = TipoDeConciliacao.CancelamentosDeVendas,
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// An exact "C" gives AjusteCredito; "D", null and every other value give AjusteDebito.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoAjuste(string produto)
        {
            switch (produto)
            {
                case "C":
                    return TipoDeOperacao.AjusteCredito;
                case "D":
                    return TipoDeOperacao.AjusteDebito;
                default:
                    return TipoDeOperacao.AjusteDebito;
            }
        }

        /// <summary>
        /// Trims the text, keeps only its digits and left-pads it to eight with zeros before
        /// parsing as yyyyMMdd. A yyyy-MM-dd value thus becomes yyyyMMdd, and a seven-digit value
        /// gains a leading zero. A null input short-circuits the chain to dataPadrao, which every
        /// caller sets to DateTime.MinValue.
        /// </summary>
        private DateTime ObterDataFormatada(string dataParaFormatar, DateTime dataPadrao)
        {
            return
                (dataParaFormatar?.Trim().RetornaSomenteNumeros().RemovaSimbolos()?.PadLeft(8, '0'))?
                    .ConverteStringParaData("yyyyMMdd") ?? dataPadrao;
        }

        /// <summary>
        /// Copies the layout's code, operator and reconciliation type into the result. It names the
        /// file EExtratoV9.03-contract-ddMMyyyy.json from the acquirer contract and DataDeOperacao,
        /// stamps the file date with DataDeOperacao and marks processing as Online.
        /// </summary>
        private void PreencherHeaderDaConciliacao()
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = $"EExtratoV9.03-{ConciliacaoDeCartao.ContratoAdquirente}-{ConciliacaoDeCartao.DataDeOperacao:ddMMyyyy}.json";
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo = ConciliacaoDeCartao.DataDeOperacao;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Online;
        }

        /// <summary>
        /// Calls vendaDetalhada, pagamento, ajuste and recebivel in that order, each from page 1 up
        /// to the page count its first page reports, and returns every success page in one list.
        /// </summary>
        protected override object ObterDoWebService()
        {
            var listaDeRegistros = new List<RetornoSucessoEExtratoV93>();
            const string tipoVendas = "vendaDetalhada";
            // Obter todos os retornos do webservice...
            List<string> listaRetorno = new List<string> { tipoVendas, "pagamento", "ajuste", "recebivel" };

            listaRetorno.ForEach(tipoRetorno =>
            {
                // True only for the first page of each endpoint, so the page total is read once
                // and later pages cannot change it.
                bool pulaTotalPaginacaoDaConsulta = true;
                int paginaAtual = 1;
                // Starts at 1 so the first request always runs. For example, a first page
                // reporting totalPaginas "3" extends the loop to pages 2 and 3, while a total that
                // converts to 0 ends it after page 1.
                int totalPagina = 1;
                // Only the sales endpoint filters by sale date; the other three filter by payment
                // date.
                string parametroDataInicio = tipoRetorno == tipoVendas ? "dataVendaInicio" : "dataPagamentoInicio";
                string parametroDataFim = tipoRetorno == tipoVendas ? "dataVendaFim" : "dataPagamentoFim";

                while (paginaAtual <= totalPagina)
                {
                    var retornoBruto = ChamadaWebService(tipoRetorno, paginaAtual, parametroDataInicio, parametroDataFim);

                    // The communicator's response must be an IRestResponse, or this cast throws.
                    var respostaHttp = (IRestResponse)retornoBruto;

                    // Any status other than 200 deserializes the error body and throws with its
                    // status and error text. That stops the remaining pages and endpoints and
                    // discards the pages already collected.
                    if (respostaHttp.StatusCode != HttpStatusCode.OK)
                    {
                        var erro = new JsonDeserializer().Deserialize<RetornoErroEExtratoV93>(respostaHttp);
                        throw new Exception(erro.status + " - " + erro.error);
                    }

                    var sucesso = new JsonDeserializer().Deserialize<RetornoSucessoEExtratoV93>(respostaHttp);

                    ProcessarRetornoWebService(sucesso, listaDeRegistros, ref totalPagina, pulaTotalPaginacaoDaConsulta);

                    paginaAtual++;
                    // Cleared after the first request, so ProcessarRetornoWebService keeps the
                    // first page's total for the rest of the loop.
                    pulaTotalPaginacaoDaConsulta = false;
                }
            });

            return listaDeRegistros;
        }

        /// <summary>
        /// Adds every page, the first included, to the list, and overwrites the page total through
        /// ref only when atualizarTotalPagina is true.
        /// </summary>
        private void ProcessarRetornoWebService(
            RetornoSucessoEExtratoV93 retornoSucesso, 
            List<RetornoSucessoEExtratoV93> listaDeRegistros, 
            ref int totalPagina, bool atualizarTotalPagina)
        {
            if (atualizarTotalPagina)
                totalPagina = ConvertExtentions.To<int>(retornoSucesso.totalPaginas);

            listaDeRegistros.Add(retornoSucesso);
        }

        /// <summary>
        /// Rebuilds the request each time. The API path is the endpoint name, and the headers carry
        /// the access key (empty when WsChaveDeAutorizacao is null), the secret key and
        /// Content-Type. The query holds the date range and the page number.
        /// </summary>
        private object ChamadaWebService(string tipoDeRetorno, int paginaAtual, string parametroDataInicio, string parametroDataFim)
        {
            // Clearing first matters because the assignments below keep any existing key. Without
            // it, "pagina" would stay at 1 on every page and one endpoint's date parameters would
            // carry over to the next.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi = tipoDeRetorno;
            ComunicadorWebService.WsHeaders["chaveAcesso"] = ComunicadorWebService.WsHeaders.ContainsKey("chaveAcesso") ? ComunicadorWebService.WsHeaders["chaveAcesso"] : ConciliacaoDeCartao.WsChaveDeAutorizacao ?? "";
            ComunicadorWebService.WsHeaders["chaveSecreta"] = ComunicadorWebService.WsHeaders.ContainsKey("chaveSecreta") ? ComunicadorWebService.WsHeaders["chaveSecreta"] : ConciliacaoDeCartao.WsChaveAutorizacaoRawData;
            ComunicadorWebService.WsHeaders["Content-Type"] = ComunicadorWebService.WsHeaders.ContainsKey("Content-Type") ? ComunicadorWebService.WsHeaders["Content-Type"] : "application/xml";

            // Start and end both take DataDeOperacao as yyyy-MM-dd, so each call asks for that
            // single day.
            ComunicadorWebService.WsParams[parametroDataInicio] = ComunicadorWebService.WsParams.ContainsKey(parametroDataInicio) ? ComunicadorWebService.WsParams[parametroDataInicio] : ConciliacaoDeCartao.DataDeOperacao.ToString("yyyy-MM-dd");
            ComunicadorWebService.WsParams[parametroDataFim] = ComunicadorWebService.WsParams.ContainsKey(parametroDataFim) ? ComunicadorWebService.WsParams[parametroDataFim] : ConciliacaoDeCartao.DataDeOperacao.ToString("yyyy-MM-dd");
            ComunicadorWebService.WsParams["pagina"] = ComunicadorWebService.WsParams.ContainsKey("pagina") ? ComunicadorWebService.WsParams["pagina"] : paginaAtual;

            return ComunicadorWebService.ObtenhaResposta();
        }

        /// <summary>
        /// Token retrieval is delegated to the communicator.
        /// </summary>
        protected override object ObterToken()
        {
            return ComunicadorWebService.ObterToken();
        }
    }
}
