namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    using ComprovantesDeCartao;
    using ContratoDeCartao;
    using Enums;
    using Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using Sbo.ContasRecebers;
    using Sbo.Depositos;
    using Sbo.LancamentosContabil;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Processar linhas de movimentos
        /// </summary>
        /// <param name="compvantes"></param>
        /// <param name="movimentos"></param>
        /// <param name="contratoCartaoDeCredita"></param>
        public void ProcessarMovimentoDeCartao(
            IReadOnlyCollection<ComprovanteDeCartaoSap> compvantes,
            IReadOnlyCollection<MovimentoDeCartao> movimentos,
            IReadOnlyCollection<ContratoDeCartaoDeCredito> contratoCartaoDeCredita)
        {
            //Associar comprovante a movimento
            this.ProcessarMovimentoComComprovante(compvantes, movimentos);

            //Capturar contrato dos movimentos exportados
            this.CapturarContratoDosMovimentos(movimentos, contratoCartaoDeCredita);

            //Normalizar nome do consolidador pela origem e capturar código
            this.NormalizarConsolidador(movimentos);

            //Capturar os recebimentos podem estar vinculados a comprovante ou SAP
            this.CapturarNumeroRecebimentos(movimentos);

            //Capturar os recebimentos adicionais (Juros, Multas, Tarifas ou Desconto)
            this.CapturarMovimentoDeRecebimentos(movimentos);

            //Capturar os depositos bancarios
            this.CapturarDepositos(movimentos);

            //Capturar a forma de recebimento (Recebumento ou Capital de Giro)
            this.CapturarFormaDeRecebimento(movimentos);

            //Pegar codigo da conta contab contrato
            this.CapturarCodigoDeConta(movimentos);

            //Verificar dados de transações, se o movimento de venda liquida é menor o movimento de ajuste resultando em valor negativo
            //desconsiderar o movimento de ajuste
            this.VerificarConsistenciasDoMovimento(movimentos);
        }

        /// <summary>
        /// Capturar informações para processar o ajuste financeiro
        /// </summary>
        /// <param name="movimentosDeCartoes"></param>
        /// <param name="conciliacaoDeMovimentoCartaoLinhas"></param>
        /// <returns>RelatorioAjusteFinanceiro</returns>
        public IEnumerable<RelatorioAjusteFinanceiro> CapturarInformacoesAjusteFnanceiro(IReadOnlyCollection<MovimentoDeCartao> movimentosDeCartoes, IReadOnlyCollection<ConciliacaoDeMovimentoCartaoLinha> conciliacaoDeMovimentoCartaoLinhas)
        {
            // Because the method uses yield return, none of its body runs until the caller
            // enumerates the result, so this Count check and every lookup below see the
            // collections as they are at that moment. An empty collection yields no rows, and a
            // caller that stops enumerating early leaves the later adjustments unprocessed.
            if (movimentosDeCartoes.Count > 0)
            {
                // The same full collection is searched for the credit, the debits and the
                // receipt-less debit adjustments of every adjustment, so a movement can be matched
                // by more than one adjustment.
                var todosMovimentoCartao = movimentosDeCartoes;
                // Only AjusteCredito movements drive this report. Each one gives at most one row,
                // and one whose matching credit is not found gives none, because of the null check
                // below.
                foreach (var ajuste in this.CapturarMovimentoDeAjuste(todosMovimentoCartao))
                {
                    // The credit must share consolidator, TID, comprovante, resumo and autorização
                    // with the adjustment and match its installment. For one consolidator code
                    // there is a fallback to typed credits. The result is null when nothing
                    // matches.
                    var credito = this.CapturarMovimentoDeCredito(todosMovimentoCartao, ajuste);
                    // Debits are VendaDebito rows of order "D2" that match the same fields and the
                    // same installment number. For multi-installment adjustments
                    // VendaDebitoDigitada rows also qualify. The list can be empty.
                    var debitos = this.CapturarMovimentosDeDebito(todosMovimentoCartao, ajuste);

                    // Example: matched debits with ValorLiquidoVenda 40.00 and 60.00 give
                    // somaDedbitos = 100.00.
                    var somaDedbitos = debitos.Sum(s => s.ValorLiquidoVenda);

                    // Adds the net value of debit adjustments with no receipt line and comprovante
                    // "0" that share the first debit's keys. Example: one such row of -7.50 turns
                    // 100.00 into 92.50, which later becomes ValorDaVendaDebito.
                    var totaComprovanteDebito = this.CapturarMovimentoSemComprovanteEqaulDebitoLiquido(debitos, todosMovimentoCartao);

                    //adicionar comprovante do debito calculado na soma total dos debitos
                    somaDedbitos += totaComprovanteDebito;

                    // The debit totals above are computed for every adjustment, but a row is only
                    // built when a credit was found.
                    if (credito != null)
                    {
                        // pv takes ComprovantePv when it is positive, otherwise ComprovanteFilial.
                        // Example: ComprovantePv 0 and ComprovanteFilial 4321 give 4321. pv is
                        // only used for NumeroPv below.
                        var pv = credito.ComprovantePv > 0 ? credito.ComprovantePv : credito.ComprovanteFilial;

                        // The row mixes three sources: identity, dates, bank and card data come
                        // from the adjustment; order, NFS and some dates come from the credit; and
                        // the totals come from the debits.
                        var relatorioAjustefinanceiro = new RelatorioAjusteFinanceiro();
                        relatorioAjustefinanceiro.AgrupadorNaBaixaEnum = (TipoAgrupadorNaBaixaEnum)conciliacaoDeMovimentoCartaoLinhas.FirstOrDefault(c => c.IdLinhaMovimentoAjuste == ajuste.Id).TipoAgrupadorNaBaixaId;
                        // ConciliacaoLinhaId ties the report row back to that same conciliation
                        // line, so the caller can map results to lines.
                        relatorioAjustefinanceiro.ConciliacaoLinhaId = conciliacaoDeMovimentoCartaoLinhas.FirstOrDefault(c => c.IdLinhaMovimentoAjuste == ajuste.Id).Id;
                        relatorioAjustefinanceiro.Observacao = ajuste.ObservacaoMovimento;
                        // FormaDeReceber comes from the conciliation line, not from the movement,
                        // so the receiving form chosen during processing does not affect this row.
                        relatorioAjustefinanceiro.FormaDeReceber = conciliacaoDeMovimentoCartaoLinhas.FirstOrDefault(c => c.IdLinhaMovimentoAjuste == ajuste.Id).FomaDeRecebimentoId;
                        // Consolidator, filial and contract codes come from the adjustment, which
                        // received them from its contract during ProcessarMovimentoDeCartao.
                        relatorioAjustefinanceiro.ConsolidadorCodigo = ajuste.ConsolidadorCodigo;
                        relatorioAjustefinanceiro.FilialCodigo = ajuste.FilialId;
                        relatorioAjustefinanceiro.ContratoCodigo = ajuste.ContratoCodigo;
                        relatorioAjustefinanceiro.LinhaIdMovimentoAjuste = ajuste.Id;
                        relatorioAjustefinanceiro.LinhaIdMovimentoCredito = credito.Id;
                        // Every matched debit Id is kept as comma-joined text. Example: debits 12
                        // and 15 give "12,15", and no debits give an empty string.
                        relatorioAjustefinanceiro.LinhaIdMovimentoDebito = string.Join(",", debitos.Select(s => s.Id));
                        relatorioAjustefinanceiro.DataDaTransacao = ajuste.DataDaTransacao;
                        // DataDaTransacaoCredito is filled from the credit's DataDaCarta.
                        relatorioAjustefinanceiro.DataDaTransacaoCredito = credito.DataDaCarta;
                        relatorioAjustefinanceiro.DataDebitoCredito = credito.DataDebitoCredito;
                        // DataDoResumoAjustado and DataDoProcessamento describe the adjustment row
                        // itself.
                        relatorioAjustefinanceiro.DataDoResumoAjustado = ajuste.DataDoResumo;
                        relatorioAjustefinanceiro.DataDoProcessamento = ajuste.DataDoProcessamento;
                        // ValorCreditoVenda is the credit's net value and ValorDaVendaCredito its
                        // gross value.
                        relatorioAjustefinanceiro.ValorCreditoVenda = credito?.ValorLiquidoVenda ?? 0;
                        relatorioAjustefinanceiro.ValorDaVendaCredito = credito?.ValorDaVenda ?? 0;
                        // ValorDaVendaDebito holds the net debit total from above, including the
                        // receipt-less debit adjustments, rather than a gross sale amount.
                        relatorioAjustefinanceiro.ValorDaVendaDebito = somaDedbitos;
                        // ValorMovimentoAjuste is the adjustment's own net value.
                        relatorioAjustefinanceiro.ValorMovimentoAjuste = ajuste?.ValorLiquidoVenda ?? 0;
                        // Interest, fines and fees are summed over the matched debits only. With
                        // no debits, both totals are zero.
                        relatorioAjustefinanceiro.ValorDaJurosMultaManualComprovante = debitos.Sum(s => 0 + s.JurosMultaManualComprovante);
                        relatorioAjustefinanceiro.ValorDaTarifaManualComprovante = debitos.Sum(s => 0 + s.TarifaManualComprovante);
                        // NumeroDeParcelas 0 or 1 gives the fixed text "Parcela única. ".
                        // Otherwise, for example installment 2 of 3, it gives "Parcela 2/3".
                        relatorioAjustefinanceiro.Parcela = ajuste.NumeroDeParcelas <= 1 ? "Parcela única. " : $"Parcela {ajuste.NumeroDaParcela}/{ajuste.NumeroDeParcelas}";
                        // Banco is trimmed when it has text, and null or empty values pass through
                        // unchanged.
                        relatorioAjustefinanceiro.Banco = !String.IsNullOrEmpty(ajuste.Banco) ? ajuste.Banco.Trim() : ajuste.Banco;
                        relatorioAjustefinanceiro.Agencia = ajuste.Agencia;
                        relatorioAjustefinanceiro.ContaCorrente = ajuste.ContaCorrente;
                        // The resumo and autorização numbers are the adjustment's, which equal the
                        // credit's because the match requires it.
                        relatorioAjustefinanceiro.NumeroResumoAjustado = ajuste.NumeroDoResumo;
                        relatorioAjustefinanceiro.NumeroAutorizacaoAjustado = ajuste.NumeroDaAutorizacao;
                        // Keeps the first and last three characters with eight asterisks between
                        // them. Example: "1234567890" becomes "123********890". Null, empty or
                        // values of up to three characters are left as they are. The asterisk
                        // count does not depend on the length, so "1234" becomes "123********234".
                        relatorioAjustefinanceiro.NumeroCartaoParcial = !String.IsNullOrEmpty(ajuste.NumeroDoCartao) && ajuste.NumeroDoCartao.Length > 3 ? $"{ajuste.NumeroDoCartao.Substring(0, 3)}********{ajuste.NumeroDoCartao.Substring(ajuste.NumeroDoCartao.Length - 3)}" : ajuste.NumeroDoCartao;
                        // NumeroCartao keeps the whole card number, only trimmed.
                        relatorioAjustefinanceiro.NumeroCartao = !String.IsNullOrEmpty(ajuste.NumeroDoCartao) ? ajuste.NumeroDoCartao.Trim() : ajuste.NumeroDoCartao;
                        // The order number is taken from the credit, because the credit carries
                        // receipt data copied in ProcessarMovimentoComComprovante.
                        relatorioAjustefinanceiro.NumeroPedido = credito.NumeroDoPedido;
                        // The credit's comprovante is reported as the NFS number only when it
                        // starts with "70". Example: "7012345" is kept, while "5012345" gives an
                        // empty string.
                        relatorioAjustefinanceiro.NumeroNfs = !String.IsNullOrEmpty(credito.NumeroDoComprovante) && credito.NumeroDoComprovante.StartsWith("70") ? credito.NumeroDoComprovante : String.Empty;
                        // NumeroPv is empty when ComprovantePv is positive. Otherwise it carries
                        // pv, which then equals ComprovanteFilial. Example: ComprovantePv 0 and
                        // ComprovanteFilial 4321 give "4321".
                        relatorioAjustefinanceiro.NumeroPv = credito.ComprovantePv > 0 ? String.Empty : pv.ToString();
                        // The TID and status come from the adjustment row, not from the credit.
                        relatorioAjustefinanceiro.NumseroTID = ajuste.NumeroTid;
                        relatorioAjustefinanceiro.Status = ajuste.Status;

                        // Each row is handed to the caller as soon as it is built. The next
                        // adjustment is only matched when the caller asks for the next item.
                        yield return relatorioAjustefinanceiro;
                    }
                }
            }
        }

        /// <summary>
        /// Capturar informações para processar a analise de venda
        /// </summary>
        /// <param name="movimentos"></param>
        /// <returns>RelatorioAnaliseDeVenda</returns>
        public IEnumerable<RelatorioAnaliseDeVenda> CapturarInformacoesAnaliseDeVenda(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            //Todos dos outros movimentos que não são ajustes a credito ou débito
            var movimentosOutros = movimentos
                .Where(c =>
                    c.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                    c.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito);

            // The outer key includes NumeroDoPvFilial, so every movement in a group has the same
            // PV. This means that in one group either the two PV > 0 sections or the four PV <= 0
            // sections can produce rows, never both. Like the rest of the method, this deferred
            // query only runs when the caller enumerates.
            var PorPlanoContasPorContratoPorFilial = movimentosOutros
                .GroupBy(x => new { UnidadePlanoDeContas = x.NumeroDoPvFilial, UnidadeContratoContasCodigo = x.ConsolidadorCodigo, UnidadeContratoCodigo = x.ContratoCodigo });

            // For each group the sections yield in a fixed order: grouped credits, linked credits,
            // grouped debits, unlinked credits, unlinked debits, and linked debits of order "C".
            // All rows of one group come before those of the next group.
            foreach (var unidadeContratoFilial in PorPlanoContasPorContratoPorFilial)
            {
                //Credito por comprovante
                var creditosPorComprovante = unidadeContratoFilial
                    .Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && m.NumeroDoPvFilial > 0)
                    .GroupBy(l => new { PvFilial = l.NumeroDoPvFilial, Data = l.DataDaCarta });

                // Credit sales with a positive PV are merged by PV and DataDaCarta. Example: three
                // credits of PV 1001 dated the same day give one row with their values summed.
                foreach (var creditoPorComprovante in creditosPorComprovante)
                {
                    // Grouped rows leave Parcela, bank, card and TID fields at their defaults,
                    // because one row stands for many movements.
                    var relatorioAnaliseVendaCredito = new RelatorioAnaliseDeVenda();

                    // The PV shown is the first movement's NumeroDoPvAjustado when it is positive,
                    // otherwise its NumeroDoPvFilial. Example: adjusted 0 and filial 1001 give
                    // 1001.
                    var pv = creditoPorComprovante.FirstOrDefault().NumeroDoPvAjustado > 0 ?
                        creditoPorComprovante.FirstOrDefault().NumeroDoPvAjustado :
                        creditoPorComprovante.FirstOrDefault().NumeroDoPvFilial;

                    // Consolidator and contract are fixed by the outer key. Filial and
                    // DataDebitoCredito are taken from the first movement, so values that differ
                    // among the merged movements are not shown.
                    relatorioAnaliseVendaCredito.ConsolidadorCodigo = creditoPorComprovante.First().ConsolidadorCodigo;
                    relatorioAnaliseVendaCredito.FilialCodigo = creditoPorComprovante.First().FilialId;
                    relatorioAnaliseVendaCredito.ContratoCodigo = creditoPorComprovante.First().ContratoCodigo;
                    relatorioAnaliseVendaCredito.NumeroPv = pv;
                    relatorioAnaliseVendaCredito.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaCredito;
                    relatorioAnaliseVendaCredito.DataDebitoCredito = creditoPorComprovante.First().DataDebitoCredito;
                    relatorioAnaliseVendaCredito.DataOriginalComprovanteCredito = creditoPorComprovante.First().DataDaCarta;
                    // Example: net values 100.00 and 50.00 give ValorDaVendaCreditoLiquido =
                    // 150.00. Gross, fees, discounts and cancellations are summed the same way.
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoLiquido = creditoPorComprovante.Sum(s => s.ValorLiquidoVenda);
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoBruto = creditoPorComprovante.Sum(s => s.ValorDaVenda);
                    relatorioAnaliseVendaCredito.ValorDasTarifas = creditoPorComprovante.Sum(s => s.ValorTarifa);
                    relatorioAnaliseVendaCredito.ValorDosDescontos = creditoPorComprovante.Sum(s => s.ValorDescontos);
                    relatorioAnaliseVendaCredito.ValorDosCancelados = creditoPorComprovante.Sum(s => s.ValorCancelado);
                    // Only rows whose Natureza text exactly equals the AjusteCredito display
                    // description count here. Rows typed as adjustments were already removed at
                    // the top, so this picks up sale rows that are marked as adjustments through
                    // Natureza.
                    relatorioAnaliseVendaCredito.ValorDosAjustes = creditoPorComprovante.Where(x => x.Natureza == TipoDeMovimentoCartaoEnum.AjusteCredito.ObterDisplayDescription()).Sum(s => s.ValorLiquidoVenda);

                    yield return relatorioAnaliseVendaCredito;
                }

                //Credito por comprovante Comprovante Cartões por ID Vinculo
                var creditoPorComprovanteCartao = unidadeContratoFilial
                    .Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && m.NumeroDoPvFilial <= 0 && m.ComprovanteDeCartaoLinhaId > 0);
                // Credits without a PV that are linked to a receipt line give one row each, with
                // no grouping.
                foreach (var movimento in creditoPorComprovanteCartao)
                {
                    var relatorioAnaliseVendaCredito = new RelatorioAnaliseDeVenda();
                    relatorioAnaliseVendaCredito.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    relatorioAnaliseVendaCredito.FilialCodigo = movimento.FilialId;
                    relatorioAnaliseVendaCredito.ContratoCodigo = movimento.ContratoCodigo;
                    // Here NumeroDoPvFilial is 0 or less, so NumeroPv is the adjusted PV when
                    // positive and otherwise that non-positive filial value.
                    relatorioAnaliseVendaCredito.NumeroPv = movimento.NumeroDoPvAjustado > 0 ? movimento.NumeroDoPvAjustado : movimento.NumeroDoPvFilial;
                    relatorioAnaliseVendaCredito.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaCredito;
                    relatorioAnaliseVendaCredito.DataDebitoCredito = movimento.DataDebitoCredito;
                    relatorioAnaliseVendaCredito.DataOriginalComprovanteCredito = movimento.DataDaCarta;
                    // In this section both the net and the gross value are set from ValorDaVenda,
                    // and ValorDosAjustes stays at its default.
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoLiquido = movimento.ValorDaVenda;
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoBruto = movimento.ValorDaVenda;
                    relatorioAnaliseVendaCredito.ValorDasTarifas = movimento.ValorTarifa;
                    relatorioAnaliseVendaCredito.ValorDosDescontos = movimento.ValorDescontos;
                    relatorioAnaliseVendaCredito.ValorDosCancelados = movimento.ValorCancelado;

                    yield return relatorioAnaliseVendaCredito;
                }

                //Debitos por comprovante
                var debitosPorComprovante = unidadeContratoFilial.Where(m =>
                    m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito &&
                    m.NumeroOrdemDebitoCredito == "C" &&
                    m.NumeroDoPvFilial > 0).
                    GroupBy(l => new { PvFilial = l.NumeroDoPvFilial, Data = l.DataDaCarta });

                // Only debits of order "C" with a positive PV are grouped here. Debits of any
                // other order with a positive PV produce no row in this method.
                foreach (var debitoPorComprovante in debitosPorComprovante)
                {
                    var relatorioAnaliseVendaDebito = new RelatorioAnaliseDeVenda();
                    // The PV is chosen with the same rule as for credits, taken from the first
                    // debit in the subgroup.
                    var pv = debitoPorComprovante.FirstOrDefault().NumeroDoPvAjustado > 0 ? debitoPorComprovante.FirstOrDefault().NumeroDoPvAjustado : debitoPorComprovante.FirstOrDefault().NumeroDoPvFilial;

                    relatorioAnaliseVendaDebito.ConsolidadorCodigo = debitoPorComprovante.First().ConsolidadorCodigo;
                    relatorioAnaliseVendaDebito.FilialCodigo = debitoPorComprovante.First().FilialId;
                    relatorioAnaliseVendaDebito.ContratoCodigo = debitoPorComprovante.First().ContratoCodigo;
                    relatorioAnaliseVendaDebito.NumeroPv = pv;
                    relatorioAnaliseVendaDebito.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaDebito;
                    relatorioAnaliseVendaDebito.DataDebitoCredito = debitoPorComprovante.First().DataDebitoCredito;
                    // Debit rows reuse the credit-named fields. DataOriginalComprovanteCredito
                    // holds the debit's DataDaCarta, and ValorDaVendaCreditoLiquido holds its net
                    // total.
                    relatorioAnaliseVendaDebito.DataOriginalComprovanteCredito = debitoPorComprovante.First().DataDaCarta;
                    relatorioAnaliseVendaDebito.ValorDaVendaCreditoLiquido = debitoPorComprovante.Sum(s => s.ValorLiquidoVenda);
                    relatorioAnaliseVendaDebito.ValorDaVendaCreditoBruto = debitoPorComprovante.Sum(s => s.ValorDaVenda);
                    relatorioAnaliseVendaDebito.ValorDasTarifas = debitoPorComprovante.Sum(s => s.ValorTarifa);
                    relatorioAnaliseVendaDebito.ValorDosDescontos = debitoPorComprovante.Sum(s => s.ValorDescontos);
                    relatorioAnaliseVendaDebito.ValorDosCancelados = debitoPorComprovante.Sum(s => s.ValorCancelado);
                    // Debit groups count as adjustments only the rows whose Natureza equals the
                    // AjusteDebito display description.
                    relatorioAnaliseVendaDebito.ValorDosAjustes = debitoPorComprovante.Where(x => x.Natureza == TipoDeMovimentoCartaoEnum.AjusteDebito.ObterDisplayDescription()).Sum(s => s.ValorLiquidoVenda);

                    yield return relatorioAnaliseVendaDebito;
                }

                //Credito sem comprovante
                var creditosSemComprovante = unidadeContratoFilial
                    .Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && m.NumeroDoPvFilial <= 0 && m.ComprovanteDeCartaoLinhaId <= 0)
                    .GroupBy(l => new { Movimento = l.Id });

                // The grouping key is the movement's Id, so each group normally holds one movement
                // and the sort only decides among duplicate Ids. Banco, Agencia and ContaCorrente
                // are trimmed only when not null, and null values sort last.
                foreach (var creditoSemComprovante in creditosSemComprovante)
                {
                    // FirstOrDefault cannot return null here, because every group produced by
                    // GroupBy holds at least one movement.
                    var movimento = creditoSemComprovante
                        .OrderByDescending(m => m.Banco?.Trim())
                        .ThenByDescending(m => m.Agencia?.Trim())
                        .ThenByDescending(m => m.ContaCorrente?.Trim())
                        .FirstOrDefault();

                    // Empty or null bank data becomes an empty string, and other values are
                    // trimmed. Example: " 12 " becomes "12". The same applies to agencia and
                    // conta.
                    var banco = String.IsNullOrEmpty(movimento.Banco) ? String.Empty : movimento.Banco.Trim();
                    var agencia = String.IsNullOrEmpty(movimento.Agencia) ? String.Empty : movimento.Agencia.Trim();
                    var conta = String.IsNullOrEmpty(movimento.ContaCorrente) ? String.Empty : movimento.ContaCorrente.Trim();

                    var relatorioAnaliseVendaCredito = new RelatorioAnaliseDeVenda();
                    relatorioAnaliseVendaCredito.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    relatorioAnaliseVendaCredito.FilialCodigo = movimento.FilialId;
                    relatorioAnaliseVendaCredito.ContratoCodigo = movimento.ContratoCodigo;
                    // NumeroPv uses the adjusted PV when positive. Otherwise it uses the filial
                    // PV, which in this section is 0 or less.
                    relatorioAnaliseVendaCredito.NumeroPv = movimento.NumeroDoPvAjustado > 0 ? movimento.NumeroDoPvAjustado : movimento.NumeroDoPvFilial;
                    relatorioAnaliseVendaCredito.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaCredito;
                    relatorioAnaliseVendaCredito.DataDebitoCredito = movimento.DataDebitoCredito;
                    relatorioAnaliseVendaCredito.DataOriginalComprovanteCredito = movimento.DataDaCarta;
                    // As in the linked section, net and gross both take ValorDaVenda.
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoLiquido = movimento.ValorDaVenda;
                    relatorioAnaliseVendaCredito.ValorDaVendaCreditoBruto = movimento.ValorDaVenda;
                    relatorioAnaliseVendaCredito.ValorDasTarifas = movimento.ValorTarifa;
                    relatorioAnaliseVendaCredito.ValorDosDescontos = movimento.ValorDescontos;
                    relatorioAnaliseVendaCredito.ValorDosCancelados = movimento.ValorCancelado;
                    // The installment is always written as "N de M", so a single sale shows "1 de
                    // 1". This differs from the "Parcela única. " text in the adjustment report.
                    relatorioAnaliseVendaCredito.Parcela = $"{movimento.NumeroDaParcela} de {movimento.NumeroDeParcelas}";
                    relatorioAnaliseVendaCredito.Operadora = movimento.Operadora;
                    relatorioAnaliseVendaCredito.Status = movimento.Status;
                    relatorioAnaliseVendaCredito.Banco = banco;
                    relatorioAnaliseVendaCredito.Agencia = agencia;
                    relatorioAnaliseVendaCredito.ContaCorrente = conta;
                    relatorioAnaliseVendaCredito.NumeroResumoAjustado = movimento.NumeroDoResumo;
                    relatorioAnaliseVendaCredito.NumeroAutorizacaoAjustado = movimento.NumeroDaAutorizacao;
                    // The card number is masked the same way as in the adjustment report: first
                    // three characters, eight asterisks, last three.
                    relatorioAnaliseVendaCredito.NumeroCartaoParcial = !String.IsNullOrEmpty(movimento.NumeroDoCartao) && movimento.NumeroDoCartao.Length > 3 ? $"{movimento.NumeroDoCartao.Substring(0, 3)}********{movimento.NumeroDoCartao.Substring(movimento.NumeroDoCartao.Length - 3)}" : movimento.NumeroDoCartao;
                    relatorioAnaliseVendaCredito.NumeroCartao = !String.IsNullOrEmpty(movimento.NumeroDoCartao) ? movimento.NumeroDoCartao.Trim() : movimento.NumeroDoCartao;
                    relatorioAnaliseVendaCredito.NumeroPedido = movimento.NumeroDoPedido;
                    // NumeroNfs is filled only for comprovante numbers that start with "70", and
                    // is empty otherwise.
                    relatorioAnaliseVendaCredito.NumeroNfs = !String.IsNullOrEmpty(movimento.NumeroDoComprovante) && movimento.NumeroDoComprovante.StartsWith("70") ? movimento.NumeroDoComprovante : String.Empty;
                    relatorioAnaliseVendaCredito.NumseroTID = movimento.NumeroTid;

                    yield return relatorioAnaliseVendaCredito;
                }

                //Debitos sem comprovante
                var debitosSemComprovante = unidadeContratoFilial
                    .Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito && m.NumeroDoPvFilial <= 0 &&
                        !(m.NumeroOrdemDebitoCredito == "C" && m.ComprovanteDeCartaoLinhaId > 0))
                    .GroupBy(l => new { Movimento = l.Id });

                // Debits of order "C" linked to a receipt line are left out here, because the
                // "por ID Vinculo" block below reports them.
                foreach (var debitoSemComprovante in debitosSemComprovante)
                {
                    // Debits without a PV are grouped by Id, so each movement normally gives one
                    // row. The sort only chooses among movements that share an Id.
                    var movimento = debitoSemComprovante
                        .OrderByDescending(m => m.Banco?.Trim())
                        .ThenByDescending(m => m.Agencia?.Trim())
                        .ThenByDescending(m => m.ContaCorrente?.Trim())
                        .FirstOrDefault();

                    // Bank fields are normalised to empty or trimmed text before being copied to
                    // the row.
                    var banco = String.IsNullOrEmpty(movimento.Banco) ? String.Empty : movimento.Banco.Trim();
                    var agencia = String.IsNullOrEmpty(movimento.Agencia) ? String.Empty : movimento.Agencia.Trim();
                    var conta = String.IsNullOrEmpty(movimento.ContaCorrente) ? String.Empty : movimento.ContaCorrente.Trim();

                    var relatorioAnaliseVendaDebitoSemComprovante = new RelatorioAnaliseDeVenda();
                    relatorioAnaliseVendaDebitoSemComprovante.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    relatorioAnaliseVendaDebitoSemComprovante.FilialCodigo = movimento.FilialId;
                    relatorioAnaliseVendaDebitoSemComprovante.ContratoCodigo = movimento.ContratoCodigo;
                    // The PV follows the same adjusted-first rule as the other per-movement
                    // sections.
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroPv = movimento.NumeroDoPvAjustado > 0 ? movimento.NumeroDoPvAjustado : movimento.NumeroDoPvFilial;
                    relatorioAnaliseVendaDebitoSemComprovante.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaDebito;
                    relatorioAnaliseVendaDebitoSemComprovante.DataDebitoCredito = movimento.DataDebitoCredito;
                    relatorioAnaliseVendaDebitoSemComprovante.DataOriginalComprovanteCredito = movimento.DataDaCarta;
                    relatorioAnaliseVendaDebitoSemComprovante.ValorDaVendaCreditoLiquido = movimento.ValorDaVenda;
                    relatorioAnaliseVendaDebitoSemComprovante.ValorDaVendaCreditoBruto = movimento.ValorDaVenda;
                    relatorioAnaliseVendaDebitoSemComprovante.ValorDasTarifas = movimento.ValorTarifa;
                    relatorioAnaliseVendaDebitoSemComprovante.ValorDosDescontos = movimento.ValorDescontos;
                    relatorioAnaliseVendaDebitoSemComprovante.ValorDosCancelados = movimento.ValorCancelado;
                    // The installment text and the masked card follow the unlinked-credit format.
                    relatorioAnaliseVendaDebitoSemComprovante.Parcela = $"{movimento.NumeroDaParcela} de {movimento.NumeroDeParcelas}";
                    relatorioAnaliseVendaDebitoSemComprovante.Operadora = movimento.Operadora;
                    relatorioAnaliseVendaDebitoSemComprovante.Status = movimento.Status;
                    relatorioAnaliseVendaDebitoSemComprovante.Banco = banco;
                    relatorioAnaliseVendaDebitoSemComprovante.Agencia = agencia;
                    relatorioAnaliseVendaDebitoSemComprovante.ContaCorrente = conta;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroResumoAjustado = movimento.NumeroDoResumo;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroAutorizacaoAjustado = movimento.NumeroDaAutorizacao;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroCartaoParcial = !String.IsNullOrEmpty(movimento.NumeroDoCartao) && movimento.NumeroDoCartao.Length > 3 ? $"{movimento.NumeroDoCartao.Substring(0, 3)}********{movimento.NumeroDoCartao.Substring(movimento.NumeroDoCartao.Length - 3)}" : movimento.NumeroDoCartao;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroCartao = !String.IsNullOrEmpty(movimento.NumeroDoCartao) ? movimento.NumeroDoCartao.Trim() : movimento.NumeroDoCartao;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroPedido = movimento.NumeroDoPedido;
                    relatorioAnaliseVendaDebitoSemComprovante.NumeroNfs = !String.IsNullOrEmpty(movimento.NumeroDoComprovante) && movimento.NumeroDoComprovante.StartsWith("70") ? movimento.NumeroDoComprovante : String.Empty;
                    relatorioAnaliseVendaDebitoSemComprovante.NumseroTID = movimento.NumeroTid;

                    yield return relatorioAnaliseVendaDebitoSemComprovante;
                }

                //Debitos por comprovante Cartões por ID Vinculo
                var debitoPorComprovanteCartao = unidadeContratoFilial.Where(m =>
                    m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito &&
                    m.NumeroOrdemDebitoCredito == "C" &&
                    m.NumeroDoPvFilial <= 0 &&
                    m.ComprovanteDeCartaoLinhaId > 0);

                // Debits of order "C" without a PV that are linked to a receipt line give one row
                // each. Together with the previous section, this covers every debit with a PV of 0
                // or less.
                foreach (var movimento in debitoPorComprovanteCartao)
                {
                    var relatorioAnaliseVendaDebito = new RelatorioAnaliseDeVenda();
                    relatorioAnaliseVendaDebito.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    relatorioAnaliseVendaDebito.FilialCodigo = movimento.FilialId;
                    relatorioAnaliseVendaDebito.ContratoCodigo = movimento.ContratoCodigo;
                    relatorioAnaliseVendaDebito.NumeroPv = movimento.NumeroDoPvAjustado > 0 ? movimento.NumeroDoPvAjustado : movimento.NumeroDoPvFilial;
                    relatorioAnaliseVendaDebito.TipoDeMovimentoCartao = TipoDeMovimentoCartaoEnum.VendaDebito;
                    relatorioAnaliseVendaDebito.DataDebitoCredito = movimento.DataDebitoCredito;
                    relatorioAnaliseVendaDebito.DataOriginalComprovanteCredito = movimento.DataDaCarta;
                    // Net and gross both take ValorDaVenda, and no bank, card or installment data
                    // is copied in this section.
                    relatorioAnaliseVendaDebito.ValorDaVendaCreditoLiquido = movimento.ValorDaVenda;
                    relatorioAnaliseVendaDebito.ValorDaVendaCreditoBruto = movimento.ValorDaVenda;
                    relatorioAnaliseVendaDebito.ValorDasTarifas = movimento.ValorTarifa;
                    relatorioAnaliseVendaDebito.ValorDosDescontos = movimento.ValorDescontos;
                    relatorioAnaliseVendaDebito.ValorDosCancelados = movimento.ValorCancelado;

                    yield return relatorioAnaliseVendaDebito;
                }
            }
        }
       
        /// <summary>
        /// Capturar todos os movimentos de pagamentos que estão vinculados a comprovantes e não deram matches nos movimentos de creditos
        /// </summary>
        /// <param name="consolidadores"></param>
        /// <param name="contratos"></param>
        /// <param name="movimentos"></param>
        /// <param name="compvantes"></param>
        /// <returns>movimentos</returns>
        public Tuple<List<MovimentoDeCartao>, string> CapturarMovimetosDePagamentoSemCreditoVinculadoComprovante(
            IReadOnlyCollection<ConsolidadorCartao> consolidadores, IReadOnlyCollection<ContratoDeCartaoDeCredito> contratos,
            IReadOnlyCollection<MovimentoDeCartao> movimentos, IReadOnlyCollection<ComprovanteDeCartao> compvantes)
        {
            //Movimento pagamento sem comprovante
            var movimentosPagamentosSemCreditos = movimentos.Where(s => s.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && s.ComprovanteDeCartaoLinhaId > 0).ToList();

            // Only credit sales linked to a receipt line are candidates. When there are none, the
            // result is an empty list with an empty message, not the input collection.
            if (movimentosPagamentosSemCreditos.Count > 0)
            {
                // Receipts whose TipoDescricao is exactly "CANCELAMENTO DE VENDA" are left out, so
                // a movement linked only to such a receipt gets no receipt data.
                var comprovantes = compvantes.Where(s => s.TipoDescricao != "CANCELAMENTO DE VENDA").ToList();

                // The private step changes the candidate movements in place and returns the ones
                // it updated, together with a log text built while matching.
                StreamResultArquivoMovimentoCartao resultMovimentoSemComprovante = this.CapturarMovimentosPagamentoSemCreditosVinculadoComprovante(movimentosPagamentosSemCreditos, comprovantes, consolidadores);

                //Capturar os movimentos bateram com comprovante
                if (resultMovimentoSemComprovante.Movimentos.Count > 0)
                {
                    // UnirListas is called with the updated movements only when at least one
                    // receipt matched.
                    movimentos.UnirListas(resultMovimentoSemComprovante.Movimentos);
                }

                // The list returned is built from the full input collection, whose matched items
                // already carry the receipt data written in place.
                return new Tuple<List<MovimentoDeCartao>, string>(movimentos.ToList(), resultMovimentoSemComprovante.MessagemProcessoMovimento);
            }

            return new Tuple<List<MovimentoDeCartao>, string>(new List<MovimentoDeCartao>(), string.Empty);
        }
        
        /// <summary>
        /// Capturar os movimentos de ajustes 
        /// </summary>
        /// <param name="movimentos"></param>
        /// <returns>MovimentoDeCartao</returns>
        internal IEnumerable<MovimentoDeCartao> CapturarMovimentoDeAjuste(IReadOnlyCollection<MovimentoDeCartao> movimentos)
            => movimentos.Where(s => s.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteCredito);

        /// <summary>
        /// Capturar o movimentos de credito 
        /// </summary>
        /// <param name="movimentos"></param>
        /// <param name="movimentosAjuste"></param>
        /// <returns>MovimentoDeCartao</returns>
        internal MovimentoDeCartao CapturarMovimentoDeCredito(IReadOnlyCollection<MovimentoDeCartao> movimentos, MovimentoDeCartao movimentosAjuste)
        {
            // Candidates are filtered by ValidarMovimentoCredito and then passed through ApartirDe
            // on the adjustment. ObterPrimeiroOuPadrao picks one movement, or null when none is
            // left.
            var credito = movimentosAjuste.ApartirDe(movimentos.Where(ValidarMovimentoCredito)).ObterPrimeiroOuPadrao();

            // The fallback applies only when no credit matched and some movement anywhere in the
            // collection has this fixed consolidator code. It then looks for a
            // VendaCreditoDigitada row and may still return null.
            if (credito == null && movimentos.Any(m => m.ConsolidadorCodigo == "GETNET"))
            {
                return movimentosAjuste.ApartirDe(movimentos.Where(ValidarMovimentoCreditoParceladoDigitado)).ObterPrimeiroOuPadrao();
            }

            return credito;

            // The installment rule accepts the same installment, or, for installment 1, the one
            // numbered one past the total. Example: an adjustment for installment 1 of 3 matches
            // credits with installment 1 or 4, while installment 2 of 3 matches only installment
            // 2.
            bool ValidarMovimentoCredito(MovimentoDeCartao item)
             => item.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito &&
                item.ConsolidadorCodigo == movimentosAjuste.ConsolidadorCodigo &&
                item.NumeroTid == movimentosAjuste.NumeroTid &&
                item.NumeroDoComprovante == movimentosAjuste.NumeroDoComprovante &&
                item.NumeroDoResumo == movimentosAjuste.NumeroDoResumo &&
                item.NumeroDaAutorizacao == movimentosAjuste.NumeroDaAutorizacao &&
                (
                    item.NumeroDaParcela == movimentosAjuste.NumeroDaParcela ||
                    (movimentosAjuste.NumeroDaParcela == 1 && item.NumeroDaParcela == movimentosAjuste.NumeroDeParcelas + 1)
                );

            /// <summary>
            /// Validar movimentos de ajuste com credito as parcelas que estão digitadas
            /// </summary>
            bool ValidarMovimentoCreditoParceladoDigitado(MovimentoDeCartao item)
                => item.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCreditoDigitada &&
                item.ConsolidadorCodigo == movimentosAjuste.ConsolidadorCodigo && item.NumeroDoComprovante == movimentosAjuste.NumeroDoComprovante &&
                item.NumeroDoComprovante == movimentosAjuste.NumeroDoComprovante && item.NumeroDaAutorizacao == movimentosAjuste.NumeroDaAutorizacao &&
                item.NumeroDaParcela == movimentosAjuste.NumeroDaParcela;
        }
        
        /// <summary>
        /// Capturar os movimento de débito
        /// </summary>
        /// <param name="movimentos"></param>
        /// <param name="movimentosDadosDoAjuste"></param>
        /// <returns>MovimentoDeCartao</returns>
        internal IReadOnlyCollection<MovimentoDeCartao> CapturarMovimentosDeDebito(IReadOnlyCollection<MovimentoDeCartao> movimentos, MovimentoDeCartao movimentosDadosDoAjuste)
        {
            // Debit matching depends on the adjustment's installment count.
            var debitos = new List<MovimentoDeCartao>();

            // With NumeroDeParcelas of 0 or 1, only plain debits of order "D2" count. Example: for
            // an adjustment of installment 2 of 3, both plain "D2" debits and VendaDebitoDigitada
            // rows with installment 2 are returned.
            if (movimentosDadosDoAjuste.NumeroDeParcelas <= 1)
            {
                debitos = movimentosDadosDoAjuste.ApartirDe(movimentos.Where(m => ValidarMovimentoDebito(m))).ToList();

                return debitos;
            }

            return movimentosDadosDoAjuste.ApartirDe(movimentos.Where(m => ValidarMovimentoDebito(m) || ValidarMovimentoDebitoParceladoDigitado(m))).ToList();

            // Unlike the credit rule, debits need exactly the same installment number, with no
            // one-past-the-total case.
            bool ValidarMovimentoDebito(MovimentoDeCartao item)
             => item.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito &&
                item.NumeroOrdemDebitoCredito == "D2" &&
                item.NumeroDaParcela == movimentosDadosDoAjuste.NumeroDaParcela &&
                item.ConsolidadorCodigo == movimentosDadosDoAjuste.ConsolidadorCodigo &&
                item.NumeroTid == movimentosDadosDoAjuste.NumeroTid &&
                item.NumeroDoComprovante == movimentosDadosDoAjuste.NumeroDoComprovante &&
                item.NumeroDoResumo == movimentosDadosDoAjuste.NumeroDoResumo &&
                item.NumeroDaAutorizacao == movimentosDadosDoAjuste.NumeroDaAutorizacao;

            /// <summary>
            /// Validar movimentos de ajuste com debito as parcelas que estão digitadas
            /// </summary>
            bool ValidarMovimentoDebitoParceladoDigitado(MovimentoDeCartao item)
                => item.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebitoDigitada &&
                   item.NumeroDaParcela == movimentosDadosDoAjuste.NumeroDaParcela &&
                   item.ConsolidadorCodigo == movimentosDadosDoAjuste.ConsolidadorCodigo &&
                   item.NumeroTid == movimentosDadosDoAjuste.NumeroTid &&
                   item.NumeroDoComprovante == movimentosDadosDoAjuste.NumeroDoComprovante &&
                   item.NumeroDoResumo == movimentosDadosDoAjuste.NumeroDoResumo &&
                   item.NumeroDaAutorizacao == movimentosDadosDoAjuste.NumeroDaAutorizacao;
        }

        /// <summary>
        /// Capturar a soma do movimento ajuste sem comprovante que soma ao movimento de debito liquido, pois o ajuste não tem um movimento a debito liquido pareado
        /// </summary>        
        /// <param name="debitos"></param>
        /// <param name="movimentos"></param>
        /// <returns>decimal</returns>
        internal decimal CapturarMovimentoSemComprovanteEqaulDebitoLiquido(IReadOnlyCollection<MovimentoDeCartao> debitos, IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Selected rows are AjusteDebito rows with no receipt line, comprovante "0", and
            // consolidator, TID, receipt line, comprovante, resumo and autorização equal to the
            // first debit's. Because comprovante must be "0" on both sides, only a first debit
            // whose own comprovante is "0" can produce a match.
            var movimentosAjusteAdebitoSemComprovanteLiquido = movimentos.Where(m =>
                                   m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteDebito &&
                                   m.ComprovanteDeCartaoLinhaId <= 0 && m.NumeroDoComprovante == "0" &&
                                   m.ConsolidadorCodigo == debitos.FirstOrDefault()?.ConsolidadorCodigo && m.NumeroTid == debitos.FirstOrDefault()?.NumeroTid &&
                                   m.ComprovanteDeCartaoLinhaId == debitos.FirstOrDefault()?.ComprovanteDeCartaoLinhaId && m.NumeroDoComprovante == debitos.FirstOrDefault()?.NumeroDoComprovante && m.NumeroDoResumo == debitos.FirstOrDefault()?.NumeroDoResumo &&
                                   m.NumeroDaAutorizacao == debitos.FirstOrDefault()?.NumeroDaAutorizacao).ToList();

            // Example: matching rows with net values -5.00 and -2.50 return -7.50. No matching
            // rows return 0.
            return !movimentosAjusteAdebitoSemComprovanteLiquido.Any() ? 0 : movimentosAjusteAdebitoSemComprovanteLiquido.Sum(s => s.ValorLiquidoVenda);
        }

        /// <summary>
        /// Processar comprovantes com movimentos
        /// </summary>
        /// <param name="compvantes"></param>
        /// <param name="movimentos"></param>
        private void ProcessarMovimentoComComprovante(IReadOnlyCollection<ComprovanteDeCartaoSap> compvantes, IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Capturar todos os movimentos e associar com os comprovantes
            var movimetosNormalPorComprovante = movimentos.Where(c =>
                c.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                c.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito &&
                (c.NumeroOrdemDebitoCredito == "C" || c.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCreditoDigitada))
                .GroupBy(m => new { Contrato = m.ContratoCodigo, Movimento = m.ComprovanteDeCartaoLinhaId });

            // Non-adjustment rows that are order "C", or typed credits, are grouped by contract
            // and receipt line Id. Each group is matched to a receipt through the line Id part of
            // the key.
            foreach (var movimentosPorComprovante in movimetosNormalPorComprovante)
            {
                // The receipt is found by Id alone, without comparing the contract. Groups from
                // two contracts that share a line Id therefore receive the same receipt.
                var comprovante = compvantes.FirstOrDefault(f => f.Id == movimentosPorComprovante.Key.Movimento);

                if (comprovante != null)
                {
                    // The movements of a matched group are visited in descending bank, agency and
                    // account order, and each one is updated.
                    var movimentosCartao = movimentosPorComprovante.ToList()
                        .OrderByDescending(m => m.Banco.Trim())
                        .ThenByDescending(m => m.Agencia.Trim())
                        .ThenByDescending(m => m.ContaCorrente.Trim());

                    foreach (var movimento in movimentosCartao)
                    {
                        // A non-empty value on the receipt replaces the movement's value, and
                        // otherwise the movement keeps its own. Example: receipt Banco empty and
                        // movement Banco " 12 " give "12" after the trim below.
                        var banco = String.IsNullOrEmpty(comprovante.Banco) ? movimento.Banco : comprovante.Banco;
                        var agencia = String.IsNullOrEmpty(comprovante.Agencia) ? movimento.Agencia : comprovante.Agencia;
                        var conta = String.IsNullOrEmpty(comprovante.Conta) ? movimento.ContaCorrente : comprovante.Conta;

                        //Capturar Valor da parcela do movimento
                        movimento.AtulizarValorParcela(comprovante.ParcelaValor);

                        //Capturar Dados do comprovante
                        movimento.AdicioanarInformacoesDeComprovante(comprovante.NumeroDoCompravante, comprovante.ValorPrincipal, comprovante.ContratoId, comprovante.DataDoComprovante);

                        // The bank fields are written after the installment value and the receipt
                        // data, and are stored trimmed.
                        movimento.Banco = banco.Trim();

                        movimento.Agencia = agencia.Trim();

                        movimento.ContaCorrente = conta.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Capturar contrato dos movimentos
        /// </summary>
        /// <param name="movimentos"></param>
        /// <param name="contratoCartaoDeCredita"></param>
        private void CapturarContratoDosMovimentos(IReadOnlyCollection<MovimentoDeCartao> movimentos, IReadOnlyCollection<ContratoDeCartaoDeCredito> contratoCartaoDeCredita)
        {
            // Only movements whose contract code exists in the list are touched. The others keep
            // whatever filial and cost centre they already had.
            var movimentosPorSistema = movimentos.Where(s => contratoCartaoDeCredita.Any(n => n.Codigo == s.ContratoCodigo));

            foreach (var movimento in movimentosPorSistema)
            {
                // If several contracts share a code, the first one in the list is used.
                var contrato = contratoCartaoDeCredita.FirstOrDefault(c => c.Codigo == movimento.ContratoCodigo);

                // The contract supplies the filial, consolidator code and cost centre. The later
                // steps for receiving form and account codes read CentroCustoId.
                movimento.AdicioanarFilialECentroDeCusto(contrato.FilialCodigo, contrato.ConsolidadorCodigo, contrato.CentroCustoId);
            }
        }

        /// <summary>
        /// Normalizar nome do consolidador pela origem e capturar código
        /// </summary>
        /// <param name="movimentos"></param>
        private void NormalizarConsolidador(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Every movement is renamed, including adjustments, so running this step twice would
            // put the origin name in front twice.
            foreach (var movimento in movimentos)
            {
                var consolidador = movimento.ConsolidadorCodigo;

                // The name is read from the Consolidador value of the NomeDeOrigemAttribute on the
                // movement's TipoDeMovimentoEnum member.
                var nome = Assemblies.ObterNomeDoAtributo<TipoDeMovimentoCartaoEnum, NomeDeOrigemAttribute>(movimento.TipoDeMovimentoEnum, nameof(NomeDeOrigemAttribute.Consolidador));

                // The origin name and the code are joined with one space. Example: "ORIGEM" and
                // "123" give "ORIGEM 123". With a null name, string.Join treats it as empty and
                // gives " 123".
                movimento.AdicionarNomeDoConsolidador(string.Join(" ", nome, consolidador));
            }
        }

        /// <summary>
        /// Sumarizar o AC
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarCodigoDoPedido(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // The first pass visits movements whose comprovante starts with "70" and looks, within
            // the same contract, for movements whose NumeroDoPedido equals that comprovante.
            foreach (var movimento in movimentos.Where(c => c.NumeroDoComprovante.StartsWith("70")))
            {
                var ac = movimentos.Where(w =>
                    w.ContratoCodigo == movimento.ContratoCodigo &&
                    w.NumeroDoPedido == movimento.NumeroDoComprovante);

                // The value passed is the first such NumeroDoPedido, which by the filter equals
                // this movement's own comprovante. With no match it is null.
                movimento.AdicionarNumeroDosPedidos(ac.Select(s => s.NumeroDoPedido).FirstOrDefault());
            }

            // The second pass visits the same "70" movements and looks for movements of the same
            // contract whose comprovante equals this movement's NumeroDoPedido.
            foreach (var movimento in movimentos.Where(c => c.NumeroDoComprovante.StartsWith("70")))
            {
                var ac = movimentos.Where(w =>
                    w.ContratoCodigo == movimento.ContratoCodigo &&
                    w.NumeroDoComprovante == movimento.NumeroDoPedido);

                // The value passed is the matched comprovante, which equals this movement's
                // NumeroDoPedido, or null when nothing matches.
                movimento.AdicionarNumeroDosPedidos(ac.Select(s => s.NumeroDoComprovante).FirstOrDefault());
            }
        }
        /// <summary>
        /// Marcar os movimentos que são movimentos de ajustes de comissão e taxas para serem desconsiderados
        /// </summary>
        /// <param name="movimentos"></param>
        private void VerificarConsistenciasDoMovimento(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // The check runs once per consolidator and contract pair that has at least one debit
            // of order "C" without a PV. Pairs with no such debit are never checked.
            var getComprovantesPorConsolidadorSemCartoes = movimentos
                .Where(m =>
                m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito &&
                m.NumeroOrdemDebitoCredito == "C" &&
                m.NumeroDoPvFilial <= 0)
                .GroupBy(c => new { Consolidador = c.ConsolidadorCodigo, Contrato = c.ContratoCodigo });

            // The group's own movements are not used; only its key is, to filter the whole
            // collection again.
            foreach (var movimento in getComprovantesPorConsolidadorSemCartoes)
            {
                var consolidadorCodigo = movimento.Key.Consolidador;
                var contratoCodigo = movimento.Key.Contrato;

                // This query and the next two rescan every movement for each pair, so the cost
                // grows with the number of pairs times the number of movements.
                var getMovimetosPorConsolidadorSemComprovante = movimentos.Where(m =>
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito &&
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.VendaDebito &&
                    String.IsNullOrEmpty(m.NumeroDoPvFilial.ToString()) &&
                    m.ConsolidadorCodigo == consolidadorCodigo &&
                    m.ContratoCodigo == contratoCodigo);

                // The adjustment-marked subset is matched on Natureza against the AjusteDebito
                // description, ignoring case. Its grouping is only used to sum the values.
                var getMovimetosPorConsolidadorSemComprovanteAjuste = movimentos.Where(m =>
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito &&
                    m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.VendaDebito &&
                    String.IsNullOrEmpty(m.NumeroDoPvFilial.ToString()) &&
                    m.ConsolidadorCodigo == consolidadorCodigo &&
                    m.ContratoCodigo == contratoCodigo &&
                    m.Natureza.Equals(TipoDeMovimentoCartaoEnum.AjusteDebito.ObterDisplayDescription(), StringComparison.OrdinalIgnoreCase)).GroupBy(g => new { CodigoConsolidador = g.ConsolidadorCodigo, CodigoContrato = g.ContratoCodigo });

                // The debit total uses VendaDebito rows of order "D2" for the same consolidator
                // and contract.
                var debitos = movimentos.Where(m =>
                    m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito &&
                    m.NumeroOrdemDebitoCredito == "D2" &&
                    String.IsNullOrEmpty(m.NumeroDoPvFilial.ToString()) &&
                    m.ConsolidadorCodigo == consolidadorCodigo &&
                    m.ContratoCodigo == contratoCodigo);

                // The three totals all sum ValorDaVenda, the gross value, not the net value.
                var valorMovimetosPorConsolidadorSemComprovante = getMovimetosPorConsolidadorSemComprovante.Sum(s => s.ValorDaVenda);
                var valorMovimentoPorConsolidadorSemComprovanteAjuste = getMovimetosPorConsolidadorSemComprovanteAjuste.Sum(s => s.ValorDaVenda);
                var valorDebitos = debitos.Sum(s => s.ValorDaVenda);

                // Statuses are only re-evaluated when the adjustment-marked rows add up to a
                // non-zero value. A pair whose marked rows cancel out to zero is skipped.
                if (valorMovimentoPorConsolidadorSemComprovanteAjuste != 0)
                {
                    // The same adjustment-marked rows are selected again, this time to update each
                    // one.
                    var getMovimentoAjuste = movimentos.Where(m =>
                     m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                     m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito &&
                     m.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.VendaDebito &&
                     String.IsNullOrEmpty(m.NumeroDoPvFilial.ToString()) &&
                     m.ConsolidadorCodigo == consolidadorCodigo &&
                     m.ContratoCodigo == contratoCodigo &&
                     m.Natureza.Equals(TipoDeMovimentoCartaoEnum.AjusteDebito.ObterDisplayDescription(), StringComparison.OrdinalIgnoreCase));

                    foreach (var movimento2 in getMovimentoAjuste)
                    {
                        // Every marked row is compared against the same two pair-level totals, so
                        // within one pair they either all change or all stay.
                        this.AtulizarStatusDeMovimento(movimento2, valorMovimetosPorConsolidadorSemComprovante, valorDebitos);
                    }
                }
            }
        }

        /// <summary>
        /// Atualizar status do movimento
        /// </summary>
        /// <param name="movimento"></param>
        /// <param name="valorMovimento"></param>
        /// <param name="valorDebitos"></param>
        private void AtulizarStatusDeMovimento(MovimentoDeCartao movimento, decimal valorMovimento, decimal valorDebitos)
        {
            // Only the absolute value of the movement total is compared with the debit total.
            // Example: -150.00 against 100.00 calls DesatulizarStatus, while -80.00 or exactly
            // -100.00 against 100.00 leaves the status unchanged.
            if (Math.Abs(valorMovimento) > valorDebitos)
            {
                movimento.DesatulizarStatus();
            }
        }

        /// <summary>
        /// Capturar todos os movimentos de pagamentos que estão vinculados a comprovantes e não deram matches nos movimentos de creditos
        /// </summary>
        /// <param name="movimentosPagamentosSemCreditos"></param>
        /// <param name="comprovantes"></param>
        /// <param name="consolidadores"></param>
        /// <returns>movimentos</returns>
        private StreamResultArquivoMovimentoCartao CapturarMovimentosPagamentoSemCreditosVinculadoComprovante(IReadOnlyCollection<MovimentoDeCartao> movimentosPagamentosSemCreditos,
            IReadOnlyCollection<ComprovanteDeCartao> comprovantes, IReadOnlyCollection<ConsolidadorCartao> consolidadores)
        {
            // mesagemLog collects the lines of the log text, separated by " \n".
            string mesagemLog = string.Empty;
            IList<MovimentoDeCartao> movimentos = new List<MovimentoDeCartao>();

            //Capturar consolidador
            var consolidaCod = consolidadores;
            // Only consolidator codes are taken from the consolidators; they are used to count
            // receipts for the log.
            var consolidadorCod = consolidaCod.Select(c => c.Codigo).ToList();
            // comprovantesDeCartao feeds only the count in the first log line and does not
            // restrict the matching below.
            var comprovantesDeCartao = comprovantes.Where(c => consolidadorCod.Contains(c.CodigoConsolidador)).ToList();

            // A candidate is kept when any receipt, of any consolidator, has the Id of its receipt
            // line. Every group below therefore has a receipt to match.
            var comprovantesMovimentos = movimentosPagamentosSemCreditos.Where(w => comprovantes.Any(n => n.Id == w.ComprovanteDeCartaoLinhaId)).ToList();

            // Example log text: "Total de comprovantes de cartão [3] com movimentos [5]".
            mesagemLog = string.Format("Total de comprovantes de cartão [{0}] com movimentos [{1}]", comprovantesDeCartao.Count, comprovantesMovimentos.Count);

            // Groups use contract and receipt line Id as the key, so a receipt shared by two
            // contracts is processed once per contract.
            var movimentoComprovantesAgrupadosPorComprovante = comprovantesMovimentos.GroupBy(m => new { Contrato = m.ContratoCodigo, Movimento = m.ComprovanteDeCartaoLinhaId });

            // Count() here enumerates the grouping once just for the log, and the foreach below
            // enumerates it again.
            mesagemLog = string.Format("{0} \nTotal de movimentos vinculados a comprovantes agrupados por consolidador [{1}]", mesagemLog, movimentoComprovantesAgrupadosPorComprovante.Count());

            foreach (var movimentoPorComprovante in movimentoComprovantesAgrupadosPorComprovante)
            {
                // As in ProcessarMovimentoComComprovante, the receipt is found by Id only.
                var comprovante = comprovantes.FirstOrDefault(f => f.Id == movimentoPorComprovante.Key.Movimento);

                if (comprovante != null)
                {
                    var movimentosCartao = movimentoPorComprovante.ToList()
                        .OrderByDescending(m => m.Banco.Trim())
                        .ThenByDescending(m => m.Agencia.Trim())
                        .ThenByDescending(m => m.ContaCorrente.Trim());

                    foreach (var movimento in movimentosCartao)
                    {
                        // Non-empty receipt bank data replaces the movement's own data. The result
                        // is trimmed before it is stored.
                        var banco = String.IsNullOrEmpty(comprovante.Banco) ? movimento.Banco : comprovante.Banco;
                        var agencia = String.IsNullOrEmpty(comprovante.Agencia) ? movimento.Agencia : comprovante.Agencia;
                        var conta = String.IsNullOrEmpty(comprovante.Conta) ? movimento.ContaCorrente : comprovante.Conta;

                        //Capturar Valor da parcela do movimento
                        movimento.AtulizarValorParcela(comprovante.ParcelaValor);

                        //Capturar Dados do comprovante
                        movimento.AdicioanarInformacoesDeComprovante(comprovante.NumeroDoCompravante, comprovante.ValorPrincipal, comprovante.ContratoId, comprovante.DataDoComprovante);

                        // These assignments change the movement object from the caller's
                        // collection, which the public caller then returns.
                        movimento.Banco = banco.Trim();

                        movimento.Agencia = agencia.Trim();

                        movimento.ContaCorrente = conta.Trim();

                        // Each updated movement is added once to the result.
                        movimentos.Add(movimento);
                    }
                }
                else
                    mesagemLog = string.Format("{0} \nVínculo de comprovante não encontrado para movimento de código [{1}].", mesagemLog, movimentoPorComprovante.Key.Movimento);
            }

            // The result pairs a copy of the updated movements with the accumulated log text.
            return new StreamResultArquivoMovimentoCartao(movimentos.ToList(), mesagemLog);
        }
        
        /// <summary>
        /// Capturar os movimentos que são de recebimentos (Juros e multas) ou deconto e tarifa
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarMovimentoDeRecebimentos(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // The first four passes only look at non-adjustment movements whose order is not "C".
            // A movement can match several passes and then receives several receivables.
            var outrosMovimentos = movimentos.Where(s => s.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito && s.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito && s.NumeroOrdemDebitoCredito != "C");

            // Any positive interest or fine amount entered on the receipt becomes an interest
            // receivable on the movement.
            var debitosJurosMultaManualComprovante = outrosMovimentos.Where(s => s.JurosMultaManualComprovante > 0);

            if (debitosJurosMultaManualComprovante.Any())
            {
                foreach (var movimento in debitosJurosMultaManualComprovante)
                {
                    // The amount passed is the movement's own JurosMultaManualComprovante.
                    movimento.AdicionarRecebimentoJuros(movimento.JurosMultaManualComprovante);
                }
            }

            // A positive receipt fee produces a separate receivable that carries only the fee.
            var debitosTarifaManualComprovante = outrosMovimentos.Where(movimento => movimento.TarifaManualComprovante > 0);

            if (debitosTarifaManualComprovante.Any())
            {
                foreach (var movimento in debitosTarifaManualComprovante)
                {
                    // Each receivable starts from CriarReccebimento called on a new service
                    // instance, and the fields below are then set on it.
                    var recebimentoDesconto = new ServicoDeMovimentoDeCartao().CriarReccebimento(movimento);

                    recebimentoDesconto.Id = movimento.Id;
                    // ComprovantePv prefers the filial PV whenever it is non-zero, and falls back
                    // to the adjusted PV. Example: filial 0 and adjusted 555 give 555, while
                    // filial 123 gives 123 even when an adjusted PV exists. Elsewhere in this file
                    // the adjusted PV is preferred instead.
                    recebimentoDesconto.ComprovantePv = movimento.NumeroDoPvFilial != 0 ? movimento.NumeroDoPvFilial : movimento.NumeroDoPvAjustado;
                    recebimentoDesconto.NumeroDoComprovante = movimento.NumeroDoComprovante;
                    recebimentoDesconto.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    recebimentoDesconto.FilialCodigo = movimento.FilialId;
                    recebimentoDesconto.ContratoCodigo = movimento.ContratoCodigo;
                    recebimentoDesconto.DataRecebimento = movimento.DataDaCarta;
                    recebimentoDesconto.NumeroDoPedido = movimento.NumeroDoPedido;
                    recebimentoDesconto.JurosMulta = 0M;
                    recebimentoDesconto.Tarifa = movimento.TarifaManualComprovante;
                    recebimentoDesconto.NumeroTid = movimento.NumeroTid;
                    // Any NumerosParcelasCapitalGiro other than the exact text "0", including
                    // null, marks the receivable as "CAPITAL DE GIRO".
                    recebimentoDesconto.AmortizacaoDeCapitalDeGiro = movimento.NumerosParcelasCapitalGiro != "0" ? "CAPITAL DE GIRO" : string.Empty;

                    movimento.AdicionarRecebimento(recebimentoDesconto);
                }
            }

            // A working-capital movement with a positive discount gets a discount receivable.
            // Because the check is on the text "0", this pass and the plain-discount pass below
            // never match the same movement.
            var debitosFaturaLiquidadaCapitalGiro = outrosMovimentos.Where(s => s.NumerosParcelasCapitalGiro != "0" && s.ValorDescontos > 0);

            if (debitosFaturaLiquidadaCapitalGiro.Any())
            {
                foreach (var movimento in debitosFaturaLiquidadaCapitalGiro)
                {
                    // This receivable leaves interest and fee at zero and carries the discount in
                    // DescontoCapitalDeGiro.
                    var recebimentoDesconto = new ServicoDeMovimentoDeCartao().CriarReccebimento(movimento);

                    recebimentoDesconto.Id = movimento.Id;
                    recebimentoDesconto.ComprovantePv = movimento.NumeroDoPvFilial != 0 ? movimento.NumeroDoPvFilial : movimento.NumeroDoPvAjustado;
                    recebimentoDesconto.NumeroDoComprovante = movimento.NumeroDoComprovante;
                    recebimentoDesconto.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    recebimentoDesconto.FilialCodigo = movimento.FilialId;
                    recebimentoDesconto.ContratoCodigo = movimento.ContratoCodigo;
                    recebimentoDesconto.DataRecebimento = movimento.DataDaCarta;
                    recebimentoDesconto.NumeroDoPedido = movimento.NumeroDoPedido;
                    recebimentoDesconto.JurosMulta = 0M;
                    recebimentoDesconto.Tarifa = 0M;
                    recebimentoDesconto.NumeroTid = movimento.NumeroTid;
                    recebimentoDesconto.AmortizacaoDeCapitalDeGiro = movimento.NumerosParcelasCapitalGiro != "0" ? "CAPITAL DE GIRO" : string.Empty;
                    // Example: ValorDescontos 12.30 gives DescontoCapitalDeGiro = 12.30.
                    recebimentoDesconto.DescontoCapitalDeGiro = movimento.ValorDescontos;

                    movimento.AdicionarRecebimento(recebimentoDesconto);
                }
            }

            // A plain discount counts only when the movement has no receipt interest, no receipt
            // fee, no cancellation, and working-capital text exactly "0".
            var debitosFaturaLiquidadaMovimentosDebitosCartao = outrosMovimentos.Where(s => s.ValorDescontos > 0 && s.JurosMultaManualComprovante == 0 && s.TarifaManualComprovante == 0 && s.ValorCancelado == 0 && s.NumerosParcelasCapitalGiro == "0");

            if (debitosFaturaLiquidadaMovimentosDebitosCartao.Any())
            {
                foreach (var movimento in debitosFaturaLiquidadaMovimentosDebitosCartao)
                {
                    // Unlike the working-capital pass, this receivable does not set
                    // AmortizacaoDeCapitalDeGiro.
                    var recebimentoDesconto = new ServicoDeMovimentoDeCartao().CriarReccebimento(movimento);

                    recebimentoDesconto.Id = movimento.Id;
                    recebimentoDesconto.ComprovantePv = movimento.NumeroDoPvFilial != 0 ? movimento.NumeroDoPvFilial : movimento.NumeroDoPvAjustado;
                    recebimentoDesconto.NumeroDoComprovante = movimento.NumeroDoComprovante;
                    recebimentoDesconto.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    recebimentoDesconto.FilialCodigo = movimento.FilialId;
                    recebimentoDesconto.ContratoCodigo = movimento.ContratoCodigo;
                    recebimentoDesconto.DataRecebimento = movimento.DataDaCarta;
                    recebimentoDesconto.NumeroDoPedido = movimento.NumeroDoPedido;
                    recebimentoDesconto.JurosMulta = 0M;
                    recebimentoDesconto.Tarifa = 0M;
                    recebimentoDesconto.NumeroTid = movimento.NumeroTid;
                    // The discount goes into DescontoCapitalDeGiro here as well.
                    recebimentoDesconto.DescontoCapitalDeGiro = movimento.ValorDescontos;

                    movimento.AdicionarRecebimento(recebimentoDesconto);
                }
            }

            // Typed credit sales are read from the whole collection, regardless of order code, so
            // one of them can also have matched the passes above.
            var debitosSaquesCuotas = movimentos.Where(s => s.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCreditoDigitada);

            if (debitosSaquesCuotas.Any())
            {
                foreach (var movimento in debitosSaquesCuotas)
                {
                    // This receivable gathers interest, fee, discount and the typed sale value in
                    // one record.
                    var recebimentoCreditoDigitado = new ServicoDeMovimentoDeCartao().CriarReccebimento(movimento);

                    recebimentoCreditoDigitado.Id = movimento.Id;
                    recebimentoCreditoDigitado.ComprovantePv = movimento.NumeroDoPvFilial != 0 ? movimento.NumeroDoPvFilial : movimento.NumeroDoPvAjustado;
                    recebimentoCreditoDigitado.NumeroDoComprovante = movimento.NumeroDoComprovante;
                    recebimentoCreditoDigitado.ConsolidadorCodigo = movimento.ConsolidadorCodigo;
                    recebimentoCreditoDigitado.FilialCodigo = movimento.FilialId;
                    recebimentoCreditoDigitado.ContratoCodigo = movimento.ContratoCodigo;
                    recebimentoCreditoDigitado.DataRecebimento = movimento.DataDaCarta;
                    recebimentoCreditoDigitado.NumeroDoPedido = movimento.NumeroDoPedido;
                    // Interest and fee are copied as they are, and zero stays zero.
                    recebimentoCreditoDigitado.JurosMulta = movimento.JurosMultaManualComprovante != 0 ? movimento.JurosMultaManualComprovante : 0M;
                    recebimentoCreditoDigitado.Tarifa = movimento.TarifaManualComprovante != 0 ? movimento.TarifaManualComprovante : 0M;
                    recebimentoCreditoDigitado.NumeroTid = movimento.NumeroTid;
                    recebimentoCreditoDigitado.AmortizacaoDeCapitalDeGiro = movimento.NumerosParcelasCapitalGiro != "0" ? "CAPITAL DE GIRO" : string.Empty;
                    recebimentoCreditoDigitado.DescontoCapitalDeGiro = movimento.ValorDescontos != 0 ? movimento.ValorDescontos : 0M;
                    // ValorCreditoDigitado is the gross sale value of the typed credit.
                    recebimentoCreditoDigitado.ValorCreditoDigitado = movimento.ValorDaVenda;

                    movimento.AdicionarRecebimento(recebimentoCreditoDigitado);
                }
            }
        }
        
        /// <summary>
        /// Capturar os movimentos que são de recebimentos mandatorios que são folha de venda e ajustes a credito
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarNumeroRecebimentos(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Credit sales with a positive PV are grouped by PV and DataDaCarta, the same key used
            // by the sales-analysis report.
            var comprovanteFilial = movimentos
                .Where(m =>
                    m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito &&
                    m.NumeroDoPvFilial > 0)
                .GroupBy(l => new { Pv = l.NumeroDoPvFilial, Data = l.DataDaCarta });

            foreach (var creditoPorComprovante in comprovanteFilial)
            {
                // Only the Recebimento of the first movement in each group is updated. The other
                // movements of the group keep theirs unchanged.
                var recebimentoSap = creditoPorComprovante.Select(s => s.Recebimento).FirstOrDefault();
                var arquivo = creditoPorComprovante.Select(s => s.ArquivoId).FirstOrDefault();

                // The PV recorded is the first movement's adjusted PV when positive, otherwise its
                // filial PV. Example: adjusted 0 and filial 2002 give 2002.
                var comprovantePv = creditoPorComprovante.FirstOrDefault().NumeroDoPvAjustado > 0 ?
                    creditoPorComprovante.FirstOrDefault().NumeroDoPvAjustado :
                    creditoPorComprovante.FirstOrDefault().NumeroDoPvFilial;

                // The receivable's own ComprovanteDePv and DataRecebimento are passed back into it
                // through these two calls.
                recebimentoSap.AdicionarComprovanteFilial(recebimentoSap.ComprovanteDePv);

                recebimentoSap.AdicionarDataRecebimento(recebimentoSap.DataRecebimento);

                // The receivable takes the Id and the file of the first movement in the group.
                recebimentoSap.AdicionarId(creditoPorComprovante.Select(s => s.Id).FirstOrDefault());

                // The chosen PV from above is recorded on the receivable.
                recebimentoSap.AdicionarComprovantePerdv(comprovantePv);

                recebimentoSap.AdicionarArquivo(arquivo);
            }

            // Credits without a PV but with a receipt line are handled one by one, each updating
            // its own Recebimento.
            var comprovanteDeCartao = movimentos.Where(g => g.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && g.NumeroDoPvFilial <= 0 && g.ComprovanteDeCartaoLinhaId > 0);

            foreach (var movimentoPorComprovanteCartao in comprovanteDeCartao)
            {
                // Here every matching movement's receivable is updated, with no grouping.
                var recebimentoSap = movimentoPorComprovanteCartao.Recebimento;

                recebimentoSap.AdicionarComprovanteFilial(recebimentoSap.ComprovanteDePv);

                recebimentoSap.AdicionarDataRecebimento(recebimentoSap.DataRecebimento);

                //ajustar o comprevante pv caso não seja encontrado tentar pegar o do POS
                var comprovantePv = movimentoPorComprovanteCartao.NumeroDoPvAjustado > 0 ? movimentoPorComprovanteCartao.NumeroDoPvAjustado : movimentoPorComprovanteCartao.NumeroDoPvFilial;

                // The PV recorded is the adjusted PV when positive, otherwise the filial PV, which
                // is 0 or less in this branch.
                recebimentoSap.AdicionarComprovantePerdv(comprovantePv);
            }
        }
        
        /// <summary>
        /// Capturar a forma de recebimento (Recebumento ou Capital de Giro)
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarFormaDeRecebimento(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Only credit sales with neither a PV nor a receipt line get a receivable built here.
            var creditosSemComprovante = movimentos
                .Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito && m.NumeroDoPvFilial <= 0 && m.ComprovanteDeCartaoLinhaId <= 0);

            foreach (var creditoSemComprovante in creditosSemComprovante)
            {
                // The receiving form is looked up by the movement's CentroCustoId, which
                // CapturarContratoDosMovimentos set earlier in the chain.
                var formaRecebimento = this.CapturarFormaDeRecebimento(creditoSemComprovante.CentroCustoId);
                // Any NumerosParcelasCapitalGiro other than the exact text "0" selects
                // CAPITAL_DE_GIRO, and "0" selects RECEBIMENTO.
                var formaDereceber = creditoSemComprovante.NumerosParcelasCapitalGiro != "0" ? FormaDeRecebimentoEnum.CAPITAL_DE_GIRO : FormaDeRecebimentoEnum.RECEBIMENTO;

                //alterar o numero do recebimento buscar da coluna "NumeroTID Conciliação" para converter em numerico
                double.TryParse(formaRecebimento.Transacao.TransacaoSap.NumeroTiDConciliacao, out double numeroduTid);

                // numeroduTid comes from double.TryParse on the TID text. Example: "12345" gives
                // 12345.0, and text that fails to parse leaves it at 0. The new receivable is
                // keyed by the movement Id. Example: Id 42 gives "42_SEM COMPROVANTE".
                creditoSemComprovante.AdicionarRecebimento(
                    new RecebimentoSap
                    {
                        ComprovanteDoRecebimento = 0,
                        DataRecebimento = creditoSemComprovante.DataDaCarta,
                        ComprovanteDeCartaoLinhaId = 0,
                        ArquivoId = creditoSemComprovante.ArquivoId,
                        TipoDeDocumentoId = 2,
                        ClienteCodigo = formaRecebimento.Transacao.TransacaoSap.ClienteCodigo,
                        AdquirenteCodigo = formaRecebimento.Transacao.TransacaoSap.AdquirenteCodigo,
                        ItensRecebidos = "SEM COMPROVANTE",
                        NumeroDoDepositoLinha = Convert.ToInt64(formaRecebimento.Transacao.TransacaoSap.NumeroDoLancamentoDoDeposito),
                        NumeroTidConciliacao = numeroduTid,
                        DescontoCapitalDoGiro = 0M,
                        CentroCustoCodigo = creditoSemComprovante.CentroCustoId,
                        TipoDeDocumentoEnum = TipoDeDocumentoEnum.RECEBIMENTO,
                        TransacaoId = formaRecebimento.Transacao.TransacaoSap.HandleId,
                        TransacaoSapBaixaParcialLinhaId = formaRecebimento.Transacao.TransacaoSap.TransacaoSapBaixaParcialLinhaId,
                        ConciliacaoBaixaLinhaId = formaRecebimento.Transacao.TransacaoSap.ConciliacaoBaixaLinhaId,
                        JurosMulta = 0M,
                        MonetrasTransacao = 0M,
                        Tarifa = 0M,
                        NumeroDoComprovante = $"{creditoSemComprovante.Id}_SEM COMPROVANTE",
                        BancoCodigo = creditoSemComprovante.Banco.Trim(),
                        NumeroDaAgencia = creditoSemComprovante.Agencia.Trim(),
                        NumeroDaConta = creditoSemComprovante.ContaCorrente.Trim(),
                        FormaDeRecebimentoEnum = formaDereceber,
                        DescontoComercial = creditoSemComprovante.ValorDescontos,
                        ValorDoAjuste = 0M
                    });

                // The bank is set from the observation only after the receivable above has been
                // attached to the movement.
                creditoSemComprovante.Recebimento.AdicionarBancoPorObservacao();
            }
        }
        
        /// <summary>
        /// Capturar a conta contabil se for acorde com a config do contrato.
        /// O código da conta a forma de recebimento é salvo no centro de custo que vem do contrato para o movimento
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarCodigoDeConta(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Only non-adjustment movements whose receivable amounts add up to something other
            // than zero are processed. Example: receivables of 100.00 and -100.00 add up to zero,
            // so that movement is skipped entirely.
            var taxas = movimentos.Where(t =>
                t.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteCredito &&
                t.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.AjusteDebito &&
                t.Recebimentos.Sum(s => s.ValorRecebimentoPorForma) != 0);

            // Each receivable is routed separately, so one movement can get both a working-capital
            // and a receiving account entry.
            foreach (var taxa in taxas)
            {
                foreach (var recebimento in taxa.Recebimentos)
                {
                    // Receivables marked CAPITAL_DE_GIRO go to the working-capital account. Every
                    // other form goes to the receiving account, both keyed by the movement's cost
                    // centre.
                    if (recebimento.FormaDeRecebimentoEnum == FormaDeRecebimentoEnum.CAPITAL_DE_GIRO)
                        taxa.AdicionarCodigoDeContaCapitalDeGiro(taxa.CentroCustoId, recebimento.ValorRecebimentoPorForma);
                    else
                        taxa.AdicionarCodigoDeContaRecebimento(taxa.CentroCustoId, recebimento.ValorRecebimentoPorForma);
                }
            }
        }
        
        /// <summary>
        /// Capturar os movimentos de deposito bancarios
        /// </summary>
        /// <param name="movimentos"></param>
        private void CapturarDepositos(IReadOnlyCollection<MovimentoDeCartao> movimentos)
        {
            // Only credit sales with no conciliation line and at least one receivable are
            // considered.
            var getTransacoesSemMovimentosAjuste =
                movimentos.Where(movimento => movimento.ConciliacaoLinhaId <= 0 &&
                movimento.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito &&
                movimento.Recebimentos.Any());

            foreach (var transacao in getTransacoesSemMovimentosAjuste)
            {
                // The deposit is taken from the first receivable's DepositoCartaoSap; deposits on
                // any other receivables are ignored.
                transacao.AdicionarDepositoSap(transacao.Recebimentos.Select(s => s.DepositoCartaoSap).FirstOrDefault());
            }
        }
    }
}
