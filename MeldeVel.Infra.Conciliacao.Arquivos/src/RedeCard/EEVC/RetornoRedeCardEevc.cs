/*
 * Reads a fixed-format card settlement return file, where each line begins with a three-digit
 * record code, and turns the parsed records into one reconciliation object that holds card
 * transactions. The FileHelpers engine built here asks CustomRecordSelector which record class to
 * use for each line, based on that prefix. ConvertaListaDeRegistrosEmTransacaoCartao then receives
 * the parsed records as an object array. It fills the header fields first, because every
 * transaction copies the operator code set there. It then walks the summary records and joins each
 * one to its sale, installment and e-commerce records by PV number, summary number and, for the
 * e-commerce match, CV/NSU, card number and authorization. Credit adjustment records 011 become
 * transactions on their own.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    /// <summary>
    /// Reader for the EEVC layout. Besides its own methods it relies on
    /// LayoutDeConciliacaoDeCartao, NomeDoArquivo and the ConciliacaoDeCartao result object, which
    /// each conversion empties and refills.
    /// </summary>
    public class RetornoRedeCardEevc : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public RetornoRedeCardEevc()
        {
            // The layout object set here supplies the code and description quoted in the
            // selector's error message, and the layout code, operator and reconciliation type
            // copied into the result header, so it has to exist before any line is read.
            LayoutDeConciliacaoDeCartao = new LayoutRedeCardEevc();
        }

        /// <summary>
        /// FileHelpers calls the selector passed here for every line to choose which of the
        /// registered classes parses that line.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers 23 record classes, and every class CustomRecordSelector can return appears
            // in this list. A new record code needs both a class added here and a prefix test in
            // the selector before its lines can be parsed as that class.
            return new FileHelpers.MultiRecordEngine(new FileHelpers.RecordTypeSelector(CustomRecordSelector), typeof(Eevc002HeaderDoArquivo),
                typeof(Eevc004HeaderDaMatriz),
                typeof(Eevc005Request),
                typeof(Eevc006ResumoDeVendaRotativo),
                typeof(Eevc008ComprovanteDeVendaRotativo),
                typeof(Eevc010ResumoDeVendaParceladoSemJuros),
                typeof(Eevc011AjusteACredito),
                typeof(Eevc012ComprovanteDeVendaParceladoSemJuros),
                typeof(Eevc014ParcelasDoParceladoSemJuros),
                typeof(Eevc016ResumoDeVendaIata),
                typeof(Eevc017Avs),
                typeof(Eevc018ComprovanteDeVendaParceladoIata),
                typeof(Eevc019Serasa),
                typeof(Eevc020ParcelasDoParceladoIata),
                typeof(Eevc021SecureCode),
                typeof(Eevc022ResumoDeVendaDolar),
                typeof(Eevc024ComprovanteDeVendaDolar),
                typeof(Eevc026TotalizadorMatriz),
                typeof(Eevc028TrailerDoArquivo),

                typeof(Eevc033RequestEc),
                typeof(Eevc034ComprovanteDeVendaRotativoEc),
                typeof(Eevc035ComprovanteDeVendaParceladoSemJurosEc),
                typeof(Eevc036ComprovanteDeVendaRotativoIataEc)
                );
        }

        /// <summary>
        /// Called by the engine once per line. It tries the header codes (002, 004), then the
        /// detail codes, then the total and trailer codes (026, 028), comparing only the first
        /// three characters each time. Since every prefix is distinct, the order of the three
        /// groups does not change which class is picked. A line matching none of them, including
        /// one shorter than three characters, raises an exception that names the layout.
        /// </summary>
        private Type CustomRecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            // A header match returns at once, so the detail and trailer tests only run for other
            // lines.
            if (ValidaHeaders(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            if (ValidaTrailer(recordString, out Type typef)) return typef;

            throw new Exception(
                $"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Matches the file header (002) and the matrix header (004). The out value is set to null
        /// on a miss because C# requires an out parameter to be assigned on every path.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Eevc002HeaderDoArquivo);
                return true;
            }

            if (SeForHeaderDaMatriz(recordString))
            {
                type = typeof(Eevc004HeaderDaMatriz);
                return true;
            }

            type = null;

            return false;
        }

        /// <summary>
        /// Maps each detail record code to its class with a switch of guarded patterns. Because var
        /// x always matches, the when clause alone decides, and the first true guard wins. At most
        /// one guard can be true for a line, since the prefixes differ.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            switch (recordString)
            {
                case var x when SeFor005Request(x):
                    type1 = typeof(Eevc005Request);
                    return true;

                case var x when SeFor006ResumoDeVendaRotativo(x):
                    type1 = typeof(Eevc006ResumoDeVendaRotativo);
                    return true;

                case var x when SeFor008ComprovanteDeVendaRotativo(x):
                    type1 = typeof(Eevc008ComprovanteDeVendaRotativo);
                    return true;

                case var x when SeFor010ResumoDeVendaParceladoSemJuros(x):
                    type1 = typeof(Eevc010ResumoDeVendaParceladoSemJuros);
                    return true;

                case var x when SeFor011AjusteACredito(x):
                    type1 = typeof(Eevc011AjusteACredito);
                    return true;

                case var x when SeFor012ComprovanteDeVendaParceladoSemJuros(x):
                    type1 = typeof(Eevc012ComprovanteDeVendaParceladoSemJuros);
                    return true;

                case var x when SeFor014ParcelasDoParceladoSemJuros(x):
                    type1 = typeof(Eevc014ParcelasDoParceladoSemJuros);
                    return true;

                case var x when SeFor016ResumoDeVendaIata(x):
                    type1 = typeof(Eevc016ResumoDeVendaIata);
                    return true;

                case var x when SeFor017Avs(x):
                    type1 = typeof(Eevc017Avs);
                    return true;

                case var x when SeFor018ComprovanteDeVendaParceladoIata(x):
                    type1 = typeof(Eevc018ComprovanteDeVendaParceladoIata);
                    return true;

                case var x when SeFor019Serasa(x):
                    type1 = typeof(Eevc019Serasa);
                    return true;

                case var x when SeFor020ParcelasDoParceladoIata(x):
                    type1 = typeof(Eevc020ParcelasDoParceladoIata);
                    return true;

                case var x when SeFor021SecureCode(x):
                    type1 = typeof(Eevc021SecureCode);
                    return true;

                case var x when SeFor022ResumoDeVendaDolar(x):
                    type1 = typeof(Eevc022ResumoDeVendaDolar);
                    return true;

                case var x when SeFor024ComprovanteDeVendaDolar(x):
                    type1 = typeof(Eevc024ComprovanteDeVendaDolar);
                    return true;

                // Codes 034, 035 and 036 are the records later joined to sales 008, 012 and 018 to
                // copy Tid and order number.
                case var x when SeFor033RequestEc(x):
                    type1 = typeof(Eevc033RequestEc);
                    return true;

                case var x when SeFor034ComprovanteDeVendaRotativoEc(x):
                    type1 = typeof(Eevc034ComprovanteDeVendaRotativoEc);
                    return true;

                case var x when SeFor035ComprovanteDeVendaParceladoSemJurosEc(x):
                    type1 = typeof(Eevc035ComprovanteDeVendaParceladoSemJurosEc);
                    return true;

                case var x when SeFor036ComprovanteDeVendaRotativoIataEc(x):
                    type1 = typeof(Eevc036ComprovanteDeVendaRotativoIataEc);
                    return true;
            }

            // Reached only when no guard matched; the selector then goes on to the total and
            // trailer tests.
            type1 = null;
            return false;
        }

        /// <summary>
        /// Matches the matrix total (026) and the file trailer (028). These records are parsed, but
        /// the conversion below does not read them.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForTotalDaMatriz(recordString))
            {
                typef = typeof(Eevc026TotalizadorMatriz);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                typef = typeof(Eevc028TrailerDoArquivo);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Each predicate below tests only the first three characters of the line, so an empty or
        /// shorter line fails every one of them.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith("002");

        private static bool SeForHeaderDaMatriz(string recordString) =>
            recordString.StartsWith("004");

        private static bool SeFor005Request(string recordString) =>
            recordString.StartsWith("005");

        private static bool SeFor006ResumoDeVendaRotativo(string recordString) =>
            recordString.StartsWith("006");

        private static bool SeFor008ComprovanteDeVendaRotativo(string recordString) =>
            recordString.StartsWith("008");

        private static bool SeFor010ResumoDeVendaParceladoSemJuros(string recordString) =>
            recordString.StartsWith("010");

        private static bool SeFor011AjusteACredito(string recordString) =>
            recordString.StartsWith("011");

        private static bool SeFor012ComprovanteDeVendaParceladoSemJuros(string recordString) =>
            recordString.StartsWith("012");

        private static bool SeFor014ParcelasDoParceladoSemJuros(string recordString) =>
            recordString.StartsWith("014");

        private static bool SeFor016ResumoDeVendaIata(string recordString) =>
            recordString.StartsWith("016");

        private static bool SeFor017Avs(string recordString) =>
            recordString.StartsWith("017");

        private static bool SeFor018ComprovanteDeVendaParceladoIata(string recordString) =>
            recordString.StartsWith("018");

        private static bool SeFor019Serasa(string recordString) =>
            recordString.StartsWith("019");

        private static bool SeFor020ParcelasDoParceladoIata(string recordString) =>
            recordString.StartsWith("020");

        private static bool SeFor021SecureCode(string recordString) =>
            recordString.StartsWith("021");

        private static bool SeFor022ResumoDeVendaDolar(string recordString) =>
            recordString.StartsWith("022");

        private static bool SeFor024ComprovanteDeVendaDolar(string recordString) =>
            recordString.StartsWith("024");

        private static bool SeFor033RequestEc(string recordString) =>
            recordString.StartsWith("033");

        private static bool SeFor034ComprovanteDeVendaRotativoEc(string recordString) =>
            recordString.StartsWith("034");

        private static bool SeFor035ComprovanteDeVendaParceladoSemJurosEc(string recordString) =>
            recordString.StartsWith("035");

        private static bool SeFor036ComprovanteDeVendaRotativoIataEc(string recordString) =>
            recordString.StartsWith("036");

        /// <summary>
        /// The total and trailer codes are defined after the detail predicates and are tested last
        /// by the selector, through ValidaTrailer.
        /// </summary>
        private static bool SeForTotalDaMatriz(string recordString) =>
            recordString.StartsWith("026");

        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith("028");

        /// <summary>
        /// Builds the result from the whole parsed array and returns the ConciliacaoDeCartao object
        /// it filled.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Empties the transaction list first, so that entries left from an earlier call on
            // this object don't mix with this file's.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // Must run before the transaction step, because every transaction copies
            // ConciliacaoDeCartao.Operadora and that value is set here.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Output is ordered by record kind, not by file order: all revolving sales, then credit
        /// adjustments, then ParceladoSemJuros sales, then IATA sales, then dollar sales. Each step
        /// scans the full array on its own, so records outside these groups add nothing.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacao008DetalheDaVendaRotativo(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao011AjusteACredito(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao012DetalheDaVendaParceladoSemJuros(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao016DetalheDaVendaParceladoIata(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao024DetalheDaVendaDolar(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Copies the layout code, operator, file name and reconciliation type before looking for a
        /// header, so these four fields are set even when the file has no 002 record.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first 002 record is read; any later ones are ignored.
            var header = (Eevc002HeaderDoArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                x.GetType() == typeof(Eevc002HeaderDoArquivo));

            // With no header, DataEHoraDoArquivo and TipoDeProcessamentoEnum keep whatever values
            // the object already had.
            if (header == null) return;

            ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDeEmissao;
            // string.Contains is ordinal and case-sensitive. Only the lowercase text
            // "reprocessamento" marks reprocessing; "REPROCESSAMENTO" or any other text yields
            // Processamento.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = header.TipoDeMovimento.Contains("reprocessamento") ? TipoDeProcessamentoEnum.ReProcessamento : TipoDeProcessamentoEnum.Processamento;
        }

        /// <summary>
        /// Builds revolving sales. Each 006 summary collects the 008 records that share both its PV
        /// number and its RV number. An 008 with no such summary produces nothing, and two
        /// summaries with the same PV and RV would each emit the same 008 sales.
        /// </summary>
        private void ObterTransacao008DetalheDaVendaRotativo(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Summaries are handled in file order, and ToList fixes that list once.
            var listaRegistrosResumoVenda = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Eevc006ResumoDeVendaRotativo)).Cast<Eevc006ResumoDeVendaRotativo>()
                .ToList();

            foreach (var resumoVenda in listaRegistrosResumoVenda)
            {
                // This query is rebuilt inside the loop and evaluated lazily, so the whole array
                // is rescanned for each summary.
                var listaRegistros008 = listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(Eevc008ComprovanteDeVendaRotativo))
                    .Cast<Eevc008ComprovanteDeVendaRotativo>();

                var listaRegistros008DoRv = listaRegistros008.Where(x =>
                    x.NumeroDoPv == resumoVenda.NumeroDoPv && x.NumeroDoRvRo == resumoVenda.NumeroDoRv);

                foreach (var transacao in listaRegistros008DoRv)
                {
                    // Obtem detalhes de cada transação (008)
                    var transacaoDeCartao = ObterDetalheDaVendaRotativo(transacao, resumoVenda);

                    //(034)
                    var transacao034 = listaDeRegistrosDoArquivoDeRetorno
                        .Where(x => x.GetType() == typeof(Eevc034ComprovanteDeVendaRotativoEc))
                        .Cast<Eevc034ComprovanteDeVendaRotativoEc>().FirstOrDefault(
                            x => x.NumeroDoPv == transacao.NumeroDoPv &&
                                 x.NumeroDoRvRo == transacao.NumeroDoRvRo &&
                                 x.NumeroDoCvNsu == transacao.NumeroDoCvNsu &&
                                 x.NumeroDoCartao == transacao.NumeroDoCartao &&
                                 x.NrAutorizacao == transacao.NrAutorizacao
                        );

                    // The 034 e-commerce record is joined on five keys (PV, RV, CV/NSU, card
                    // number and authorization), and only the first match counts. With no match,
                    // Tid and NumeroPedido keep the values the new transaction starts with.
                    if (transacao034 != null)
                    {
                        transacaoDeCartao.Tid = transacao034.Tid;
                        transacaoDeCartao.NumeroPedido = transacao034.NumeroDoPedido;
                    }

                    // Sales are added in the order their 008 records appear under each summary.
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
                }
            }
        }

        /// <summary>
        /// Maps one 008 sale plus its 006 summary to a transaction. Dates, bank account and credit
        /// date come from the summary; amounts and identifiers come from the sale.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaRotativo(Eevc008ComprovanteDeVendaRotativo transacao,
            Eevc006ResumoDeVendaRotativo resumoVenda)
        {

            // PercentualTaxaDeDesconto is the discount as a percentage of the sale (for example
            // 3.50 / 100.00 * 100 = 3.5) and needs a nonzero ValorDaVenda. The CV/NSU number fills
            // TransacaoId, NumeroCv and NumeroDocNsu, and the RV number as text fills ResumoId.
            // The summary date serves as both DataRvRo and DataProcessamento, and NumeroDeParcelas
            // is fixed at 1 to match the single installment built below.
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = TipoDeOperacao.VendaRotativo,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroDoRvRo,
                ResumoId = transacao.NumeroDoRvRo.ToString(),
                TransacaoId = transacao.NumeroDoCvNsu,
                DataRvRo = resumoVenda.DataDoRv,
                AgenciaCredito = resumoVenda.Agencia,
                BancoCredito = resumoVenda.Banco,
                ContaCredito = resumoVenda.ContaCorrente,
                DataDebitoCredito = resumoVenda.DataDeCredito,
                DataTransacaoCv = transacao.DataDoCv,
                NumeroCv = transacao.NumeroDoCvNsu,
                NumeroDocNsu = transacao.NumeroDoCvNsu,
                DataProcessamento = resumoVenda.DataDoRv,
                ValorVenda = transacao.ValorDaVenda,
                ValorTaxaDeDesconto = transacao.ValorDoDesconto,
                PercentualTaxaDeDesconto = (transacao.ValorDoDesconto / transacao.ValorDaVenda) * 100,
                ValorLiquido = transacao.ValorLiquido,
                ValorGorjeta = transacao.ValorGorjeta,
                StatusTransacao = transacao.StatusCvMotivoRejeicao,
                NumeroAutorizacao = transacao.NrAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDoPv,
                TipoDeCaptura = transacao.TipoDeCaptura,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = 1,
                DataVencimento = resumoVenda.DataDeCredito,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoVendaNumero
            };

            // A revolving sale gets exactly one installment, worth its full net value and due on
            // the summary's credit date. decimal.One.ToString("00") gives "01", and
            // decimal.Zero.ToString("00") gives "00" as the credit status.
            var listaParcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    DataVencimento = resumoVenda.DataDeCredito,
                    ValorParcela = transacao.ValorLiquido,
                    NumeroParcela = decimal.One.ToString("00"),
                    StatusCredito = decimal.Zero.ToString("00"),
                    NumeroAutorizacao = transacao.NrAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao
                }
            };

            transacaoDeCartao.Parcelas = listaParcelas;

            return transacaoDeCartao;
        }

        /// <summary>
        /// Builds ParceladoSemJuros sales from 010 summaries and their 012 sales, joined by PV and
        /// RV number as for revolving sales.
        /// </summary>
        private void ObterTransacao012DetalheDaVendaParceladoSemJuros(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaRegistrosResumoVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                x.GetType() == typeof(Eevc010ResumoDeVendaParceladoSemJuros)).Cast<Eevc010ResumoDeVendaParceladoSemJuros>().ToList();

            foreach (var resumoVenda in listaRegistrosResumoVenda)
            {
                var listaRegistros012 = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                    x.GetType() == typeof(Eevc012ComprovanteDeVendaParceladoSemJuros)).Cast<Eevc012ComprovanteDeVendaParceladoSemJuros>();

                var listaRegistros012DoRv = listaRegistros012.Where(x =>
                    x.NumeroDoPv == resumoVenda.NumeroDoPv && x.NumeroDoRvRo == resumoVenda.NumeroDoRv);

                foreach (var transacao in listaRegistros012DoRv)
                {
                    // Installments are built first because ObterDetalheDaVendaDoParceladoSemJuros
                    // takes the finished list as an argument.
                    var listaParcelas = ObterParcelasDoParceladoSemJuros(listaDeRegistrosDoArquivoDeRetorno, transacao, resumoVenda);
                    var transacaoDeCartao = ObterDetalheDaVendaDoParceladoSemJuros(transacao, resumoVenda, listaParcelas);

                    // The 035 record is joined on the same five keys as 034 for revolving sales,
                    // and the first match supplies Tid and order number.
                    var transacao035 = listaDeRegistrosDoArquivoDeRetorno
                        .Where(x => x.GetType() == typeof(Eevc035ComprovanteDeVendaParceladoSemJurosEc))
                        .Cast<Eevc035ComprovanteDeVendaParceladoSemJurosEc>().FirstOrDefault(
                            x => x.NumeroDoPv == transacao.NumeroDoPv &&
                                 x.NumeroDoRvRo == transacao.NumeroDoRvRo &&
                                 x.NumeroDoCvNsu == transacao.NumeroDoCvNsu &&
                                 x.NumeroDoCartao == transacao.NumeroDoCartao &&
                                 x.NrAutorizacao == transacao.NrAutorizacao
                        );

                    if (transacao035 != null)
                    {
                        transacaoDeCartao.Tid = transacao035.Tid;
                        transacaoDeCartao.NumeroPedido = transacao035.NumeroDoPedido;
                    }

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
                }
            }
        }

        /// <summary>
        /// Same mapping as the revolving case, with these differences: DataDebitoCredito is the
        /// summary's first-installment credit date, NumeroDeParcelas comes from the sale, the
        /// per-installment net values are kept, no DataVencimento or tip is set, and the
        /// installment list is attached as passed, possibly empty.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDoParceladoSemJuros(Eevc012ComprovanteDeVendaParceladoSemJuros transacao,
            Eevc010ResumoDeVendaParceladoSemJuros resumoVenda, List<TransacaoDeCartaoParcela> listaDeParcelas)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = TipoDeOperacao.VendaParceladoSemJuros,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroDoRvRo,
                ResumoId = transacao.NumeroDoRvRo.ToString(),
                TransacaoId = transacao.NumeroDoCvNsu,
                DataRvRo = resumoVenda.DataDoRv,
                AgenciaCredito = resumoVenda.Agencia,
                BancoCredito = resumoVenda.Banco,
                ContaCredito = resumoVenda.ContaCorrente,
                DataDebitoCredito = resumoVenda.DataCreditoParcela1,
                DataTransacaoCv = transacao.DataDoCv,
                NumeroCv = transacao.NumeroDoCvNsu,
                NumeroDocNsu = transacao.NumeroDoCvNsu,
                DataProcessamento = resumoVenda.DataDoRv,
                ValorVenda = transacao.ValorDaVenda,
                ValorTaxaDeDesconto = transacao.ValorDoDesconto,
                PercentualTaxaDeDesconto = (transacao.ValorDoDesconto / transacao.ValorDaVenda) * 100,
                ValorLiquido = transacao.ValorLiquido,
                StatusTransacao = transacao.StatusCvMotivoRejeicao,
                NumeroAutorizacao = transacao.NrAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDoPv,
                TipoDeCaptura = transacao.TipoDeCaptura,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,

                NumeroDeParcelas = transacao.NrParcelas,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,

                ValorLiquidoParcela1 = transacao.ValorLiquidoParcela1,
                ValorLiquidoDemaisParcelas = transacao.ValorLiquidoDemaisParcelas,

                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoVendaNumero,

                Parcelas = listaDeParcelas
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// Installment records 014 are matched to a sale only by PV, RV number and summary date,
        /// not by CV/NSU, so every sale in one summary draws from the same pool. The
        /// NumeroDaParcela limit then keeps the numbers up to this sale's NrParcelas. Example: a
        /// summary holding a 3-installment sale and a 5-installment sale, with 014 records numbered
        /// 01 to 05, gives the first sale 01, 02 and 03 and the second sale all five.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelasDoParceladoSemJuros(
            IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno, Eevc012ComprovanteDeVendaParceladoSemJuros transacao,
            Eevc010ResumoDeVendaParceladoSemJuros resumoVenda)
        {
            var listaDeParcelas = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                    x.GetType() == typeof(Eevc014ParcelasDoParceladoSemJuros)).Cast<Eevc014ParcelasDoParceladoSemJuros>()
                    .Where(p => p.NumeroDoPv == transacao.NumeroDoPv &&
                                p.NumeroDoRvRo == transacao.NumeroDoRvRo && p.DataDoRvRo == resumoVenda.DataDoRv);


            var listaParcelas = new List<TransacaoDeCartaoParcela>();

            // parcela counts the installments already emitted. The ValorLiquidoParcela1 amount
            // therefore goes to whichever record comes first in array order, not necessarily the
            // one numbered 01.
            var parcela = 0;

            // NumeroDaParcela is passed through Convert.ToInt32 for the comparison, which throws
            // FormatException if it holds non-numeric text.
            foreach (var reg in listaDeParcelas.Where(x =>
                Convert.ToInt32(x.NumeroDaParcela) <= transacao.NrParcelas))
            {
                //Parcelas
                var transacaoDeCartaoParcelas = new TransacaoDeCartaoParcela
                {
                    ValorParcela = parcela == 0 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas,
                    DataVencimento = reg.DataDoCredito,
                    NumeroParcela = reg.NumeroDaParcela,
                    StatusCredito = decimal.Zero.ToString("00"),
                    NumeroAutorizacao = transacao.NrAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao
                };
                // Every record after the first gets ValorLiquidoDemaisParcelas. Example: records
                // 01, 02, 03 with 40.00 for the first and 30.00 for the rest give 40.00, 30.00,
                // 30.00.
                parcela++;
                listaParcelas.Add(transacaoDeCartaoParcelas);
            }

            // When no 014 record matches, this list is empty, but the transaction is still created
            // with NumeroDeParcelas taken from the sale.
            return listaParcelas;
        }

        /// <summary>
        /// Same join as the ParceladoSemJuros path, using IATA records: 016 summaries, 018 sales,
        /// 020 installments and 036 e-commerce data.
        /// </summary>
        private void ObterTransacao016DetalheDaVendaParceladoIata(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaRegistrosResumoVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                x.GetType() == typeof(Eevc016ResumoDeVendaIata)).Cast<Eevc016ResumoDeVendaIata>().ToList();

            foreach (var resumoVenda in listaRegistrosResumoVenda)
            {
                var listaRegistros018 = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                    x.GetType() == typeof(Eevc018ComprovanteDeVendaParceladoIata)).Cast<Eevc018ComprovanteDeVendaParceladoIata>();

                // The 018 sales are matched on the summary's NumeroDoRvRo field, and an 018 whose
                // PV and RV match no 016 summary never becomes a transaction.
                var listaRegistros018DoRv = listaRegistros018.Where(x =>
                    x.NumeroDoPv == resumoVenda.NumeroDoPv && x.NumeroDoRvRo == resumoVenda.NumeroDoRvRo);

                foreach (var transacao in listaRegistros018DoRv)
                {
                    var listaParcelas = ObterParcelasDoParceladoIata(listaDeRegistrosDoArquivoDeRetorno, transacao, resumoVenda);
                    var transacaoDeCartao = ObterDetalheDaVendaParceladoIata(transacao, resumoVenda, listaParcelas);

                    // The first 036 record matching PV, RV, CV/NSU, card number and authorization
                    // supplies Tid and order number; without one, those fields stay unset.
                    var transacao036 = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                        x.GetType() == typeof(Eevc036ComprovanteDeVendaRotativoIataEc)).Cast<Eevc036ComprovanteDeVendaRotativoIataEc>().FirstOrDefault(x =>
                        x.NumeroDoPv == transacao.NumeroDoPv &&
                        x.NumeroDoRvRo == transacao.NumeroDoRvRo &&
                        x.NumeroDoCvNsu == transacao.NumeroDoCvNsu &&
                        x.NumeroDoCartao == transacao.NumeroDoCartao &&
                        x.NrAutorizacao == transacao.NrAutorizacao
                        );

                    if (transacao036 != null)
                    {
                        transacaoDeCartao.Tid = transacao036.Tid;
                        transacaoDeCartao.NumeroPedido = transacao036.NumeroDoPedido;
                    }
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
                }
            }
        }

        /// <summary>
        /// Maps an 018 sale with its 016 summary like the ParceladoSemJuros case. It adds the four
        /// ticket numbers and the boarding fee, and uses the summary's DataDoRvRo and DataDeCredito
        /// for the summary and credit dates.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaParceladoIata(Eevc018ComprovanteDeVendaParceladoIata transacao,
            Eevc016ResumoDeVendaIata resumoVenda, List<TransacaoDeCartaoParcela> listaDeParcelas)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = TipoDeOperacao.VendaParceladoSemJurosIata,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroDoRvRo,
                ResumoId = transacao.NumeroDoRvRo.ToString(),
                TransacaoId = transacao.NumeroDoCvNsu,
                DataRvRo = resumoVenda.DataDoRvRo,
                AgenciaCredito = resumoVenda.Agencia,
                BancoCredito = resumoVenda.Banco,
                ContaCredito = resumoVenda.ContaCorrente,
                DataDebitoCredito = resumoVenda.DataDeCredito,
                DataTransacaoCv = transacao.DataDoCv,
                NumeroCv = transacao.NumeroDoCvNsu,
                NumeroDocNsu = transacao.NumeroDoCvNsu,
                DataProcessamento = resumoVenda.DataDoRvRo,
                ValorVenda = transacao.ValorDaVenda,
                ValorTaxaDeDesconto = transacao.ValorDoDesconto,
                PercentualTaxaDeDesconto = (transacao.ValorDoDesconto / transacao.ValorDaVenda) * 100,
                ValorLiquido = transacao.ValorLiquido,
                StatusTransacao = transacao.StatusCvMotivoRejeicao,
                NumeroDoBilhete1 = transacao.NumeroDoBilhete1,
                NumeroDoBilhete2 = transacao.NumeroDoBilhete2,
                NumeroDoBilhete3 = transacao.NumeroDoBilhete3,
                NumeroDoBilhete4 = transacao.NumeroDoBilhete4,
                NumeroAutorizacao = transacao.NrAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDoPv,
                TipoDeCaptura = transacao.TipoDeCaptura,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,

                NumeroDeParcelas = transacao.NrParcelas,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,

                ValorTaxaEmbarque = transacao.ValorDaTaxaEmbarque,
                ValorLiquidoParcela1 = transacao.ValorLiquidoParcela1,
                ValorLiquidoDemaisParcelas = transacao.ValorLiquidoDemaisParcelas,

                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoVendaNumero,

                Parcelas = listaDeParcelas
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// Same selection and amount rule as ObterParcelasDoParceladoSemJuros, reading 020 records
        /// matched by PV, RV number and the 016 summary's DataDoRvRo.
        /// </summary>
        private static List<TransacaoDeCartaoParcela> ObterParcelasDoParceladoIata(
            IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno, Eevc018ComprovanteDeVendaParceladoIata transacao,
            Eevc016ResumoDeVendaIata resumoVenda)
        {
            var listaDeParcelas = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                    x.GetType() == typeof(Eevc020ParcelasDoParceladoIata)).Cast<Eevc020ParcelasDoParceladoIata>()
                .Where(p => p.NumeroDoPv == transacao.NumeroDoPv &&
                            p.NumeroDoRvRo == transacao.NumeroDoRvRo && p.DataDoRvRo == resumoVenda.DataDoRvRo);


            var listaParcelas = new List<TransacaoDeCartaoParcela>();

            var parcela = 0;

            // Only records numbered up to the sale's NrParcelas are kept. The first kept record
            // gets ValorLiquidoParcela1, and every later one gets ValorLiquidoDemaisParcelas.
            foreach (var reg in listaDeParcelas.Where(x =>
                Convert.ToInt32(x.NumeroDaParcela) <= transacao.NrParcelas))
            {
                //Parcelas
                var transacaoDeCartaoParcelas = new TransacaoDeCartaoParcela
                {
                    ValorParcela = parcela == 0 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas,
                    DataVencimento = reg.DataDoCredito,
                    NumeroParcela = reg.NumeroDaParcela,
                    StatusCredito = decimal.Zero.ToString("00"),
                    NumeroAutorizacao = transacao.NrAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao
                };
                parcela++;
                listaParcelas.Add(transacaoDeCartaoParcelas);
            }

            return listaParcelas;
        }



        /// <summary>
        /// Builds dollar sales, where each 022 summary gathers the 024 records with its PV and RV
        /// number. No e-commerce record is joined for this kind, so Tid and order number are never
        /// filled here.
        /// </summary>
        private void ObterTransacao024DetalheDaVendaDolar(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaRegistrosResumoVenda = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Eevc022ResumoDeVendaDolar))
                .Cast<Eevc022ResumoDeVendaDolar>().ToList();

            foreach (var resumoVenda in listaRegistrosResumoVenda)
            {
                var listaRegistros024 = listaDeRegistrosDoArquivoDeRetorno.Where(x =>
                        x.GetType() == typeof(Eevc024ComprovanteDeVendaDolar))
                    .Cast<Eevc024ComprovanteDeVendaDolar>();


                // A 024 sale whose PV and RV match no 022 summary produces nothing.
                var listaRegistros024DoRv = listaRegistros024.Where(x =>
                    x.NumeroDoPv == resumoVenda.NumeroDoPv && x.NumeroDoRvRo == resumoVenda.NumeroDoRvRo);

                foreach (var transacao in listaRegistros024DoRv)
                {
                    // Obtem detalhes de cada transação (024)
                    var transacaoDeCartao = ObterDetalheDaVendaDolar(transacao, resumoVenda);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
                }
            }

        }

        /// <summary>
        /// Unlike the other sale kinds, the net value is computed rather than read: ValorDaVenda
        /// minus ValorDoDesconto, e.g. 200.00 - 6.00 = 194.00. NumeroDocNsu is not filled, while
        /// the dollar rate, its date and the card's country code are copied from the sale.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDolar(Eevc024ComprovanteDeVendaDolar transacao,
            Eevc022ResumoDeVendaDolar resumoVenda)
        {

            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = TipoDeOperacao.VendaDolar,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroRvRo = transacao.NumeroDoRvRo,
                ResumoId = transacao.NumeroDoRvRo.ToString(),
                TransacaoId = transacao.NumeroDoCvNsu,
                DataRvRo = resumoVenda.DataDoRvRo,
                AgenciaCredito = resumoVenda.Agencia,
                BancoCredito = resumoVenda.Banco,
                ContaCredito = resumoVenda.ContaCorrente,
                DataDebitoCredito = resumoVenda.DataDeCredito,
                DataTransacaoCv = transacao.DataDoCv,
                NumeroCv = transacao.NumeroDoCvNsu,
                DataProcessamento = resumoVenda.DataDoRvRo,
                ValorVenda = transacao.ValorDaVenda,
                ValorTaxaDeDesconto = transacao.ValorDoDesconto,
                PercentualTaxaDeDesconto = (transacao.ValorDoDesconto / transacao.ValorDaVenda) * 100,
                ValorLiquido = transacao.ValorDaVenda - transacao.ValorDoDesconto,
                StatusTransacao = transacao.StatusCvMotivoRejeicao,
                NumeroAutorizacao = transacao.NrAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Bandeira,
                NumeroFilial = transacao.NumeroDoPv,
                TipoDeCaptura = transacao.TipoDeCaptura,
                CotacaoDoDolar = transacao.CotacaoDoDolar,
                DataCotacaoDoDolar = transacao.DataCotacaoDolar,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                PaisDoCartao = transacao.SiglaPais,
                NumeroDeParcelas = 1,

                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoVendaNumero
            };

            // The single installment repeats the same computed net value and is due on the
            // summary's credit date, so the transaction's ValorLiquido and its only installment
            // value always agree.
            var listaParcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    DataVencimento = resumoVenda.DataDeCredito,
                    ValorParcela = transacao.ValorDaVenda - transacao.ValorDoDesconto,
                    NumeroParcela = decimal.One.ToString("00"),
                    StatusCredito = decimal.Zero.ToString("00"),
                    NumeroAutorizacao = transacao.NrAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao
                }
            };

            transacaoDeCartao.Parcelas = listaParcelas;

            return transacaoDeCartao;
        }

        /// <summary>
        /// Each 011 adjustment becomes one transaction on its own, with no summary lookup and no
        /// e-commerce join.
        /// </summary>
        private void ObterTransacao011AjusteACredito(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaRegistrosAjustesACredito = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Eevc011AjusteACredito))
                .Cast<Eevc011AjusteACredito>().ToList();

            foreach (var transacao in listaRegistrosAjustesACredito)
            {
                // The adjustment has no installments (count 0 and an empty list) and uses
                // IdentificadoNaBaixaPor Nil instead of ResumoVendaNumero. NrResumoCredito fills
                // the summary fields, and the credited PV fills both NumeroFilial and
                // NumeroDoPvAjustado. ValorDoCredito, not ValorDoAjuste, becomes ValorLiquido.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Venda,
                    TipoDeOperacao = TipoDeOperacao.AjusteCredito,
                    NumeroDoPvAjustado = transacao.NumeroDoPvCred,
                    NumeroFilial = transacao.NumeroDoPvCred,
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    Produto = transacao.Bandeira,
                    NumeroRvRo = transacao.NrResumoCredito,
                    ResumoId = transacao.NrResumoCredito.ToString(),
                    AgenciaCredito = transacao.Agencia,
                    BancoCredito = transacao.Banco,
                    ContaCredito = transacao.ContaCorrente,
                    DataDebitoCredito = transacao.DataDoCredito,
                    DataProcessamento = transacao.DataDoAjuste,
                    NaturezaDoMovimento = transacao.NaturezaCredito,
                    ValorAjuste = transacao.ValorDoAjuste,
                    ValorLiquido = transacao.ValorDoCredito,
                    MotivoAjuste = transacao.MovitoDoAjuste,
                    NumeroDeParcelas = 0,
                    Parcelas = new List<TransacaoDeCartaoParcela>(),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nil
                };

                // Adjustments land right after all revolving sales, because
                // ObtemTransacoesDaConciliacao calls this step second.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }
    }
}
