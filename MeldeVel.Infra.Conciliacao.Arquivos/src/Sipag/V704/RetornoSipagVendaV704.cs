/*
 * Reads a comma-delimited sales return file in the V704 layout and turns it into a card
 * reconciliation object. FileHelpers' MultiRecordEngine parses each line into one of twelve record
 * classes, and CustomRecordSelector picks the class from the line's three-digit prefix.
 * ConvertaListaDeRegistrosEmTransacaoCartao receives the parsed records as an object array and
 * fills the header fields of the inherited ConciliacaoDeCartao. It then pairs each credit, debit
 * and installment summary with its detail records by resumo number and sale date. Each matched
 * detail becomes one TransacaoDeCartao with a single TransacaoDeCartaoParcela, while the matriz,
 * trailer and acceleration records are parsed but not turned into transactions here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// Instances keep state between calls: the inherited ConciliacaoDeCartao is cleared and
    /// refilled on each conversion, and _headerDoArquivo is overwritten.
    /// </summary>
    public class RetornoSipagVendaV704 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The layout object supplies the code, description, operator code and reconciliation type
        /// that ObtemHeaderDaConciliacao copies and that the selector's error message quotes.
        /// </summary>
        public RetornoSipagVendaV704()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSipagVendaV704();
        }

        /// <summary>
        /// Holds the first file header (prefix 000) found by the last conversion, or null when that
        /// file had none.
        /// </summary>
        private SipagHeaderArquivoV704 _headerDoArquivo;

        /// <summary>
        /// Every type CustomRecordSelector can return appears in this list, so a new record kind
        /// goes in both places.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(CustomRecordSelector, typeof(SipagHeaderArquivoV704),
                typeof(SipagHeaderMatrizV704),              
                typeof(SipagResumoVendasCartaoDebitoV704), typeof(SipagComprovanteVendaDebitoV704),               
                typeof(SipagResumoVendasCartaoCreditoV704), typeof(SipagComprovanteVendaCreditoV704),               
                typeof(SipagResumoVendasCartaoCreditoParceladoV704), typeof(SipagDetalheParcelasCartaoCreditoParceladoV704),
                typeof(SipagResumoAceleracaoParcelas), typeof(SipagDetalheAceleracaoDeParcelas),
                typeof(SipagTrailerMatrizV704),
                typeof(SipagTrailerArquivoV704));

        /// <summary>
        /// The engine calls this for each line. It checks headers, then details, then trailers, and
        /// returns the first class whose prefix test matches. Because all twelve prefixes differ,
        /// the check order changes only how many tests run, not the result.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Quotes are removed so that a line written as "010","..." still starts with 010, for
            // the prefix tests. Only this local copy changes, and the string the engine parses
            // keeps its quotes.
            recordString = recordString.Replace("\"", "");

            if (ValidaHeaders(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            if (ValidaTrailer(recordString, out var typef)) return typef;
            // Any line that matches no prefix reaches this throw, so one unrecognized line makes
            // the whole file fail as incompatible with the layout.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(SipagHeaderArquivoV704);
                return true;
            }

            if (SeForHeaderMatriz(recordString))
            {
                type = typeof(SipagHeaderMatrizV704);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Tests the eight detail prefixes. For example, a line beginning 013, returns
        /// SipagComprovanteVendaCreditoV704 and a line beginning 015, returns the installment
        /// detail class.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForResumoVendaDebito(recordString))
            {
                type1 = typeof(SipagResumoVendasCartaoDebitoV704);
                return true;
            }

            if (SeForResumoVendaCredito(recordString))
            {
                type1 = typeof(SipagResumoVendasCartaoCreditoV704);
                return true;
            }

            if (SeForResumoVendaCreditoParcelado(recordString))
            {
                type1 = typeof(SipagResumoVendasCartaoCreditoParceladoV704);
                return true;
            }

            if (SeForComprovanteVendaDebito(recordString))
            {
                type1 = typeof(SipagComprovanteVendaDebitoV704);
                return true;
            }

            if (SeForComprovanteVendaCredito(recordString))
            {
                type1 = typeof(SipagComprovanteVendaCreditoV704);
                return true;
            }

            if (SeForParcelaResumoVendaParcelado(recordString))
            {
                type1 = typeof(SipagDetalheParcelasCartaoCreditoParceladoV704);
                return true;
            }

            if (SeForDetalheAceleracao(recordString))
            {
                type1 = typeof(SipagDetalheAceleracaoDeParcelas);
                return true;
            }

            if (SeForResumoAceleracao(recordString))
            {
                type1 = typeof(SipagResumoAceleracaoParcelas);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForTrailerMatriz(recordString))
            {
                typef = typeof(SipagTrailerMatrizV704);
                return true;
            }

            if (SeForTrailerArquivo(recordString))
            {
                typef = typeof(SipagTrailerArquivoV704);
                return true;
            }
            typef = null;
            return false;
        }

        /// <summary>
        /// Each test includes the trailing comma, so the code must be the whole first field: a line
        /// starting 0001, is not a file header.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("000,");
        private static bool SeForHeaderMatriz(string recordString) => recordString.StartsWith("101,");

        private static bool SeForResumoVendaDebito(string recordString) => recordString.StartsWith("010,");
        private static bool SeForComprovanteVendaDebito(string recordString) => recordString.StartsWith("011,");
        private static bool SeForResumoVendaCredito(string recordString) => recordString.StartsWith("012,");
        private static bool SeForComprovanteVendaCredito(string recordString) => recordString.StartsWith("013,");
        private static bool SeForResumoVendaCreditoParcelado(string recordString) => recordString.StartsWith("014,");
        private static bool SeForParcelaResumoVendaParcelado(string recordString) => recordString.StartsWith("015,");
        private static bool SeForResumoAceleracao(string recordString) => recordString.StartsWith("018,");
        private static bool SeForDetalheAceleracao(string recordString) => recordString.StartsWith("019,");
        private static bool SeForTrailerMatriz(string recordString) => recordString.StartsWith("201,");
        private static bool SeForTrailerArquivo(string recordString) => recordString.StartsWith("999,");

        /// <summary>
        /// The header is filled before the transactions because every TransacaoDeCartao copies
        /// ConciliacaoDeCartao.Operadora, which ObtemHeaderDaConciliacao sets. The same inherited
        /// instance is returned each time, so a caller holding an earlier result sees its
        /// transactions replaced.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Without this, a reader reused for a second file would append that file's
            // transactions to those of the first.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Transactions are appended credit first, then debit, then installment sales, which
            // fixes their order in TransacaoDeCartao.
            PreencherTransacoesComprovanteVendaCredito(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesComprovanteVendaDebito(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesComprovanteVendaCreditoParcelado(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// For each credit summary (012), keeps the credit receipts (013) whose NumeroResumoVenda
        /// equals the summary's NrResumoVenda and whose DataVenda is the same string. Receipts with
        /// no matching summary are skipped. A receipt that matches two summary lines with equal
        /// number and date is added once per summary. GetType() equality means only the exact
        /// record class counts.
        /// </summary>
        private void PreencherTransacoesComprovanteVendaCredito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resumosDeComprovantesDeCredito = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoVendasCartaoCreditoV704)).Cast<SipagResumoVendasCartaoCreditoV704>();

            foreach (var registroResumoDeVenda in resumosDeComprovantesDeCredito)
            {
                // The receipt list is rebuilt from the whole array for every summary, so the work
                // grows with summaries times records.
                var registrosDeCreditoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagComprovanteVendaCreditoV704)).Cast<SipagComprovanteVendaCreditoV704>().ToList();

                // Both keys are compared as raw strings, so "001234" and "1234", or one date
                // written two ways, do not pair.
                var carregueRegistrosDeVendaDebitoResumoOrganizado = registrosDeCreditoDeVenda.Where(x =>
                    x.NumeroResumoVenda == registroResumoDeVenda.NrResumoVenda && x.DataVenda == registroResumoDeVenda.DataVenda).ToList();

                foreach (var transacao in carregueRegistrosDeVendaDebitoResumoOrganizado)
                {
                    var itemNovo = ObterDetalheDaVendaDaTransacaoDeVendaCredito(transacao, registroResumoDeVenda);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(itemNovo);
                }
            }
        }

        /// <summary>
        /// Same pairing as the credit path, applied to debit summaries (010) and debit receipts
        /// (011) and keyed on NrResumoVenda and DataVenda.
        /// </summary>
        private void PreencherTransacoesComprovanteVendaDebito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resumosDeComprovantesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoVendasCartaoDebitoV704)).Cast<SipagResumoVendasCartaoDebitoV704>();

            foreach (var registroResumoDeVenda in resumosDeComprovantesDeVenda)
            {
                var registrosDeComprovantesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagComprovanteVendaDebitoV704)).Cast<SipagComprovanteVendaDebitoV704>().ToList();

                var carregueRegistrosDeVendaDebitoResumoOrganizado = registrosDeComprovantesDeVenda.Where(x =>
                    x.NumeroResumoVenda == registroResumoDeVenda.NrResumoVenda && x.DataVenda == registroResumoDeVenda.DataVenda).ToList();

                foreach (var transacao in carregueRegistrosDeVendaDebitoResumoOrganizado)
                {
                    var itemNovo = ObterDetalheDaVendaDaTransacaoDeVendaDebito(transacao, registroResumoDeVenda);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(itemNovo);
                }
            }
        }

        /// <summary>
        /// Pairs installment summaries (014) with installment detail lines (015). This summary
        /// class names its key NumeroResumoVenda rather than NrResumoVenda. Each matching 015 line
        /// produces its own transaction, so three matching lines yield three transactions.
        /// </summary>
        private void PreencherTransacoesComprovanteVendaCreditoParcelado(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var resumosDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagResumoVendasCartaoCreditoParceladoV704))
                                                                    .Cast<SipagResumoVendasCartaoCreditoParceladoV704>();

            foreach (var registroResumoDeVenda in resumosDeVendas)
            {
                var registrosDeComprovantesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SipagDetalheParcelasCartaoCreditoParceladoV704))
                                                                                       .Cast<SipagDetalheParcelasCartaoCreditoParceladoV704>().ToList();

                var carregueRegistrosDeVendaDebitoResumoOrganizado = registrosDeComprovantesDeVenda.Where(x =>
                    x.NumeroResumoVenda == registroResumoDeVenda.NumeroResumoVenda && x.DataVenda == registroResumoDeVenda.DataVenda).ToList();

                foreach (var transacao in carregueRegistrosDeVendaDebitoResumoOrganizado)
                {
                    var itemNovo = ObterDetalheDaVendaDaTransacaoDeVendaCreditoParcelado(transacao, registroResumoDeVenda);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(itemNovo);
                }
            }
        }

        /// <summary>
        /// Sale, amount, card and terminal data come from the receipt. Bank agency, bank, account
        /// and DataDebitoCredito come from the summary, and DataRvRo and DataVencimento both take
        /// the sale date.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaCredito(
            SipagComprovanteVendaCreditoV704 transacao, SipagResumoVendasCartaoCreditoV704 registroResumoDeVenda)
        {
            // NumeroRvRo is the first six characters of NumeroResumoVenda converted to int, so a
            // shorter value throws ArgumentOutOfRangeException. PercentualTaxaDeDesconto is
            // discount over gross times 100, rounded to two places: 3.10 of 200.00 gives 1.55. If
            // the gross converts to zero, the decimal division throws DivideByZeroException.
            var item = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.CartaoCredito,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraCartao,
                NumeroRvRo = transacao.NumeroResumoVenda.Substring(0, 6).To<int>(),
                DataRvRo = transacao.DataVenda.ConverteStringParaData(),
                DataVencimento = transacao.DataVenda.ConverteStringParaData(),
                DataProcessamento = transacao.DataDeCredito.ConverteStringParaData(),
                ResumoId = transacao.NumeroResumoVenda.ToString(),
                TransacaoId = transacao.NumeroComprovanteVenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = registroResumoDeVenda.Conta,
                DataDebitoCredito = registroResumoDeVenda.DataCredito.ConverteStringParaData(),
                NumeroCv = transacao.NumeroComprovanteVenda,
                ValorVenda = transacao.ValorBruto.ToDecimal(),
                ValorTaxaDeDesconto = transacao.ValorDeDesconto.ToDecimal(),
                PercentualTaxaDeDesconto = decimal.Round(transacao.ValorDeDesconto.ToDecimal() / transacao.ValorBruto.ToDecimal() * 100, 2),
                ValorLiquido = transacao.ValorLiquido.ToDecimal(),
                NumeroAutorizacao = transacao.Autorizacao,
                NumeroDoCartao = transacao.NumeroCartao,
                Produto = transacao.BandeiraCartao,
                TipoDeCaptura = transacao.TipoDeCaptura,
                Parcelas = ObterParcelaVendaCredito(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = transacao.HorarioDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = 1,
                NumeroFilial = transacao.CodigoCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Transacao,
                TipoDeOperacao = TipoDeOperacao.Vendas
            };
            return item;
        }

        /// <summary>
        /// Builds the debit transaction with the same field sources and the same six-character and
        /// zero-gross rules as the credit one. TipoDeOperacao is VendasDebito while
        /// TipoDeConciliacao stays CartaoCredito.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaDebito(
            SipagComprovanteVendaDebitoV704 transacao, SipagResumoVendasCartaoDebitoV704 registroResumoDeVenda)
        {
            return new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.CartaoCredito,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraCartao,
                NumeroRvRo = transacao.NumeroResumoVenda.Substring(0, 6).To<int>(),
                DataRvRo = transacao.DataVenda.ConverteStringParaData(),
                DataVencimento = transacao.DataVenda.ConverteStringParaData(),
                DataProcessamento = transacao.DataDeCredito.ConverteStringParaData(),
                ResumoId = transacao.NumeroResumoVenda.ToString(),
                TransacaoId = transacao.NumeroComprovanteVenda,                
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,                
                DataDebitoCredito = registroResumoDeVenda.DataCredito.ConverteStringParaData(),
                NumeroCv = transacao.NumeroComprovanteVenda,
                ValorVenda = transacao.ValorBruto.ToDecimal(),
                ValorTaxaDeDesconto = transacao.ValorDeDesconto.ToDecimal(),
                PercentualTaxaDeDesconto = decimal.Round(transacao.ValorDeDesconto.ToDecimal() / transacao.ValorBruto.ToDecimal() * 100, 2),
                ValorLiquido = transacao.ValorLiquido.ToDecimal(),
                NumeroAutorizacao = transacao.Autorizacao,
                NumeroDoCartao = transacao.NumeroCartao,
                Produto = transacao.BandeiraCartao,
                TipoDeCaptura = transacao.TipoDeCaptura,
                Parcelas = ObterParcelaVendaDebito(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = transacao.HorarioDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = 1,
                NumeroFilial = transacao.CodigoCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Transacao,
                TipoDeOperacao = TipoDeOperacao.VendasDebito
            };
        }

        /// <summary>
        /// ValorVenda and ValorLiquido both take the detail's ValorLiquidoCompra, and the discount
        /// percentage is computed against that same value, so 4.00 of 160.00 gives 2.50.
        /// Authorization, card number, time and terminal come from the summary. TipoDeCaptura is
        /// filled from the detail's TipoDeRegistro, DataProcessamento from DataCreditoParcela, and
        /// NumeroDeParcelas from TotalParcelasComprovante.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVendaCreditoParcelado(
            SipagDetalheParcelasCartaoCreditoParceladoV704 transacao,
            SipagResumoVendasCartaoCreditoParceladoV704 registroResumoDeVenda)
        {
            return new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.CartaoCredito,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraCartao,
                NumeroRvRo = transacao.NumeroResumoVenda.Substring(0, 6).To<int>(),
                DataRvRo = transacao.DataVenda.ConverteStringParaData(),
                DataVencimento = transacao.DataVenda.ConverteStringParaData(),                
                DataProcessamento = transacao.DataCreditoParcela.ConverteStringParaData(),
                ResumoId = transacao.NumeroResumoVenda.ToString(),
                TransacaoId = transacao.NumeroComprovanteVenda,
                AgenciaCredito = registroResumoDeVenda.Agencia,
                BancoCredito = registroResumoDeVenda.Banco,
                ContaCredito = registroResumoDeVenda.Conta,
                NumeroCv = transacao.NumeroComprovanteVenda,
                ValorVenda = transacao.ValorLiquidoCompra.ToDecimal(),
                ValorTaxaDeDesconto = transacao.ValorDesconto.ToDecimal(),
                PercentualTaxaDeDesconto = decimal.Round(transacao.ValorDesconto.ToDecimal() / transacao.ValorLiquidoCompra.ToDecimal() * 100, 2),
                ValorLiquido = transacao.ValorLiquidoCompra.ToDecimal(),
                NumeroAutorizacao = registroResumoDeVenda.Autorizacao,
                NumeroDoCartao = registroResumoDeVenda.NumeroCartao,
                Produto = transacao.BandeiraCartao,
                TipoDeCaptura = transacao.TipoDeRegistro,
                Parcelas = ObterParcelaVendaCreditoParcelado(registroResumoDeVenda, transacao),
                HoraDaTransacaoCv = registroResumoDeVenda.HorarioDaTransacao,
                NumeroDoTerminalCv = registroResumoDeVenda.NumeroDoTerminal,
                NumeroDeParcelas = transacao.TotalParcelasComprovante.To<int>(),
                NumeroFilial = transacao.CodigoCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Transacao,
                TipoDeOperacao = TipoDeOperacao.Parcelado
            };
        }

        /// <summary>
        /// Wraps the whole credit sale as installment "01", which is the text
        /// decimal.One.ToString("00") yields. Its value is the receipt's net amount and its
        /// StatusCredito is the summary's StatusTransacao.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelaVendaCredito(
            SipagResumoVendasCartaoCreditoV704 registroResumoDeVenda,
            SipagComprovanteVendaCreditoV704 transacao)
        {
            var transacoesParceladas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    ValorParcela = transacao.ValorLiquido.ToDecimal(),
                    NumeroAutorizacao = transacao.Autorizacao,                    
                    NumeroCartao = transacao.NumeroCartao,
                    NumeroParcela = decimal.One.ToString("00"),
                    StatusCredito = registroResumoDeVenda.StatusTransacao
                }
            };

            return transacoesParceladas;
        }
        
        /// <summary>
        /// Same single-installment list for debit sales: number "01" with the receipt's net amount.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelaVendaDebito(
            SipagResumoVendasCartaoDebitoV704 registroResumoDeVenda,
            SipagComprovanteVendaDebitoV704 transacao)
        {
            var transacoesParceladas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    ValorParcela = transacao.ValorLiquido.ToDecimal(),
                    NumeroAutorizacao = transacao.Autorizacao,                    
                    NumeroCartao = transacao.NumeroCartao,
                    NumeroParcela = decimal.One.ToString("00"),
                    StatusCredito = registroResumoDeVenda.StatusTransacao
                }
            };

            return transacoesParceladas;
        }

        /// <summary>
        /// The installment number is the detail's NumeroComprovanteParcelaVenda as written. Its
        /// value is ValorLiquidoParcela, not the purchase total used on the transaction, and its
        /// authorization, card and status come from the summary.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelaVendaCreditoParcelado(
            SipagResumoVendasCartaoCreditoParceladoV704 registroResumoDeVenda,
            SipagDetalheParcelasCartaoCreditoParceladoV704 transacao)
        {
            var transacoesParceladas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    ValorParcela = transacao.ValorLiquidoParcela.ToDecimal(),
                    NumeroAutorizacao = registroResumoDeVenda.Autorizacao,                    
                    NumeroCartao = registroResumoDeVenda.NumeroCartao,
                    NumeroParcela = transacao.NumeroComprovanteParcelaVenda,
                    StatusCredito = registroResumoDeVenda.StatusTransacao
                }
            };

            return transacoesParceladas;
        }

        /// <summary>
        /// Copies layout code, operator code, file name and reconciliation type onto
        /// ConciliacaoDeCartao, then reads the file header.
        /// </summary>
        private void ObtemHeaderDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first 000 record is used, and any later ones are ignored.
            _headerDoArquivo = (SipagHeaderArquivoV704)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SipagHeaderArquivoV704));
            // Without a header, DataEHoraDoArquivo and TipoDeProcessamentoEnum are not assigned
            // here and keep whatever the object already held.
            if (_headerDoArquivo != null)
            {
                // DataProcessamento is read as year, month, day, hour, minute and second run
                // together with no separators.
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataProcessamento.ConverteStringParaData("yyyyMMddHHmmss");
                ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Conciliar;
            }
        }
    }
}
