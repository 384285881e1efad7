/*
 * Undoes the reconciliations recorded against processed statement lines so the lines can be
 * reconciled again. This runs in two passes: one for lines with a ledger or manual entry, and one
 * for lines with no entry. Each pass selects the reconciled lines of its kind, loads their
 * external reconciliations in a single query, and then handles each line in its own transaction
 * scope. For each line it calls DesfazerConciliacaoPorLinhaExtratoProcessamento and clears the
 * line's reconciliation fields. A failure rolls back only that line, restores its old
 * reconciliation id and records the error text, and all failed lines are saved together at the
 * end. Progress goes to an optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato: IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Handles lines of type LancamentoContabil or LancamentoManual that are reconciled and
        /// have a positive ConciliacaoId. barraProgresso may be null; it receives the processed
        /// count, the total and a message.
        /// </summary>
        private void DesfazerReconciliacaoComLancamentos(ExtratoProcessamento extratoProcessamento,
            Action<int, int, string> barraProgresso)
        {
            var tiposDeLancamento = new List<ExtratoTipoLancamentoEnum>
            {
                ExtratoTipoLancamentoEnum.LancamentoContabil,
                ExtratoTipoLancamentoEnum.LancamentoManual
            };

            // Lines with a ConciliacaoId of zero or less are skipped even when they are marked
            // Conciliado.
            var linhasComLancamentosConciliadas = extratoProcessamento
                .Linhas.Where(x => tiposDeLancamento.Contains(x.TipoDeLancamentoEnum) &&
                                x.Conciliado && x.ConciliacaoId > 0).ToList();

            // Loaded once before the loop, then passed to every undo call for a line.
            var conciliacoesExternasComLancamentos = _todasAsReconciliacaoExternaSap
                .ObterPor(linhasComLancamentosConciliadas.Select(x => x.ConciliacaoId).ToList(),
                    linhasComLancamentosConciliadas.Select(x => x.ContaContabil).ToList());
            
            var contador = 0;
            var total = linhasComLancamentosConciliadas.Count();
            var mensagem = $"Cancelando as conciliações com lançamento do arquivo " +
                           $"[{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";
            
            // The first call, with contador at 0, shows the total before any work starts. When
            // there are no lines, this is the only report.
            barraProgresso?.Invoke(contador, total, mensagem);
            
            // Progress step: 500 lines in a 64-bit process, 100 otherwise.
            var atualizaBarraProgresso = Environment.Is64BitProcess ? 500 : 100;
            var lancamentosEmErro = new List<ExtratoProcessamentoLinha>();
            foreach (var linha in linhasComLancamentosConciliadas)
            {
                contador++;
                
                // Above the step, only every step-th line is reported. For example, with a step of
                // 500 and 1,200 lines, reports go out at 500 and 1,000, and the last 200 lines get
                // no report. Smaller batches report every line with its ids.
                if (total > atualizaBarraProgresso)
                {
                    if (contador % atualizaBarraProgresso == 0)
                    {
                        mensagem =
                            $"Conciliações canceladas {contador} de {total}";
                        barraProgresso?.Invoke(contador, total, mensagem);
                    }
                }
                else
                {
                    mensagem =
                        $"Cancelando a conciliação [{linha.ConciliacaoId}] " +
                        $"da conta contábil [{linha.ContaContabil}]";
                    barraProgresso?.Invoke(contador, total, mensagem);
                }

                // Saved before the try so the catch can restore them if the undo or the save
                // throws after the fields below were cleared.
                var conciliacaoIdOriginal = linha.ConciliacaoId;
                var transacaoIdOriginal = linha.TransacaoId;
                // Complete is reached only when both the external undo and the line save succeed.
                using (var scope = _controleDeTransacao.Crie())
                {
                    try
                    {
                        DesfazerConciliacaoPorLinhaExtratoProcessamento(linha, conciliacoesExternasComLancamentos);

                        // The fields are cleared only after the external undo returns, so a throw
                        // there never leaves the line marked unreconciled.
                        linha.Conciliado = false;
                        linha.ConciliacaoId = 0;
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        linha.TransacaoId = 0;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);
                        scope.Complete();
                    }
                    catch (Exception e)
                    {
                        // The line is marked reconciled again with its old ids. LogDoErro and
                        // ErroNaConciliacao carry the failure.
                        linha.Conciliado = true;
                        linha.ConciliacaoId = conciliacaoIdOriginal;
                        linha.TransacaoId = transacaoIdOriginal;
                        // The message reads the reconciliation id, which is restored to the old
                        // value just above.
                        linha.LogDoErro = $"Erro [{e.Message}] ao desfazer a conciliação [{linha.ConciliacaoId}]";
                        linha.ErroNaConciliacao = true;
                        lancamentosEmErro.Add(linha);
                        // The in-memory fields set above are saved later, by the batch update that
                        // runs after the loop and outside any scope.
                        scope.RollBack();
                    }
                }
            }

            // Atualiza os lançamentos em erro para informar ao usuário o motivo da falha
            if (lancamentosEmErro.Any())
                _todosOsExtratoProcessamentoLinha.Atualizar(lancamentosEmErro.ToArray());
        }

        /// <summary>
        /// Same flow for SemLancamento lines, with two differences: it first clears error marks on
        /// SemLancamento lines that are not reconciled, and it never touches TransacaoId.
        /// </summary>
        private void DesfazerReconciliacaoSemLancamentos(ExtratoProcessamento extratoProcessamento,
            Action<int, int, string> barraProgresso)
        {
            var linhasSemLancamentosConciliadas = extratoProcessamento.Linhas.Where(x =>
                x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.SemLancamento &&
                x.Conciliado && x.ConciliacaoId > 0).ToList();

            // The lines picked here and the errored lines below never overlap, because these need
            // Conciliado with ConciliacaoId above 0 and those need neither.
            var conciliacoesExternas = _todasAsReconciliacaoExternaSap
                .ObterPor(linhasSemLancamentosConciliadas.Select(x => x.ConciliacaoId).ToList(),
                    linhasSemLancamentosConciliadas.Select(x => x.ContaContabil).ToList());

            // Picks SemLancamento lines that are not reconciled, have a ConciliacaoId of zero or
            // less and carry error text. Their marks are cleared and saved outside any
            // transaction, even when no reconciled line follows.
            var linhasSemLancamentoEmErro = extratoProcessamento.Linhas.Where(x =>
                x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.SemLancamento && x.Conciliado == false &&
                x.ConciliacaoId <= 0 && !string.IsNullOrEmpty(x.LogDoErro)).ToList();
            
            // Limpa as linhas que estão em erro para tentar novamente
            linhasSemLancamentoEmErro.ForEach(x =>
            {
                x.LogDoErro = string.Empty;
                x.ErroNaConciliacao = false;
            });
            _todosOsExtratoProcessamentoLinha.Atualizar(linhasSemLancamentoEmErro.ToArray());

            var contador = 0;
            var total = linhasSemLancamentosConciliadas.Count();
            var mensagem =
                $"Cancelando as conciliações sem lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";
            barraProgresso?.Invoke(contador, total, mensagem);

            // Same step rule as the other pass: 500 in a 64-bit process, 100 otherwise.
            var atualizaBarraProgresso = Environment.Is64BitProcess ? 500 : 100;
            var lancamentosEmErro = new List<ExtratoProcessamentoLinha>();
            foreach (var linha in linhasSemLancamentosConciliadas)
            {
                contador++;

                if (total > atualizaBarraProgresso)
                {
                    if (contador % atualizaBarraProgresso == 0)
                    {
                        mensagem = $"Conciliações canceladas {contador} de {total}";
                        barraProgresso?.Invoke(contador, total, mensagem);
                    }
                }
                else
                {
                    mensagem =
                        $"Cancelando a conciliação [{linha.ConciliacaoId}] da conta contábil [{linha.ContaContabil}]";
                    barraProgresso?.Invoke(contador, total, mensagem);
                }

                // Only ConciliacaoId needs restoring here, because neither path in this method
                // changes TransacaoId.
                var conciliacaoIdOriginal = linha.ConciliacaoId;
                using (var scope = _controleDeTransacao.Crie())
                {
                    try
                    {
                        DesfazerConciliacaoPorLinhaExtratoProcessamento(linha, conciliacoesExternas);

                        linha.Conciliado = false;
                        linha.ConciliacaoId = 0;
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);
                        scope.Complete();
                    }
                    catch (Exception e)
                    {
                        linha.Conciliado = true;
                        linha.ConciliacaoId = conciliacaoIdOriginal;
                        linha.LogDoErro = $"Erro [{e.Message}] ao desfazer a conciliação [{linha.ConciliacaoId}]";
                        linha.ErroNaConciliacao = true;
                        lancamentosEmErro.Add(linha);
                        scope.RollBack();
                    }
                }
            }

            // Atualiza os lançamentos em erro para informar ao usuário o motivo da falha
            if (lancamentosEmErro.Any())
                _todosOsExtratoProcessamentoLinha.Atualizar(lancamentosEmErro.ToArray());
        }
   }
}
