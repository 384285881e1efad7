/*
 * Fetches one day's PagSeguro card movements over REST and turns them into the card transactions
 * of ConciliacaoDeCartao. ObterDoWebService pages through movimentos once for movement type 1 and
 * once for type 2, tags each row with its type and merges all rows into one list.
 * ConverterRespostaEmTransacao then clears the transactions, fills the header and converts each
 * accepted row. ConciliacaoDeCartao supplies the date, contract, key and URL, and the same
 * ComunicadorWebService is reset and reused for every page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20
{
    public class RetornoPagSeguroV20 : BaseLeitorDeWebService
    {
        /// <summary>
        /// Default installment number, used when parcela is null or the installment count is zero
        /// or less.
        /// </summary>
        private const string NumeroUm = "1";

        public RetornoPagSeguroV20()
        {
            IConversor conversor = new Conversor();
            ComunicadorWebService = new ComunicadorWebServicePagSeguroV20(conversor);
            LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV20();
        }

        /// <summary>
        /// If the response is not a List&lt;DetalhesTransacaoPagSeguroV20&gt;, for example null,
        /// ConciliacaoDeCartao is returned with its transactions and header left as they were.
        /// </summary>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(dynamic listaDeRegistros)
        {
            var transacoesPagSeguro = listaDeRegistros as List<DetalhesTransacaoPagSeguroV20>;
            if (transacoesPagSeguro != null) PreencherTransacoesDoConciliador(transacoesPagSeguro);
            return ConciliacaoDeCartao;
        }

        private void PreencherTransacoesDoConciliador(List<DetalhesTransacaoPagSeguroV20> listaTransacao)
        {
            // Clearing first keeps a repeated conversion from piling rows onto earlier ones; the
            // header is filled even when the list is empty.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            PreencherHeaderDaConciliacao();
            PreencherTransacoesFinanceiras(listaTransacao);
        }

        private void PreencherTransacoesFinanceiras(List<DetalhesTransacaoPagSeguroV20> listaTransacao)
        {
            if (!listaTransacao.Any()) return;
            // Rows with any other event code are skipped here, so the throw in ObterTipoDeOperacao
            // is not reached from this loop.
            var tiposEventosConciliar = new List<string> { "6", "5", "3", "2", "1" };
            var listaAjustes = LayoutDeConciliacaoDeCartao.ObterTipoDeAjuste();
            var listaMotivosDeAjustes = LayoutDeConciliacaoDeCartao.ObterMotivosDeAjustes();
            var tiposEventosDebitos = new List<string> { "2", "3" };

            foreach (var movimento in listaTransacao)
            {
                // A row needs instituicao_financeira, because it supplies both Bandeira and
                // Produto.
                if (!tiposEventosConciliar.Contains(movimento.tipo_evento) || string.IsNullOrEmpty(movimento.instituicao_financeira)) continue;
                // Events "2" and "3" appear under both movement types; only the type 2 row is
                // converted, which avoids duplicates.
                if (tiposEventosDebitos.Contains(movimento.tipo_evento) && movimento.tipoLancamento == 1)
                {
                    continue;
                }
                var tipoDeOperacao = ObterTipoDeOperacao(movimento);
                // When a date cannot be read, the processing date falls back to the operation date
                // and the other dates fall back to DateTime.MinValue.
                var dataDePagamentoPagSeguro = ObterDataFormatada(movimento.data_venda_ajuste, ConciliacaoDeCartao.DataDeOperacao);
                var dataDeTransacaoCvPagSeguro = ObterDataFormatada(movimento.data_inicial_transacao, DateTime.MinValue);
                var dataVencimentoPagSeguro = ObterDataFormatada(movimento.data_prevista_pagamento, DateTime.MinValue);
                var dataDebitoCreditoPagSeguro = ObterDataFormatada(movimento.data_movimentacao, DateTime.MinValue);
                int numeroDaParcelaRvRO = (movimento.parcela?.Trim() ?? NumeroUm).To<int>(); // numero da parcela no Rv
                var quantidadeParcelas = movimento.quantidade_parcela;
                // A count of zero or less becomes 1: "0" gives 1 and "3" gives 3.
                int numeroDeParcelasTransacaoCompleta = (quantidadeParcelas == null ? (int?)null : quantidadeParcelas.To<int>()) <= 0 ? NumeroUm.To<int>() : movimento.quantidade_parcela.To<int>(); // NumeroParcelas

                decimal valorLiquido = Convert.ToDecimal(movimento.valor_liquido_transacao.TrocarPontoPorVirgula());
                decimal valorVenda = Convert.ToDecimal(movimento.valor_total_transacao.TrocarPontoPorVirgula());
                // A count of zero is replaced by 1 so the divisions below never divide by zero.
                int quantidadeParcelas2 = movimento.quantidade_parcela.To<int>() == 0 ? Decimal.One.To<int>() : movimento.quantidade_parcela.To<int>();
                bool parcelamentoPeloLojista = movimento.pagamento_prazo.Equals("U");
                // Example: a net of 97 and a sale of 100 in 2 installments, with a term other than
                // "U", give 48.5 and 50 per installment. The discount is then 1.5, which is 3
                // percent.
                decimal valorLiquidoPrimeiraParcela = parcelamentoPeloLojista ? valorLiquido : valorLiquido / quantidadeParcelas2;
                decimal valorVendaDaParcela = parcelamentoPeloLojista ? valorVenda : valorVenda / quantidadeParcelas2;
                decimal valorDescontoEmValor = valorVendaDaParcela - valorLiquidoPrimeiraParcela;
                // A zero total sale value gives a zero percentage.
                decimal valorDescontoPorcentagem = valorVendaDaParcela == Decimal.Zero ? Decimal.Zero : valorDescontoEmValor / valorVendaDaParcela * 100;
                decimal valorTaxaAntecipacao = Convert.ToDecimal(movimento.taxa_antecipacao.TrocarPontoPorVirgula());

                // Only a positive per-installment net replaces the total net; a negative total
                // such as -10 over 2 installments stays -10.
                if (valorLiquidoPrimeiraParcela > Decimal.Zero)
                {
                    valorLiquido = valorLiquidoPrimeiraParcela;
                }

                // A positive anticipation fee overrides both values above with the net amount
                // after anticipation.
                if (valorTaxaAntecipacao > Decimal.Zero) valorLiquido = Convert.ToDecimal(movimento.valor_liquido_antecipacao.TrocarPontoPorVirgula());
                // A payment method other than "11", or a missing one, uses the trimmed NSU; "11"
                // uses codigo_venda with its symbols removed.
                var identificadorNoPagSeguro = movimento.meio_pagamento?.Trim() != "11" ? movimento.nsu.Trim() : movimento.codigo_venda.RemovaSimbolos();
                var identificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Lote;

                // Without an identifier, the row is grouped by sale instead of by batch when it is
                // settled.
                if (string.IsNullOrEmpty(identificadorNoPagSeguro?.Trim()))
                {
                    identificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Venda;
                }

                // The project is the third underscore-separated part of the order code, so
                // "a_b_77_c" gives "77".
                var dadosDaVenda = movimento.codigo_venda?.Split('_');
                var projeto = string.Empty;
                if (dadosDaVenda != null && dadosDaVenda.Length > 2)
                {
                    projeto = dadosDaVenda[2];
                }

                // Fallback: the text from the first "A" onward is passed through SomenteNumeros.
                if (string.IsNullOrEmpty(projeto) && !string.IsNullOrEmpty(movimento.codigo_venda) && movimento.codigo_venda.Contains("A"))
                {
                    int index = movimento.codigo_venda.IndexOf("A");
                    // An "A" at position 0 is ignored, so the project stays empty.
                    if (index > Decimal.Zero)
                    {
                        var substringProjeto = movimento.codigo_venda?.Substring(index);
                        projeto = substringProjeto?.SomenteNumeros() ?? string.Empty;
                    }
                }

                // With no authorization code, the order code is used as it is.
                var numeroAutorizacao = string.IsNullOrEmpty(movimento.codigo_autorizacao) ? 
                    movimento.codigo_venda : movimento.codigo_autorizacao.RemovaSimbolos();

                // DataRvRo takes the transaction date for type 1 and the movement date otherwise.
                // The installment number is padded to two digits, so 3 becomes "03". A net for
                // installment 1 goes to ValorLiquidoParcela1 and the net of any later installment
                // goes to ValorLiquidoDemaisParcelas, with the other field left at zero.
                // NumeroDocNsu falls back to the authorization number, and Tid is filled only for
                // payment method "11".
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = ObterTipoDeConsolidacao(movimento),
                    TipoDeOperacao = tipoDeOperacao,
                    DataProcessamento = dataDePagamentoPagSeguro,
                    DataDebitoCredito = dataDebitoCreditoPagSeguro,
                    DataTransacaoCv = dataDeTransacaoCvPagSeguro,
                    DataRvRo = movimento.tipoLancamento == 1 ? dataDeTransacaoCvPagSeguro : dataDebitoCreditoPagSeguro,
                    DataVencimento = dataVencimentoPagSeguro,
                    TransacaoId = movimento.codigo_transacao.Trim(),
                    StatusTransacao = movimento.tipo_evento,
                    Operadora = "022",
                    IdentificadoNaBaixaPor = identificadoNaBaixaPor,
                    NumeroDeParcelas = numeroDeParcelasTransacaoCompleta,
                    NumeroDaParacelaRv = numeroDaParcelaRvRO.ToString("00"),
                    NumeroAutorizacao = numeroAutorizacao,
                    NumeroDocNsu = !string.IsNullOrEmpty(identificadorNoPagSeguro) ? identificadorNoPagSeguro : numeroAutorizacao,
                    NumeroCv = identificadorNoPagSeguro,
                    NumeroFilial = movimento.estabelecimento?.Trim(),
                    ValorTaxaDeAntecipacao = valorTaxaAntecipacao,
                    ValorLiquido = valorLiquido,
                    ValorVenda = valorVenda,
                    ValorLiquidoDemaisParcelas = numeroDaParcelaRvRO > 1 ? valorLiquidoPrimeiraParcela : Decimal.Zero,
                    ValorLiquidoParcela1 = numeroDaParcelaRvRO > 1 ? Decimal.Zero : valorLiquidoPrimeiraParcela,
                    ValorTaxaDeDesconto = valorDescontoEmValor,
                    PercentualTaxaDeDesconto = valorDescontoPorcentagem,
                    Bandeira = movimento.instituicao_financeira?.Trim().ToUpper(),
                    TipoDeCaptura = movimento.meio_captura,
                    Produto = movimento.instituicao_financeira?.Trim().ToUpper(),
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    ResumoId = movimento.movimento_api_codigo.Trim(),
                    TipoDeTransacao = movimento.tipo_transacao,
                    NumeroPedido = movimento.codigo_venda,
                    NumeroDoTerminalCv = movimento.numero_serie_leitor,
                    Tid = movimento.meio_pagamento?.Trim() == "11" ? movimento.tx_id?.Trim() : string.Empty,
                    Projeto = projeto
                };

                // A DateTime.MinValue date from a missing or unreadable input leaves NumeroRvRo
                // unset; any other date becomes the integer of its yyyyMMdd digits.
                if (transacaoDeCartao.DataRvRo != DateTime.MinValue) transacaoDeCartao.NumeroRvRo = transacaoDeCartao.DataRvRo.ToString("yyyyMMdd").To<int>();
                // Adjustment descriptions are looked up by event code in the layout's lists and
                // are null when no entry matches. The adjustment value is the net value if it is
                // positive, otherwise the per-installment net.
                if (tiposEventosDebitos.Contains(movimento.tipo_evento))
                {
                    transacaoDeCartao.MotivoAjuste = listaMotivosDeAjustes.FirstOrDefault(x => x.Codigo == movimento.tipo_evento)?.Descricao;
                    transacaoDeCartao.TipoDeAjuste = listaAjustes.FirstOrDefault(x => x.Codigo == movimento.tipo_evento)?.Descricao;
                    transacaoDeCartao.ValorAjuste = valorLiquido > Decimal.Zero ? valorLiquido : valorLiquidoPrimeiraParcela;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// The text is trimmed, cut to digits, stripped of symbols, left-padded with zeros to eight
        /// characters and read as yyyyMMdd. A null input, or a chain that yields null, returns
        /// dataPadrao.
        /// </summary>
        private DateTime ObterDataFormatada(string dataParaFormatar, DateTime dataPadrao)
        {
            DateTime retorno;
            DateTime? dataFormatada = dataParaFormatar?
                .Trim()
                .RetornaSomenteNumeros()
                .RemovaSimbolos()?
                .PadLeft(8, '0')
                .ConverteStringParaData("yyyyMMdd");

            retorno = dataFormatada != null ? dataFormatada.GetValueOrDefault() : dataPadrao;

            return retorno;
        }

        /// <summary>
        /// For event "1", a count of "0" gives CreditoSemCaptura for type 1 and EstornoSemCaptura
        /// otherwise. Other counts give, for type 1, Parcelado above one installment and
        /// VendaAVista otherwise. For type 2 they give AntecipacaoAutomatica when the anticipation
        /// fee is positive, and CancelamentoParcial in every remaining case. Unknown event codes
        /// throw.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(DetalhesTransacaoPagSeguroV20 movimento)
        {
            switch (movimento.tipo_evento)
            {
                case "6":
                    return TipoDeOperacao.Ajuste;
                case "5":
                    return TipoDeOperacao.AntecipacaoManual;
                case "3":
                    return TipoDeOperacao.PagamentoBoleto;
                case "2":
                    return TipoDeOperacao.EstornoMDR;
                case "1":
                    {
                        switch (movimento.quantidade_parcela)
                        {
                            case "0":
                                return movimento.tipoLancamento == 1 ? TipoDeOperacao.CreditoSemCaptura : TipoDeOperacao.EstornoSemCaptura;
                            default:
                                return movimento.tipoLancamento == 1
                                    ? (movimento.quantidade_parcela.To<int>() > Decimal.One ? TipoDeOperacao.Parcelado : TipoDeOperacao.VendaAVista)
                                    : (movimento.tipoLancamento == 2 && (Convert.ToDecimal(movimento.taxa_antecipacao.TrocarPontoPorVirgula()) > Decimal.Zero) ? TipoDeOperacao.AntecipacaoAutomatica : TipoDeOperacao.CancelamentoParcial);
                        }
                    }
                default:
                    throw new Exception("Erro na tentativa de converter o tipo de Evento[" + movimento.tipo_evento + "]");
            }
        }

        /// <summary>
        /// Type 1 is Debito; type 2 and any other value are Credito.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConsolidacao(DetalhesTransacaoPagSeguroV20 movimento)
        {
            switch (movimento.tipoLancamento)
            {
                case 1:
                    return TipoDeConciliacao.Debito;
                case 2:
                    return TipoDeConciliacao.Credito;
            }

            return TipoDeConciliacao.Credito;
        }

        /// <summary>
        /// The file name combines the contract with the operation date as ddMMyyyy, and the file
        /// time is set to the operation date.
        /// </summary>
        private void PreencherHeaderDaConciliacao()
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = $"PagSeguroV2.01-{ConciliacaoDeCartao.ContratoAdquirente}-{ConciliacaoDeCartao.DataDeOperacao:ddMMyyyy}.json";
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.DataEHoraDoArquivo = ConciliacaoDeCartao.DataDeOperacao;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Ws;
        }

        /// <summary>
        /// For each movement type, the loop starts with one page and takes the real total from the
        /// first response. For example, totalPages 3 requests pages 1 to 3, and a total of 0 stops
        /// after page 1. Any non-OK status throws and discards every row collected so far.
        /// </summary>
        protected override object ObterDoWebService()
        {
            List<DetalhesTransacaoPagSeguroV20> listaDeRegistros = new List<DetalhesTransacaoPagSeguroV20>();
            List<int> tiposLancamentos = new List<int> { 1, 2 };

            foreach (var tipoLancamento in tiposLancamentos)
            {
                // Reset for each movement type so that each type's page count is read from its own
                // first page.
                bool atualizarTotalPagina = true;
                for (int pagina = 1, totalPagina = 1; pagina <= totalPagina; pagina++)
                {
                    var resposta = (IRestResponse) ChamadaWebService(pagina, tipoLancamento);
                    if (resposta.StatusCode != HttpStatusCode.OK)
                    {
                        var objInfo = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroPagSeguroV20>(resposta);
                        throw new Exception($"{objInfo.code} - {objInfo.message}");
                    }
                    var retornoSucesso = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoPagSeguroV20>(resposta);
                    ProcessarRetornoWebService(retornoSucesso, listaDeRegistros, ref totalPagina, atualizarTotalPagina, tipoLancamento);
                    atualizarTotalPagina = false;
                }
            }

            return listaDeRegistros;
        }

        private void ProcessarRetornoWebService(RetornoSucessoPagSeguroV20 retornoSucesso, List<DetalhesTransacaoPagSeguroV20> listaDeRegistros, ref int totalPagina, bool atualizarTotalPagina, int tipoLancamento)
        {
            // Only the first page's count is used, so later pages cannot change the loop bound.
            if(atualizarTotalPagina) totalPagina = retornoSucesso.pagination.totalPages.To<int>();
            if (retornoSucesso.detalhes.Any())
            {
                // The rows of both movement types end up in one list, so each row records the type
                // it was fetched with.
                retornoSucesso.detalhes.ForEach(d =>
                {
                    d.tipoLancamento = tipoLancamento;
                });
                listaDeRegistros.AddRange(retornoSucesso.detalhes);
            }
        }

        /// <summary>
        /// Builds HTTP Basic credentials from the contract and the key, encoded in UTF-8 and then
        /// Base64. Parameters and headers are cleared because the communicator is shared across
        /// every page and movement type. The query asks for the operation date as yyyy-MM-dd, the
        /// page number, 1000 rows per page and the movement type.
        /// </summary>
        private object ChamadaWebService(int paginaAtual, int tipoMovimento)
        {
            Encoding encoding = Encoding.UTF8;
            string tokenHash = $"{ConciliacaoDeCartao.ContratoAdquirente}:{ConciliacaoDeCartao.WsChaveDeAutorizacao}";
            var base64Encode = Convert.ToBase64String(encoding.GetBytes(tokenHash));

            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi = $"movimentos?dataMovimento={ConciliacaoDeCartao.DataDeOperacao:yyyy-MM-dd}" +
                                          $"&pageNumber={paginaAtual}&pageSize={"1000"}" +
                                          $"&tipoMovimento={tipoMovimento}";
            ComunicadorWebService.WsHeaders.Add("accept", "application/json");
            ComunicadorWebService.WsHeaders.Add("Authorization", $"Basic {base64Encode}");

            return ComunicadorWebService.ObtenhaResposta();
        }

        /// <summary>
        /// Basic credentials are sent with every request instead, so no token is used.
        /// </summary>
        protected override object ObterToken()
        {
            throw new NotSupportedException();
        }
    }
}
