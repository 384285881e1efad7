/*
 * Reads a fixed-width card reconciliation return file and turns its records into card
 * transactions. The FileHelpers engine built here passes each line to a selector, which picks a
 * record type from the leading digit plus fixed-position markers and throws on any line it cannot
 * place. The conversion step then clears the shared ConciliacaoDeCartao, fills its file-level data
 * from the layout and the header record, and appends transactions in three passes: sales and
 * payments, advances, and adjustments. Adjustment lines are recognised through a static status
 * list that the constructor fills, so an instance must exist before any line is typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using static System.Convert;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using static MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    public class RetornoGetNetV101 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Product codes that count as debit; ObterTipoDeOperacao checks the summary's Produto
        /// against them to choose between the debit and credit operation types.
        /// </summary>
        private readonly List<string> _listaProdutoDebito = new[] { "SR", "SE", "PV", "PM", "ED" }.ToList();

        /// <summary>
        /// Static, so every new instance overwrites it for all instances. It stays null until the
        /// first constructor runs, and SeFor3Ajustes reads it for every line starting with "3".
        /// </summary>
        private static List<StatusDoCreditoCartao> _statusPagamentoGetNet;

        public RetornoGetNetV101()
        {
            // The layout must be assigned first, because the status list comes from it and the
            // header step reads its code, description, operator and reconciliation type.
            LayoutDeConciliacaoDeCartao = new LayoutGetNetV101();
            _statusPagamentoGetNet = LayoutDeConciliacaoDeCartao.ObterStatusDeCredito();
        }

        private static string VersaoDoLayoutNoHeaderArquivo = "V.10.1 400 BYTES";
        /// <summary>
        /// Compared with the eight characters at zero-based offset 23 of a line starting with "0";
        /// a "0" line with other text there is not taken as the header.
        /// </summary>
        private const string ArquivoEVersaoNoHeader = "CEADM100";

        private const string BandeiraVisaCredito = "CVC";
        private const string DoisEspacosEmBranco = "  ";
        private const string SinalMenosDebito = "-";
        private const string SinalMaisCredito = "+";

        /// <summary>
        /// Lists every record class the selector can return; any class the selector returns must be
        /// in this list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(CustomRecordSelector,
                typeof(GetNet0HeaderArquivoV101),
                typeof(GetNet1ResumoDeOperacaoV101),
                typeof(GetNet2ComprovanteVendaV101),
                typeof(GetNet3AjustesV101),
                typeof(GetNet4DetalheAntecipacaoV101),
                typeof(GetNet5DetalheOperacaDeGravameV101),
                typeof(GetNet6DetalheRecebiveisOperacaoGravameV101),
                typeof(GetNet9TrailerV101)
            );

        /// <summary>
        /// Tries header, then detail, then trailer, and returns the first type that matches. No
        /// line is skipped: a line that matches nothing stops the read with an exception naming the
        /// layout code and description.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var resultadoDaValidacaoDeHeader)) return resultadoDaValidacaoDeHeader;

            if (ValidaDetalhes(recordString, out var resultadoDaValidacaoDeDetalhe)) return resultadoDaValidacaoDeDetalhe;
            
            if (ValidaTrailer(recordString, out var resultadoDaValidacaoDeTrailer)) return resultadoDaValidacaoDeTrailer;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(GetNet0HeaderArquivoV101);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The first matching check wins, in digit order 1 to 6. A line that starts with "2", "3"
        /// or "4" but fails its extra position check is rejected by every detail check, also fails
        /// the trailer check, and so raises the selector's exception.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ResumoVenda(recordString))
            {
                type1 = typeof(GetNet1ResumoDeOperacaoV101);
                return true;
            }

            if (SeFor2ComprovanteDeVenda(recordString))
            {
                type1 = typeof(GetNet2ComprovanteVendaV101);
                return true;
            }

            if (SeFor3Ajustes(recordString))
            {
                type1 = typeof(GetNet3AjustesV101);
                return true;
            }

            if (SeFor4DetalheAntecipacao(recordString))
            {
                type1 = typeof(GetNet4DetalheAntecipacaoV101);
                return true;
            }

            if (SeFor5DetalheOperacaDeGravame(recordString))
            {
                type1 = typeof(GetNet5DetalheOperacaDeGravameV101);
                return true;
            }
            
            if (SeFor6DetalheRecebiveisOperacaoGravame(recordString))
            {
                type1 = typeof(GetNet6DetalheRecebiveisOperacaoGravameV101);
                return true;
            }
            
            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(GetNet9TrailerV101);
                return true;
            }

            typef = null;
            return false;
        }

        private static bool SeFor6DetalheRecebiveisOperacaoGravame(string recordString) =>
            recordString.StartsWith("6");

        private static bool SeFor5DetalheOperacaDeGravame(string recordString) =>
            recordString.StartsWith("5");

        /// <summary>
        /// &amp;&amp; stops early, so Substring runs only on lines starting with "0". A "0" line
        /// shorter than 31 characters throws ArgumentOutOfRangeException instead of returning
        /// false.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0") && recordString.Substring(23, 8).Equals(ArquivoEVersaoNoHeader);

        private static bool SeFor1ResumoVenda(string recordString) =>
            recordString.StartsWith("1");

        /// <summary>
        /// Needs a status of C, X or E at offset 143 and blanks at offsets 175–176, so the line
        /// must be at least 177 characters long or Substring throws. Only C counts as an active
        /// sale later; X and E become cancellations.
        /// </summary>
        private static bool SeFor2ComprovanteDeVenda(string recordString) =>
            recordString.StartsWith("2") &&
            new[] { "C", "X", "E" }.Contains(recordString.Substring(143, 1)) &&
            recordString.Substring(175, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// The two-character code at offsets 133–134 must equal the Codigo of a status from the
        /// layout. With the list still null, any "3" line throws.
        /// </summary>
        private static bool SeFor3Ajustes(string recordString) =>
            recordString.StartsWith("3") &&
            _statusPagamentoGetNet.Exists(x => x.Codigo == recordString.Substring(133, 2));

        /// <summary>
        /// Offsets 132–133 must hold "AC".
        /// </summary>
        private static bool SeFor4DetalheAntecipacao(string recordString) =>
            recordString.StartsWith("4") && recordString.Substring(132, 2).Equals("AC");

        /// <summary>
        /// A "9" line counts as the trailer only when offsets 10–11 are blank.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9") && recordString.Substring(10, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Clearing first keeps a second conversion on the same instance from adding to the first
        /// one's transactions. The returned object is the shared instance, not a copy.
        /// </summary>
        protected override IConciliacaoCartao
            ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Records are picked by exact runtime type, so a subclass of a record class would not
            // be included.
            var resumoTransacional = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet1ResumoDeOperacaoV101)).Cast<GetNet1ResumoDeOperacaoV101>().ToList();

            var comprovantes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet2ComprovanteVendaV101)).Cast<GetNet2ComprovanteVendaV101>().ToList();

            var comprovantesAjustados = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet3AjustesV101)).Cast<GetNet3AjustesV101>().ToList();

            var detalhesAntecipacao = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(GetNet5DetalheOperacaDeGravameV101)).Cast<GetNet5DetalheOperacaDeGravameV101>().ToList();

            // The passes run in this order, so the list holds sales first, then advances, then
            // adjustments.
            ObterTransacoesDeVendasEPagamentos(resumoTransacional, comprovantes);

            ObterTransacoesDeAntecipacao(resumoTransacional);

            ObterTransacoesDeAjustes(resumoTransacional, comprovantesAjustados);
        }

        private void ObterTransacoesDeAntecipacao(List<GetNet1ResumoDeOperacaoV101> resumoTransacional)
        {
            // Only summaries whose TipoPagamento contains "AC". They are ordered by the text of
            // branch plus RV joined together, not by number: "1"+"45" gives "145", which sorts
            // before "2"+"1" giving "21".
            foreach (var resumoDeAntecipacao in resumoTransacional.Where(x => x.TipoPagamento.Contains("AC")).OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                var transacao = ObterTransacaoAntecipacao(resumoDeAntecipacao);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Builds one transaction from a summary alone, with no receipt. The RV number stands in
        /// for CV, NSU, authorization and ResumoId, and the transaction is matched on settlement by
        /// summary number.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAntecipacao(GetNet1ResumoDeOperacaoV101 resumoTransacional)
        {
            // The rate is the fee as a positive percentage of gross, rounded to 5 places. For
            // example, a fee of -2.50 on a gross of 100 gives -2.5, stored as 2.5.
            var percentualDedescon = Math.Abs(Math.Round((resumoTransacional.ValorTaxaDesconto / resumoTransacional.ValorBruto) * 100, 5));

            var numeroDaParcela = To<int>(resumoTransacional.NumeroParcelaRv);

            // The same field gives both the installment number and the total; a zero becomes a
            // total of 1.
            var numeroTotalDeParcelas = ToInt32(resumoTransacional.NumeroParcelaRv)==0 ? To<int>(1) : ToInt32(resumoTransacional.NumeroParcelaRv);

            // Both dates are parsed as ddMMyyyy. The RV date fills the RV, CV and processing
            // dates, and the payment date fills the credit and due dates.
            var dataPgto = resumoTransacional.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

            var dataTransacao = resumoTransacional.DataRv.ConverteStringParaData("ddMMyyyy");

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumoTransacional),
                TipoDeOperacao = TipoDeOperacao.ResumoAntecipado,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = resumoTransacional.NumeroDaFilial.Trim(),
                Bandeira = string.Empty,
                NumeroRvRo = To<int>(resumoTransacional.NumeroDoRv),
                DataRvRo = dataTransacao,
                BancoCredito = resumoTransacional.Banco,
                AgenciaCredito = resumoTransacional.Agencia,
                ContaCredito = resumoTransacional.ContaCorrente,
                DataDebitoCredito = dataPgto,
                DataTransacaoCv = dataTransacao,
                NumeroCv = resumoTransacional.NumeroDoRv,
                NumeroDocNsu = resumoTransacional.NumeroDoRv,
                DataProcessamento = dataTransacao,
                ValorVenda = resumoTransacional.ValorBruto,
                ValorTaxaDeDesconto = resumoTransacional.ValorTaxaDesconto,
                ValorLiquido = resumoTransacional.ValorLiquido,
                PercentualTaxaDeDesconto = percentualDedescon,
                DataVencimento = dataPgto,
                StatusTransacao = resumoTransacional.TipoPagamento,
                NumeroAutorizacao = resumoTransacional.NumeroDoRv,
                NumeroDoCartao = string.Empty,
                Produto = resumoTransacional.Produto,
                TipoDeCaptura = resumoTransacional.FormaDeCaptura,
                TipoDeTransacao = 1.ToString("00"),
                NumeroDaParacelaRv = To<int>(resumoTransacional.NumeroParcelaRv).ToString("00"),
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroTotalDeParcelas,
                ResumoId = resumoTransacional.NumeroDoRv,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? resumoTransacional.ValorLiquido : 0,
                ValorLiquidoDemaisParcelas = numeroDaParcela != 1 ? resumoTransacional.ValorLiquido : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ByNumeroResumo
            };

            // Adds the single installment line, using ValorLiquidoParcela1 or
            // ValorLiquidoDemaisParcelas as set just above.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        private void ObterTransacoesDeAjustes(List<GetNet1ResumoDeOperacaoV101> resumosDeOperacao, List<GetNet3AjustesV101> comprovantesAjustados)
        {
            // Ordered by joined branch and RV text, as in the advance pass.
            foreach (var comprovante in comprovantesAjustados.OrderBy(x => x.NumeroDaFilial + x.NumeroRv))
            {
                // Matches the summary by trimmed branch and RV, like the sales match; an
                // adjustment with no matching summary produces no transaction.
                var resumo = resumosDeOperacao.FirstOrDefault(x => x.NumeroDaFilial.Trim() == comprovante.NumeroDaFilial.Trim() && x.NumeroDoRv.Trim() == comprovante.NumeroRv.Trim());
                if (resumo == null)
                    continue;

                var transacao = ObterTransacaoAjustes(resumo, comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// The adjustment has no fee of its own, so the summary's fee rate is applied to it. For
        /// example, a rate of 2.5 on an adjustment of -200 gives a fee of -5 and a net of -195. The
        /// fee and net keep the adjustment's sign, while ValorVenda and ValorAjuste store its
        /// absolute value, 200.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjustes(GetNet1ResumoDeOperacaoV101 resumo, GetNet3AjustesV101 comprovante)
        {
            var percentualDedescon = Math.Abs(Math.Round((resumo.ValorTaxaDesconto / resumo.ValorBruto) * 100, 5));

            var valorTaxaDeDesconto = Math.Round(comprovante.ValorAjuste * percentualDedescon / 100, 5);

            var valorLiquido = Math.Round(comprovante.ValorAjuste - valorTaxaDeDesconto, 5);

            var tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);

            var tipoAgrupadorNaBaixaEnum = TipoAgrupadorNaBaixaEnum.ByMotivoAjuste;

            // Credits by adjustment are always grouped by adjustment reason. Other types are
            // grouped by adjustment NSU when that NSU converts to a number above zero, otherwise
            // by reason.
            if (tipoDeOperacao != TipoDeOperacao.CreditoViaAjuste)
                tipoAgrupadorNaBaixaEnum = To<int>(comprovante.NumeroNsu) > 0 ? TipoAgrupadorNaBaixaEnum.ByNumeroNsuAjuste : TipoAgrupadorNaBaixaEnum.ByMotivoAjuste;

            var dataDoPgto = resumo.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

            var dataRV = resumo.DataRv.ConverteStringParaData("ddMMyyyy");

            var conciliacaoTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDaFilial.Trim(),
                Bandeira = string.Empty,
                NumeroRvRo = To<int>(comprovante.NumeroRv),
                DataRvRo = comprovante.DataRv.ConverteStringParaData("ddMMyyyy"),
                BancoCredito = resumo.Banco,
                AgenciaCredito = resumo.Agencia,
                ContaCredito = resumo.ContaCorrente,
                DataVencimento = dataDoPgto,
                DataDebitoCredito = dataDoPgto,
                DataProcessamento = dataRV,
                DataTransacaoCv = comprovante.DataTrnasacaoOriginal.ConverteStringParaData("ddMMyyyy"),
                ValorVenda = Math.Abs(comprovante.ValorAjuste),
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                PercentualTaxaDeDesconto = percentualDedescon,
                NumeroDeParcelas = To<int>(0),
                ValorLiquido = valorLiquido,
                StatusTransacao = resumo.TipoPagamento,
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.MotivoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorAjuste),
                Produto = resumo.Produto,
                TipoDeTransacao = resumo.TipoPagamento,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = resumo.NumeroDoPv,
                IdentificadoNaBaixaPor = tipoAgrupadorNaBaixaEnum,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return conciliacaoTransacao;
        }

        /// <summary>
        /// Maps reason code and sign to an operation. Reason "01" compares the sign without
        /// trimming: "-" gives Credito and "+" gives Debito, and any other sign falls to the switch
        /// default, which is also Credito. Reasons "02" and "08" trim the sign: "-" gives
        /// CreditoViaAjuste and anything else DebitoViaAjuste. Reasons "03" and "12" are
        /// cancellations. Reason "04" with an untrimmed "-" is a debit chargeback and with any
        /// other sign a credit chargeback. Every other code gives Credito.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(GetNet3AjustesV101 comprovanteDeAjuste)
        {
            var codigoMotivoAjuste = comprovanteDeAjuste.MotivoAjuste;

            if(codigoMotivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMenosDebito)
                return TipoDeOperacao.Credito;

            if (codigoMotivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMaisCredito)
                return TipoDeOperacao.Debito;

            switch (codigoMotivoAjuste)
            {
                case "02" when comprovanteDeAjuste.SinalAjuste.Trim().Equals(SinalMenosDebito):
                case "08" when comprovanteDeAjuste.SinalAjuste.Trim().Equals(SinalMenosDebito):
                    return TipoDeOperacao.CreditoViaAjuste;
                case "02":
                case "08":
                    return TipoDeOperacao.DebitoViaAjuste;
                case "03":
                case "12":
                    return TipoDeOperacao.Cancelamento;
                case "04" when comprovanteDeAjuste.SinalAjuste.Equals(SinalMenosDebito):
                    return TipoDeOperacao.ChargebackDebito;
                case "04":
                    return TipoDeOperacao.ChargebackCredito;
                case "07":
                case "09":
                case "10":
                case "11":
                case "13":
                case "05":
                    return TipoDeOperacao.Credito;
                default:
                    return TipoDeOperacao.Credito;
            }
        }

        private void ObterTransacoesDeVendasEPagamentos(List<GetNet1ResumoDeOperacaoV101> resumosDeOperacao, List<GetNet2ComprovanteVendaV101> comprovantes)
        {
            // Only summaries whose TipoPagamento does not contain "AC", so no summary is handled
            // by both this pass and the advance pass.
            foreach (var resumo in resumosDeOperacao.Where(x => !x.TipoPagamento.Contains("AC")).OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                // A receipt matches when trimmed branch and RV are equal and both installment
                // numbers convert to the same integer, so "01" matches "1". A receipt with no
                // summary produces nothing, and one that matches two summaries produces a
                // transaction for each.
                foreach (var comprovante in comprovantes.Where(x => x.NumeroDaFilial.Trim() == resumo.NumeroDaFilial.Trim() && x.NumeroRv.Trim() == resumo.NumeroDoRv.Trim() && To<int>(x.NumeroDaParcela) == To<int>(resumo.NumeroParcelaRv)).OrderBy(x=> x.NumeroDaParcela))
                {
                    var transacao = ObterTransacao(resumo, comprovante);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        /// <summary>
        /// Builds one transaction from a receipt and its summary, using the summary's fee rate and
        /// bank data and the receipt's card, NSU and installment data.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(GetNet1ResumoDeOperacaoV101 resumo, GetNet2ComprovanteVendaV101 comprovante)
        {
            var percentualDeDesconto = Math.Abs(Math.Round(resumo.ValorTaxaDesconto / resumo.ValorBruto * 100, 5));

            var numeroDaParcela = To<int>(comprovante.NumeroDaParcela);

            // A receipt total of zero installments is stored as 1.
            var numeroTotalDeParcelas = ToInt32(comprovante.NumeroParcelas)==0 ? To<int>(1) : ToInt32(comprovante.NumeroParcelas);

            // Uses the installment amount, or the full transaction amount when the installment
            // amount is zero.
            var valorDaParcela = comprovante.ValorDaParcela != 0 ? comprovante.ValorDaParcela: comprovante.ValorTransacao;

            // The fee on the whole transaction is split evenly over the RV's installment count.
            // For example, 300 at 2% over 3 installments gives 6 / 3 = 2; with an installment of
            // 100 the net is 98.
            var valorTaxaDeDesconto = Math.Round(comprovante.ValorTransacao * percentualDeDesconto / 100, 5) / resumo.QuantidadeParcelaRv;

            var valorLiquido = comprovante.ValorDaParcela != 0 ? comprovante.ValorDaParcela - valorTaxaDeDesconto : comprovante.ValorTransacao - valorTaxaDeDesconto;

            var dataDoPgto = resumo.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

            var dataRV = resumo.DataRv.ConverteStringParaData("ddMMyyyy");

            var conciliacaoTransacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = ObterTipoDeOperacao(resumo, comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDaFilial.Trim(),
                Bandeira = comprovante.Bandeira.Trim(),
                NumeroRvRo = To<int>(resumo.NumeroDoRv),
                DataRvRo = dataRV,
                BancoCredito = resumo.Banco,
                AgenciaCredito = resumo.Agencia,
                ContaCredito = resumo.ContaCorrente,
                DataDebitoCredito = dataDoPgto,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = dataRV,
                ValorVenda = valorDaParcela,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualDeDesconto,
                DataVencimento = comprovante.DataDoPagamento,
                StatusTransacao = resumo.TipoPagamento,
                NumeroAutorizacao = comprovante.NumeroAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = resumo.Produto,
                TipoDeCaptura = resumo.FormaDeCaptura,
                TipoDeTransacao = 1.ToString("00"),
                NumeroDaParacelaRv = To<int>(comprovante.NumeroDaParcela).ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroTotalDeParcelas,
                ResumoId = resumo.NumeroDoRv,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquido : 0,
                ValorLiquidoDemaisParcelas = numeroDaParcela != 1 ? valorLiquido : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ByNumeroNsu
            };

            FormatarParcelasDaTransacao(conciliacaoTransacao);

            return conciliacaoTransacao;
        }

        /// <summary>
        /// Replaces Parcelas with a one-item list. Both callers set the net value in
        /// ValorLiquidoParcela1 when the installment is 1 and in ValorLiquidoDemaisParcelas
        /// otherwise, so the value picked here is always the transaction's net. An installment
        /// number of 0 still reads the other-installments field, which holds the net, and is
        /// written as "01".
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcela = To<int>(transacao.NumeroDaParacelaRv);

            var valorLiquido = numeroDaParcela == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas;

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                        {
                            NumeroParcela = numeroDaParcela  == 0 ? 1.ToString("00") : numeroDaParcela.ToString("00"),
                            NumeroCartao = transacao.NumeroDoCartao,
                            DataVencimento = transacao.DataVencimento,
                            NumeroAutorizacao = transacao.NumeroAutorizacao,
                            StatusCredito = transacao.StatusTransacao,
                            ValorParcela = valorLiquido
                        }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Financial reconciliation and operator reconciliation use separate rules. In both, any
        /// receipt status other than exactly "C" is a cancellation. For a financial summary, a
        /// non-CVC brand with a debit product is a debit payment, and a CVC brand with more than
        /// one installment is an installment payment.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(GetNet1ResumoDeOperacaoV101 resumo, GetNet2ComprovanteVendaV101 comprovante)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(resumo);

            if (tipoDeConciliacao == TipoDeConciliacao.Financeira)
            {
                if (!comprovante.StatusTransacao.Equals("C")) return TipoDeOperacao.Cancelamento;

                if (!comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto)) return TipoDeOperacao.PagamentoViaCartaoVisaDebitoGetNet;

                if (comprovante.Bandeira.Equals(BandeiraVisaCredito) && comprovante.NumeroParcelas > 1) return TipoDeOperacao.PagamentoViaCartaoVisaParceladoGetNet;

                return TipoDeOperacao.Pagamento;
            }

            // Operator rules: an AC summary is an advance. Otherwise a non-CVC brand with a debit
            // product is a debit payment, and everything else is a credit payment.
            if (!comprovante.StatusTransacao.Equals("C")) return TipoDeOperacao.Cancelamento;

            if (resumo.TipoPagamento.Contains("AC")) return TipoDeOperacao.ResumoAntecipado;

            return !comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto) 
                ? TipoDeOperacao.PagamentoDebitoGetNet 
                : TipoDeOperacao.PagamentoCreditoGetNet;
        }

        /// <summary>
        /// Only PF or RA, after trimming, count as financial; every other payment type counts as
        /// operator reconciliation.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(GetNet1ResumoDeOperacaoV101 resumoOperacao)
        {
            string[] tiposDePagamentosFinanceira = { "PF", "RA" };

            return tiposDePagamentosFinanceira.Contains(resumoOperacao.TipoPagamento.Trim()) 
                ? TipoDeConciliacao.Financeira 
                : TipoDeConciliacao.Operadora;
        }

        /// <summary>
        /// Header data comes from the layout and the file name. If there is no header record,
        /// DataEHoraDoArquivo keeps whatever value the shared object already had.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            if (listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(GetNet0HeaderArquivoV101)) is GetNet0HeaderArquivoV101 header) 
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ByArquivo;
        }
    }
}
