/*
 * Turns unreconciled bank statement rows into two-line accounting pre-entries, or marks a row
 * reconciled when its matching SAP statement already has a reconciliation code. Two near-identical
 * passes handle manual pre-entry rows and ordinary pre-entry rows. Each pass filters the file's
 * rows, loads the needed categories and SAP statements once, then walks the rows, reporting
 * progress and giving each row its own transaction. Both passes call
 * AdicionarPreLancamentoContabil, which builds a balanced entry and returns the number Incluir
 * gives back. Rows that fail are copied, flagged and saved together at the end of the pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Handles rows of type PreLancamentoManual. Its only difference from
        /// ProcessarPreLancamentos is passing preLanctoManual as true, so the second entry line
        /// keeps the row's ContaContabilContraPartida as its account.
        /// </summary>
        private void ProcessarPreLancamentoManual(
            List<ExtratoConfiguracaoCategoria> configuracaoCategorias,
            ExtratoProcessamento extratoProcessamento,
            List<Banco> bancos,
            Action<int, int, string> barraProgresso)
        {
            var errosDeConciliacao = new List<ExtratoProcessamentoLinha>();

            // Takes only rows that point at a SAP statement (CodigoDoExtratoNoSap > 0), are not
            // reconciled and have no pre-entry number yet, so a later run skips rows already
            // handled here.
            List<ExtratoProcessamentoLinha> listaDeLinhas = extratoProcessamento.Linhas
                .Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.PreLancamentoManual
                            && x.CodigoDoExtratoNoSap > 0
                            && x.Conciliado == false
                            && x.PreLancamento <= 0)
                .ToList();

            // Distinct Ocorrencia codes; the configured categories are narrowed to these so the
            // per-row category lookup scans a short list.
            List<string> codigosDasCategoriasDosLancamentos = listaDeLinhas.GroupBy(x => x.Ocorrencia)
                .Select(x => x.Key)
                .ToList();

            List<ExtratoConfiguracaoCategoria> categorias = configuracaoCategorias
                .Where(x => codigosDasCategoriasDosLancamentos.Contains(x.CategoriaCodigo))
                .ToList();

            List<string> contasContabeisDasLinhas = listaDeLinhas.Select(x => x.ContaContabil).ToList();

            List<int> sequenciasDosExtratos = listaDeLinhas.Select(x => x.CodigoDoExtratoNoSap).ToList();

            // All statements are fetched in one query by sequence and account, then matched in
            // memory by Sequencia and account.
            List<ExtratoBancario> listaDeExtratosDoSap = _todosOsSboExtratoBancario
                .ObterPor(sequenciasDosExtratos, contasContabeisDasLinhas);

            // count is the 1-based position of the current row, and contagem is the total shown as
            // the progress maximum.
            int count = 0;
            int contagem = listaDeLinhas.Count;

            string mensagem =
                $"Reconciliando os extratos com pre-lançamento manual do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";

            barraProgresso?.Invoke(count, contagem, mensagem);

            // Progress throttle: with more rows than divisor, only every divisor-th row is
            // reported, e.g. 1200 rows in a 64-bit process report at 500 and 1000; with fewer
            // rows, every row is reported with its account, value and history.
            var divisor = Environment.Is64BitProcess ? 500 : 100;

            foreach (ExtratoProcessamentoLinha linha in listaDeLinhas)
            {
                count++;

                if (contagem > divisor)
                {
                    if (count % divisor == 0)
                    {
                        mensagem = $"Extrados Reconciliados {count} de {contagem}";
                        barraProgresso?.Invoke(count, contagem, mensagem);
                    }
                }
                else
                {
                    mensagem =
                        $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";

                    barraProgresso?.Invoke(count, contagem, mensagem);
                }

                // The statement must match both sequence and account, because the batch query
                // filters the two lists separately and can return statements of other accounts
                // that share a sequence.
                ExtratoBancario extratoDoSap = listaDeExtratosDoSap.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);
                // excluir stays true unless a pre-entry was created with a positive number or the
                // row failed; when it is still true after the transaction, the row's pre-entry
                // number is looked up from existing open entries.
                var excluir = true;

                using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        ExtratoConfiguracaoCategoria categoria =
                            categorias.FirstOrDefault(x => x.CategoriaCodigo.Equals(linha.Ocorrencia));

                        // A row with no matching SAP statement is skipped. continue leaves the
                        // using block, disposing the transaction without Complete, and also
                        // bypasses the lookup below, so the row stays unchanged for a later run.
                        if (extratoDoSap == null)
                            continue;

                        // A positive ConciliacaoCodigo means the statement is already reconciled
                        // on the SAP side, so no pre-entry is built and the row is only marked
                        // reconciled.
                        int conciliacaoId = extratoDoSap.ConciliacaoCodigo;

                        if (conciliacaoId <= 0)
                        {
                            linha.PreLancamento = AdicionarPreLancamentoContabil(
                                linha,
                                categoria,
                                bancos,
                                extratoDoSap,
                                true);

                            // A result of zero or less keeps excluir true, so the lookup after the
                            // transaction can still fill PreLancamento from an existing entry.
                            excluir = linha.PreLancamento <= 0;
                        }

                        if (conciliacaoId > 0)
                        {
                            linha.Conciliado = true;
                            linha.ConciliacaoId = conciliacaoId;
                        }

                        // The row update shares the transaction with the pre-entry creation; if
                        // either throws, the catch below rolls the transaction back.
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        transacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        string logDoErro =
                            $"Erro [{ex.Message}], ao realizar o Pré-Lancamento manual para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";

                        // A flagged copy carries the error message, so it is stored in the batch
                        // update at the end of the pass.
                        ExtratoProcessamentoLinha conciliacaoLinha = linha.Copy();
                        conciliacaoLinha.ErroNaConciliacao = true;
                        conciliacaoLinha.LogDoErro = logDoErro;

                        errosDeConciliacao.Add(conciliacaoLinha);

                        // Keeps the existing-entry lookup from running for a failed row.
                        excluir = false;
                        transacao.RollBack();
                    }
                }

                if (excluir)
                {
                    // Finds entries for this account and document whose third reference equals the
                    // row Id, as written into Ref3Lancamento by AdicionarPreLancamentoContabil,
                    // with status "O". The highest NumeroLote is taken, e.g. lots 41 and 57 give
                    // 57.
                    List<PreLancamentoContabil> preLancamentos =
                        _todosOsPreLancamentoContabilSap.ObterPor(linha.ContaContabil, linha.Documento,
                            linha.Id.To<string>(), "O");

                    int? prelancamento = preLancamentos.OrderByDescending(p => p.NumeroLote)
                        .FirstOrDefault()?.NumeroLote;

                    // When no entry is found, prelancamento is null, and the To<int> conversion
                    // decides the stored value.
                    linha.PreLancamento = prelancamento.To<int>();

                    // A new transaction is needed because the one above has already completed or
                    // rolled back.
                    using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                    {
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        transacao.Complete();
                    }
                }
            }

            // All error copies are saved in one transaction after the loop; when there are none,
            // the pass ends here.
            if (!errosDeConciliacao.Any())
                return;

            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(errosDeConciliacao.ToArray());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Handles rows of type PreLancamentoContabil with the same flow as the manual pass. The
        /// difference is that AdicionarPreLancamentoContabil runs with preLanctoManual false, so
        /// the counterpart account is filled from the category setup.
        /// </summary>
        private void ProcessarPreLancamentos(
            List<ExtratoConfiguracaoCategoria> configuracaoCategorias,
            ExtratoProcessamento extratoProcessamento,
            List<Banco> bancos,
            Action<int, int, string> barraProgresso)
        {
            var errosDeConciliacao = new List<ExtratoProcessamentoLinha>();

            List<ExtratoProcessamentoLinha> listaDeLinhas = extratoProcessamento.Linhas
                .Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.PreLancamentoContabil
                            && x.CodigoDoExtratoNoSap > 0
                            && x.Conciliado == false
                            && x.PreLancamento <= 0)
                .ToList();

            List<string> codigosDasCategoriasDosLancamentos = listaDeLinhas.GroupBy(x => x.Ocorrencia)
                .Select(x => x.Key)
                .ToList();

            List<ExtratoConfiguracaoCategoria> categorias = configuracaoCategorias
                .Where(x => codigosDasCategoriasDosLancamentos.Contains(x.CategoriaCodigo))
                .ToList();

            List<string> contasContabeisDasLinhas = listaDeLinhas.Select(x => x.ContaContabil).ToList();

            List<int> sequenciasDosExtratos = listaDeLinhas.Select(x => x.CodigoDoExtratoNoSap).ToList();

            List<ExtratoBancario> listaDeExtratosDoSap =
                _todosOsSboExtratoBancario.ObterPor(sequenciasDosExtratos, contasContabeisDasLinhas);

            int count = 0;
            int contagem = listaDeLinhas.Count;

            string mensagem =
                $"Reconciliando os extratos com pre-lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";

            barraProgresso?.Invoke(count, contagem, mensagem);

            var divisor = Environment.Is64BitProcess ? 500 : 100;

            foreach (ExtratoProcessamentoLinha linha in listaDeLinhas)
            {
                count++;

                if (contagem > divisor)
                {
                    if (count % divisor == 0)
                    {
                        mensagem = $"Extrados Reconciliados {count} de {contagem}";
                        barraProgresso?.Invoke(count, contagem, mensagem);
                    }
                }
                else
                {
                    mensagem =
                        $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";

                    barraProgresso?.Invoke(count, contagem, mensagem);
                }

                ExtratoBancario extratoDoSap = listaDeExtratosDoSap.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);
                var excluir = true;

                using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        ExtratoConfiguracaoCategoria categoria =
                            categorias.FirstOrDefault(x => x.CategoriaCodigo.Equals(linha.Ocorrencia));

                        if (extratoDoSap == null)
                            continue;

                        int conciliacaoId = extratoDoSap.ConciliacaoCodigo;

                        if (conciliacaoId <= 0)
                        {
                            // The omitted preLanctoManual argument defaults to false, which makes
                            // the helper fill the second line's account from conta and
                            // contaTransitoria.
                            linha.PreLancamento = AdicionarPreLancamentoContabil(
                                linha,
                                categoria,
                                bancos,
                                extratoDoSap);

                            excluir = linha.PreLancamento <= 0;
                        }

                        if (conciliacaoId > 0)
                        {
                            linha.Conciliado = true;
                            linha.ConciliacaoId = conciliacaoId;
                        }

                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        transacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        string logDoErro =
                            $"Erro [{ex.Message}], ao realizar o Pré-Lancamento para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";

                        ExtratoProcessamentoLinha conciliacaoLinha = linha.Copy();
                        conciliacaoLinha.ErroNaConciliacao = true;
                        conciliacaoLinha.LogDoErro = logDoErro;

                        errosDeConciliacao.Add(conciliacaoLinha);

                        excluir = false;
                        transacao.RollBack();
                    }
                }

                if (excluir)
                {
                    List<PreLancamentoContabil> preLancamentos =
                        _todosOsPreLancamentoContabilSap.ObterPor(linha.ContaContabil, linha.Documento,
                            linha.Id.To<string>(), "O");

                    int? prelancamento = preLancamentos.OrderByDescending(p => p.NumeroLote)
                        .FirstOrDefault()?.NumeroLote;

                    linha.PreLancamento = prelancamento.To<int>();

                    using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                    {
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        transacao.Complete();
                    }
                }
            }

            if (!errosDeConciliacao.Any())
                return;

            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(errosDeConciliacao.ToArray());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Builds a two-line pre-entry for one statement row and returns the value from Incluir;
        /// the callers treat a positive value as a created entry. categoria must not be null,
        /// because its Projeto and accounts are read directly.
        /// </summary>
        private int AdicionarPreLancamentoContabil(
            ExtratoProcessamentoLinha linha,
            ExtratoConfiguracaoCategoria categoria,
            List<Banco> bancos,
            ExtratoBancario extratoBancario,
            bool preLanctoManual = false)
        {
            // When an account configuration is found, it overrides the category's project, account
            // and transitory account below.
            ExtratoConfiguracaoCategoriaConta configuracao = ObterContaContasDaCategoria(linha, categoria);

            var projeto = categoria.Projeto;
            if (configuracao != null)
                projeto = configuracao.Projeto;

            // The SAP statement history is limited by MaxLength to 250 characters when
            // _ehSap10OuSuperior, otherwise to 50, and is shared by the header and both lines.
            string historico = _ehSap10OuSuperior ? extratoBancario.Historico.MaxLength(250) : extratoBancario.Historico.MaxLength(50);

            var preLancamento = new PreLancamentoContabil
            {
                Referencia = linha.Documento,
                Ref1Lancamento = linha.Documento,
                DataVencimento = linha.DataContabil,
                DataLancamento = linha.DataContabil,
                DataReferencia = linha.DataContabil,
                Historico = historico,
                Ref3Lancamento = linha.Id.To<string>(),
            };

            if (!string.IsNullOrEmpty(projeto))
                preLancamento.Projeto = projeto;

            var preLancamentoLinha = new PreLancamentoContabilLinha
            {
                ContaContabil = linha.ContaContabil,
                Referencia = linha.Documento,
                Referencia1 = linha.Documento,
                Historico = historico,
            };

            // Bank-side line: a credit on the statement is debited to the row's ContaContabil, and
            // a debit is credited. The second line takes the opposite side with the same amount,
            // so a credit of 100 gives debit 100 here and credit 100 on the counterpart.
            if (linha.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito)
                preLancamentoLinha.ValorDebito = linha.ValorLancamento;
            else
                preLancamentoLinha.ValorCredito = linha.ValorLancamento;

            preLancamentoLinha.DataReferencia = linha.DataContabil;
            preLancamentoLinha.DataVencimento = linha.DataContabil;
            preLancamentoLinha.DataLancamento = linha.DataContabil;

            // The branch is set only for a non-zero branch code and only when the company has
            // multiple branches enabled.
            if (linha.CodigoDaFilial != 0 && _detalhesDaEmpresa.Obter().MultiplasFiliaisAtivada)
                preLancamentoLinha.FilialId = linha.CodigoDaFilial;

            if (!string.IsNullOrEmpty(projeto))
                preLancamentoLinha.Projeto = projeto;

            preLancamento.Linhas.Add(preLancamentoLinha);

            var preLancamentoLinha2 = new PreLancamentoContabilLinha
            {
                Referencia = linha.Documento,
                Referencia1 = linha.Documento,
                Historico = historico,
            };

            // Each value comes from the configuration when it exists, else from the category; ??
            // falls back only on null, so an empty string from the configuration is kept.
            string conta = configuracao?.ContaContabil ?? categoria.ContaContabil;
            string contaTransitoria = configuracao?.ContaTransitoria ?? categoria.ContaTransitoria;

            // Default counterpart account. For non-manual entries the helper below also receives
            // conta and contaTransitoria and can set a different account.
            preLancamentoLinha2.ContaContabil = linha.ContaContabilContraPartida;

            // When neither the configuration nor the category supplies an account, the row's own
            // counterpart account is used as conta.
            if (string.IsNullOrEmpty(conta) && !string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                conta = linha.ContaContabilContraPartida;

            // Manual entries skip this helper and keep ContaContabilContraPartida as set above.
            if (!preLanctoManual)
                PreencherContaDoLancamentoDaCategoriaPreLancamento(preLancamentoLinha2, linha, conta, bancos,
                    contaTransitoria);

            if (linha.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito)
                preLancamentoLinha2.ValorCredito = linha.ValorLancamento;
            else
                preLancamentoLinha2.ValorDebito = linha.ValorLancamento;

            preLancamentoLinha2.DataReferencia = linha.DataContabil;
            preLancamentoLinha2.DataLancamento = linha.DataContabil;
            preLancamentoLinha2.DataVencimento = linha.DataContabil;

            // Projects and dimensions are filled before the project assignment below, so a
            // non-empty projeto overwrites any project the helper set.
            PreencherProjetoEDimessoesPreLancamento(preLancamentoLinha2, linha);

            if (linha.CodigoDaFilial != 0 && _detalhesDaEmpresa.Obter().MultiplasFiliaisAtivada)
                preLancamentoLinha2.FilialId = linha.CodigoDaFilial;

            if (!string.IsNullOrEmpty(projeto))
                preLancamentoLinha2.Projeto = projeto;

            // Only the counterpart line gets a cost center, taken from the category and
            // configuration.
            AtribuirCentroDeCustoParaALinhaDoLancamentoPreLancamento(preLancamentoLinha2, categoria, configuracao);

            preLancamento.Linhas.Add(preLancamentoLinha2);

            // The returned number becomes linha.PreLancamento in the callers, where zero or less
            // sends the row to the existing-entry lookup.
            return _todosOsPreLancamentoContabilSap.Incluir(preLancamento);
        }
    }
}
