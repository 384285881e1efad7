/*
 * Reads a LinxPay reconciliation return file in layout 004.02 and turns its records into card
 * reconciliation transactions. The FileHelpers MultiRecordEngine built here asks
 * CustomRecordSelector for a record type for each line, choosing it by the two-character prefix.
 * The parsed records then come back to ConvertaListaDeRegistrosEmTransacaoCartao. That method
 * fills the shared ConciliacaoDeCartao: first header data from the layout and the A0 record, then
 * one TransacaoDeCartao per sale (CV), adjustment (AJ) and cancellation (CC) record, in that group
 * order. Batch headers and both trailers are recognised so the file parses, but their contents are
 * not read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class RetornoLinxPayV402 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The layout set here is read by the selector's error message and by
        /// ObtemHeaderDaConciliacao, so it must be in place before any file is parsed.
        /// </summary>
        public RetornoLinxPayV402()
        {
            LayoutDeConciliacaoDeCartao = new LayoutLinxPayV402();
        }

        /// <summary>
        /// The seven types listed are exactly the ones CustomRecordSelector can return.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(LinxPayA0HeaderArquivoV402),
                typeof(LinxPayL0HeadeLoteV402),
                typeof(LinxPayCvComprovanteVendaV402),
                typeof(LinxPayAjAjustesV402),
                typeof(LinxPayCcCancelamentoV402),
                typeof(LinxPayL9TrailerDoLoteV402),
                typeof(LinxPayA9TrailerDoArquivoV402));

        /// <summary>
        /// The three groups are tried in turn: headers, then detail records, then trailers. The
        /// prefixes are all distinct, so this order does not change the chosen type. Any line that
        /// matches none of them throws with the layout code and description. That includes an A0
        /// header with a version other than 004.02.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            if (ValidaTrailer(recordString, out var typef)) return typef;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Each Valida helper follows the TryParse pattern. It returns true with the matched type,
        /// or false with null so the caller moves on to the next group.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
                type = typeof(LinxPayA0HeaderArquivoV402);
            else if (SeForLoHeaderDoLote(recordString))
                type = typeof(LinxPayL0HeadeLoteV402);
            else
            {
                type = null;
                return false;
            }
            return true;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvTransacao(recordString))
                type1 = typeof(LinxPayCvComprovanteVendaV402);
            else if (SeForAjAjuste(recordString))
                type1 = typeof(LinxPayAjAjustesV402);
            else if (SeForCcCancelamento(recordString))
                type1 = typeof(LinxPayCcCancelamentoV402);
            else
            {
                type1 = null;
                return false;
            }

            return true;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
                typef = typeof(LinxPayL9TrailerDoLoteV402);
            else if (SeForA9TrailerDoArquivo(recordString))
                typef = typeof(LinxPayA9TrailerDoArquivoV402);
            else
            {
                typef = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Besides the prefix, the six characters after it must trim to "004.02". For example,
        /// "A0004.02..." matches, while "A0004.01..." does not and ends in the selector's
        /// exception. A line starting with A0 that is shorter than eight characters makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString) => recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("004.02");

        private static bool SeForLoHeaderDoLote(string recordString) => recordString.StartsWith("L0");

        private static bool SeForCvTransacao(string recordString) => recordString.StartsWith("CV");

        private static bool SeForAjAjuste(string recordString) => recordString.StartsWith("AJ");

        private static bool SeForCcCancelamento(string recordString) => recordString.StartsWith("CC");

        private static bool SeForL9TrailerDoLote(string recordString) => recordString.StartsWith("L9");

        private static bool SeForA9TrailerDoArquivo(string recordString) => recordString.StartsWith("A9");

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The same ConciliacaoDeCartao instance is filled and returned on every call. Without
            // clearing it, transactions from an earlier file read by this reader would stay in the
            // list.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // The header must be read first, because each transaction builder copies
            // ConciliacaoDeCartao.Operadora, which is set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Records are matched by exact runtime type. The output therefore lists all sales
            // first, then adjustments, then cancellations, whatever their order in the file.
            var listaCv = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(LinxPayCvComprovanteVendaV402)).Cast<LinxPayCvComprovanteVendaV402>().ToList();
            var listaAj = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(LinxPayAjAjustesV402)).Cast<LinxPayAjAjustesV402>().ToList();
            var listaCc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(LinxPayCcCancelamentoV402)).Cast<LinxPayCcCancelamentoV402>().ToList();

            ObterTransacoesDeVendasEPagamentos(listaCv);
            ObterTransacoesDeAjustes(listaAj);
            ObterTransacoesDeCancelamento(listaCc);
        }

        private void ObterTransacoesDeCancelamento(List<LinxPayCcCancelamentoV402> registroDeCancelamento)
        {
            foreach (var comprovante in registroDeCancelamento)
            {
                var transacao = ObterTransacaoCancelamento(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Cancellations carry no amounts: only identifiers and dates are set, with every date
        /// taken from DataDoCancelamento and an instalment count of 0. They are matched in
        /// settlement by DocNsu, while values not assigned keep the TransacaoDeCartao defaults.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(LinxPayCcCancelamentoV402 comprovante)
        {
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.CONCILIAR,
                TipoDeOperacao = TipoDeOperacao.CONCILIAN_CV_CANCELADA,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDoPv,
                Bandeira = string.Empty,
                NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
                DataRvRo = comprovante.DataDoCancelamento,
                NumeroDocNsu = comprovante.NumeroNsu,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataDoCancelamento,
                DataDebitoCredito = comprovante.DataDoCancelamento,
                DataProcessamento = comprovante.DataDoCancelamento,
                DataTransacaoCv = comprovante.DataDaTransacao,
                NumeroDeParcelas = decimal.Zero.To<int>(), 
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                Produto = string.Empty,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroDoPv,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.DocNsu,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                TipoDeCaptura = comprovante.MeioDeCaptura
            };

            return transacao;
        }

        private void ObterTransacoesDeAjustes(List<LinxPayAjAjustesV402> comprovantesAjustados)
        {
            foreach (var comprovante in comprovantesAjustados)
            {
                var transacao = ObterTransacaoAjustes(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(LinxPayAjAjustesV402 comprovante)
        {
            // The rate is the discount as a percentage of the gross value, rounded to two places
            // and made positive. For example, ValorDoDesconto -3 and ValorBruto 150 give -2, which
            // becomes 2.00. A gross value of zero or less leaves the rate at 0 and skips the
            // division.
            var taxaDeDesconto = 0m;
            if (comprovante.ValorBruto > 0)
                taxaDeDesconto = Math.Abs(decimal.Round((comprovante.ValorDoDesconto / comprovante.ValorBruto) * 100, 2));

            // Only "1" yields CREDITO; every other value, empty included, yields DEBITO.
            var tipoDeOperacao = comprovante.TipoDeAjuste == "1" ? TipoDeOperacao.CREDITO : TipoDeOperacao.DEBITO;
            // When a parsed date equals DateTime.MinValue, the initializer below falls back to
            // DataLancamento for that field.
            var dataOriginalDaTransacao = comprovante.DataDaTransacao.ConverteStringParaData("yyyyMMdd");
            var dataDoAjuste = comprovante.DataDoAjuste.ConverteStringParaData("yyyyMMdd");

            // The gross value stands in only when both net values are zero or less. For example,
            // ValorLiquido 0, ValorLiquidoAntecipacao 0 and ValorBruto 50 give 50, while
            // ValorLiquido 0 with ValorLiquidoAntecipacao 10 keeps 0. The result feeds both
            // ValorLiquido and ValorAjuste.
            var valorLiquidoCalculado = comprovante.ValorLiquido;
            if (comprovante.ValorLiquido <= 0 && comprovante.ValorLiquidoAntecipacao <= 0)
            {
                valorLiquidoCalculado = comprovante.ValorBruto;
            }

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDoPv,
                Bandeira = comprovante.Bandeira,
                NumeroRvRo = comprovante.SequenciaRegistro.To<int>(), 
                DataRvRo = dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste,
                NumeroDocNsu = comprovante.NumeroNsu,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataVencimento = comprovante.DataLancamento,
                DataDebitoCredito = comprovante.DataLancamento,
                DataProcessamento = dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste,
                DataTransacaoCv = dataOriginalDaTransacao == DateTime.MinValue ? comprovante.DataLancamento : dataOriginalDaTransacao,
                ValorVenda = comprovante.ValorBruto,
                ValorTaxaDeDesconto = comprovante.ValorDoDesconto,
                PercentualTaxaDeDesconto = taxaDeDesconto,
                NumeroDeParcelas = decimal.Zero.To<int>(), 
                ValorLiquido = valorLiquidoCalculado,
                StatusTransacao = comprovante.TipoDeLancamento,
                MotivoAjuste = string.Empty,
                TipoDeAjuste = comprovante.TipoDeAjuste,
                ValorAjuste = valorLiquidoCalculado,
                Produto = comprovante.Produto,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroDoPv,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.DocNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = comprovante.ValorTaxaAntecipacao,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela
            };

            return transacao;
        }

        private void ObterTransacoesDeVendasEPagamentos(List<LinxPayCvComprovanteVendaV402> comprovantes)
        {
            foreach (var comprovante in comprovantes)
            {
                var transacao = ObterTransacao(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(LinxPayCvComprovanteVendaV402 comprovante)
        {
            // A zero instalment number is read as instalment 1, so "00" becomes 1 and "03" stays
            // 3.
            var parcela = comprovante.NumeroDaParcela.To<int>() == decimal.Zero ? decimal.One.To<int>() : comprovante.NumeroDaParcela.To<int>();
            // For zero or one instalments, the sale totals are used; for more, the per-instalment
            // values are used. For example, NumeroParcelas 3 selects ValorLiquidoParcela and
            // ValorBrutoParcela.
            var valorLiquidoTransacao = Convert.ToInt32(comprovante.NumeroParcelas) <= decimal.One ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela;
            var valorBrutoTransacao = Convert.ToInt32(comprovante.NumeroParcelas) <= decimal.One ? comprovante.ValorBruto : comprovante.ValorBrutoParcela;

            // parcelas is never zero, which keeps the divisions by it in priorities 2 and 3 from
            // failing. For example, NumeroParcelas 0 gives 1.
            var parcelas = Convert.ToInt32(comprovante.NumeroParcelas) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);

            // The blocks below run in turn, and a later one acts only while the rate is still zero
            // or less. Priority 1 keeps the per-instalment discount as it is. Priorities 2 and 3
            // compute the rate on the whole sale and split the amount over parcelas. For example,
            // ValorTaxaAdministracao 6, ValorBruto 200 and 3 instalments give a rate of 3.00 and a
            // discount of 2.
            var taxaDeDesconto = 0m;
            var valorDesconto = 0m;

            // Prioridade 1: Tenta obter a taxa de desconto da parcela
            if (taxaDeDesconto <= decimal.Zero)
            {
                if (comprovante.ValorBrutoParcela > 0)
                {
                    taxaDeDesconto = Math.Abs(decimal.Round((comprovante.ValorDoDescontoParcela / comprovante.ValorBrutoParcela) * 100, 2));
                    valorDesconto = comprovante.ValorDoDescontoParcela;
                }
            }

            // Prioridade 2: Tenta obter a taxa de desconto da taxa de administração
            if (taxaDeDesconto <= decimal.Zero)
            {
                if (comprovante.ValorBruto > 0)
                {
                    taxaDeDesconto = Math.Abs(decimal.Round((comprovante.ValorTaxaAdministracao / comprovante.ValorBruto) * 100, 2));
                    valorDesconto = comprovante.ValorTaxaAdministracao / parcelas;
                }
            }

            // Prioridade 3: Tenta obter a taxa de desconto da transacao
            if (taxaDeDesconto <= decimal.Zero)
            {
                if (comprovante.ValorBruto > 0)
                {
                    taxaDeDesconto = Math.Abs(decimal.Round((comprovante.ValorDoDesconto / comprovante.ValorBruto) * 100, 2));
                    valorDesconto = comprovante.ValorDoDesconto / parcelas;
                }
            }

            // After trimming, the terminal number is cut to at most 30 characters: a 12-character
            // value keeps all 12, and a 40-character one keeps its first 30. For null, the
            // comparison is false and the index becomes 30. The null-or-empty check in
            // NumeroDoTerminalCv then returns the value before Substring runs.
            int? indexSubstringTerminal = comprovante.NumeroTerminal?.Trim().Length < 30
                ? comprovante.NumeroTerminal?.Trim()?.Length
                : 30;

            // Instalment 1 puts the net value in ValorLiquidoParcela1 and any later instalment
            // puts it in ValorLiquidoDemaisParcelas, leaving the other field zero. Sales are
            // matched in settlement as Digitada, unlike adjustments and cancellations, which use
            // DocNsu.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDoPv,
                Bandeira = comprovante.Bandeira,
                NumeroRvRo = comprovante.SequenciaRegistro.To<int>(), 
                DataRvRo = comprovante.DataDoLancamento,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataDebitoCredito = comprovante.DataDoLancamento,
                DataTransacaoCv = comprovante.DataDaTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = comprovante.DataDoLancamento,
                ValorVenda = valorBrutoTransacao,
                ValorTaxaDeDesconto = valorDesconto,
                ValorLiquido = valorLiquidoTransacao,
                PercentualTaxaDeDesconto = taxaDeDesconto,
                DataVencimento = comprovante.DataDoLancamento,
                StatusTransacao = comprovante.TipoDeLancamento,
                NumeroAutorizacao = string.Empty,
                NumeroDoCartao = string.Empty,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioDeCaptura,
                TipoDeTransacao = comprovante.TipoDeLancamento,
                NumeroDaParacelaRv = parcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraDaTransacao,
                NumeroDoTerminalCv = string.IsNullOrEmpty(comprovante.NumeroTerminal?.Trim()) ? comprovante.NumeroTerminal?.Trim() : comprovante.NumeroTerminal?.Trim()?.Substring(0, indexSubstringTerminal.Value),
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = parcelas,
                ResumoId = comprovante.SequenciaRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = parcela == decimal.One ? valorLiquidoTransacao : decimal.Zero,
                ValorLiquidoDemaisParcelas = parcela > decimal.One ? valorLiquidoTransacao : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Digitada
            };

            // This call must follow the initializer, because it reads NumeroDaParacelaRv and the
            // two net-value fields set above.
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        /// <summary>
        /// Each sales transaction gets exactly one instalment entry. Instalment 1 takes
        /// ValorLiquidoParcela1 and every other number takes ValorLiquidoDemaisParcelas.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            // NumeroDaParacelaRv was written as parcela.ToString("00"), so this reads back the
            // instalment chosen in ObterTransacao. For example, "03" gives 3, and the net field
            // filled for that instalment is picked.
            var numeroDaParacela = transacao.NumeroDaParacelaRv.To<int>();
            var valorLiquido = numeroDaParacela switch
            {
                1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas
            };

            transacao.Parcelas = new List<TransacaoDeCartaoParcela>
            {
                new()
                {
                    // A number read as zero is still written as "01".
                    NumeroParcela = numeroDaParacela == decimal.Zero ? decimal.One.ToString("00") : numeroDaParacela.ToString("00"), 
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquido
                }
            };
        }

        /// <summary>
        /// Reconcilable records (launch type "0") map by product type. Credit "C" becomes DCC
        /// when the instalment count is greater than one. Unknown products and all other launch types
        /// fall through to the switch below, where launch type "2" is a cancelled sale.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(LinxPayCvComprovanteVendaV402 comprovante)
        {
            // The reconciliation type is derived again from the launch type. Launch "0" with
            // product "P" is not in the first switch and becomes VENDA_DEBITO, and launch "1" with
            // product "C" becomes CV_CRED.
            var tipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento);

            if (tipoDeConciliacao == TipoDeConciliacao.CONCILIAR)
            {
                switch (comprovante.TipoDeProduto)
                {
                    case "D":
                        return TipoDeOperacao.VENDA_CREDIACAO;
                    case "C":
                        // A sale with zero or one instalment is a plain credit sale and maps to
                        // CONCILIAN_CV.
                        return comprovante.NumeroParcelas > 1m 
                            ? TipoDeOperacao.DCC 
                            : TipoDeOperacao.CONCILIAN_CV;
                    case "V":
                        return TipoDeOperacao.VENDA_CREDIACAO;
                    case "Q":
                        return TipoDeOperacao.VENDA_CREDIACAO;
                    case "B":
                        return TipoDeOperacao.VENDA_CREDIACAO;
                }
            }

            return comprovante.TipoDeLancamento.Equals("2") 
                ? TipoDeOperacao.VENDA_CANCELADA 
                : comprovante.TipoDeProduto switch
                {
                    "D" => TipoDeOperacao.VENDA_DEBITO,
                    "C" => TipoDeOperacao.CV_CRED,
                    "V" => TipoDeOperacao.VENDA_DEBITO,
                    "Q" => TipoDeOperacao.VENDA_DEBITO,
                    "B" => TipoDeOperacao.VENDA_DEBITO,
                    "P" => TipoDeOperacao.VENDA_DEBITO,
                    _ => TipoDeOperacao.CV_CRED,
                };
        }

        /// <summary>
        /// Only the exact string "0" counts as reconcilable. Any other code, including null, empty
        /// or "0" with padding, gives NAO_CONCILIAR.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeLancamento)
        {
            string[] status = { "0" };
            return status.Contains(tipoDeLancamento) ? TipoDeConciliacao.CONCILIAR : TipoDeConciliacao.NAO_CONCILIAR;
        }

        /// <summary>
        /// Layout code, operator, file name and reconciliation type come from the layout and the
        /// base reader, not from the file. The file date comes from the first A0 record and is left
        /// unchanged when none exists.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var header = (LinxPayA0HeaderArquivoV402)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(LinxPayA0HeaderArquivoV402));
            if (header != null) ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ConciliarcaoOnline;
        }
    }
}
