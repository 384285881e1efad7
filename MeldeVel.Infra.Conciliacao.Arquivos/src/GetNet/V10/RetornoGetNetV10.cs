/*
 * Reads a fixed-width card settlement return file and turns its records into card transactions on
 * the inherited ConciliacaoDeCartao object. A FileHelpers multi-record engine asks
 * CustomRecordSelector for each line's record class, which is chosen by the leading digit plus
 * marker checks at fixed character positions. Conversion then clears the transaction list, copies
 * header data, and builds transactions in three passes: sales and payments from summary (type 1)
 * records matched to voucher (type 2) records, advances from summaries whose status contains "AC",
 * and adjustments from type 3 records paired with summaries. The static status list is loaded by
 * the constructor and read by the type 3 check, so an instance must be built before any file is
 * parsed.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    public class RetornoGetNetV10 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Static, so it is shared by every instance and overwritten by each constructor;
        /// SeFor3Ajustes is static and reads it to accept adjustment lines whose status code is
        /// known to the layout.
        /// </summary>
        private static List<StatusDoCreditoCartao> _statusPagamentoGetNet;
        /// <summary>
        /// Expected text in the 8 characters starting at offset 23 of a type 0 line.
        /// </summary>
        private const string ArquivoEVersaoNoHeader = "CEADM100";
        private const string BandeiraVisaCredito = "CVC";
        /// <summary>
        /// Several selectors also require two blanks at a fixed offset, so a line that only starts
        /// with the right digit is not accepted by them.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";
        /// <summary>
        /// Compared with SinalAjuste of adjustment records to tell debit adjustments from credit
        /// adjustments.
        /// </summary>
        private const string SinalMenosDebito = "-";
        private const string SinalMaisCredito = "+";
        /// <summary>
        /// Product codes treated as debit, but only when the voucher brand is not
        /// BandeiraVisaCredito.
        /// </summary>
        private readonly List<string> _listaProdutoDebito = new List<string> { "SR", "SE", "PV", "PM", "ED" };

        /// <summary>
        /// Sets the layout first because the status list comes from it, and SeFor3Ajustes needs
        /// that list filled before parsing starts.
        /// </summary>
        public RetornoGetNetV10()
        {
            LayoutDeConciliacaoDeCartao = new LayoutGetNetV10();
            _statusPagamentoGetNet = LayoutDeConciliacaoDeCartao.ObterStatusDeCredito();
        }
        /// <summary>
        /// The engine accepts only the listed record classes; which class each line gets is decided
        /// entirely by CustomRecordSelector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var getNetEngine = new MultiRecordEngine(CustomRecordSelector
                , typeof(GetNet0HeaderArquivoV10)
                , typeof(GetNet1ResumoDeOperacaoV10)
                , typeof(GetNet2ComprovanteVendaV10)
                , typeof(GetNet3AjustesV10)
                , typeof(GetNet4DetalheAntecipacaoV10)
                , typeof(GetNet5DetalheOperacaDeGravameV10)
                , typeof(GetNet6DetalheRecebiveisOperacaoGravameV10)
                , typeof(GetNet9TrailerV10));
            return getNetEngine;
        }

        /// <summary>
        /// Tries header, then detail, then trailer, and returns the first class that matches.
        /// Example: a line starting with "4" that has "AC" at offset 132 returns
        /// GetNet4DetalheAntecipacaoV10. A line that matches no check throws, which stops reading
        /// the whole file instead of skipping the line.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            Type typef;
            if (ValidaTrailer(recordString, out typef))
                return typef;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(GetNet0HeaderArquivoV10);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Each check first tests a different leading digit, so at most one branch can match a
        /// given line and the order only decides which checks run first.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ResumoVenda(recordString))
            {
                type1 = typeof(GetNet1ResumoDeOperacaoV10);
                return true;
            }
            if (SeFor2ComprovanteDeVenda(recordString))
            {
                type1 = typeof(GetNet2ComprovanteVendaV10);
                return true;
            }

            if (SeFor3Ajustes(recordString))
            {
                type1 = typeof(GetNet3AjustesV10);
                return true;
            }

            if (SeFor4DetalheAntecipacao(recordString))
            {
                type1 = typeof(GetNet4DetalheAntecipacaoV10);
                return true;
            }

            if (SeFor5DetalheOperacaDeGravame(recordString))
            {
                type1 = typeof(GetNet5DetalheOperacaDeGravameV10);
                return true;
            }

            if (SeFor6DetalheRecebiveisOperacaoGravame(recordString))
            {
                type1 = typeof(GetNet6DetalheRecebiveisOperacaoGravameV10);
                return true;
            }
                    
            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(GetNet9TrailerV10);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// StartsWith runs first and short-circuits, so only lines beginning with "6" must be at
        /// least 235 characters long; a shorter one makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeFor6DetalheRecebiveisOperacaoGravame(string recordString) =>
            recordString.StartsWith("6") &&
            recordString.Substring(233, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Type 5 is accepted on the leading digit alone, with no position check.
        /// </summary>
        private static bool SeFor5DetalheOperacaDeGravame(string recordString) => recordString.StartsWith("5");

        /// <summary>
        /// A line starting with "0" must be at least 31 characters long and carry
        /// ArquivoEVersaoNoHeader at offsets 23 to 30.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0") &&
            recordString.Substring(23, 8).Equals(ArquivoEVersaoNoHeader);

        /// <summary>
        /// Offsets 308 and 309 must be blank, so a summary line must be at least 310 characters
        /// long.
        /// </summary>
        private static bool SeFor1ResumoVenda(string recordString) =>
            recordString.StartsWith("1") &&
            recordString.Substring(308, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// The one-character status at offset 143 must be C, X or E, and offsets 175 to 176 must be
        /// blank; a "C" later drives the choice between ChargeBack and the other operation types.
        /// </summary>
        private static bool SeFor2ComprovanteDeVenda(string recordString) =>
            recordString.StartsWith("2") &&
            new[] { "C", "X", "E" }.Contains(recordString.Substring(143, 1)) &&
            recordString.Substring(175, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Accepted only when the two-character code at offset 133 equals the Codigo of some status
        /// loaded from the layout; an unknown code makes the line fall through and the selector
        /// throws.
        /// </summary>
        private static bool SeFor3Ajustes(string recordString) =>
            recordString.StartsWith("3") &&
            _statusPagamentoGetNet.Exists(x => x.Codigo == recordString.Substring(133, 2));

        /// <summary>
        /// Requires the literal "AC" at offsets 132 to 133.
        /// </summary>
        private static bool SeFor4DetalheAntecipacao(string recordString) =>
            recordString.StartsWith("4") &&
            recordString.Substring(132, 2).Equals("AC");

        /// <summary>
        /// Trailer lines need two blanks at offsets 10 to 11.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9") &&
            recordString.Substring(10, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// Clearing first keeps transactions from an earlier file out of the result. The header
        /// step runs before the transaction steps because each transaction copies
        /// ConciliacaoDeCartao.Operadora, which the header step sets. The same shared object is
        /// returned, not a new one.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Filters by exact runtime type, so subclasses of these record classes would not be
            // picked up.
            var resumosDeOperacao = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(GetNet1ResumoDeOperacaoV10))
                .Cast<GetNet1ResumoDeOperacaoV10>()
                .ToList();

            var resumosComprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(GetNet2ComprovanteVendaV10))
                .Cast<GetNet2ComprovanteVendaV10>()
                .ToList();

            var ajustes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(GetNet3AjustesV10))
                .Cast<GetNet3AjustesV10>().ToList();

            // These calls fix the order of the result list: sales and payments first, then
            // advances, then adjustments.
            ObterTransacoesDeVendasEPagamentos(resumosDeOperacao, resumosComprovantes);

            ObterTransacoesDeAntecipacao(resumosDeOperacao);

            ObterTransacoesDeAjustes(resumosDeOperacao, ajustes);
        }
        
        /// <summary>
        /// Takes only summaries whose status contains "AC" anywhere in the string, sorted by branch
        /// number and RV joined as one string, so ordering is textual rather than numeric.
        /// </summary>
        private void ObterTransacoesDeAntecipacao(List<GetNet1ResumoDeOperacaoV10> resumos)
        {
            foreach (var resumo in resumos
                .Where(x => x.StatusPagamento.Contains("AC"))
                .OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                var transacaoDeAntecipacao = ObterTransacaoAntecipacao(resumo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeAntecipacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAntecipacao(GetNet1ResumoDeOperacaoV10 resumo)
        {
            // The fee percentage is rounded to 5 decimals and made positive. Example: fee -2.50 on
            // gross 100 gives -2.5, stored as 2.5. A gross of zero makes the decimal division
            // throw DivideByZeroException.
            var percentualDescontoTaxa = Math.Abs(decimal.Round((resumo.ValorTaxaDesconto / resumo.ValorBruto) * 100, 5));
            var numeroParcela = resumo.NumeroParcelaRv.To<int>();
            // A parcel number of zero counts as one installment. Example: 0 gives 1 and 3 gives 3.
            var quantidadeDeParcelas = Convert.ToInt32(resumo.NumeroParcelaRv) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(resumo.NumeroParcelaRv);

            var cvcAjusteCredito = new TransacaoDeCartao()
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = TipoDeOperacao.Antecipacao,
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
                PercentualTaxaDeDesconto = percentualDescontoTaxa,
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
                NumeroDeParcelas = quantidadeDeParcelas,
                ResumoId = resumo.NumeroDoRv,
                TransacaoId = resumo.NumeroOrdemAntecipacao,
                ValorLiquidoParcela1 = numeroParcela == decimal.One ? resumo.ValorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela != decimal.One ? resumo.ValorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Antecipacao
            };
            
            // Runs after ValorLiquidoParcela1 and ValorLiquidoDemaisParcelas are set, because the
            // installment value is chosen from them.
            FormatarParcelasDaTransacao(cvcAjusteCredito);

            return cvcAjusteCredito;
        }

        private void ObterTransacoesDeAjustes(List<GetNet1ResumoDeOperacaoV10> resumosDeOperacao, List<GetNet3AjustesV10> comprovantesAjustados)
        {
            // Adjustments are handled in the textual order of branch number joined with RV.
            foreach (var comprovante in comprovantesAjustados.OrderBy(x => x.NumeroDaFilial + x.NumeroRv))
            {
                // The adjustment is paired with the summary that has the same trimmed branch and
                // RV. If none is found, the adjustment is skipped.
                var resumoOperacao = resumosDeOperacao.FirstOrDefault(x => x.NumeroDaFilial.Trim() == comprovante.NumeroDaFilial.Trim() && x.NumeroDoRv.Trim() == comprovante.NumeroRv.Trim());
                if (resumoOperacao == null)
                    continue;
                var transacaoAjuste = ObterTransacaoAjustes(resumoOperacao, comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoAjuste);
            }
        }

        /// <summary>
        /// Percentages come from the summary, and amounts come from the adjustment value with its
        /// sign kept. Example: fee 3 and charges 1 on gross 100 give 3% and 1%; an adjustment of
        /// -50 gives a fee of -1.5, a net of -48.5 and an advance fee of -0.5. ValorVenda and
        /// ValorAjuste are stored as absolute values, 50.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjustes(GetNet1ResumoDeOperacaoV10 resumo, GetNet3AjustesV10 comprovante)
        {
            var percentualDescontoTaxa = Math.Abs(decimal.Round((resumo.ValorTaxaDesconto / resumo.ValorBruto) * 100, 5));
            var percentualTaxaAntecipacao = Math.Abs(decimal.Round((resumo.ValorEncargos / resumo.ValorBruto) * 100, 5));
            var valorTaxaDesconto = decimal.Round(comprovante.ValorAjuste * percentualDescontoTaxa / 100, 5);
            var valorLiquido = decimal.Round(comprovante.ValorAjuste - valorTaxaDesconto, 5);
            var valorDescontoAntecipacao = decimal.Round(comprovante.ValorAjuste * percentualTaxaAntecipacao / 100, 5);
            var tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);
            var identificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoClassificado;
            
            // Returns stay NaoClassificado. Any other type is marked ConciliacaoPorAjuste only
            // when the NSU converts to an integer above zero.
            if (tipoDeOperacao != TipoDeOperacao.DevolucaoDaTransacao)
            {
                identificadoNaBaixaPor = (decimal)comprovante.NumeroNsu.To<int>() > 0
                    ? TipoAgrupadorNaBaixaEnum.ConciliacaoPorAjuste
                    : TipoAgrupadorNaBaixaEnum.NaoClassificado;
            }

            var cvcAjusteCredito = new TransacaoDeCartao()
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(resumo),
                TipoDeOperacao = tipoDeOperacao,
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
                ValorTaxaDeDesconto = valorTaxaDesconto,
                PercentualTaxaDeDesconto = percentualDescontoTaxa,
                NumeroDeParcelas = decimal.Zero.To<int>(),
                ValorLiquido = valorLiquido,
                StatusTransacao = resumo.StatusPagamento,
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.MotivoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorAjuste),
                Produto = resumo.Produto,
                TipoDeTransacao = resumo.StatusPagamento,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = resumo.NumeroDoPv,
                IdentificadoNaBaixaPor = identificadoNaBaixaPor,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = valorDescontoAntecipacao
            };

            return cvcAjusteCredito;
        }

        /// <summary>
        /// Code "01" is matched against the sign exactly, without Trim. Example: "01" with "+"
        /// gives AjusteCreditoVenda. A "01" with any other sign text falls to the switch, which has
        /// no "01" case, and ends as AjusteDebitoVenda, as does every unlisted code.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(GetNet3AjustesV10 comprovanteDeAjuste)
        {
            var motivoAjuste = comprovanteDeAjuste.MotivoAjuste;
            
            if (motivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMenosDebito)
                return TipoDeOperacao.AjusteDebitoVenda;
            
            if (motivoAjuste.Equals("01") && comprovanteDeAjuste.SinalAjuste == SinalMaisCredito)
                return TipoDeOperacao.AjusteCreditoVenda;

            switch (motivoAjuste)
            {
                case "02":
                case "08":
                    // Here the sign is trimmed before comparing, so " -" still counts as a debit
                    // and gives DevolucaoDaTransacao.
                    return comprovanteDeAjuste.SinalAjuste.Trim().Equals(SinalMenosDebito) ? TipoDeOperacao.DevolucaoDaTransacao : TipoDeOperacao.AjusteManual;
                case "12":
                case "03":
                    return TipoDeOperacao.ChargeBack;
                case "04":
                    // Compares the untrimmed sign, so only an exact "-" gives
                    // DescontoDaAntecipacao.
                    return comprovanteDeAjuste.SinalAjuste.Equals("-") ? TipoDeOperacao.DescontoDaAntecipacao : TipoDeOperacao.AjusteDesconhecidoNaVenda;
                case "13":
                case "05":
                case "07":
                case "09":
                case "10":
                case "11":
                    return TipoDeOperacao.AjusteDebitoVenda;
            }

            return TipoDeOperacao.AjusteDebitoVenda;
        }

        /// <summary>
        /// Handles only summaries whose status does not contain "AC". A voucher is matched when its
        /// trimmed branch number and RV equal the summary's and its parcel number equals the
        /// summary's as integers. A summary with no matching voucher adds nothing, and a voucher
        /// with no matching summary is ignored.
        /// </summary>
        private void ObterTransacoesDeVendasEPagamentos(List<GetNet1ResumoDeOperacaoV10> resumosDeOperacao, List<GetNet2ComprovanteVendaV10> comprovantes)
        {
            foreach (var resumo in resumosDeOperacao
                .Where(x => !x.StatusPagamento.Contains("AC"))
                .OrderBy(x => x.NumeroDaFilial + x.NumeroDoRv))
            {
                var comprovantesDaOperacaoDeResumo = comprovantes
                    .Where(x => x.NumeroDaFilial.Trim() == resumo.NumeroDaFilial.Trim()
                                && x.NumeroRv.Trim() == resumo.NumeroDoRv.Trim()
                                && x.NumeroDaParcela.To<int>() == resumo.NumeroParcelaRv.To<int>())
                    .OrderBy(x => x.NumeroDaParcela);

                foreach (var comprovante in comprovantesDaOperacaoDeResumo)
                {
                    var transacao = ObterTransacao(resumo, comprovante);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        private TransacaoDeCartao ObterTransacao(GetNet1ResumoDeOperacaoV10 resumo, GetNet2ComprovanteVendaV10 comprovante)
        {
            // The fee is the voucher total times the summary percentage, rounded, then split
            // across the summary's installment count. Example: a total of 300 at 2% gives 6, and 3
            // installments give 2 each; with a parcel value of 100 the net is 98. An installment
            // count of zero makes the division throw.
            var percentualTaxaDeDesconto = Math.Abs(decimal.Round((resumo.ValorTaxaDesconto / resumo.ValorBruto) * 100, 5));
            var numeroParcela = comprovante.NumeroDaParcela.To<int>();
            var quantidadeDeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);
            // The parcel value is used when it is non-zero; otherwise the full transaction value
            // is used, and the net amount follows the same choice.
            var valorVenda = comprovante.ValorDaParcela != decimal.Zero ? comprovante.ValorDaParcela : comprovante.ValorTransacao;
            var valorTaxaDeDesconto = (decimal.Round((comprovante.ValorTransacao * percentualTaxaDeDesconto) / 100, 5) / resumo.QuantidadeParcelaRv);
            var valorLiquido = comprovante.ValorDaParcela != decimal.Zero ? comprovante.ValorDaParcela - valorTaxaDeDesconto : comprovante.ValorTransacao - valorTaxaDeDesconto;
          
            var cvVisaCred = new TransacaoDeCartao()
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
                ValorVenda = valorVenda,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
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
                NumeroDeParcelas = quantidadeDeParcelas,
                ResumoId = resumo.NumeroDoRv,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroParcela == decimal.One ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela != decimal.One ? valorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ConciliacaoPorTransacao
            };

            FormatarParcelasDaTransacao(cvVisaCred);

            return cvVisaCred;
        }

        /// <summary>
        /// Builds a list with one installment taken from the transaction's own fields. A parcel
        /// number of 0 is written as "01", and the value is ValorLiquidoParcela1 for parcel 1,
        /// otherwise ValorLiquidoDemaisParcelas.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroParcela = transacao.NumeroDaParacelaRv.To<int>();

            var valorLiquido = numeroParcela == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas; 

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = numeroParcela == decimal.Zero ? decimal.One.ToString("00") : numeroParcela.ToString("00") ,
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
        /// Sale and payment summaries are split first, and in both cases a voucher status other
        /// than "C" means ChargeBack. For sales, a brand other than BandeiraVisaCredito with a
        /// debit product gives VendaDebito, and BandeiraVisaCredito with more than one installment
        /// gives installment credit; anything else is single-payment credit.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(GetNet1ResumoDeOperacaoV10 resumo, GetNet2ComprovanteVendaV10 comprovante)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(resumo);

            if (tipoDeConciliacao == TipoDeConciliacao.Venda)
            {
                if (!comprovante.StatusTransacao.Equals("C"))
                    return TipoDeOperacao.ChargeBack;

                if (!comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto))
                    return TipoDeOperacao.VendaDebito;

                if (comprovante.Bandeira.Equals(BandeiraVisaCredito) && comprovante.NumeroParcelas > decimal.One)
                    return TipoDeOperacao.VendaCreditoParcelado;

                return TipoDeOperacao.VendaCreditoAVista;
            }

            if (!comprovante.StatusTransacao.Equals("C"))
                return TipoDeOperacao.ChargeBack;

            // Checked before the debit test, so an advance status wins over the product code.
            if (resumo.StatusPagamento.Contains("AC"))
                return TipoDeOperacao.Antecipacao;

            return !comprovante.Bandeira.Equals(BandeiraVisaCredito) && _listaProdutoDebito.Contains(resumo.Produto)
                ? TipoDeOperacao.PagamentoDebito
                : TipoDeOperacao.PagamentoCredito;
        }

        /// <summary>
        /// A trimmed status of "PF" or "RA" means a sale; any other status, including "AC" codes,
        /// means a payment.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(GetNet1ResumoDeOperacaoV10 resumoOperacao)
        {
            var tipoDeOperacoesPagamento = new[] {"PF", "RA"};
            return tipoDeOperacoesPagamento.Contains(resumoOperacao.StatusPagamento.Trim()) ? TipoDeConciliacao.Venda : TipoDeConciliacao.Pagamento;
        }

        /// <summary>
        /// Layout code, operator, file name and reconciliation type come from the layout and the
        /// reader, not from the file. The header date is copied only when a header record was
        /// parsed; otherwise DataEHoraDoArquivo keeps its current value.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var header = (GetNet0HeaderArquivoV10)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(GetNet0HeaderArquivoV10));

            if(header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;
            
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Processamento;
        }

        private static string VersaoDoLayoutNoHeaderArquivo = "V.10 400 BYTES";
    }
}
