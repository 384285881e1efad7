/*
 * Builds double-entry ledger lines for card settlements, anticipations and cancellations from a
 * list of card movements. Each method filters the movements by type, groups them, and parses the
 * operator and product keys, which are "code - name" strings. It uses those codes to find the
 * consolidator's contract and the contract product, asks
 * ObterContasDoContratoLancamentoContabilAgrupado for a debit and a credit account, and appends
 * the lines to the shared linhasDeLancamento list. The liquidation method runs its adjustment,
 * cancellation and chargeback steps only after its own lines are in that list, because the
 * cancellation step nets its amounts against debit lines already there.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;

public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
{
    /// <summary>
    /// Adds one debit/credit pair per operator and product for the anticipated amount. It then adds
    /// one fee pair for each contract code found among that group's movements, so a group with two
    /// contracts yields six lines.
    /// </summary>
    private void PreencherLinhasDeLancamentoContabilDeLiquidacaoAntecipacao(
        MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabil lancamentoLcm,
        MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ConsolidadorDeCartao consolidador,
        int matrizId,
        List<MovimentoDeCartao> movimentos,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ContratoDeCartaoDeCredito> contratos,
        List<MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha> linhasDeLancamento,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ProdutoDoContrato>
            produtosDosContratos)
    {
        // Consolidator "009" gets no anticipation lines at all.
        if (consolidador.Codigo == "009")
            return;

        // A movement with no Produto is grouped by its Bandeira, so both fields share one key
        // space. The result is materialised so that the Any check and the loop read the same
        // groups.
        var movimentosAntecipacao = movimentos
            .Where(x => x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.Antecipacao)
            .GroupBy(x => new { x.Operadora, Produto = x.Produto ?? x.Bandeira })
            .ToList();

        if (!movimentosAntecipacao.Any())
            return;

        foreach (var grupo in movimentosAntecipacao)
        {
            // Operadora must contain a hyphen: index 1 is read unguarded, so a value without one
            // throws. For "10 - abc", the code is "10" and the name is "ABC".
            var operadoraParts = grupo.Key.Operadora.Split('-');
            var operadoraCodigo = operadoraParts[0].Trim();
            var operadoraNome = operadoraParts[1].Trim().ToUpper();

            // Can be null when no contract matches both the consolidator code and the operator
            // code. Every later use tolerates that through null-conditional access or by passing
            // it on.
            var contratoDoConsolidador = contratos.FirstOrDefault(x =>
                x.ConsolidadorCodigo == consolidador.Codigo &&
                x.OperadoraCodigo == operadoraCodigo);

            // With a hyphen, the part after it becomes the name; without one, the whole trimmed
            // value serves as both code and name. "P1 - Gold" gives code "P1" and name "GOLD",
            // while "Gold" gives "GOLD" for both.
            var produtoParts = grupo.Key.Produto.Split('-');
            var produtoNome = produtoParts.Length > 1
                ? produtoParts[1].Trim().ToUpper()
                : produtoParts[0].Trim().ToUpper();

            var historicoAntecipacao = $"{operadoraNome} - {produtoNome} - ANTECIPACAO";
            // A zero instalment value falls back to the net sale value for that movement only. For
            // instalments of 10.50 and 0, with a net sale of 20.25 on the second, the total is
            // 30.75.
            var valorTotalAntecipacao = decimal.Round(grupo.Sum(x =>
                x.ValorDaParcela == 0 ? x.ValorLiquidoVenda : x.ValorDaParcela), 2);

            var produtoCodigo = produtoParts[0].Trim().ToUpper();

            var produtoDoContrato = produtosDosContratos.FirstOrDefault(p =>
                p.Codigo == produtoCodigo && p.CodigoDoContrato == contratoDoConsolidador?.Codigo);

            // The bank-side pair uses the accounts configured for credit liquidation, with Item1
            // debited and Item2 credited.
            var contasBanco = ObterContasDoContratoLancamentoContabilAgrupado(
                contratoDoConsolidador,
                TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
                produtoDoContrato);

            var contaDebito = contasBanco.Item1;
            // Numbering starts after the lines already held in lancamentoLcm.Linhas, but the new
            // lines are appended to linhasDeLancamento. The two counts only agree if the caller
            // keeps those lists in step.
            var linhaId = lancamentoLcm.Linhas.Count + 1;
            var endDebito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaDebito,
                FilialId = matrizId,
                DataLancamento = lancamentoLcm.DataLancamento,
                Historico = historicoAntecipacao.MaxLength(50),
                ValorDebito = valorTotalAntecipacao,
                ValorCredito = 0
            };
            linhasDeLancamento.Add(endDebito);

            var contaCredito = contasBanco.Item2;
            linhaId++;
            var linhaCredito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaCredito,
                FilialId = matrizId,
                DataLancamento = lancamentoLcm.DataLancamento,
                Historico = historicoAntecipacao.MaxLength(50),
                ValorDebito = 0,
                ValorCredito = valorTotalAntecipacao
            };
            linhasDeLancamento.Add(linhaCredito);

            // Splits the operator/product group by contract code, because each contract may have
            // its own branch and product accounts for the fee.
            var contratosOrdenados = grupo
                .GroupBy(x => x.ContratoCodigo)
                .ToList();

            foreach (var movimentoDoContrato in contratosOrdenados)
            {
                // Continues the counter from the credit line. With a start of n, the fee pairs
                // take n+2/n+3, then n+4/n+5, and so on.
                linhaId++;
                var contrato = contratos.FirstOrDefault(x => x.Codigo == movimentoDoContrato.Key);
                var historicoTaxaAntecipacao = $"{operadoraNome} - {produtoNome.ToUpper()} - TAXA ANTECIPAÇÃO";
                var valorTaxaAntecipacao =
                    decimal.Round(movimentoDoContrato.Sum(x => x.TaxaDeAdministracao), 2);

                // The product is looked up under the movement's own contract, while the accounts
                // below are still resolved through the consolidator's contract.
                var produtoDoContratoAntecipacao = produtosDosContratos.FirstOrDefault(p =>
                    p.Codigo == produtoCodigo && p.CodigoDoContrato == contrato?.Codigo);

                // The fee uses the Anticipation account set. Its Item1 is debited and Item2
                // credited with the rounded sum of TaxaDeAdministracao.
                var contasTaxa = ObterContasDoContratoLancamentoContabilAgrupado(
                    contratoDoConsolidador,
                    TipoDeMovimentoCartaoEnum.Antecipacao,
                    produtoDoContratoAntecipacao);

                var taxaDebito = contasTaxa.Item1;
                // Fee lines are booked to the contract's branch, falling back to the head-office
                // id when the contract code is not found.
                var lcmLinhaTaxaDebito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = taxaDebito,
                    FilialId = contrato?.FilialId ?? matrizId,
                    DataLancamento = lancamentoLcm.DataLancamento,
                    Historico = historicoTaxaAntecipacao.MaxLength(50),
                    ValorDebito = valorTaxaAntecipacao,
                    ValorCredito = 0
                };
                linhasDeLancamento.Add(lcmLinhaTaxaDebito);

                linhaId++;
                var taxaCredito = contasTaxa.Item2;
                var lcmLinhaTaxaCredito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = taxaCredito,
                    FilialId = contrato?.FilialId ?? matrizId,
                    DataLancamento = lancamentoLcm.DataLancamento,
                    Historico = historicoTaxaAntecipacao.MaxLength(50),
                    ValorDebito = 0,
                    ValorCredito = valorTaxaAntecipacao
                };
                linhasDeLancamento.Add(lcmLinhaTaxaCredito);
            }
        }
    }

    /// <summary>
    /// Adds a debit/credit pair per settlement group, then runs the adjustment, cancellation and
    /// chargeback steps on the same list. Those later steps see the lines created here.
    /// </summary>
    private void PreencherLinhasDeLancamentoContabilDeLiquidacao(
        MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabil lancamentoLcm,
        MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ConsolidadorDeCartao consolidador,
        int matrizId,
        List<MovimentoDeCartao> movimentos,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ContratoDeCartaoDeCredito> contratos,
        List<MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha> linhasDeLancamento,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ProdutoDoContrato>
            produtosDosContratos)
    {
        // Consolidador 011, inclui modalidade Débito
        string[] consolidadoresQueUsamDebito = ["002", "011", "007", "001"];

        List<MeldeVel.Dominio.ConciliacaoDeCartao.Enums.TipoDeMovimentoCartaoEnum> tipoDeMovimentoLiquidacao = [
            MeldeVel.Dominio.ConciliacaoDeCartao.Enums.TipoDeMovimentoCartaoEnum.LiquidacaoCredito,
            MeldeVel.Dominio.ConciliacaoDeCartao.Enums.TipoDeMovimentoCartaoEnum.LiquidacaoDebito
        ];

        // For the listed consolidators, Produto takes precedence over Bandeira; for all others,
        // Bandeira does. Missing bank or account values become "0", so such movements still group
        // together instead of being split by null.
        var movimentosLiquidacao = consolidadoresQueUsamDebito.Contains(consolidador.Codigo)
            ? movimentos
                .Where(x => tipoDeMovimentoLiquidacao.Contains(x.TipoDeMovimentoEnum))
                .GroupBy(x => new
                {
                    x.TipoDeMovimentoEnum,
                    x.Operadora,
                    Produto = x.Produto ?? x.Bandeira,
                    Banco = x.Banco ?? "0",
                    ContaCorrente = x.ContaCorrente ?? "0"
                })
            : movimentos
                .Where(x => tipoDeMovimentoLiquidacao.Contains(x.TipoDeMovimentoEnum))
                .GroupBy(x => new
                {
                    x.TipoDeMovimentoEnum,
                    x.Operadora,
                    Produto = x.Bandeira ?? x.Produto,
                    Banco = x.Banco ?? "0",
                    ContaCorrente = x.ContaCorrente ?? "0"
                });

        foreach (var grupo in movimentosLiquidacao)
        {
            var operadoraParts = grupo.Key.Operadora.Split('-');
            var operadoraCodigo = operadoraParts[0].Trim();
            var operadoraNome = operadoraParts[1].Trim().ToUpper();

            var contratoDoConsolidador = contratos.FirstOrDefault(x =>
                x.ConsolidadorCodigo == consolidador.Codigo &&
                x.OperadoraCodigo == operadoraCodigo);

            // Recomputed per group from the list itself, so numbering continues after any lines
            // already added, including those from earlier groups.
            var linhaId = linhasDeLancamento.Count + 1;

            var produtoParts = grupo.Key.Produto.Split('-');

            var produtoNome = produtoParts.Length > 1
                ? produtoParts[1].Trim().ToUpper()
                : produtoParts[0].Trim().ToUpper();

            // The ledger history is capped at 50 characters. Operator and product names are
            // upper-cased, so e.g. "Ralnodex - Visa" style keys give "RALNODEX - VISA".
            var historicoLcmLinha = $"{operadoraNome} - {produtoNome}".MaxLength(50);

            // Same fallback as the anticipation total: the net sale value replaces a zero
            // instalment value per movement, rounded to two places.
            var valorTotalVenda =
                decimal.Round(grupo.Sum(x => x.ValorDaParcela == 0 ? x.ValorLiquidoVenda : x.ValorDaParcela), 2);

            var produtoCodigo = produtoParts[0].Trim().ToUpper();

            var produtoDoContrato = produtosDosContratos.FirstOrDefault(p =>
                p.Codigo == produtoCodigo && p.CodigoDoContrato == contratoDoConsolidador?.Codigo);

            // Buscar banco e conta corrente do grupo usando o mesmo padrão dos outros métodos
            var bancoCodigo = grupo.Key.Banco.TrimStart('0');
            // Leading zeros are stripped from both codes before they form the lookup key with
            // CodigoPaisBrasil.
            var contaCorrenteCodigo = grupo.Key.ContaCorrente.TrimStart('0');
            var bancoCorrente = bancoCodigo != "0"
                ? _todasAsContasBancariasDaEmpresa.ObterPorChave(CodigoPaisBrasil, bancoCodigo, contaCorrenteCodigo)
                : null;

            // Only Item2 is always used from this pair; Item1 is used only when the bank has no
            // ledger account of its own.
            var contasDebCred = ObterContasDoContratoLancamentoContabilAgrupado(
                contratoDoConsolidador,
                TipoDeMovimentoCartaoEnum.LiquidacaoCredito, // Contas para crédito e débito sempre serão as mesmas por enquanto
                produtoDoContrato);

            // Usar conta contábil do banco se disponível, senão usar conta do contrato
            var contaDoMovimento = !string.IsNullOrEmpty(bancoCorrente?.ContaContabil)
                ? bancoCorrente.ContaContabil
                : contasDebCred.Item1;

            // The debit side carries the bank's ledger account when one is found. The cancellation
            // step later matches debit lines by this same account.
            var contaDebito = contaDoMovimento;
            var lcmLinhaDebito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaDebito,
                FilialId = matrizId,
                DataLancamento = lancamentoLcm.DataLancamento,
                Historico = historicoLcmLinha,
                ValorDebito = valorTotalVenda,
                ValorCredito = 0
            };
            linhasDeLancamento.Add(lcmLinhaDebito);

            var contaCredito = contasDebCred.Item2;
            linhaId++;
            var lcmLinhaCredito = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaCredito,
                FilialId = matrizId,
                DataLancamento = lancamentoLcm.DataLancamento,
                Historico = historicoLcmLinha,
                ValorDebito = 0,
                ValorCredito = valorTotalVenda
            };
            linhasDeLancamento.Add(lcmLinhaCredito);

            // Only the first group with a non-empty history sets the entry's history; later groups
            // leave it unchanged.
            if (string.IsNullOrEmpty(lancamentoLcm.Historico))
                lancamentoLcm.Historico = historicoLcmLinha;
        }

        // These calls must follow the loop. The cancellation step searches linhasDeLancamento for
        // an existing debit on the bank account, and it can only find one after the settlement
        // lines have been added.
        AtualizarOuCriarLinhaDeLiquidacaoComAjusteDebitoCredito(
            lancamentoLcm, consolidador, matrizId, movimentos,
            contratos, linhasDeLancamento, produtosDosContratos);

        AtualizarOuCriarLinhaDeLiquidacaoComCancelamento(
            lancamentoLcm, consolidador, matrizId, movimentos,
            contratos, linhasDeLancamento, produtosDosContratos);

        AtualizarOuCriarLinhaDeLiquidacaoComChargeBack(
            lancamentoLcm, consolidador, matrizId, movimentos,
            contratos, linhasDeLancamento, produtosDosContratos);
    }

    /// <summary>
    /// Books cancelled amounts. It adds a debit on the cancellation account and either reduces an
    /// existing debit on the matching bank account or, when there is none, adds a credit line for
    /// the amount.
    /// </summary>
    private void AtualizarOuCriarLinhaDeLiquidacaoComCancelamento(
        MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabil lancamentoLcm,
        MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ConsolidadorDeCartao consolidador,
        int matrizId,
        List<MovimentoDeCartao> movimentos,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ContratoDeCartaoDeCredito> contratos,
        List<MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha> linhasDeLancamento,
        List<MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ProdutoDoContrato>
            produtosDosContratos)
    {
        // Product precedence follows the same pattern as in settlement, but "001" is absent from
        // this list. For "001", Bandeira therefore takes precedence here.
        string[] consolidadoresQueNaoUsamDebito = ["002", "011", "007"];

        var movimentosCancelamento = consolidadoresQueNaoUsamDebito.Contains(consolidador.Codigo)
            ? movimentos
                .Where(x => x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.Cancelamento ||
                            x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.CancelamentoParcial)
                .GroupBy(x => new
                {
                    x.TipoDeMovimentoEnum,
                    x.Operadora,
                    Produto = x.Produto ?? x.Bandeira,
                    Banco = x.Banco ?? "0",
                    ContaCorrente = x.ContaCorrente ?? "0"
                })
            : movimentos
                .Where(x => x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.Cancelamento ||
                            x.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.CancelamentoParcial)
                .GroupBy(x => new
                {
                    x.TipoDeMovimentoEnum,
                    x.Operadora,
                    Produto = x.Bandeira ?? x.Produto,
                    Banco = x.Banco ?? "0",
                    ContaCorrente = x.ContaCorrente ?? "0"
                });

        // Grouping is deferred, so Any runs the query once here and the foreach below runs it
        // again.
        if (movimentosCancelamento is null || !movimentosCancelamento.Any())
            return;

        foreach (var grupo in movimentosCancelamento)
        {
            var operadoraParts = grupo.Key.Operadora.Split('-');
            var operadoraCodigo = operadoraParts[0].Trim();
            var operadoraNome = operadoraParts[1].Trim().ToUpper();

            var contratoDoConsolidador = contratos.FirstOrDefault(x =>
                x.ConsolidadorCodigo == consolidador.Codigo && x.OperadoraCodigo == operadoraCodigo);

            var linhaId = linhasDeLancamento.Count + 1;

            var produtoParts = grupo.Key.Produto.Split('-');
            var produtoNome = produtoParts.Length > 1
                ? produtoParts[1].Trim().ToUpper()
                : produtoParts[0].Trim().ToUpper();

            // The history is truncated to 50 characters after the suffix is appended, so a long
            // operator and product name can cut off "CANCELAMENTO".
            var historicoCancelamento = $"{operadoraNome} - {produtoNome} - CANCELAMENTO".MaxLength(50);

            if (string.IsNullOrEmpty(lancamentoLcm.Historico))
                lancamentoLcm.Historico = historicoCancelamento;

            // A zero cancelled value falls back to the instalment value for that movement.
            var valorTotalCancelamento = decimal.Round(grupo.Sum(x =>
                x.ValorCancelado == 0 ? x.ValorDaParcela : x.ValorCancelado), 2);

            var produtoCodigo = produtoParts[0].Trim().ToUpper();

            var produtoDoContrato = produtosDosContratos.FirstOrDefault(p =>
                p.Codigo == produtoCodigo && p.CodigoDoContrato == contratoDoConsolidador?.Codigo);

            // Buscar banco e conta corrente do grupo para obter conta contábil específica
            var bancoCodigo = grupo.Key.Banco.TrimStart('0');
            var contaCorrenteCodigo = grupo.Key.ContaCorrente.TrimStart('0');
            var bancoCorrente = bancoCodigo != "0"
                ? _todasAsContasBancariasDaEmpresa.ObterPorChave(CodigoPaisBrasil, bancoCodigo, contaCorrenteCodigo)
                : null;

            // Item1 is the account debited for the cancellation. Item2 is the offset account, used
            // only when the bank has no ledger account.
            var contaCancelamento = ObterContasDoContratoLancamentoContabilAgrupado(
                contratoDoConsolidador,
                TipoDeMovimentoCartaoEnum.Cancelamento,
                produtoDoContrato);

            // Usar conta contábil do banco se disponível, senão usar conta do contrato
            var contaDoMovimento = !string.IsNullOrEmpty(bancoCorrente?.ContaContabil)
                ? bancoCorrente.ContaContabil
                : contaCancelamento.Item2;

            var contaCredito = contaDoMovimento;
            // This debit is always added, whichever branch below handles the offset.
            var lcmLinhaSaida = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
            {
                LinhaId = linhaId,
                ContaContabil = contaCancelamento.Item1,
                FilialId = matrizId,
                DataLancamento = lancamentoLcm.DataLancamento,
                Historico = historicoCancelamento,
                ValorDebito = valorTotalCancelamento,
                ValorCredito = 0
            };
            linhasDeLancamento.Add(lcmLinhaSaida);

            linhaId++;

            // Takes the first line in the whole list with this account and a positive debit. That
            // can be a settlement line from any group, not only one with the same operator or
            // product.
            var linhaJaCadastrada = linhasDeLancamento
                .FirstOrDefault(f => f.ContaContabil == contaCredito && f.ValorDebito > 0);

            if (linhaJaCadastrada is not null)
            {
                // Nets the cancellation against the settlement debit. A 1000 debit with a 150
                // cancellation becomes 850. If it drops to zero or below, later groups no longer
                // match it and add a credit line instead.
                linhaJaCadastrada.ValorDebito -= valorTotalCancelamento;
            }
            else
            {
                // Without a matching debit, the offset is booked as a credit line with the
                // incremented id. When the branch above runs instead, that id is not used, and the
                // next group recomputes numbering from the list count.
                var lcmLinhaEntrada = new MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha
                {
                    LinhaId = linhaId,
                    ContaContabil = contaCredito,
                    FilialId = matrizId,
                    DataLancamento = lancamentoLcm.DataLancamento,
                    Historico = historicoCancelamento,
                    ValorDebito = 0,
                    ValorCredito = valorTotalCancelamento
                };
                linhasDeLancamento.Add(lcmLinhaEntrada);
            }
        }
    }
}
