/*
 * Turns chargeback and debit/credit adjustment card movements into pairs of accounting entry lines
 * appended to a shared list. Both methods group the movements by type, operator, product, bank and
 * current account, and sum each group into one rounded value. They then look up the operator's
 * contract, its product and the ledger accounts. Finally they either add new lines or fold the
 * value into a debit line already in the list on the same account. New line ids continue from the
 * list's count, and call order decides which existing lines a later call can find and adjust.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;


namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Only runs for consolidator codes "007" and "001". Writes one chargeback line per group
        /// plus a balancing line, or instead adjusts an existing debit line on the balancing
        /// account. May also set the entry header's history text.
        /// </summary>
        private void AtualizarOuCriarLinhaDeLiquidacaoComChargeBack(
            LancamentoContabil lancamentoLcm,
            ConsolidadorDeCartao consolidador,
            int matrizId,
            List<MovimentoDeCartao> movimentos,
            List<ContratoDeCartaoDeCredito> contratos,
            List<LancamentoContabilLinha> linhasDeLancamento,
            List<ProdutoDoContrato> produtosDosContratos)
        {
            // The same list later filters movements by their own ConsolidadorCodigo, so movements
            // from other consolidators in the input are ignored here.
            var consolidadorParaMovimento = new List<string> { "007", "001" };
            if (!consolidadorParaMovimento.Contains(consolidador.Codigo)) return;

            //Ajustes notas de debito/credito
            var movimentosChargeBack = new List<TipoDeMovimentoCartaoEnum>()
            {
                TipoDeMovimentoCartaoEnum.ChargeBack,
                TipoDeMovimentoCartaoEnum.ChargeBackCredito
            };

				// Because of the early return above, the consolidator code is always in this list
				// here, so the grouping below keys the product on Produto and falls back to
				// Bandeira.
				var consolidadoresAdaptados = new List<string>
				{
					"007",
					"001"
				};

				// Missing bank and current account values become "0", so movements without them
				// fall into one group rather than one group per null.
				var movimentosPorOperadoraEProdutoChargeBack = consolidadoresAdaptados.Contains(consolidador.Codigo)
					? movimentos
						.Where(x => movimentosChargeBack.Contains(x.TipoDeMovimentoEnum) && consolidadorParaMovimento.Contains(x.ConsolidadorCodigo))
						.GroupBy(x => new { x.TipoDeMovimentoEnum, x.Operadora, Produto = x.Produto ?? x.Bandeira, Banco = x.Banco ?? "0", ContaCorrente = x.ContaCorrente ?? "0" })
					: movimentos
						.Where(x => movimentosChargeBack.Contains(x.TipoDeMovimentoEnum) && consolidadorParaMovimento.Contains(x.ConsolidadorCodigo))
						.GroupBy(x => new { x.TipoDeMovimentoEnum, x.Operadora, Produto = x.Bandeira ?? x.Produto, Banco = x.Banco ?? "0", ContaCorrente = x.ContaCorrente ?? "0" });

				if (movimentosPorOperadoraEProdutoChargeBack != null && movimentosPorOperadoraEProdutoChargeBack.Any())
            {
                // Each group yields one summed value, so two movements with the same type,
                // operator, product and account are posted together on a single line.
                foreach (var g in movimentosPorOperadoraEProdutoChargeBack)
                {
                    // Operadora must contain a '-' (for example "12 - NAME"): the part before it
                    // is matched against the contract's operator code, and the part after is the
                    // name. Without a hyphen, index 1 throws.
                    var operadoraDoContrato = g.Key.Operadora.Split('-');
                    var operadoraCodigo = operadoraDoContrato[0].Trim();
                    var operadoraNome = operadoraDoContrato[1].Trim().ToUpper();
                    // The contract may be null when none matches; later lookups use ?. or receive
                    // the null.
                    var contratoDoConsolidador = contratos.FirstOrDefault(x => x.ConsolidadorCodigo == consolidador.Codigo && x.OperadoraCodigo == operadoraCodigo);

                    // The id is taken once per group from the current count, so it continues after
                    // lines added by earlier groups or calls.
                    var linha = linhasDeLancamento.Count + 1;

                    // A product without '-' uses its whole text as both name and code.
                    var produto = g.Key.Produto.Split('-');
                    var produtoNome = produto.Length > 1 ? produto[1].Trim().ToUpper() : produto[0].Trim().ToUpper();
                    var historico = $"{operadoraNome} - {produtoNome} - CHARGEBACK".MaxLength(50);

                    // Only the first group that reaches here fills an empty header history; later
                    // groups leave it unchanged.
                    if (string.IsNullOrEmpty(lancamentoLcm.Historico)) lancamentoLcm.Historico = historico;

	                // Each movement contributes its cancelled value, or its instalment value when
	                // the cancelled value is zero. For example, instalments 40.00 and 25.00 with
	                // cancelled values 0.00 and 10.00 sum to 40.00 + 10.00 = 50.00 before rounding
	                // to two places.
	                var valor = decimal.Round(g.Sum(x => x.ValorCancelado == 0.00m ? x.ValorDaParcela : x.ValorCancelado), 2);

										var produtoCodigo = produto[0].Trim().ToUpper();
                    var produtoDoContrato = produtosDosContratos.FirstOrDefault(p => p.Codigo == produtoCodigo && p.CodigoDoContrato == contratoDoConsolidador?.Codigo);
                    // Bank and account are passed to the company account lookup with leading zeros
                    // removed, under CodigoPaisBrasil.
                    var contaBancariaLancamento = g.Key.Banco.TrimStart('0') != 0.ToString() ? _todasAsContasBancariasDaEmpresa.ObterPorChave(CodigoPaisBrasil, g.Key.Banco.TrimStart('0'), g.Key.ContaCorrente.TrimStart('0')) : null;
                    // Item1 is the account of the chargeback line itself; Item2 is the balancing
                    // account used when the bank account has no ledger account.
                    var contas = ObterContasDoContratoLancamentoContabilAgrupado(contratoDoConsolidador, TipoDeMovimentoCartaoEnum.ChargeBack, produtoDoContrato);
                    var contaCredito = !string.IsNullOrEmpty(contaBancariaLancamento?.ContaContabil) ? contaBancariaLancamento.ContaContabil : contas.Item2;

                    // ChargeBack posts as a debit and ChargeBackCredito as a credit on the
                    // chargeback line; the balancing side mirrors them.
                    var valorDebito = g.Key.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.ChargeBack ? valor : 0.00m;
                    var valorCredito = g.Key.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.ChargeBack ? 0.00m : valor;

                    var linhaChargeBack = new LancamentoContabilLinha()
                    {
                        LinhaId = linha,
                        ContaContabil = contas.Item1,
                        FilialId = matrizId,
                        DataLancamento = lancamentoLcm.DataLancamento,
                        Historico = historico,
                        ValorDebito = valorDebito,
                        ValorCredito = valorCredito
                    };

                    linhasDeLancamento.Add(linhaChargeBack);
                    // The increment only matters for the balancing line created below, which takes
                    // the id right after the chargeback line.
                    linha++;

                    // The search runs after the chargeback line was added, so that line can itself
                    // be found when its account equals contaCredito and it carries a debit.
                    var contaCreditoDebito = linhasDeLancamento.FirstOrDefault(f => f.ContaContabil == contaCredito && f.ValorDebito > 0.00m);

                    if (contaCreditoDebito != null)
                    {
                        // Instead of a new line, an existing debit is netted. A ChargeBack of
                        // 120.00 turns a debit of 1000.00 into 880.00, and a ChargeBackCredito of
                        // 120.00 turns it into 1120.00.
                        contaCreditoDebito.ValorDebito = valorDebito > 0.00m ? contaCreditoDebito.ValorDebito - valorDebito : contaCreditoDebito.ValorDebito + valorCredito;
                    }
                    else
                    {
                        // Debit and credit are swapped from the chargeback line, so the pair
                        // balances: a ChargeBack of 120.00 yields a credit of 120.00 here.
                        var linhaCredito = new LancamentoContabilLinha()
                        {
                            LinhaId = linha,
                            ContaContabil = contaCredito,
                            FilialId = matrizId,
                            DataLancamento = lancamentoLcm.DataLancamento,
                            Historico = historico,
                            ValorDebito = valorCredito,
                            ValorCredito = valorDebito,
                        };

                        linhasDeLancamento.Add(linhaCredito);
                    }
                }
            }
        }


        /// <summary>
        /// Handles the four adjustment types for every consolidator, with no early return. It
        /// writes a line on the adjustment account and either nets the value into an existing debit
        /// line or creates the opposite line on the bank or contract account. The header history is
        /// never set here.
        /// </summary>
        private void AtualizarOuCriarLinhaDeLiquidacaoComAjusteDebitoCredito(
            LancamentoContabil lancamentoLcm,
            ConsolidadorDeCartao consolidador,
            int matrizId,
            List<MovimentoDeCartao> movimentos,
            List<ContratoDeCartaoDeCredito> contratos,
            List<LancamentoContabilLinha> linhasDeLancamento,
            List<ProdutoDoContrato> produtosDosContratos)
        {
            // For these codes the product key prefers Produto over Bandeira; code "009" and all
            // others prefer Bandeira.
            var consolidadoresAdaptados = new List<string> { "002", "011", "007" };

            var tiposDeMovimentoDeAjuste = new List<TipoDeMovimentoCartaoEnum>()
            {
                TipoDeMovimentoCartaoEnum.AjusteDebito,
                TipoDeMovimentoCartaoEnum.AjusteCredito,
                TipoDeMovimentoCartaoEnum.AjusteAluguel,
                TipoDeMovimentoCartaoEnum.AjusteAluguelCredito
            };

            // Unlike the chargeback method, movements are filtered only by type, not by their own
            // consolidator code. For "009" the MotivoAjuste text of every adjustment movement is
            // read, so it must not be null there.
            var movimentosPorOperadoraEProdutoDeAjuste = consolidadoresAdaptados.Contains(consolidador.Codigo)
                ? movimentos
                    .Where(x => tiposDeMovimentoDeAjuste.Contains(x.TipoDeMovimentoEnum))
                    .GroupBy(x => new { x.TipoDeMovimentoEnum, x.Operadora, Produto = x.Produto ?? x.Bandeira, Banco = x.Banco ?? "0", ContaCorrente = x.ContaCorrente ?? "0" })
                : consolidador.Codigo == "009"
                    ? movimentos
                    .Where(x => tiposDeMovimentoDeAjuste.Contains(x.TipoDeMovimentoEnum) && !x.MotivoAjuste.Contains("AD08"))
                    .GroupBy(x => new { x.TipoDeMovimentoEnum, x.Operadora, Produto = x.Bandeira ?? x.Produto, Banco = x.Banco ?? "0", ContaCorrente = x.ContaCorrente ?? "0" })
                    : movimentos
                    .Where(x => tiposDeMovimentoDeAjuste.Contains(x.TipoDeMovimentoEnum))
                    .GroupBy(x => new { x.TipoDeMovimentoEnum, x.Operadora, Produto = x.Bandeira ?? x.Produto, Banco = x.Banco ?? "0", ContaCorrente = x.ContaCorrente ?? "0" });

            if (movimentosPorOperadoraEProdutoDeAjuste != null && movimentosPorOperadoraEProdutoDeAjuste.Any())
            {
                foreach (var g in movimentosPorOperadoraEProdutoDeAjuste)
                {
                    // Same rule as for chargebacks: Operadora needs a '-' separating the operator
                    // code from the name.
                    var operadoraDoContrato = g.Key.Operadora.Split('-');
                    var operadoraCodigo = operadoraDoContrato[0]?.Trim();
                    var operadoraNome = operadoraDoContrato[1].Trim().ToUpper();
                    var contratoDoConsolidador = contratos.FirstOrDefault(x => x.ConsolidadorCodigo == consolidador.Codigo && x.OperadoraCodigo == operadoraCodigo);

                    var linha = linhasDeLancamento.Count + 1;

                    var produto = g.Key.Produto.Split('-');
                    var produtoNome = produto.Length > 1 ? produto[1]?.Trim().ToUpper() : produto[0]?.Trim().ToUpper();
                    var historico = $"{operadoraNome} - {produtoNome}".MaxLength(50);
                    // Each movement contributes its instalment value, or its net sale value when
                    // the instalment is zero, and the sum is rounded to two places.
                    var valor = decimal.Round(g.Sum(x => x.ValorDaParcela == 0.00m ? x.ValorLiquidoVenda : x.ValorDaParcela), 2);

                    var produtoCodigo = produto[0]?.Trim().ToUpper();
                    var produtoDoContrato = produtosDosContratos.FirstOrDefault(p => p.Codigo == produtoCodigo && p.CodigoDoContrato == contratoDoConsolidador?.Codigo);
                    var contaBancariaLancamento = g.Key.Banco.TrimStart('0') != 0.ToString() ? _todasAsContasBancariasDaEmpresa.ObterPorChave(CodigoPaisBrasil, g.Key.Banco.TrimStart('0'), g.Key.ContaCorrente.TrimStart('0')) : null;
                    // Accounts are resolved as for LiquidacaoCredito, not for the adjustment type.
                    // Item1 is the fallback debit account and Item2 the default account on the
                    // other side.
                    var contas = ObterContasDoContratoLancamentoContabilAgrupado(contratoDoConsolidador, TipoDeMovimentoCartaoEnum.LiquidacaoCredito, produtoDoContrato);
                    // A ledger account on the looked-up bank account takes precedence over the
                    // contract's Item1.
                    var contaContabilDebito = !string.IsNullOrEmpty(contaBancariaLancamento?.ContaContabil) ? contaBancariaLancamento.ContaContabil : contas.Item1;

                    //Verifica ajuste de débito para encontrar linha onde se acumulará débitos.
                    var contaContabilDebitoLinha = linhasDeLancamento.FirstOrDefault(f => f.ContaContabil == contaContabilDebito && f.ValorDebito > 0.00m);

                    // This lookup runs once before the switch, so lines added in this iteration
                    // are never the ones netted.
                    switch (g.Key.TipoDeMovimentoEnum)
                    {
                        // Credit adjustments raise the debit side and credit the adjustment
                        // account. The history built from the product is replaced by an
                        // operator-only text.
                        case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        case TipoDeMovimentoCartaoEnum.AjusteAluguelCredito:
                            {
                                var contaContabilCredito = contas.Item2;
                                historico = $"{operadoraNome} - AJUSTE CREDITO";

                                if (g.Key.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteAluguelCredito)
                                {
                                    // Rent refunds post to the contract's rent account, which is
                                    // null when no contract matched.
                                    contaContabilCredito = contratoDoConsolidador?.ContaContabilAluguel;
                                    historico = $"{operadoraNome} - DEVOLUCAO DE ALUGUEL";
                                }

                                // Netting example: an existing debit of 500.00 with a credit
                                // adjustment of 30.00 becomes 530.00, followed by a 30.00 credit
                                // line below.
                                if (contaContabilDebitoLinha != null)
                                {
                                    contaContabilDebitoLinha.ValorDebito = contaContabilDebitoLinha.ValorDebito + valor;
                                }
                                else
                                {
                                    //Caso não exista, cria a linha de débito do ajuste
                                    var linhaDebito = new LancamentoContabilLinha()
                                    {
                                        LinhaId = linha,
                                        ContaContabil = contaContabilDebito,
                                        FilialId = matrizId,
                                        DataLancamento = lancamentoLcm.DataLancamento,
                                        Historico = historico.MaxLength(50),
                                        ValorDebito = valor,
                                        ValorCredito = 0.00m
                                    };
                                    linhasDeLancamento.Add(linhaDebito);
                                    linha++;
                                }

                                // This line is always added, taking the id after the debit line
                                // when one was created in this branch.
                                var linhaCredito = new LancamentoContabilLinha()
                                {
                                    LinhaId = linha,
                                    ContaContabil = contaContabilCredito,
                                    FilialId = matrizId,
                                    DataLancamento = lancamentoLcm.DataLancamento,
                                    Historico = historico.MaxLength(50),
                                    ValorDebito = 0.00m,
                                    ValorCredito = valor,
                                };
                                linhasDeLancamento.Add(linhaCredito);

                                break;
                            }
                        // Debit adjustments mirror the credit case: they reduce the debit side and
                        // debit the adjustment or rent account.
                        case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                            {
                                // Despite its name, this account receives the debit line created
                                // at the end of this branch.
                                var contaContabilCredito = contas.Item2;
                                historico = $"{operadoraNome} - AJUSTE DEBITO";

                                if (g.Key.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteAluguel)
                                {
                                    historico = $"{operadoraNome} - AJUSTE ALUGUEL";
                                    contaContabilCredito = contratoDoConsolidador?.ContaContabilAluguel;
                                }


                                // An existing debit of 500.00 with a debit adjustment of 30.00
                                // drops to 470.00, and a 30.00 debit line on the adjustment
                                // account follows.
                                if (contaContabilDebitoLinha != null)
                                {
                                    contaContabilDebitoLinha.ValorDebito = contaContabilDebitoLinha.ValorDebito - valor;
                                }
                                else
                                {
                                    //Caso não exista, cria a linha de crédito do ajuste
                                    var linhaCredito = new LancamentoContabilLinha()
                                    {
                                        LinhaId = linha,
                                        ContaContabil = contaContabilDebito,
                                        FilialId = matrizId,
                                        DataLancamento = lancamentoLcm.DataLancamento,
                                        Historico = historico.MaxLength(50),
                                        ValorDebito = 0.00m,
                                        ValorCredito = valor
                                    };
                                    linhasDeLancamento.Add(linhaCredito);
                                    linha++;
                                }

                                // This debit line is always added, balancing either the reduced
                                // debit above or the new credit line.
                                var linhaDebito = new LancamentoContabilLinha()
                                {
                                    LinhaId = linha,
                                    ContaContabil = contaContabilCredito,
                                    FilialId = matrizId,
                                    DataLancamento = lancamentoLcm.DataLancamento,
                                    Historico = historico.MaxLength(50),
                                    ValorDebito = valor,
                                    ValorCredito = 0.00m,
                                };
                                linhasDeLancamento.Add(linhaDebito);
                                break;
                            }
                    }
                }
            }
        }
    }
}
