/*
 * Cancels and reconciles imported bank statement files against their SAP-side records. Cancelar
 * reloads a file's lines and deletes the SAP bank statements they created. Along the way it undoes
 * each line's reconciliation and linked accounting document, clears the lines, and reopens the
 * file once no line still holds a SAP statement code. The public Reconciliar and
 * DesfazerReconciliacao reload the requested files and throw before touching any of them if one
 * has the wrong status. They then handle each file in turn. The private Reconciliar loads bank
 * configuration into shared fields, runs a fixed sequence of matching and posting steps, and marks
 * the file Conciliado only when no eligible line is left pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;
using LancamentoContabil = MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabil;
using ContaPagar = MeldeVel.Dominio.Sbo.ContasPagar.ContaPagar;
using ContaReceber = MeldeVel.Dominio.Sbo.ContasRecebers.ContaReceber;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Each statement is undone inside its own transaction, so a failure midway leaves earlier
        /// lines committed. Any exception is rethrown as a new Exception that carries only the
        /// original message plus the file id.
        /// </summary>
        private void Cancelar(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            try
            {
                // Reloads the lines from the repository, so cancellation works on persisted state
                // rather than on whatever the caller passed in.
                extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

                // Both lists use the same filter over the same sequence, so the code and account
                // at each position belong to the same line.
                var listCodigoDoExtratoNoSap = extratoProcessamento.Linhas.Where(x => x.CodigoDoExtratoNoSap > 0).Select(x => x.CodigoDoExtratoNoSap).ToList();
                var listaDeContasContabeis = extratoProcessamento.Linhas.Where(x => x.CodigoDoExtratoNoSap > 0).Select(x => x.ContaContabil).ToList();

                var extratosBancarios = _todosOsSboExtratoBancario.ObterPor(listCodigoDoExtratoNoSap, listaDeContasContabeis);

                var linhasDoProcessamento = extratoProcessamento.Linhas.Where(x => x.CodigoDoExtratoNoSap > 0).ToList();

                var contador = 0;
                var total = linhasDoProcessamento.Count;
                var mensagem = $"Cancelando o processamento do arquivo [{extratoProcessamento.Id}-{extratoProcessamento.Descricao}]!";

                barraProgresso?.Invoke(contador, total, mensagem);

                var quandidadeParaExibirMensagemDeProgresso = Environment.Is64BitProcess ? 500 : 100;
                
                var linhasNaoConciliadas = linhasDoProcessamento
                    .Where(x => x.ConciliacaoId <= 0 && x.CodigoDoExtratoNoSap > 0);

                // Picks statements that SAP shows as reconciled while the matching local line
                // records no reconciliation id. A statement matches a line when Sequencia equals
                // CodigoDoExtratoNoSap and ContaCodigo equals ContaContabil.
                var extratoNaoConciliado = extratosBancarios
                    .Where(x => x.ConciliacaoCodigo > 0 &&
                                linhasNaoConciliadas.Any(a => a.CodigoDoExtratoNoSap == x.Sequencia && a.ContaContabil == x.ContaCodigo))
                    .ToList();
                
                // Fetched once for every statement, so each undo below looks up its external
                // reconciliation in memory.
                var reconciliacoesExternas = _todasAsReconciliacaoExternaSap
                    .ObterPor(extratosBancarios.Select(x => x.ConciliacaoCodigo).ToList(),
                        extratosBancarios.Select(x => x.ContaCodigo).ToList());
                
                extratoNaoConciliado.ForEach(extrato =>
                {
                    var linha = linhasNaoConciliadas.FirstOrDefault(x => x.CodigoDoExtratoNoSap == extrato.Sequencia &&
                                                                         x.ContaContabil == extrato.ContaCodigo);
                    
                    if (linha == null)
                    {
                        // Returns only from this lambda, skipping just this statement.
                        return;
                    }

                    using (var ts = _controleDeTransacao.Crie())
                    {
                        linha.ConciliacaoId = extrato.ConciliacaoCodigo;
                        linha.Conciliado = true;
                        extrato.ConciliacaoCodigo = 0;

                        DesfazerConciliacaoPorLinhaExtratoProcessamento(linha, reconciliacoesExternas);

                        ts.Complete();
                    }
                });
                
                foreach (var linha in linhasDoProcessamento)
                {
                    //Se o total for maior que a quantidade definida para exibir o progresso
                    if (total > quandidadeParaExibirMensagemDeProgresso)
                    {
                        //definido o numero exato dentro do total para exibir o progresso
                        if (contador % quandidadeParaExibirMensagemDeProgresso == 0)
                        {
                            mensagem = $"Extratos cancelados {contador} de {total}";
                            barraProgresso?.Invoke(contador, total, mensagem);
                        }
                    }
                    else
                    {
                        mensagem =
                            $"Cancelando o extrato [{linha.CodigoDoExtratoNoSap}] da conta contábil [{linha.ContaContabil}]";
                        barraProgresso?.Invoke(contador, total, mensagem);
                    }

                    // One transaction per line covers the undo, the statement deletion and the
                    // line update; Complete is reached only if none of them threw.
                    using (var ts = _controleDeTransacao.Crie())
                    {
                        var extrato = extratosBancarios.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap &&
                                                                            x.ContaCodigo == linha.ContaContabil);
                        if (extrato != null)
                        {
                            // A line with no id of its own adopts the id its SAP statement still
                            // carries, so that reconciliation is undone before the statement is
                            // deleted.
                            if (linha.ConciliacaoId <= 0 && extrato.ConciliacaoCodigo > 0)
                            {
                                linha.ConciliacaoId = extrato.ConciliacaoCodigo;
                            }

                            if (linha.ConciliacaoId > 0)
                            {
                                DesfazerConciliacaoPorLinhaExtratoProcessamento(linha, reconciliacoesExternas);
                            }

                            // Runs only when the statement was found; a line whose statement is
                            // missing is still cleared below.
                            _todosOsSboExtratoBancario.Apagar(extrato);
                        }

                        linha.CodigoDoExtratoNoSap = 0;
                        linha.ContaContabil = string.Empty;
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;

                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        ts.Complete();
                    }

                    contador++;
                }

                // Re-read from storage, so the check reflects what was actually saved rather than
                // the in-memory copies.
                var linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
                var existeLinhasPendenteDeProcessamento =
                    linhas.Count(c => c.CodigoDoExtratoNoSap > 0);

                // If any line still has a SAP statement code, the file keeps its current status
                // and nothing further is changed.
                if (existeLinhasPendenteDeProcessamento > 0)
                    return;

                // Reopens the file: the retry counter goes back to 0 and DataDeCriacao is
                // overwritten with the server's current time.
                extratoProcessamento.StatusEnum = ExtratoProcessamentoStatusEnum.Aberto;
                extratoProcessamento.UsuarioProcesso = ObterUsuarioDoProcesso();
                extratoProcessamento.ErroDeProcessamento = false;
                extratoProcessamento.DataDeCriacao = _dataDoServidor.DataAgora();
                extratoProcessamento.NrTentativaProcessamento = 0;
                _todosOsExtratoProcessamento.Atualizar(extratoProcessamento);
            }
            catch (Exception ex)
            {
                throw new Exception($"Não foi possivel cancelar o processamento do arquivo Nº {extratoProcessamento.Id}" +
                    $"\nDetalhe: " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing for a line without a reconciliation id. It changes the line only in memory,
        /// so the caller must persist it, as Cancelar does with Atualizar.
        /// </summary>
        private void DesfazerConciliacaoPorLinhaExtratoProcessamento(ExtratoProcessamentoLinha linha, List<ReconciliacaoExternaSap> reconciliacoesIntegracaoBancaria)
        {
            if (linha.ConciliacaoId <= 0)
            {
                return;
            }

            // The external reconciliation is deleted only if the prefetched list has one matching
            // both the id and the line's account. The delete call receives a new object built from
            // those two keys.
            var reconciliacaoParaApagar = reconciliacoesIntegracaoBancaria.FirstOrDefault(x =>
                x.ReconciliacaoId == linha.ConciliacaoId &&
                x.ContaContabil == linha.ContaContabil);
            
            if (reconciliacaoParaApagar != null)
            {
                var reconciliacao = new ReconciliacaoExternaSap
                {
                    ContaContabil = linha.ContaContabil,
                    ReconciliacaoId = linha.ConciliacaoId
                };
                _todasAsReconciliacaoExternaSap.Apagar(reconciliacao);
            }
            
            // Cancels the SAP document that the line's posting type produced. Types without a case
            // here, such as PreLancamentoManual, get no cancellation, only the field reset below.
            switch (linha.TipoDeLancamentoEnum)
            {
                case ExtratoTipoLancamentoEnum.LancamentoContabil:
                case ExtratoTipoLancamentoEnum.LancamentoManual:
                    if (linha.TransacaoId > 0)
                    {
                        var lancamento = new LancamentoContabil() { TransacaoId = linha.TransacaoId };
                        _todosOsLancamentoContabilDoSap.Cancelar(lancamento);
                    }
                    break;
                case ExtratoTipoLancamentoEnum.LiquidarContasAReceber:
                case ExtratoTipoLancamentoEnum.GerarContasAReceber:
                    if (linha.CodigoContaAReceber > 0)
                    {
                        // The receivable code is used as both the internal number and the document
                        // number.
                        var contaAReceber = new ContaReceber() { NumeroInterno = linha.CodigoContaAReceber, DocNumero = linha.CodigoContaAReceber };
                        _todosOsContasAReceberDoSap.Cancelar(contaAReceber);
                    }

                    break;
                case ExtratoTipoLancamentoEnum.GerarContasAPagar:
                    if (linha.CodigoContaAPagar > 0)
                    {
                        var contaAPagar = new ContaPagar() { NumeroInterno = linha.CodigoContaAPagar };
                        _todosOsContaPagarDoSap.Cancelar(contaAPagar);
                    }
                    break;
            }

            // Resetting ConciliacaoId to 0 is what makes the line match the ConciliacaoId <= 0
            // filter again in Cancelar.
            linha.ConciliacaoId = 0;
            linha.Conciliado = false;
            linha.CodigoContaAReceber = 0;
            linha.CodigoContaAPagar = 0;
            linha.ErroNaConciliacao = false;
            linha.LogDoErro = String.Empty;
        }

        /// <summary>
        /// All requested files must be Processado; the status check covers the whole batch before
        /// any file is reconciled. Ids that ObterPor does not return are skipped without error.
        /// </summary>
        public void Reconciliar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null)
        {
            var filtro = new FiltraExtratoProcessamento
            {
                ListaIds = extratoProcessamentos.Select(x => x.Id).ToList()
            };

            var listaExtratoProcessamento = ObterPor(filtro);

            var listaDeProcessamentoComStatusInvalido = listaExtratoProcessamento
                .Where(x => x.StatusEnum != ExtratoProcessamentoStatusEnum.Processado).Select(x => x.Id).ToList();

            if (listaDeProcessamentoComStatusInvalido.Count > 0)
            {
                // For invalid files 12 and 15 this yields "12,15".
                var listaId = string.Join(",", listaDeProcessamentoComStatusInvalido.Select(x => x));

                throw new Exception($"Arquivos Nºs [{listaId}] com status diferente de Processado, não permitidos para Reconciliação!");
            }

            foreach (var extratoProcessamento in listaExtratoProcessamento)
            {
                Reconciliar(extratoProcessamento, barraProgresso);
            }
        }

        /// <summary>
        /// Verificar se existe algum Pré-Lançamento para os extratos selecisonados
        /// </summary>
        /// <param name="extratoProcessamentos">Extratos Selecionados</param>
        /// <param name="mensagem">Mensagem que será exibida caso exista algum Pré-Lançamento</param>
        /// <returns></returns>
        public bool ExistemPreLancamentoParaDesfazer(List<ExtratoProcessamento> extratoProcessamentos, out string mensagem)
        {
            var listaIdsExtratosProcessamento =
                extratoProcessamentos.Select(x => x.Id).ToList();

            // Returns true whenever this call yields any line for the selected files.
            var listaExtratoProcessamentoLinha =
                _todosOsExtratoProcessamentoLinha.ObterTodosPor(listaIdsExtratosProcessamento.ToArray(), true);

            // Stays null when the method returns false.
            mensagem = null;
            
            if (listaExtratoProcessamentoLinha.Count <= 0)
                return false;
            
            // GroupBy on the id itself gives each processing id once, so a file with many such
            // lines is named once in the message.
            var listaDeIdsPorProcessamento = listaExtratoProcessamentoLinha.Select(x => x.ProcessamentoId)
                .GroupBy(x => x)
                .Select(x => x.Key);
            
            mensagem = $"Existem pré-lançamento contabil para os Arquivos Nº [{string.Join(",", listaDeIdsPorProcessamento.Select(x => x))}]\n" +
                       $"Os Pré-Lancamento contábil não serão cancelados com essa operação.\n" +
                       $"Deseja continuar mesmo assim? ";
            
            return true;
        }

        /// <summary>
        /// Mirrors the public Reconciliar, but requires every file to be Conciliado before any is
        /// undone.
        /// </summary>
        public void DesfazerReconciliacao(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null)
        {
            var filtro = new FiltraExtratoProcessamento
            {
                ListaIds = extratoProcessamentos.Select(x => x.Id).ToList()
            };

            var listaExtratoProcessamento = ObterPor(filtro);

            var listaDeProcessamentoComStatusInvalido = listaExtratoProcessamento
                .Where(x => x.StatusEnum != ExtratoProcessamentoStatusEnum.Conciliado).Select(x => x.Id).ToList();

            if (listaDeProcessamentoComStatusInvalido.Count > 0)
            {
                var listaId = string.Join(",", listaDeProcessamentoComStatusInvalido.Select(x => x));

                throw new Exception($"Arquivos Nºs [{listaId}] com status diferente de Reconciliao, não permitidos para desfazer a reconciliação!");
            }

            foreach (var extratoProcessamento in listaExtratoProcessamento)
            {
                DesfazerConciliacao(extratoProcessamento, barraProgresso);
            }
        }

        public void Salvar(List<ExtratoProcessamentoLinha> processamentoLinhas)
        {
            // Only manual postings and manual pre-postings must carry a counterpart account.
            var listaDeTipoDelancamentoValidar = new List<ExtratoTipoLancamentoEnum>
            {
                ExtratoTipoLancamentoEnum.LancamentoManual,
                ExtratoTipoLancamentoEnum.PreLancamentoManual
            };

            var linhasSemContaContraPartida = processamentoLinhas.Where(x =>
                    listaDeTipoDelancamentoValidar.Contains(x.TipoDeLancamentoEnum) &&
                    string.IsNullOrEmpty(x.ContaContabilContraPartida)).ToList();

            // One invalid line rejects the whole list before anything is saved; otherwise all
            // lines go to storage in a single Atualizar call.
            if (linhasSemContaContraPartida.Count > 0)
                throw new Exception(
                    $"Erro: Existem {linhasSemContaContraPartida.Count} linhas de lançamento manual / pré-lançamento manual sem conta contra-partida!");

            _todosOsExtratoProcessamentoLinha.Atualizar(processamentoLinhas.ToArray());
        }

        private void Reconciliar(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso = null)
        {
            try
            {
                // Stored in a field, so the step methods called below read the version flag set by
                // this call.
                _ehSap10OuSuperior = _todosSboVersion.EhSap10OuSuperior();
                extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
                
                var codigoDoBanco = extratoProcessamento.Linhas.Select(x => x.Banco).FirstOrDefault();
                // The configuration is chosen by the file's BancoCodigo and kept in a shared field
                // for the steps below.
                _extratoConfiguracao = _todosOsExtratoConfiguracao.ObterPor(extratoProcessamento.BancoCodigo);
                
                var listaCategorias = _todosOsExtratoConfiguracaoCategoria.ObterTodosPor(new[] { _extratoConfiguracao.Id });
                
                // Accounts and account history for all categories are loaded in two bulk queries,
                // then attached to each category by CategoriaId.
                var idQuery = listaCategorias.Select(x => x.Id).ToArray();
                var contasDasCategorias = _todosOsExtratoConfiguracaoCategoriaConta.ObterTodosPor(idQuery);
                var historicoDasCategorias = _todosOsExtratoConfiguracaoHistoricoContaContabil.ObterTodosPor(idQuery);
                
                listaCategorias.ForEach(x =>
                {
                    x.Contas = contasDasCategorias
                        .Where(c => c.CategoriaId == x.Id)
                        .ToList();
                    x.HistoricoContaContabil = historicoDasCategorias
                        .Where(h => h.CategoriaId == x.Id)
                        .ToList();
                });

                // Distinct origin banks, skipping null or blank values. Grouping uses the
                // untrimmed value, so " 001" and "001" stay separate.
                var listaCodigoDosBancos = extratoProcessamento.Linhas
                    .Where(l => !string.IsNullOrWhiteSpace(l?.BancoOrigem?.Trim()))
                    .GroupBy(l => l.BancoOrigem)
                    .Select(l => l.Key)
                    .ToList();
                
                listaCodigoDosBancos.Add(codigoDoBanco);
                
                var listaBanco = _todosOsBancos.ObterPor(listaCodigoDosBancos).ToList();
                
                // The steps run in this fixed order on the same file object. Each step receives
                // the shared categories and banks where it needs them.
                PrepararReconciliacaoDeExtratosSemLancamentos(extratoProcessamento, barraProgresso);
                RealizarReconciliacaoSemLancamentos(extratoProcessamento, barraProgresso);
                RealizarReconciliacaoLancamentoManual(listaCategorias, extratoProcessamento, listaBanco, barraProgresso);
                RealizarReconciliacaoComLancamentos(listaCategorias, extratoProcessamento, listaBanco, barraProgresso);
                ProcessarPreLancamentos(listaCategorias, extratoProcessamento, listaBanco, barraProgresso);
                ProcessarPreLancamentoManual(listaCategorias, extratoProcessamento, listaBanco, barraProgresso);
                ProcessarBaixaDeContasAReceber(extratoProcessamento, barraProgresso);
                GerarContasAReceberPorConta(listaCategorias,extratoProcessamento, barraProgresso);
                GerarContasAPagarPorConta(listaCategorias,extratoProcessamento, barraProgresso);
                ProcessarBaixaDeContasAReceberEGerarCreditoMovimentoNaoIdentificadoPorIdentificador(listaCategorias,extratoProcessamento, barraProgresso);
                ProcessarBaixaDeContasAReceberEGerarCreditoMovimentoNaoIdentificadoPorDadosFiscais(listaCategorias,extratoProcessamento, barraProgresso);


                // Re-read after all steps, so the checks see what the steps saved.
                var linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

                // A line counts as pending when it has a SAP statement code, no error log and no
                // reconciliation id, and is not a manual posting or manual pre-posting. Lines with
                // an error log are not pending, so a file can become Conciliado while still
                // flagged with errors.
                var existeLinhasPendenteDeProcessamento =
                    linhas.Count(c => c.CodigoDoExtratoNoSap > 0 &&
                                      string.IsNullOrEmpty(c.LogDoErro) &&
                                      c.ConciliacaoId <= 0 &&
                                      c.TipoDeLancamento != (int) ExtratoTipoLancamentoEnum.LancamentoManual &&
                                      c.TipoDeLancamento != (int) ExtratoTipoLancamentoEnum.PreLancamentoManual);

                var existeLinhasComErroDeProcessamento = linhas.Count(c => c.ErroNaConciliacao);

                // While any line is pending, the file keeps its current status.
                if (existeLinhasPendenteDeProcessamento > 0)
                    return;

                extratoProcessamento.StatusEnum = ExtratoProcessamentoStatusEnum.Conciliado;
                extratoProcessamento.UsuarioProcesso = ObterUsuarioDoProcesso();
                extratoProcessamento.DataDeCriacao = _dataDoServidor.DataAgora();
                extratoProcessamento.ErroDeProcessamento = existeLinhasComErroDeProcessamento > 0 ? true : false;
                _todosOsExtratoProcessamento.Atualizar(extratoProcessamento);
            }
            catch (Exception ex)
            {
                // The wrapper keeps only the inner message and adds the file id.
                throw new Exception($"Não foi possivel conciliar o arquivo Nº {extratoProcessamento.Id}" +$"\nDetalhe: " + ex.Message);
            }
        }
    }
}
