/*
 * Reads a debit-card sales return file, in which each comma-separated line begins with a two- or
 * three-digit type code, and turns it into a single card reconciliation result.
 * CrieEngineDeGeracaoDoArquivo builds a FileHelpers multi-record engine whose selector delegate,
 * CustomRecordSelector, maps each line to a record class by its prefix, trying the header check,
 * then the detail checks, then the trailer checks. The parsed records then go to
 * ConvertaListaDeRegistrosEmTransacaoCartao. It clears the ConciliacaoDeCartao result object's
 * transaction list, fills the result's header fields from the layout and the 00 record, and
 * appends transactions built from record types 05, 08, 09, 11 and 18. Records 01, 13 and 17 only
 * add bank, Tid and order data to those transactions, and no transaction reads the 02, 03 and 04
 * total records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    /// <summary>
    /// Reader for the debit-card sales return file. Each line is classified by its type prefix, and
    /// the records are then turned into card transactions.
    /// </summary>
    public class RetornoRedeCardEevd : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Sets the layout first, because the selector's error message and ObtemHeaderDaConciliacao
        /// both read the layout code, the description, the operator code and the reconciliation
        /// type from it.
        /// </summary>
        public RetornoRedeCardEevd()
        {
            LayoutDeConciliacaoDeCartao = new LayoutRedeCardEevd();
        }

        /// <summary>
        /// Every type that CustomRecordSelector can return must be registered here, or the engine
        /// cannot parse that line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The order of the types in this list does not decide which class a line gets. The
            // selector delegate alone picks the type, and FileHelpers calls it once per line.
            var EngineSelecionarLayout = new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                                                               typeof(Eevd00HeaderDoArquivo),

                                                               typeof(Eevd01ResumoDeVendas),
                                                               typeof(Eevd02TotalPontoVenda),
                                                               typeof(Eevd03TotalMatriz),
                                                               typeof(Eevd04TotalArquivo),

                                                               typeof(Eevd05DetalheComprovanteVenda),
                                                               typeof(Eevd08DesagendamentoPreDatado),
                                                               typeof(Eevd09TransacaoPreDatadaLiquidada),
                                                               typeof(Eevd11AjusteNet),
                                                               typeof(Eevd17AjusteNetEc),
                                                               typeof(Eevd18TransacaoNegociadaLiquidadaDebito),
                                                               typeof(Eevd13DetalheComprovanteVendaEc)
                );
            return EngineSelecionarLayout;
        }

        /// <summary>
        /// Picks the record class for one line from its leading type code. The order is header,
        /// then details, then totals, and the first match wins.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // The out variables are tested one after another, and a null type is never returned.
            // Each helper leaves its out value null only when it also returns false.
            if (ValidaHeaders(recordString, out type))
                return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            Type typef;
            if (ValidaTrailer(recordString, out typef))
                return typef;

            // A line whose type code is unknown stops the whole file with this message. No partial
            // result is produced.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - { LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Only a line that starts with "00," counts as the file header. This is an instance method
        /// even though its check is static.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Eevd00HeaderDoArquivo);
                return true;
            }

            // An out parameter must be assigned on every path, so the no-match path sets null, and
            // the caller ignores it because false is returned.
            type = null;
            return false;
        }

        /// <summary>
        /// Eight detail record kinds are tried in a fixed order. Because the comma is part of every
        /// prefix, no line can match two of them. For example, "011,..." fails the "01," test
        /// because its third character is '1' and not a comma, so it falls through to the
        /// adjustment check.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForResumoDeVenda(recordString))
            {
                type1 = typeof(Eevd01ResumoDeVendas);
                return true;
            }

            if (SeForDetalheDoComprovanteDeVenda(recordString))
            {
                type1 = typeof(Eevd05DetalheComprovanteVenda);
                return true;
            }

            if (SeForDesagendamentoPreDatado(recordString))
            {
                type1 = typeof(Eevd08DesagendamentoPreDatado);
                return true;
            }

            if (SeForTransacaoPreDatadaLiquidada(recordString))
            {
                type1 = typeof(Eevd09TransacaoPreDatadaLiquidada);
                return true;
            }

            if (SeForAjusteNet(recordString))
            {
                type1 = typeof(Eevd11AjusteNet);
                return true;
            }

            if (SeForDetalheDoComprovanteDeVendaEc(recordString))
            {
                type1 = typeof(Eevd13DetalheComprovanteVendaEc);
                return true;
            }

            if (SeForAjustesNetEc(recordString))
            {
                type1 = typeof(Eevd17AjusteNetEc);
                return true;
            }

            if (SeForTransacaoNegociadaLiquidadaDebito(recordString))
            {
                type1 = typeof(Eevd18TransacaoNegociadaLiquidadaDebito);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Recognises the point-of-sale, head-office and file totals. These lines are parsed so
        /// that the file does not stop with an error, but the conversion below never reads them.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForTotalDoPv(recordString))
            {
                typef = typeof(Eevd02TotalPontoVenda);
                return true;
            }

            if (SeForTotalDaMatriz(recordString))
            {
                typef = typeof(Eevd03TotalMatriz);
                return true;
            }

            if (SeForTotalDoArquivo(recordString))
            {
                typef = typeof(Eevd04TotalArquivo);
                return true;
            }
            typef = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Type codes are matched as the text before the first comma, so each line must begin
            // with its code followed by a comma.
            return recordString.StartsWith("00,");
        }

        private static bool SeForResumoDeVenda(string recordString)
        {
            // Summary lines carry the bank, branch, account, summary date and credit date that the
            // 05 and 11 transactions copy.
            return recordString.StartsWith("01,");
        }

        private static bool SeForTotalDoPv(string recordString)
        {
            return recordString.StartsWith("02,");
        }


        private static bool SeForTotalDaMatriz(string recordString)
        {
            return recordString.StartsWith("03,");
        }

        private static bool SeForTotalDoArquivo(string recordString)
        {
            return recordString.StartsWith("04,");
        }

        private static bool SeForDetalheDoComprovanteDeVenda(string recordString)
        {
            // Sale detail lines accept only the two-digit form. A line starting "005," would match
            // no check and stop the file with the incompatibility message.
            return recordString.StartsWith("05,");
        }

        private static bool SeForDesagendamentoPreDatado(string recordString)
        {
            return recordString.StartsWith("08,");
        }

        private static bool SeForTransacaoPreDatadaLiquidada(string recordString)
        {
            return recordString.StartsWith("09,");
        }

        private static bool SeForAjusteNet(string recordString)
        {
            // Adjustment records are accepted with a two- or three-digit type prefix, "011," or
            // "11,". This check runs before the 13, 17 and 18 checks, and each prefix is distinct,
            // so the order among them does not change the result.
            return recordString.StartsWith("011,") ||  recordString.StartsWith("11,");
        }

        private static bool SeForDetalheDoComprovanteDeVendaEc(string recordString)
        {
            // The three-digit form "013," cannot be caught by the "01," summary test, because its
            // third character is '3' and not a comma.
            return recordString.StartsWith("013,") ||  recordString.StartsWith("13,");
        }

        private static bool SeForAjustesNetEc(string recordString)
        {
            return recordString.StartsWith("017,") ||  recordString.StartsWith("17,");
        }

        private static bool SeForTransacaoNegociadaLiquidadaDebito(string recordString)
        {
            // Negotiated debit records, like the 11, 13 and 17 records, are accepted in both the
            // padded and the unpadded prefix form.
            return recordString.StartsWith("018,") || recordString.StartsWith("18,");

        }



        /// <summary>
        /// The shared transaction list is cleared first, so a reader used more than once does not
        /// carry over transactions from an earlier file.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // The header must be read first, because every transaction builder below copies
            // ConciliacaoDeCartao.Operadora, and that value is set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            // Every builder called from here appends to the same list, so the final list is the
            // concatenation of the type groups and is not in file order.
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Transactions are added grouped by type in this order: sales, cancelled post-dated
            // instalments, settled post-dated sales, adjustments and negotiated debits. Within
            // each type they keep their order in the file.
            ObterTransacao05DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            // Runs after the sales so that cancelled post-dated instalments come after every 05
            // transaction in the list.
            ObterTransacao08AjusteDesagendamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao09LiquidacaoTransacaoPre(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao11AjusteNet(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao18LiquidacaoDebitoNegociado(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Every cancelled post-dated instalment record becomes one transaction. No summary lookup
        /// is done, so these records carry no bank data.
        /// </summary>
        private void ObterTransacao08AjusteDesagendamento(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType() equality matches only this exact record class, and a record of a derived
            // class would be skipped. The query is lazy, so it is enumerated once, by the foreach.
            var resultadoDaConsulta = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd08DesagendamentoPreDatado)).Cast<Eevd08DesagendamentoPreDatado>();

            foreach (var transacao in resultadoDaConsulta)
            {
                // The sale number fills TransacaoId, NumeroCv and NumeroDocNsu, and the credit
                // date fills both DataProcessamento and DataDebitoCredito. The new credit value
                // goes into ValorAjuste and the cancelled value into ValorCancelamento.
                var detalheDaVenda = new TransacaoDeCartao
                {
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeConciliacao = TipoDeConciliacao.BANDEIRA,
                    TipoDeOperacao = TipoDeOperacao.DESAGENDAMENTO_PARCELA__VENDA_POS_DATADA,
                    Operadora = ConciliacaoDeCartao.Operadora,
                    ResumoId = transacao.NumeroRv.ToString(),
                    TransacaoId = transacao.NumeroCv,
                    NumeroRvRo = transacao.NumeroRv,
                    DataTransacaoCv = transacao.DataDoCv,
                    NumeroCv = transacao.NumeroCv,
                    DataProcessamento = transacao.DataDoCredito,
                    ValorVenda = transacao.ValorBrutoCv,
                    ValorCancelamento = transacao.ValorCancelado,
                    ValorAjuste = transacao.NovoValorDoCredito,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    DataDebitoCredito = transacao.DataDoCredito,
                    NumeroDocNsu = transacao.NumeroCv,
                    TipoDeAjuste = transacao.MotivoCancelamento,
                    NumeroDeParcelas = 0,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TRANSACAO_ORIGINAL
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
            }
        }

        /// <summary>
        /// Each settled post-dated record becomes one transaction on its own, without a summary
        /// lookup. The bank fields stay unset and the values come from the record itself.
        /// </summary>
        private void ObterTransacao09LiquidacaoTransacaoPre(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var resultadoDaConsulta = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd09TransacaoPreDatadaLiquidada)).Cast<Eevd09TransacaoPreDatadaLiquidada>();

            foreach (var transacao in resultadoDaConsulta)
            {
                var detalheDaVenda = new TransacaoDeCartao
                {
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeConciliacao = TipoDeConciliacao.BANDEIRA,
                    TipoDeOperacao = TipoDeOperacao.VENDA_POS_DATADA,
                    NumeroRvRo = Convert.ToInt32(transacao.NumeroNsu),
                    DataRvRo = transacao.DataTransacao,
                    Operadora = ConciliacaoDeCartao.Operadora,
                    DataTransacaoCv = transacao.DataTransacao,
                    NumeroCv = transacao.NumeroNsu,
                    NumeroAutorizacao = transacao.NumeroNsu,
                    TransacaoId = transacao.NumeroNsu,
                    DataProcessamento = transacao.DataLiquidacao,
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorDesconto,
                    PercentualTaxaDeDesconto = transacao.ValorDesconto / transacao.ValorBruto * 100,
                    ValorLiquido = transacao.ValorLiquidado,
                    DataDebitoCredito = transacao.DataLiquidacao,
                    Bandeira = transacao.Bandeira,
                    Produto = transacao.Bandeira,
                    NumeroDocNsu = transacao.NumeroNsu,
                    DataVencimento = transacao.DataVencimento,
                    NumeroDeParcelas = 0,

                    NumeroDaParacelaRv = 1.ToString("00"),
                    StatusTransacao = 1.ToString("00"),
                    NaturezaDoMovimento = TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TRANSACAO_ORIGINAL
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
            }
        }

        /// <summary>
        /// For each adjustment, the builder below fills the fixed fields first, and then optional
        /// bank data from a 01 summary and Tid and order data from a 17 record are merged in before
        /// the transaction is added.
        /// </summary>
        private void ObterTransacao11AjusteNet(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resultadoDaConsulta = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd11AjusteNet)).Cast<Eevd11AjusteNet>();

            foreach (var transacao in resultadoDaConsulta)
            {
                // The builder returns a new object, so the enrichment below changes only this
                // adjustment's transaction.
                var detalheDaVenda = ObterDetalheDaVendaDoAjusteNet(transacao);

                // The summary is matched by its number and by its date rendered as "ddMMyyyy",
                // because the adjustment carries the original summary date as text in that form.
                // If no summary matches, the bank, branch and account fields stay unset.
                var detalhe01 = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd01ResumoDeVendas)).Cast<Eevd01ResumoDeVendas>().FirstOrDefault(rv => rv.NumeroRv == transacao.NumeroRv && rv.DataDoResumoDevenda.ToString("ddMMyyyy") == transacao.DataRvOriginal);
                if (detalhe01 != null)
                {
                    detalheDaVenda.BancoCredito = detalhe01.Banco;
                    detalheDaVenda.AgenciaCredito = detalhe01.Agencia;
                    detalheDaVenda.ContaCredito = detalhe01.ContaCorrente;
                }

                // This filter is rebuilt for every adjustment, so the lookups cost grows with the
                // adjustments times the records. With no matching 17 record, Tid and NumeroPedido
                // stay unset.
                var ajustes17 = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd17AjusteNetEc)).Cast<Eevd17AjusteNetEc>();
                // The extra record is matched by original summary, original point of sale, NSU and
                // card number. If several records match, only the first one is used.
                var detalhe17 = ajustes17.FirstOrDefault(x => x.NumeroRvOriginal == transacao.NumeroRv && x.NumeroDoPvOriginal == transacao.NumeroPvOriginal && x.NumeroNsu == transacao.NumeroNsu && x.NumeroDoCartao == transacao.NumeroDoCartao);
                if (detalhe17 != null)
                {
                    detalheDaVenda.Tid = detalhe17.Tid;
                    detalheDaVenda.NumeroPedido = detalhe17.NumeroDoPedido;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
            }
        }

        /// <summary>
        /// Maps one adjustment record to a transaction. String dates go through
        /// ConverteStringParaData, and the adjustment value is written to both ValorAjuste and
        /// ValorCancelamento.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDoAjusteNet(Eevd11AjusteNet transacao)
        {
            var detalheDaVenda = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.BANDEIRA,
                TipoDeOperacao = TipoDeOperacao.AJUSTE_NET,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraRvOrigem,
                Produto = transacao.BandeiraRvOrigem,
                NumeroRvRo = string.IsNullOrEmpty(transacao.NumerpDoRvAjustado) ? 0 : Convert.ToInt32(transacao.NumerpDoRvAjustado),
                DataRvRo = transacao.DataDoAjuste,
                DataDebitoCredito = transacao.DataDoCredito.ConverteStringParaData(),
                DataTransacaoCv = transacao.DataDaTransacaoCv.ConverteStringParaData(),
                ResumoId = transacao.NumeroRv.ToString(),
                TransacaoId = transacao.NumeroNsu,
                NumeroCv = transacao.NumeroNsu,
                NumeroDocNsu = transacao.NumeroNsu,
                DataProcessamento = transacao.DataDoAjuste,
                ValorAjuste = transacao.ValorDoAjuste,
                MotivoAjuste = transacao.MotivoDoAjuste,
                NaturezaDoMovimento = transacao.NaturezaDebito,
                ValorVenda = transacao.ValorTotalDebito,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroCarta = transacao.NumeroReferenciaCarta,
                DataCarta = transacao.DataCarta.ConverteStringParaData().ToString("dd/MM/yyyy"),
                NumeroDoPvAjustado = transacao.NumeroDoPvAjustado,
                NumeroRvAjustado = transacao.NumerpDoRvAjustado,
                NumeroFilial = transacao.NumeroPvOriginal,
                ValorBrutoRvOriginal = transacao.ValorBrutoRvOriginal,
                ValorCancelamento = transacao.ValorDoAjuste,
                TipoDeAjuste = transacao.TipoDeDebito,
                NumeroOrdemDebitoCredito = transacao.NumeroOrdemDebito,
                NumeroDoCartao = transacao.NumeroDoCartao,
                ValorPedente = transacao.ValorPendente,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TRANSACAO_ORIGINAL
            };
            return detalheDaVenda;
        }

        /// <summary>
        /// Every negotiated debit record becomes one transaction. These records carry their own
        /// bank, branch and account, so no summary lookup is needed.
        /// </summary>
        private void ObterTransacao18LiquidacaoDebitoNegociado(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var debitosLiquidados = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd18TransacaoNegociadaLiquidadaDebito)).Cast<Eevd18TransacaoNegociadaLiquidadaDebito>();

            foreach (var transacao in debitosLiquidados)
            {
                var detalheDaVenda = ObterDetalheLiquidacaoDebitoNegociada(transacao);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
            }
        }

        /// <summary>
        /// The summary number text fills ResumoId and TransacaoId, and its To&lt;int&gt;() value
        /// fills NumeroRvRo. The negotiated value is both the sale and the net value. Unlike the
        /// other transaction kinds, this one is marked as identified by bank information.
        /// </summary>
        private TransacaoDeCartao ObterDetalheLiquidacaoDebitoNegociada(Eevd18TransacaoNegociadaLiquidadaDebito transacao)
        {
            var debitoNegociado = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.BANDEIRA,
                TipoDeOperacao = TipoDeOperacao.LIQUIDACAO_DEBITO_NEGOCIADO,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroRv.To<int>(),
                ResumoId = transacao.NumeroRv,
                TransacaoId = transacao.NumeroRv,
                DataRvRo = transacao.DataRv.ConverteStringParaData(),
                AgenciaCredito = transacao.Agencia,
                BancoCredito = transacao.Banco,
                ContaCredito = transacao.Conta,
                DataDebitoCredito = transacao.DataLiquidacao.ConverteStringParaData(),
                DataTransacaoCv = transacao.DataRv.ConverteStringParaData(),
                DataProcessamento = transacao.DataNegociacao.ConverteStringParaData(),
                ValorVenda = transacao.ValorNegociacao,
                ValorLiquido = transacao.ValorNegociacao,
                StatusTransacao = transacao.StatusCredito,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDoPv,
                TipoDeTransacao = transacao.TipoTransacao,
                NumeroDeParcelas = 1,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.INFORMACOES_BANCARIAS
            };
            return debitoNegociado;
        }

        /// <summary>
        /// Sales are built from each 01 summary outward, so the 05 details come out grouped by
        /// summary in summary order. A detail that matches two summaries with the same number, date
        /// and branch produces two transactions.
        /// </summary>
        private void ObterTransacao05DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resumoDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd01ResumoDeVendas)).Cast<Eevd01ResumoDeVendas>();

            foreach (var registroResumoDeVenda in resumoDeVendas)
            {
                // This filter runs again for every summary, so the work grows with the number of
                // summaries times the number of records.
                var detalheDoComprovanteDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd05DetalheComprovanteVenda)).Cast<Eevd05DetalheComprovanteVenda>().ToList();
                // A detail belongs to a summary only when the summary number, the date and the
                // branch all match. A detail with no matching summary produces no transaction.
                var registrosFiltrados = detalheDoComprovanteDeVendas.Where(x => x.NumeroRv == registroResumoDeVenda.NumeroRv && x.DataDoCv == registroResumoDeVenda.DataDoResumoDevenda && x.NumeroDaFilial == registroResumoDeVenda.NumeroDaFilial).ToList();
                // Each matching detail gets the bank data and the credit date of the summary it
                // was matched to.
                foreach (var transacao in registrosFiltrados)
                {
                    var detalheDaVenda = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, registroResumoDeVenda);

                    // The extra record is matched by summary number, branch, sale number and card
                    // number. If several records match, only the first one is used.
                    var detalhes13 = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eevd13DetalheComprovanteVendaEc)).Cast<Eevd13DetalheComprovanteVendaEc>().ToList();
                    var detalhe13 = detalhes13.FirstOrDefault(x => x.NumeroRv == transacao.NumeroRv && x.NumeroDaFilial == registroResumoDeVenda.NumeroDaFilial && x.NumeroCv == transacao.NumeroCv && x.NumeroDoCartao == transacao.NumeroDoCartao);
                    if (detalhe13 != null)
                    {
                        detalheDaVenda.Tid = detalhe13.Tid;
                        detalheDaVenda.NumeroPedido = detalhe13.NumeroDoPedido;
                    }

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
                }
            }
        }

        /// <summary>
        /// Combines a sale detail with its summary. The summary supplies the bank data, the summary
        /// date and the credit date, and the detail supplies the values, the card, the
        /// authorization and the terminal.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Eevd05DetalheComprovanteVenda transacao, Eevd01ResumoDeVendas registroResumoDeVenda)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.BANDEIRA,
                TipoDeOperacao = transacao.StatusDaTransacao == 1.ToString("00") ? TipoDeOperacao.LIQUIDACAO_DEBITO_NEGOCIADO : TipoDeOperacao.VENDA,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroRv,
                ResumoId = transacao.NumeroRv.ToString(),
                TransacaoId = transacao.NumeroCv,
                DataRvRo = registroResumoDeVenda.DataDoResumoDevenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = registroResumoDeVenda.ContaCorrente,
                DataDebitoCredito = registroResumoDeVenda.DataDeCredito,
                DataTransacaoCv = transacao.DataDoCv,
                NumeroCv = transacao.NumeroCv,
                DataProcessamento = registroResumoDeVenda.DataDoResumoDevenda,
                ValorVenda = transacao.ValorBruto,
                ValorTaxaDeDesconto = transacao.ValorDesconto,
                PercentualTaxaDeDesconto = decimal.Round((transacao.ValorDesconto / transacao.ValorBruto) * 100, 2),
                ValorLiquido = transacao.ValorLiquido,
                StatusTransacao = transacao.StatusDaTransacao,
                NumeroAutorizacao = transacao.CodigoAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDaFilial,
                TipoDeCaptura = transacao.TipoDeCaptura,
                TipoDeTransacao = transacao.TipoDeTransacao,
                Parcelas = ObterParcelaVenda(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = 1,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TRANSACAO_ORIGINAL
            };
            return transacaoDeCartao;
        }

        /// <summary>
        /// Builds the single instalment "01". It falls due on the summary's credit date, carries
        /// the sale's net value, and repeats the authorization, card and status of the detail.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelaVenda(Eevd01ResumoDeVendas registroResumoDeVenda, Eevd05DetalheComprovanteVenda transacao)
        {
            var listaDeParcela = new List<TransacaoDeCartaoParcela>();

            listaDeParcela.Add(new TransacaoDeCartaoParcela
            {
                NumeroParcela = 1.ToString("00"),
                DataVencimento = registroResumoDeVenda.DataDeCredito,
                ValorParcela = transacao.ValorLiquido,
                NumeroAutorizacao = transacao.CodigoAutorizacao,
                NumeroCartao = transacao.NumeroDoCartao,
                StatusCredito = transacao.StatusDaTransacao
            });
            return listaDeParcela;
        }

        /// <summary>
        /// The layout code, operator, file name and reconciliation type are set even when the file
        /// has no header. They must be in place before any transaction is built, because the
        /// builders copy Operadora.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first header record is used. With no header, the file date and processing
            // type keep whatever values they already had.
            var registroHeaderArquivoERD = (Eevd00HeaderDoArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Eevd00HeaderDoArquivo));

            if (registroHeaderArquivoERD != null)
            {
                ConciliacaoDeCartao.DataEHoraDoArquivo = registroHeaderArquivoERD.DataDeEmissao;
                // The check is case-sensitive. The header must contain the exact lowercase text
                // "reprocessamento" to be marked as reprocessing, and any other value counts as
                // normal.
                ConciliacaoDeCartao.TipoDeProcessamentoEnum = registroHeaderArquivoERD.TipoDeProcessamento.Contains("reprocessamento") ? TipoDeProcessamentoEnum.Reprocessamento : TipoDeProcessamentoEnum.Normal;
            }
        }
    }
}
