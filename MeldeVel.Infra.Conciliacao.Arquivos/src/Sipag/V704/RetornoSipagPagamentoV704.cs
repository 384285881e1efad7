/*
 * Turns a comma-separated payment return file into one card reconciliation object made of card
 * transactions. The FileHelpers engine calls CustomRecordSelector for each line, and the
 * three-digit code at the start of the line picks the record class to parse it into.
 * ConvertaListaDeRegistrosEmTransacaoCartao then fills the shared ConciliacaoDeCartao in a fixed
 * order. It copies header data first, because every transaction builder reads
 * ConciliacaoDeCartao.Operadora. Each kind of summary record is then matched to its detail records
 * by summary number and payment date, and each pair becomes a TransacaoDeCartao; programmed
 * adjustments are converted on their own.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704.Pagamento;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// Reader for the payment layout; the base class supplies the engine hook, the conversion hook,
    /// NomeDoArquivo and the ConciliacaoDeCartao instance that every method here writes into.
    /// </summary>
    public class RetornoSipagPagamentoV704 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Holds the first file header record found by the latest conversion; it is reassigned,
        /// possibly to null, on every call to ObtemHeaderDaConciliacao.
        /// </summary>
        SipagHeaderArquivoV704 _headerDoArquivo;
        /// <summary>
        /// The layout is set here because the selector's error message and the header copy both
        /// read its code, description, operator and reconciliation type.
        /// </summary>
        public RetornoSipagPagamentoV704()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSipagPagamentoV704();
        }
        /// <summary>
        /// Every type CustomRecordSelector can return must appear in this list, otherwise the
        /// engine cannot build the record it selects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector,
                                            typeof(SipagHeaderArquivoV704),
                                            typeof(SipagHeaderMatrizV704),
                                            typeof(SipagResumoOrdemPagamentoDebitoV704),
                                            typeof(SipagDetalhamentoOrdemPagamentoDebitoV704),
                                            typeof(Pagamento.SipagResumoOrdemPagamentoCreditoV704),
                                            typeof(SipagDetalhamentoOrdemPagamentoCreditoV704),
                                            typeof(SipagResumoOrdemPagamentoCreditoParceladoV704),
                                            typeof(SipagDetalhamentoOrdemPagamentoCreditoParceladoV704),
                                            typeof(SipagResumoAceleracaoParcelas),
                                            typeof(SipagDetalheAceleracaoDeParcelas),
                                            typeof(SipagResumoOperacoesEntreContasV704),
                                            typeof(SipagDetalhamentoMovimentoEntreContasV704),
                                            typeof(SipagPagamentosValoresSuspensosV704),
                                            typeof(SipagResumoPagamentoAntecipacoesV704),
                                            typeof(SipagDetalhamentoPagamentoAntecipacoesV704),
                                            typeof(SipagAjustesProgramadosV704),
                                            typeof(SipagSolicitacaoComprovanteChargebackV704),
                                            typeof(SipagTrailerAntecipacoesV704),
                                            typeof(SipagTrailerMatrizPagamentoV704),
                                            typeof(SipagTrailerArquivoPagamentoV704));
        }
        /// <summary>
        /// Called by the engine once per line; it returns the record type for the line, or throws
        /// so an unrecognised line stops the whole read instead of being skipped.
        /// </summary>
        Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Quotes are removed so a quoted first field such as "022" still matches the 022,
            // prefix; only this local copy changes, and the engine still parses the original line.
            recordString = recordString.Replace("\"", "");

            // Headers, details and trailers are tried in that order, but their prefixes never
            // overlap, so the order does not change which type is chosen.
            if (ValidaHeaders(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            if (ValidaTrailer(recordString, out Type type2))
                return type2;

            // Reached when no known code starts the line, including an empty line; the message
            // carries the layout code and description to show which layout rejected the file.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Recognises the file header (code 000) and the matrix header (code 101); type is null
        /// whenever false is returned.
        /// </summary>
        bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(SipagHeaderArquivoV704);
                return true;
            }
            else if (SeForHeaderMatriz(recordString))
            {
                type = typeof(SipagHeaderMatrizV704);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// Maps the summary codes 020, 022, 024, 028 and 033, the detail codes 021, 023, 025, 029
        /// and 034, and the codes 027, 031 and 032 to their record classes; type1 is null on false.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForResumoPagamentoDebito(recordString))
            {
                type1 = typeof(SipagResumoOrdemPagamentoDebitoV704);
                return true;
            }
            else if (SeForResumoPagamentoCredito(recordString))
            {
                type1 = typeof(Pagamento.SipagResumoOrdemPagamentoCreditoV704);
                return true;
            }
            else if (SeForResumoPagamentoCreditoParcelado(recordString))
            {
                type1 = typeof(SipagResumoOrdemPagamentoCreditoParceladoV704);
                return true;
            }
            else if (SeForResumoPagamentoEntreContas(recordString))
            {
                type1 = typeof(SipagResumoOperacoesEntreContasV704);
                return true;
            }
            else if (SeForResumoPagamentoAntecipacoes(recordString))
            {
                type1 = typeof(SipagResumoPagamentoAntecipacoesV704);
                return true;
            }
            else if (SeForDetalhamentoDebito(recordString))
            {
                type1 = typeof(SipagDetalhamentoOrdemPagamentoDebitoV704);
                return true;
            }
            else if (SeForDetalhamentoCredito(recordString))
            {
                type1 = typeof(SipagDetalhamentoOrdemPagamentoCreditoV704);
                return true;
            }
            else if (SeForDetalhamentoCreditoParcelado(recordString))
            {
                type1 = typeof(SipagDetalhamentoOrdemPagamentoCreditoParceladoV704);
                return true;
            }
            else if (SeForDetalhamentoEntreContas(recordString))
            {
                type1 = typeof(SipagDetalhamentoMovimentoEntreContasV704);
                return true;
            }
            else if (SeForDetalhamentoAntecipacoes(recordString))
            {
                type1 = typeof(SipagDetalhamentoPagamentoAntecipacoesV704);
                return true;
            }
            else if (SeForPagamentoSuspenso(recordString))
            {
                type1 = typeof(SipagPagamentosValoresSuspensosV704);
                return true;
            }
            else if (SeForAjusteProgramado(recordString))
            {
                type1 = typeof(SipagAjustesProgramadosV704);
                return true;
            }
            else if (SeForComprovanteChargeback(recordString))
            {
                type1 = typeof(SipagSolicitacaoComprovanteChargebackV704);
                return true;
            }

            type1 = null;
            return false;
        }
        /// <summary>
        /// Recognises the file trailer 999, the matrix trailer 201 and the advance trailer 200.
        /// </summary>
        bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForTrailerArquivo(recordString))
            {
                typef = typeof(SipagTrailerArquivoPagamentoV704);
                return true;
            }
            else if (SeForTrailerMatriz(recordString))
            {
                typef = typeof(SipagTrailerMatrizPagamentoV704);
                return true;
            }
            else if (SeForTrailerAntecipacoes(recordString))
            {
                typef = typeof(SipagTrailerAntecipacoesV704);
                return true;
            }
            typef = null;
            return false;
        }

        /// <summary>
        /// Each check needs the three-digit code followed by a comma, so a line starting with 0001
        /// does not count as a file header.
        /// </summary>
        static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("000,");
        static bool SeForHeaderMatriz(string recordString) => recordString.StartsWith("101,");
        static bool SeForResumoPagamentoDebito(string recordString) => recordString.StartsWith("020,");
        static bool SeForResumoPagamentoCredito(string recordString) => recordString.StartsWith("022,");
        static bool SeForResumoPagamentoCreditoParcelado(string recordString) => recordString.StartsWith("024,");
        static bool SeForResumoPagamentoEntreContas(string recordString) => recordString.StartsWith("028,");
        static bool SeForResumoPagamentoAntecipacoes(string recordString) => recordString.StartsWith("033,");
        static bool SeForDetalhamentoDebito(string recordString) => recordString.StartsWith("021,");
        static bool SeForDetalhamentoCredito(string recordString) => recordString.StartsWith("023,");
        static bool SeForDetalhamentoCreditoParcelado(string recordString) => recordString.StartsWith("025,");
        static bool SeForDetalhamentoEntreContas(string recordString) => recordString.StartsWith("029,");
        static bool SeForPagamentoSuspenso(string recordString) => recordString.StartsWith("027,");
        static bool SeForAjusteProgramado(string recordString) => recordString.StartsWith("031,");
        static bool SeForComprovanteChargeback(string recordString) => recordString.StartsWith("032,");
        static bool SeForDetalhamentoAntecipacoes(string recordString) => recordString.StartsWith("034,");
        static bool SeForTrailerArquivo(string recordString) => recordString.StartsWith("999,");
        static bool SeForTrailerAntecipacoes(string recordString) => recordString.StartsWith("200,");
        static bool SeForTrailerMatriz(string recordString) => recordString.StartsWith("201,");
        /// <summary>
        /// The list is cleared first so that reusing the same reader does not keep transactions
        /// from an earlier file; header data is copied before the transactions are built because
        /// the builders read the operator from it.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }
        /// <summary>
        /// Transactions are appended grouped by kind in this fixed order (credit, debit, instalment
        /// credit, between accounts, adjustments), not in the order the lines appear in the file.
        /// </summary>
        void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            PreencherTransacoesComprovanteVendaCredito(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesComprovanteVendaDebito(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesComprovanteVendaCreditoParcelado(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesComprovanteMovimentoEntreContas(listaDeRegistrosDoArquivoDeRetorno);
            PreencherAjustesProgramados(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// For each credit summary, every credit detail with the same OCDOC and payment date
        /// becomes one transaction. A detail with no matching summary is never emitted, and a
        /// detail that matches two summaries is added twice.
        /// </summary>
        void PreencherTransacoesComprovanteVendaCredito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaResumoOrdemPagamentoCredito = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Pagamento.SipagResumoOrdemPagamentoCreditoV704)).Cast<Pagamento.SipagResumoOrdemPagamentoCreditoV704>();

            foreach (var registroResumoDeVenda in listaResumoOrdemPagamentoCredito)
            {
                // The detail list is filtered again from the full record array for every summary,
                // so each summary sees every credit detail in the file.
                var listaDetalheOrdemPagamentoCredito = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagDetalhamentoOrdemPagamentoCreditoV704)).Cast<SipagDetalhamentoOrdemPagamentoCreditoV704>().ToList();
                
                // The pairing uses exact string equality on both keys, so leading zeros or padding
                // must be the same in summary and detail for them to match.
                var transacoesDoDetalhamento = listaDetalheOrdemPagamentoCredito.Where(x => x.OCDOC == registroResumoDeVenda.OCDOC && x.DataDoPagamento == registroResumoDeVenda.DataDoPagamento).ToList();

                foreach (var transacao in transacoesDoDetalhamento)
                {
                    var detalheDaTransacao = ObterDetalheDaVendaDaTransacaoDeVendaCredito(transacao, registroResumoDeVenda);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaTransacao);
                }
            }
        }
        /// <summary>
        /// Same summary/detail pairing as the credit case, by OCDOC and payment date, using the
        /// debit record classes.
        /// </summary>
        void PreencherTransacoesComprovanteVendaDebito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaResumoVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoOrdemPagamentoDebitoV704)).Cast<SipagResumoOrdemPagamentoDebitoV704>();

            foreach (var registroResumoDeVenda in listaResumoVendas)
            {
                var listaDetalheOrdemPagamentoDebito = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagDetalhamentoOrdemPagamentoDebitoV704)).Cast<SipagDetalhamentoOrdemPagamentoDebitoV704>().ToList();
                var transacoesDoDetalhamento = listaDetalheOrdemPagamentoDebito.Where(x => x.OCDOC == registroResumoDeVenda.OCDOC && x.DataDoPagamento == registroResumoDeVenda.DataDoPagamento).ToList();

                foreach (var transacao in transacoesDoDetalhamento)
                {
                    var detalheDaTransacao = ObterDetalheDaVendaDaTransacaoDeVendaDebito(transacao, registroResumoDeVenda);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaTransacao);
                }
            }
        }
        /// <summary>
        /// Pairs instalment-credit summaries with instalment details by summary number, comparing
        /// the detail's payment date with the summary's DataVenda.
        /// </summary>
        void PreencherTransacoesComprovanteVendaCreditoParcelado(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaResumoVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoVendasCartaoCreditoParceladoV704)).Cast<SipagResumoVendasCartaoCreditoParceladoV704>();

            foreach (var registroResumoDeVenda in listaResumoVendas)
            {
                var listaDetalheOrdemPagamentoCreditoParcelado = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagDetalhamentoOrdemPagamentoCreditoParceladoV704)).Cast<SipagDetalhamentoOrdemPagamentoCreditoParceladoV704>().ToList();
                // Both comparisons are exact string matches; a detail whose fields differ in any
                // character from every summary produces no transaction.
                var transacoesDoDetalhamento = listaDetalheOrdemPagamentoCreditoParcelado.Where(x => x.NroDoResumoDeVenda == registroResumoDeVenda.NumeroResumoVenda && x.DataDoPagamento == registroResumoDeVenda.DataVenda).ToList();

                foreach (var transacao in transacoesDoDetalhamento)
                {
                    var detalheDaTransacao = ObterDetalheDaVendaDaTransacaoDeVendaCreditoParcelado(transacao, registroResumoDeVenda);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaTransacao);
                }
            }
        }
        /// <summary>
        /// Between-accounts details are tied to a summary when their summary number equals the
        /// summary's ResumoDePagamento and their payment dates match.
        /// </summary>
        void PreencherTransacoesComprovanteMovimentoEntreContas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaResumoVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoOperacoesEntreContasV704)).Cast<SipagResumoOperacoesEntreContasV704>();

            foreach (var registroResumoDeVenda in listaResumoVendas)
            {
                var listaDetalheOrdemPagamentoCreditoParcelado = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagDetalhamentoMovimentoEntreContasV704)).Cast<SipagDetalhamentoMovimentoEntreContasV704>().ToList();
                var transacoesDoDetalhamento = listaDetalheOrdemPagamentoCreditoParcelado.Where(x => x.NumeroDoResumoDeVenda == registroResumoDeVenda.ResumoDePagamento && x.DataDoPagamento == registroResumoDeVenda.DataDoPagamento).ToList();

                foreach (var transacao in transacoesDoDetalhamento)
                {
                    var detalheDaTransacao = ObterDetalheDaVendaDaTransacaoDeMovimentoEntreContas(transacao, registroResumoDeVenda);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaTransacao);
                }
            }
        }

        /// <summary>
        /// Adjustment records need no summary: each one becomes a transaction by itself.
        /// </summary>
        void PreencherAjustesProgramados(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeAjustesProgramados = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagAjustesProgramadosV704)).Cast<SipagAjustesProgramadosV704>().ToList();

            foreach (var transacao in listaDeAjustesProgramados)
            {
                var transacaoAJuste = ObterTransacaoAjusteProgramado(transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoAJuste);
            }
        }

        /// <summary>
        /// Both TransacaoId and NumeroCv come from the receipt number, and both TipoDeAjuste and
        /// MotivoAjuste come from TipoDeSolicitacao; ValorVenda takes the gross adjustment value
        /// and ValorAjuste the adjusted value, each converted with two decimals.
        /// </summary>
        TransacaoDeCartao ObterTransacaoAjusteProgramado(SipagAjustesProgramadosV704 transacao)
        {
            var novaTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperacoesComCartao,
                TipoDeOperacao = ObterTipoDeOperacaoAjuste(transacao.TipoDeTransacao),
                Operadora = ConciliacaoDeCartao.Operadora,
                TransacaoId = transacao.NrDoComprovanteDeVenda,
                DescricaoMotivoAjuste = transacao.DescricaoDoTipoDaTransacao,
                TipoDeAjuste = transacao.TipoDeSolicitacao,
                MotivoAjuste = transacao.TipoDeSolicitacao,
                NumeroCv = transacao.NrDoComprovanteDeVenda,
                ValorVenda = transacao.ValorBrutoDoAjuste.ToDecimal(2),
                NumeroDoCartao = transacao.NumeroDoCartao,
                ValorAjuste = transacao.ValorAjustado.ToDecimal(2),
                NumeroDeParcelas = 1,
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTransacaoId
            };

            return novaTransacao;
        }

        /// <summary>
        /// Only an exact uppercase "C" yields Cancelamento; any other value, including null, empty
        /// or lowercase "c", yields Venda.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoAjuste(string tipoOperacao) => tipoOperacao == "C" ? TipoDeOperacao.Cancelamento : TipoDeOperacao.Venda;

        /// <summary>
        /// Builds a credit transaction from a detail and its summary: bank, agency, account,
        /// payment date and processing date come from the summary, and every other field comes from
        /// the detail.
        /// </summary>
        TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaCredito(SipagDetalhamentoOrdemPagamentoCreditoV704 transacao, Pagamento.SipagResumoOrdemPagamentoCreditoV704 registroResumoDeVenda)
        {
            // Fee percentage over gross, rounded to two places and made positive. For example, a
            // fee of 3.50 on a gross of 100.00 gives 3.50 / 100.00 * 100 = 3.50, and a fee of
            // -3.50 also gives 3.50. If the gross value converts to zero, the decimal division
            // throws.
            var percentualComission = Math.Abs(decimal.Round(transacao.ValorTaxaEImpostosROC.ToDecimal(2) / transacao.ValorBrutoROC.ToDecimal(2) * 100, 2));

            var novaTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperacoesComCartao,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraDoCartao,
                NumeroRvRo = transacao.NroDoResumoDeVenda.Substring(0, 6).To<int>(),
                DataRvRo = transacao.DataDaTransacao.ConverteStringParaData(),
                ResumoId = transacao.NroDoResumoDeVenda.ToString(),
                TransacaoId = transacao.NrDoComprovanteDeVenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = registroResumoDeVenda.Conta,
                DataDebitoCredito = registroResumoDeVenda.DataDoPagamento.ConverteStringParaData(),
                NumeroCv = transacao.NrDoComprovanteDeVenda,
                ValorVenda = transacao.ValorBrutoROC.ToDecimal(2),
                ValorLiquido = transacao.ValorLiquidoROC.ToDecimal(2),
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.BandeiraDoCartao,
                TipoDeCaptura = transacao.TipoDeTransacao,
                Parcelas = ObterParcelaVendaCredito(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = transacao.HorarioDaCriacaoDaTransacao,
                NumeroDeParcelas = 1,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTransacaoId,
                NumeroFilial = transacao.CodigoDoCliente,
                TipoDeOperacao = ObterTipoDeOperacao(transacao.TipoDePagamento, transacao.TipoDeRegistro),
                DataProcessamento = registroResumoDeVenda.DataDaGeracaoDaTransacao.ConverteStringParaData(),
                DataVencimento = transacao.DataDoPagamento.ConverteStringParaData(),
                ValorTaxaDeDesconto = transacao.ValorTaxaEImpostosROC.ToDecimal(2),
                PercentualTaxaDeDesconto = percentualComission
            };

            return novaTransacao;
        }

        /// <summary>
        /// Same mapping as the credit builder, with three differences: the account comes from the
        /// detail, NumeroCv comes from NumeroDeControleDoCliente rather than the receipt number,
        /// and no Parcelas list is set.
        /// </summary>
        TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaDebito(SipagDetalhamentoOrdemPagamentoDebitoV704 transacao, SipagResumoOrdemPagamentoDebitoV704 registroResumoDeVenda)
        {
            // Same fee-percentage rule as for credit: fee over gross times 100, rounded to two
            // places, absolute value; a zero gross value throws.
            var percentualComission = Math.Abs(decimal.Round(transacao.ValorTaxaEImpostosROC.ToDecimal(2) / transacao.ValorBrutoROC.ToDecimal(2) * 100, 2));

            var novaTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperacoesComCartao,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraDoCartao,
                NumeroRvRo = transacao.NroDoResumoDeVenda.Substring(0, 6).To<int>(),
                DataRvRo = transacao.DataDaTransacao.ConverteStringParaData(),
                ResumoId = transacao.NroDoResumoDeVenda.ToString(),
                TransacaoId = transacao.NrDoComprovanteDeVenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = transacao.Conta,
                DataDebitoCredito = registroResumoDeVenda.DataDoPagamento.ConverteStringParaData(),
                NumeroCv = transacao.NumeroDeControleDoCliente,
                ValorVenda = transacao.ValorBrutoROC.ToDecimal(2),
                ValorLiquido = transacao.ValorLiquidoROC.ToDecimal(2),
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.BandeiraDoCartao,
                TipoDeCaptura = transacao.TipoDeTransacao,
                HoraDaTransacaoCv = transacao.HorarioDaCriacaoDaTransacao,
                NumeroDeParcelas = 1,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTransacaoId,
                NumeroFilial = transacao.CodigoDoCliente,
                TipoDeOperacao = ObterTipoDeOperacao(transacao.TipoDePagamento, transacao.TipoDeRegistro),
                DataProcessamento = registroResumoDeVenda.DataDaGeracaoDaTransacao.ConverteStringParaData(),
                DataVencimento = transacao.DataDoPagamento.ConverteStringParaData(),
                ValorTaxaDeDesconto = transacao.ValorTaxaEImpostosROC.ToDecimal(2),
                PercentualTaxaDeDesconto = percentualComission
            };

            return novaTransacao;
        }

        /// <summary>
        /// The instalment builder mixes sources: the card number, discount value and instalment
        /// count come from the summary, while the percentage is computed from the detail. No
        /// transaction, payment, processing or due dates are set here.
        /// </summary>
        TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaCreditoParcelado(SipagDetalhamentoOrdemPagamentoCreditoParceladoV704 transacao, SipagResumoVendasCartaoCreditoParceladoV704 registroResumoDeVenda)
        {
            // The percentage uses the detail's own fee and gross values, while ValorTaxaDeDesconto
            // below is the summary's discount, so the two need not agree.
            var percentualComission = Math.Abs(decimal.Round(transacao.ValorTaxaEImpostosROC.ToDecimal(2) / transacao.ValorBrutoROC.ToDecimal(2) * 100, 2));

            var novaTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperacoesComCartao,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraDoCartao,
                NumeroRvRo = transacao.NroDoResumoDeVenda.Substring(0, 6).To<int>(),
                ResumoId = transacao.NroDoResumoDeVenda.ToString(),
                TransacaoId = transacao.NrDoComprovanteDeVenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = registroResumoDeVenda.Conta,
                NumeroCv = transacao.NrDoComprovanteDeVenda,
                ValorVenda = transacao.ValorBrutoROC.ToDecimal(2),
                ValorTaxaDeDesconto = registroResumoDeVenda.ValorDeDesconto.ToDecimal(2),
                PercentualTaxaDeDesconto = percentualComission,
                ValorLiquido = transacao.ValorLiquidoROC.ToDecimal(2),
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                NumeroDoCartao = registroResumoDeVenda.NumeroCartao,
                Produto = transacao.BandeiraDoCartao,
                TipoDeCaptura = transacao.TipoDeTransacao,
                Parcelas = ObterParcelaVendaCreditoParcelado(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = transacao.HorarioDaCriacaoDaTransacao,
                NumeroDeParcelas = registroResumoDeVenda.TotalParcelaResumoVendas.To<int>(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTransacaoId,
                NumeroFilial = transacao.NumeroDeControleDoCliente,
                TipoDeOperacao = ObterTipoDeOperacao(transacao.TipoDePagamento, transacao.TipoDeRegistro)
            };

            return novaTransacao;
        }

        /// <summary>
        /// Between-accounts transactions carry no bank, agency or account, and no Parcelas list.
        /// Only the payment date is taken from the summary; every other field comes from the
        /// detail.
        /// </summary>
        TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeMovimentoEntreContas(SipagDetalhamentoMovimentoEntreContasV704 transacao, SipagResumoOperacoesEntreContasV704 registroResumoDeVenda)
        {
            // Same fee-percentage rule as the other builders: absolute fee over gross times 100,
            // rounded to two places.
            var percentualComission = Math.Abs(decimal.Round(transacao.ValorTaxaEImpostosROC.ToDecimal(2) / transacao.ValorBrutoROC.ToDecimal(2) * 100, 2));

            var novaTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperacoesComCartao,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraDoCartao,
                NumeroRvRo = transacao.NumeroDoResumoDeVenda.Substring(0, 6).To<int>(),
                ResumoId = transacao.NumeroDoResumoDeVenda.ToString(),
                TransacaoId = transacao.NrDoComprovanteDeVenda,
                DataDebitoCredito = registroResumoDeVenda.DataDoPagamento.ConverteStringParaData(),
                NumeroCv = transacao.NrDoComprovanteDeVenda,
                ValorVenda = transacao.ValorBrutoROC.ToDecimal(2),
                ValorLiquido = transacao.ValorLiquidoROC.ToDecimal(2),
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.BandeiraDoCartao,
                TipoDeCaptura = transacao.TipoDaTransacao,
                HoraDaTransacaoCv = transacao.HorarioDaTransacao,
                NumeroDeParcelas = 1,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTransacaoId,
                TipoDeOperacao = ObterTipoDeOperacao(transacao.TipoDePagamento, transacao.TipoDeRegistro),
                NumeroFilial = transacao.NumeroDeControleDoCliente,
                ValorTaxaDeDesconto = transacao.ValorTaxaEImpostosROC.ToDecimal(2),
                PercentualTaxaDeDesconto = percentualComission
            };

            return novaTransacao;
        }

        /// <summary>
        /// Returns exactly one installment, numbered "01" via the two-digit format, whose value is
        /// the detail's net amount.
        /// </summary>
        static List<TransacaoDeCartaoParcela> ObterParcelaVendaCredito(Pagamento.SipagResumoOrdemPagamentoCreditoV704 registroResumoDeVenda, SipagDetalhamentoOrdemPagamentoCreditoV704 transacao)
        {
            var parcelas = new List<TransacaoDeCartaoParcela>();

            parcelas.Add(new TransacaoDeCartaoParcela
            {
                ValorParcela = transacao.ValorLiquidoROC.ToDecimal(2),
                NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                NumeroCartao = transacao.NumeroDoCartao,
                NumeroParcela = 1.ToString("00"),
            });

            return parcelas;
        }

        /// <summary>
        /// Returns one installment whose number is the detail's receipt number and whose credit
        /// status and card number come from the summary.
        /// </summary>
        static List<TransacaoDeCartaoParcela> ObterParcelaVendaCreditoParcelado(SipagResumoVendasCartaoCreditoParceladoV704 registroResumoDeVenda, SipagDetalhamentoOrdemPagamentoCreditoParceladoV704 transacao)
        {
            var parcelas = new List<TransacaoDeCartaoParcela>()
            {
                new TransacaoDeCartaoParcela
                {
                    ValorParcela = transacao.ValorLiquidoROC.ToDecimal(2),
                    NumeroAutorizacao = transacao.CodigoDeAutorizacao,
                    NumeroCartao = registroResumoDeVenda.NumeroCartao,
                    NumeroParcela = transacao.NrDoComprovanteDeVenda,
                    StatusCredito = registroResumoDeVenda.StatusTransacao
                }
            };

            return parcelas;
        }

        /// <summary>
        /// Resolves the operation from the payment type first and falls back to the record type
        /// code only when the payment type is not one of 5, 6, 7 or 8.
        /// </summary>
        static TipoDeOperacao ObterTipoDeOperacao(string tipoPagamento, string tipoRegistro)
        {
            if (!string.IsNullOrEmpty(tipoPagamento))
            {
                // Only the text before the first hyphen, trimmed, is kept, so a value like "07 -
                // description" is reduced to "07" before conversion; null or empty values skip
                // this step.
                tipoPagamento = tipoPagamento.Split('-')[0].Trim();
            }

            // When the kept text converts to 6 or 8 the line is a sale, and when it converts to 5
            // or 7 it is a cancellation.
            switch (tipoPagamento.To<int>())
            {
                case 6:
                case 8: return TipoDeOperacao.Venda;
                case 5:
                case 7: return TipoDeOperacao.Cancelamento;
                default:
                    // The record type is compared as an exact string, so "021" maps to
                    // DebitoEntrePunhos, "023" and "025" map to CreditoEntrePunhos, and any other
                    // value, including padded ones, yields Inexistente.
                    switch (tipoRegistro)
                    {
                        case "021": return TipoDeOperacao.DebitoEntrePunhos;
                        case "023":
                        case "025": return TipoDeOperacao.CreditoEntrePunhos;
                    }
                    return TipoDeOperacao.Inexistente;
            }
        }

        /// <summary>
        /// Copies layout code, operator, file name and reconciliation type from the layout onto the
        /// reconciliation; the transaction builders later copy the operator set here into each
        /// transaction.
        /// </summary>
        void ObtemHeaderDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first file header record is used; if the file has none, the field becomes
            // null and the date and processing type below keep whatever values they had.
            _headerDoArquivo = (SipagHeaderArquivoV704)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SipagHeaderArquivoV704));

            if (_headerDoArquivo != null)
            {
                // The header date is parsed as a 14-digit year, month, day, hour, minute and
                // second string.
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataProcessamento.ConverteStringParaData("yyyyMMddHHmmss");
                // Processing is marked online only when a file header was found.
                ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Online;
            }
        }
    }
}
