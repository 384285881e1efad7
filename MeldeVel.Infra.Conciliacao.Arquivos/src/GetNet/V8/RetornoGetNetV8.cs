/*
 * Turns a GetNet layout 8 card reconciliation return file into one card reconciliation result. The
 * FileHelpers multi-record engine asks CustomRecordSelector to classify each line by its first
 * character and fixed-position markers, then passes the parsed records to
 * ConvertaListaDeRegistrosEmTransacaoCartao. That method clears the inherited ConciliacaoDeCartao,
 * fills its header fields and appends transactions in three passes: sales from summary plus
 * receipt records, anticipations from summaries alone, and adjustments from summary plus
 * adjustment records. The constructor must run before any line is classified, because it loads the
 * static status list that the summary and adjustment predicates consult.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    /// <summary>
    /// Works on the inherited LayoutDeConciliacaoDeCartao and ConciliacaoDeCartao, so one instance
    /// reuses the same result object on every conversion.
    /// </summary>
    public class RetornoGetNetV8 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Must appear somewhere within the 25 characters starting at index 91 of a header line.
        /// </summary>
        private static string VersaoDoLayoutNoHeaderArquivo = "SANT. V.8.0 400 BYTES";        
        /// <summary>
        /// Static, so all instances share it and each constructor replaces it; the predicates match
        /// summary codes at index 168 and adjustment codes at index 133 against the list loaded
        /// most recently.
        /// </summary>
        private static List<StatusDoCreditoCartao> _statusPagamentoGetNet;

        /// <summary>
        /// Must equal exactly the eight characters at index 23 of a header line.
        /// </summary>
        private const string ArquivoEVersaoNoHeader = "CEADM100";
        /// <summary>
        /// Flag code that ObterTipoDeOperacao tests to tell the credit cases from the debit-product
        /// case.
        /// </summary>
        private const string BandeiraVisaCredito = "CVC";
        /// <summary>
        /// Summary, receipt, adjustment, anticipation and trailer lines all require two blanks at a
        /// fixed position, and this is the value compared.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";
        /// <summary>
        /// Sign values in adjustment records; ObterTipoDeOperacaoAjuste uses them to choose between
        /// paired operation types.
        /// </summary>
        private const string SinalMenosDebito = "-";
        private const string SinalMaisCredito = "+";

        /// <summary>
        /// Summary product codes treated as debit, checked only when the receipt's flag is not CVC.
        /// </summary>
        private readonly List<string> _listaProdutoDebito = new List<string> { "SR", "SE", "PV", "PM", "ED" };

        public RetornoGetNetV8()
        {
            // The layout must be assigned first because the next line reads the status list from
            // it.
            LayoutDeConciliacaoDeCartao = new LayoutGetNetV8();
            _statusPagamentoGetNet = LayoutDeConciliacaoDeCartao.ObterStatusDeCredito();
        }
        /// <summary>
        /// The selector must return one of the six record classes listed here, and the engine uses
        /// that class to parse the line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
           new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(GetNet0HeaderArquivoV8),
                typeof(GetNet1ResumoDeOperacaoV8),
                typeof(GetNet2ComprovanteVendaV8),
                typeof(GetNet3AjustesV8),
                typeof(GetNet4DetalheAntecipacaoV8),
                typeof(GetNet9TrailerV8)
           );
        /// <summary>
        /// Each predicate starts by testing the line's first character, so no more than one branch
        /// can match a given line. A line that matches none stops the whole read with an exception
        /// naming the layout code and description.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type result))
                return result;
            else if (ValidaDetalhes(recordString, out Type fim))
                return fim;
            else if (ValidaTrailer(recordString, out Type type2))
                return type2;
            else
                throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]");
        }
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(GetNet0HeaderArquivoV8);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ResumoVenda(recordString))
            {
                type1 = typeof(GetNet1ResumoDeOperacaoV8);
                return true;
            }
            else if (SeFor2ComprovanteDeVenda(recordString))
            {
                type1 = typeof(GetNet2ComprovanteVendaV8);
                return true;
            }
            else if (SeFor3Ajustes(recordString))
            {
                type1 = typeof(GetNet3AjustesV8);
                return true;
            }
            else if (SeFor4DetalheAntecipacao(recordString))
            {
                type1 = typeof(GetNet4DetalheAntecipacaoV8);
                return true;
            }
            else
            {
                type1 = null;
                return false;
            }
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(GetNet9TrailerV8);
                return true;
            }
            typef = null;
            return false;
        }

        #region Validações Layout V8

        /// <summary>
        /// The &amp;&amp; operator short-circuits, so the substrings are taken only for lines
        /// starting with "0"; such a line must then be at least 116 characters long, or Substring
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0") && recordString.Substring(23, 8).Equals(ArquivoEVersaoNoHeader) 
                                        && recordString.Substring(91, 25).Contains(VersaoDoLayoutNoHeaderArquivo);

        /// <summary>
        /// The two characters at index 168 must be a code from the layout's status list, and index
        /// 286 must hold two blanks, so a summary line needs at least 288 characters.
        /// </summary>
        private static bool SeFor1ResumoVenda(string recordString) =>
            recordString.StartsWith("1") && _statusPagamentoGetNet.Exists(x => x.Codigo == recordString.Substring(168, 2))
                                         && recordString.Substring(286, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Accepts only C, X or E at index 143 and two blanks at index 175.
        /// </summary>
        private static bool SeFor2ComprovanteDeVenda(string recordString) =>
            recordString.StartsWith("2") && new[] { "C", "X", "E" }.Contains(recordString.Substring(143, 1))
                                         && recordString.Substring(175, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Same test as the summary record, with the status code at index 133 and the blanks at
        /// index 154.
        /// </summary>
        private static bool SeFor3Ajustes(string recordString) =>
           recordString.StartsWith("3") && _statusPagamentoGetNet.Exists(x => x.Codigo == recordString.Substring(133, 2))
                                        && recordString.Substring(154, 2).Equals(DoisEspacosEmBranco);

        private static bool SeFor4DetalheAntecipacao(string recordString) =>
            recordString.StartsWith("4") && recordString.Substring(132, 2).Equals("AC")
                                         && recordString.Substring(134, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// The trailer is recognised only by its first character and two blanks at index 10.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9") && recordString.Substring(10, 2).Equals(DoisEspacosEmBranco);
        #endregion Validações Layout V8

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list lives on the instance and is only added to, so clearing it keeps
            // transactions from an earlier conversion out of this result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // Must run before the transaction passes, because every transaction copies
            // ConciliacaoDeCartao.Operadora, which is set here.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType() equality selects records of exactly this class, not of derived classes.
            var listaDeResumos = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet1ResumoDeOperacaoV8)).Cast<GetNet1ResumoDeOperacaoV8>().ToList();

            var listaDeComprovantes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet2ComprovanteVendaV8)).Cast<GetNet2ComprovanteVendaV8>().ToList();

            var listaDeAjustes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet3AjustesV8)).Cast<GetNet3AjustesV8>().ToList();

            // The order of these three passes is the order in which the transactions appear in the
            // result list.
            ObterTransacoesDeVendasEPagamentos(listaDeResumos, listaDeComprovantes);

            ObterTransacoesDeAntecipacao(listaDeResumos);

            ObterTransacoesDeAjustes(listaDeResumos, listaDeAjustes);
        }

        /// <summary>
        /// Takes summaries whose status contains "AC" anywhere; the sales pass uses the same test
        /// negated, so each summary feeds exactly one of the two passes.
        /// </summary>
        private void ObterTransacoesDeAntecipacao(List<GetNet1ResumoDeOperacaoV8> resumos)
        {
            // Sorts on the concatenated filial and RV strings with the default string comparer.
            foreach (var resumo in resumos.Where(x => x.StatusPagamento.Contains("AC"))
                                          .OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                var transacao = ObterTransacaoAntecipacao(resumo);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Builds one transaction per anticipation summary, reusing the RV number as CV, NSU,
        /// authorization and summary id, with NumeroOrdemAntecipacao as the transaction id.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAntecipacao(GetNet1ResumoDeOperacaoV8 resumo)
        {
            // Example: fee 3.50 on gross 100.00 gives |3.50 / 100.00 * 100| = 3.5. A zero
            // ValorBruto makes the decimal division throw DivideByZeroException.
            var taxaTotalAntecipacao = Math.Abs(decimal.Round(resumo.ValorTaxaDesconto / resumo.ValorBruto * 100, 5));
            var numeroDaParcela = resumo.NumeroParcelaRv.To<int>();
            // The RV installment number doubles as the installment count, with zero raised to one:
            // "03" gives 3 and "00" gives 1.
            var qtdeDeParcelas = Convert.ToInt32(resumo.NumeroParcelaRv) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(resumo.NumeroParcelaRv);
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = TipoDeOperacao.AntecipacaoSantander,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = resumo.NumeroDaFilial.Trim(),
                Bandeira = string.Empty,
                NumeroRvRo = resumo.NumeroDoRv.To<int>(),
                DataRvRo = resumo.DataRv,
                BancoCredito = resumo.Banco,
                AgenciaCredito = resumo.Agencia,
                ContaCredito = resumo.ContaCorrente,
                DataDebitoCredito = resumo.DataDoPagamento,
                DataTransacaoCv = resumo.DataRv,
                NumeroCv = resumo.NumeroDoRv,
                NumeroDocNsu = resumo.NumeroDoRv,
                DataProcessamento = resumo.DataRv,
                ValorVenda = resumo.ValorBruto,
                ValorTaxaDeDesconto = resumo.ValorTaxaDesconto,
                ValorLiquido = resumo.ValorLiquido,
                PercentualTaxaDeDesconto = taxaTotalAntecipacao,
                DataVencimento = resumo.DataDoPagamento,
                StatusTransacao = resumo.StatusPagamento,
                NumeroAutorizacao = resumo.NumeroDoRv,
                NumeroDoCartao = string.Empty,
                Produto = resumo.Produto,
                TipoDeCaptura = resumo.FormaDeCaptura,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = resumo.NumeroParcelaRv.To<int>().ToString("00"),
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = qtdeDeParcelas,
                ResumoId = resumo.NumeroDoRv,
                TransacaoId = resumo.NumeroOrdemAntecipacao,
                ValorLiquidoParcela1 = numeroDaParcela == decimal.One ? resumo.ValorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroDaParcela != decimal.One ? resumo.ValorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroRvGetnetComCodigoOperadora
            };
            // Example with parcel "00": the net value goes to ValorLiquidoDemaisParcelas, and
            // FormatarParcelasDaTransacao then reads that value and numbers the single installment
            // "01".
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        private void ObterTransacoesDeAjustes(List<GetNet1ResumoDeOperacaoV8> resumosDeOperacao, List<GetNet3AjustesV8> comprovantesAjustados)
        {
            // Each adjustment becomes one transaction, sorted by the concatenated filial and RV
            // strings.
            foreach (var comprovante in comprovantesAjustados.OrderBy(x => x.NumeroDaFilial + x.NumeroRv))
            {
                // Compares filial and RV without trimming, unlike the sales pass, and takes the
                // first matching summary in file order when several match.
                var resumo = resumosDeOperacao.FirstOrDefault(x => x.NumeroDaFilial == comprovante.NumeroDaFilial && x.NumeroDoRv == comprovante.NumeroRv);
                // An adjustment with no matching summary produces no transaction.
                if (resumo == null)
                    continue;

                var transacao = ObterTransacaoAjustes(resumo, comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(GetNet1ResumoDeOperacaoV8 resumo, GetNet3AjustesV8 comprovante)
        {
            // Fee and charge percentages come from the summary and are then applied to the
            // adjustment amount. Example: fee 4 and charges 6 on gross 200 give 2% and 3%; an
            // adjustment of 50 then yields a fee of 1.00, a net of 49.00 and an anticipation fee
            // of 1.50.
            var taxaTotalParaAjustes = Math.Abs(decimal.Round(resumo.ValorTaxaDesconto / resumo.ValorBruto * 100, 5));
            var taxaTotalAntecipacaoParaAjustes = Math.Abs(decimal.Round(resumo.ValorEncargos / resumo.ValorBruto * 100, 5));
            // Not made absolute, so the fee and the net keep the sign of ValorAjuste, while
            // ValorVenda and ValorAjuste below are made absolute.
            var taxasDescontoDoComprovante = decimal.Round(comprovante.ValorAjuste * taxaTotalParaAjustes / 100, 5);
            var valorLiquidoDoComprovante = decimal.Round(comprovante.ValorAjuste - taxasDescontoDoComprovante, 5);
            var valorAntecipacaoDoComprovante = decimal.Round(comprovante.ValorAjuste * taxaTotalAntecipacaoParaAjustes / 100, 5);
            var tipoDeAOperacao = ObterTipoDeOperacaoAjuste(comprovante);
            // Anticipation fee adjustments are matched by PV. Other adjustments are matched by NSU
            // when it parses to a positive number, and by PV otherwise.
            var tipoDeBaixaPor = tipoDeAOperacao == TipoDeOperacao.TarifaAntecipacaoSantander ? TipoAgrupadorNaBaixaEnum.NumeroDoPv :
                                    (comprovante.NumeroNsu.To<int>() > decimal.Zero ? TipoAgrupadorNaBaixaEnum.NsuSemCodigoOperadora : TipoAgrupadorNaBaixaEnum.NumeroDoPv);

            // Adjustments carry zero installments, and no installment list is built for them,
            // unlike sales and anticipation transactions.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = tipoDeAOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDaFilial.Trim(),
                Bandeira = string.Empty,
                NumeroRvRo = comprovante.NumeroRv.To<int>(),
                DataRvRo = comprovante.DataRv,
                BancoCredito = resumo.Banco,
                AgenciaCredito = resumo.Agencia,
                ContaCredito = resumo.ContaCorrente,
                DataVencimento = resumo.DataDoPagamento,
                DataDebitoCredito = resumo.DataDoPagamento,
                DataProcessamento = resumo.DataRv,
                DataTransacaoCv = comprovante.DataTrnasacaoOriginal.ConverteStringParaData("ddMMyyyy"),
                ValorVenda = Math.Abs(comprovante.ValorAjuste),
                ValorTaxaDeDesconto = taxasDescontoDoComprovante,
                PercentualTaxaDeDesconto = taxaTotalParaAjustes,
                NumeroDeParcelas = decimal.Zero.To<int>(),
                ValorLiquido = valorLiquidoDoComprovante,
                StatusTransacao = resumo.StatusPagamento,
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.MotivoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorAjuste),
                Produto = resumo.Produto,
                TipoDeTransacao = resumo.StatusPagamento,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = resumo.NumeroDoPv,
                IdentificadoNaBaixaPor = tipoDeBaixaPor,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = valorAntecipacaoDoComprovante
            };

            return transacao;
        }

        private TipoDeOperacao ObterTipoDeOperacaoAjuste(GetNet3AjustesV8 comprovanteDeAjuste)
        {
            var motivoAjuste = comprovanteDeAjuste.MotivoAjuste;
            // Reason "01" with any sign other than "-" or "+" falls into the switch, which has no
            // "01" case, and ends in the final default.
            if (motivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMenosDebito)
                return TipoDeOperacao.CreditoPorAjusteDeComercio;
            else if (motivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMaisCredito)
                return TipoDeOperacao.DebitoPorAjusteDeComercio;
            switch (motivoAjuste)
            {
                case "02":
                case "08":
                    // The sign is trimmed here before comparison; in case "04" it is compared as
                    // is.
                    return comprovanteDeAjuste.SinalAjuste.Trim().Equals(SinalMenosDebito)
                                                                            ? TipoDeOperacao.TarifaAntecipacaoSantander
                                                                            : TipoDeOperacao.PagamentoPorDispensaAutomacao;
                case "03":
                case "12":
                    return TipoDeOperacao.CancelamentoDeRv;
                case "04":
                    return comprovanteDeAjuste.SinalAjuste.Equals(SinalMenosDebito)
                                                                            ? TipoDeOperacao.AjusteDebitoPorDispensaAutomacao
                                                                            : TipoDeOperacao.AjusteCreditoPorDispensaAutomacao;
                case "05":
                case "07":
                case "09":
                case "10":
                case "11":
                case "13":
                    return TipoDeOperacao.CreditoPorAjusteDeComercio;
            }
            // Any reason not listed above, such as "06", maps to CreditoPorAjusteDeComercio.
            return TipoDeOperacao.CreditoPorAjusteDeComercio;
        }

        /// <summary>
        /// For each non-anticipation summary, scans every receipt, so the cost grows with summaries
        /// times receipts. A receipt with no matching summary yields nothing, and one matching two
        /// summaries yields two transactions.
        /// </summary>
        private void ObterTransacoesDeVendasEPagamentos(List<GetNet1ResumoDeOperacaoV8> resumosDeOperacao, List<GetNet2ComprovanteVendaV8> comprovantes)
        {
            foreach (var resumo in resumosDeOperacao.Where(x => !x.StatusPagamento.Contains("AC"))
                                                    .OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                // Filial and RV are compared after trimming, and installment numbers are compared
                // as integers, so "1" and "01" match.
                foreach (var comprovante in comprovantes.Where(x => x.NumeroDaFilial.Trim() == resumo.NumeroDaFilial.Trim()
                                                                 && x.NumeroRv.Trim() == resumo.NumeroDoRv.Trim()
                                                                 && x.NumeroDaParcela.To<int>() == resumo.NumeroParcelaRv.To<int>())
                                                        .OrderBy(x => x.NumeroDaParcela)
                        )
                {
                    var transacao = ObterTransacao(resumo, comprovante);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        private TransacaoDeCartao ObterTransacao(GetNet1ResumoDeOperacaoV8 resumo, GetNet2ComprovanteVendaV8 comprovante)
        {
            // The fee percentage comes from the summary's totals and is applied to each of its
            // receipts.
            var taxaTotal = Math.Abs(decimal.Round(resumo.ValorTaxaDesconto / resumo.ValorBruto * 100, 5));
            var numeroDaParcela = comprovante.NumeroDaParcela.To<int>();
            // The count comes from the receipt's NumeroParcelas, with zero treated as one.
            var qtdeDeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);
            // The installment value is used when present; a zero value falls back to the whole
            // transaction value.
            var valorDaTransacao = comprovante.ValorDaParcela != decimal.Zero ? comprovante.ValorDaParcela : comprovante.ValorTransacao;
            // Spreads the fee on the full transaction value over the summary's installment count,
            // dividing after rounding. Example: 300.00 at 3% gives 9.00, and with three
            // installments 3.00; a 100.00 installment then nets 97.00. A zero count throws
            // DivideByZeroException.
            var taxasDescontoTransacao = decimal.Round(comprovante.ValorTransacao * taxaTotal / 100, 5) / resumo.QuantidadeParcelaRv;
            var valorLiquido = comprovante.ValorDaParcela != decimal.Zero ? (comprovante.ValorDaParcela - taxasDescontoTransacao) : (comprovante.ValorTransacao - taxasDescontoTransacao);

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = ObterTipoDeOperacao(resumo, comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDaFilial.Trim(),
                Bandeira = comprovante.Bandeira.Trim(),
                NumeroRvRo = resumo.NumeroDoRv.To<int>(),
                DataRvRo = resumo.DataRv,
                BancoCredito = resumo.Banco,
                AgenciaCredito = resumo.Agencia,
                ContaCredito = resumo.ContaCorrente,
                DataDebitoCredito = resumo.DataDoPagamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = resumo.DataRv,
                ValorVenda = valorDaTransacao,
                ValorTaxaDeDesconto = taxasDescontoTransacao,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = taxaTotal,
                DataVencimento = comprovante.DataDoPagamento,
                StatusTransacao = resumo.StatusPagamento,
                NumeroAutorizacao = comprovante.NumeroAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = resumo.Produto,
                TipoDeCaptura = resumo.FormaDeCaptura,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = comprovante.NumeroDaParcela.To<int>().ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = qtdeDeParcelas,
                ResumoId = resumo.NumeroDoRv,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == decimal.One ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroDaParcela != decimal.One ? valorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroCvComCodigoOperadora
            };
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        /// <summary>
        /// Builds a one-element installment list from fields already set on the transaction, so it
        /// must run after the transaction is fully populated.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var tipoDeTransacao = transacao.NumeroDaParacelaRv.To<int>();
            // Installment 1 takes ValorLiquidoParcela1; every other number, zero included, takes
            // ValorLiquidoDemaisParcelas, which matches how both builders split the net value.
            var valorDaLiquidoTransacao = tipoDeTransacao switch
            {
                1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas,
            };
            var listaParcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    // A zero installment number is shown as "01".
                    NumeroParcela = tipoDeTransacao == decimal.Zero ? decimal.One.ToString("00") : tipoDeTransacao.ToString("00") ,
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorDaLiquidoTransacao,
                }
            };
            transacao.Parcelas = listaParcelas;
        }

        /// <summary>
        /// Summaries with status PF or RA go to the financial branch, and all others go to the
        /// receivables branch. In both branches a receipt status other than "C" is classified as
        /// cancelled first.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(GetNet1ResumoDeOperacaoV8 resumo, GetNet2ComprovanteVendaV8 comprovante)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(resumo);
            if (tipoDeConciliacao == TipoDeConciliacao.ConciliacaoFinanceira)
            {
                if (!comprovante.StatusTransacao.Equals("C"))
                    return TipoDeOperacao.ConciliacaoFinanceiraCancelada;
                else if (!comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto))
                    return TipoDeOperacao.ConciliacaoFinanceiraDebitoParcelado;
                else if (comprovante.Bandeira.Equals(BandeiraVisaCredito) && comprovante.NumeroParcelas > decimal.One)
                    return TipoDeOperacao.ConciliacaoFinanceiraCreditoParceladoLojista;
                return TipoDeOperacao.ConciliacaoFinanceira;
            }
            else
            {
                if (!comprovante.StatusTransacao.Equals("C"))
                    return TipoDeOperacao.ConciliacaoFinanceiraCancelada;
                else if (resumo.StatusPagamento.Contains("AC"))
                    return TipoDeOperacao.AntecipacaoSantander;
                else if (!comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto))
                    return TipoDeOperacao.DebitoParceladoRecebivel;
                return TipoDeOperacao.CreditoParceladoRecebivel;
            }
        }

        /// <summary>
        /// Only the trimmed statuses PF and RA count as financial reconciliation; any other status,
        /// including those containing "AC", counts as card receivables.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(GetNet1ResumoDeOperacaoV8 resumoOperacao)
        {
            string[] statusPagamentoAVista = { "PF", "RA" };
            return statusPagamentoAVista.Contains(resumoOperacao.StatusPagamento.Trim()) ? TipoDeConciliacao.ConciliacaoFinanceira
                                                                                         : TipoDeConciliacao.RecebiveisDeCartao;
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Header values come from the layout and the file name, not from the file's records.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Uses the first header record only. When the file has none, DataEHoraDoArquivo keeps
            // whatever value it already had.
            if (listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(GetNet0HeaderArquivoV8)) is GetNet0HeaderArquivoV8 header)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Captura;
        }
    }
}
