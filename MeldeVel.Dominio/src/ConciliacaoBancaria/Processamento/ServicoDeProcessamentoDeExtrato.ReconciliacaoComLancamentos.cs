/*
 * Reconciles imported bank-statement lines against the SAP bank statement records by posting a
 * two-line journal entry for each line and linking it to its statement record through an external
 * reconciliation. Two passes share one pattern: ledger-entry lines reloaded from storage, and
 * manual lines held on the processing object. Each pass picks unreconciled lines that have a
 * statement code, fetches their statement records in one call, and then handles each line in its
 * own transaction. Successes are saved one by one, while rejected or failed lines are gathered and
 * saved together at the end. AdicionarLancamentoContabil works out accounts, project and
 * cost-centre dimensions from the category configuration, the line and any matching history
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Only LancamentoContabil lines with a positive statement code, not yet marked Conciliado
        /// and with no reconciliation id are handled, so lines finished in an earlier run are
        /// skipped when this runs again.
        /// </summary>
        private void RealizarReconciliacaoComLancamentos(List<ExtratoConfiguracaoCategoria> configuracaoCategorias, ExtratoProcessamento extratoProcessamento, List<Banco> bancos, Action<int, int, string> barraProgresso)
        {
            var linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
            var processamentoComErro = new List<ExtratoProcessamentoLinha>();
            var linhasDoExtratoPorCategoria = linhas
                .Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LancamentoContabil &&
                            (decimal) x.CodigoDoExtratoNoSap > 0 &&
                            !x.Conciliado && (decimal) x.ConciliacaoId <= 0)
                .ToList();
            // The distinct Ocorrencia codes narrow the category configuration to the categories in
            // use. Each line later takes the first configuration whose CategoriaCodigo equals its
            // Ocorrencia.
            var codigosDasCategoriasDosLancamentos = linhasDoExtratoPorCategoria.GroupBy(x => x.Ocorrencia).Select(x => x.Key).ToList();
            var configuracaoCategoriasDosLancamentos = configuracaoCategorias.Where(x => codigosDasCategoriasDosLancamentos.Contains(x.CategoriaCodigo)).ToList();
            var detalhesDaEmpresa = _detalhesDaEmpresa.Obter();

            // With multiple branches enabled, lines whose CodigoDaFilial is zero or less are not
            // iterated at all. They are neither updated nor queued as errors.
            IEnumerable<ExtratoProcessamentoLinha> linhasDoExtratoporFilial =
                detalhesDaEmpresa.MultiplasFiliaisAtivada
                    ? linhasDoExtratoPorCategoria.Where(c => c.CodigoDaFilial > 0).AsEnumerable()
                    : linhasDoExtratoPorCategoria;
            // Accounts and statement codes are gathered from every candidate line so that the
            // statement records come back in a single query instead of one query per line.
            var contaContabils = linhasDoExtratoPorCategoria.Select(x => x.ContaContabil).ToList();
            var codigosDosExtratos = linhasDoExtratoPorCategoria.Select(x => x.CodigoDoExtratoNoSap).ToList();
            var extratos = _todosOsSboExtratoBancario.ObterPor(codigosDosExtratos, contaContabils);

            var linhasReconciliadas = 0;
            // The total counts all candidate lines, including any the branch filter drops, so the
            // last count reported can stay below it.
            var totalDeLinhas = linhasDoExtratoPorCategoria.Count;
            var mensagem = $"Reconciliando os extratos com lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
            // This is the progress step: 500 in a 64-bit process and 100 otherwise.
            var qtdRegistrosPorVez = Environment.Is64BitProcess ? 500 : 100;

            foreach (var linha in linhasDoExtratoporFilial)
            {
                linhasReconciliadas++;

                // With 1200 lines and a step of 500, progress is reported at 500 and 1000 only.
                // With 80 lines, every line is reported along with its own account, value and
                // history.
                if (totalDeLinhas > qtdRegistrosPorVez)
                {
                    if (linhasReconciliadas % qtdRegistrosPorVez == 0)
                    {
                        mensagem = $"Extrados Reconciliados {linhasReconciliadas} de {totalDeLinhas}";
                        barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
                    }
                }
                else
                {
                    mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
                }

                // A record must match both the statement sequence and the account code, because
                // sequences are only compared together with their account here.
                var extratoBancario = extratos.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);
                // Each line gets its own transaction, so a failure rolls back only that line's
                // journal entry and reconciliation, and earlier lines stay committed.
                using (var controleDeTransacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        var configuracaoCategoria = configuracaoCategoriasDosLancamentos.FirstOrDefault(x => x.CategoriaCodigo.Equals(linha.Ocorrencia));
                        // If no statement record is found, the block is left without Complete, and
                        // the line is neither marked nor queued as an error.
                        if (extratoBancario == null) { continue; }
                        // When the category takes its account from no source and the line has no
                        // counter account, a matching history entry is required to decide the
                        // account.
                        if (configuracaoCategoria.OrigemContaContabil ==
                            ExtratoOrigemDaContaContabilEnum.Nenhuma.To<int>() &&
                            string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                        {
                            var existeHistorico = false;
                            // A history entry matches when the line's Historico contains it as a
                            // substring after both pass through ToUpper, RemovaAcentos and
                            // RemovaSimbolos. For example, the line "Tarifa mensal" matches the
                            // entry "tarifa". Any single match is enough.
                            configuracaoCategoria.HistoricoContaContabil.ForEach(h =>
                            {
                                if (linha.Historico.ToUpper().RemovaAcentos()
                                    .RemovaSimbolos().Contains(h.Historico.ToUpper()
                                        .RemovaAcentos().RemovaSimbolos()))
                                {
                                    existeHistorico = true;
                                }
                            });

                            // A rejection here sets ErroNaConciliacao to false, which tells it
                            // apart from the exception path below that sets it to true.
                            if (!existeHistorico)
                            {
                                linha.LogDoErro = "Não foi encontrado nenhum histórico da categoria para geração do LCM.";
                                linha.ErroNaConciliacao = false;
                            }
                        }

                        // Any non-empty LogDoErro sends the line to the error batch unchanged,
                        // including a log already present on the loaded line. Nothing is posted
                        // for it, and the block ends without Complete.
                        if (!string.IsNullOrEmpty(linha.LogDoErro))
                        {
                            processamentoComErro.Add(linha);
                            continue;
                        }

                        // If the statement record already carries a reconciliation code, no entry
                        // is posted. The line is only marked with that existing code.
                        var conciliacaoId = extratoBancario.ConciliacaoCodigo;
                        if ((decimal)conciliacaoId <= 0)
                        {
                            // The journal entry must be posted first, because its returned
                            // transaction id is what the reconciliation links to the statement.
                            var lancamentoId = AdicionarLancamentoContabil(linha, configuracaoCategoria, bancos, extratoBancario);
                            conciliacaoId = ReconciliarComTransacaoId(extratoBancario, lancamentoId, linha);
                            linha.TransacaoId = lancamentoId;
                            linha.LinhaId = 0;
                            linha.LogDoErro = string.Empty;
                            linha.ErroNaConciliacao = false;
                        }

                        // The id comes either from the new reconciliation or from the one already
                        // on the statement record. Marking the line Conciliado keeps it out of
                        // later runs.
                        linha.ConciliacaoId = conciliacaoId;
                        linha.Conciliado = true;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);
                        // Complete runs only after the line update, so the posting, the
                        // reconciliation and the line state are committed together.
                        controleDeTransacao.Complete();
                    }
                    catch (Exception exception)
                    {
                        // The message keeps the exception text plus the account, statement number
                        // and SBO transaction and line ids, so a failed line can be traced.
                        var erro = $"Erro [{exception.Message}], ao realizar a reconciliação da Conta {linha.ContaContabil} Extrato Nº {linha.CodigoDoExtratoNoSap} Transação Id {linha.SboTransacaoId} Linha Nº {linha.SboTransacaoLinhaId}";
                        // The error state is written on the object returned by Copy, and that
                        // object is what gets queued for the batch update.
                        var linhaProcessada = linha.Copy();
                        linhaProcessada.Conciliado = false;
                        linhaProcessada.ConciliacaoId = 0;
                        linhaProcessada.TransacaoId = 0;
                        linhaProcessada.LinhaId = 0;
                        linhaProcessada.ErroNaConciliacao = true;
                        linhaProcessada.LogDoErro = erro;
                        processamentoComErro.Add(linhaProcessada);
                        controleDeTransacao.RollBack();
                    }
                }
            }

            // When every line succeeded or was skipped, no second transaction is opened.
            if (!processamentoComErro.Any())
                return;

            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                // All rejected and failed lines are written in one update call inside one
                // transaction, after the loop has finished.
                _todosOsExtratoProcessamentoLinha.Atualizar(processamentoComErro.ToArray());
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Builds an account-based external reconciliation with a single line that ties the
        /// statement record to journal entry transacaoId, and returns the id that Incluir gives
        /// back. Callers store that id as ConciliacaoId.
        /// </summary>
        private int ReconciliarComTransacaoId(ExtratoBancario extratoBancario, int transacaoId, ExtratoProcessamentoLinha linha)
        {
            // The bank's statement configuration decides whether the line's Documento is sent as
            // the reconciliation reference.
            var extratoConfiguracao = _todosOsExtratoConfiguracao.ObterPor(linha.Banco);
            var reconciliacaoExterna = new ReconciliacaoExternaSap
            {
                TipoEnum = TipoReconcilicaoExternaEnum.PorContaContabil
            };

            // TransacaoLinhaId is 0. In AdicionarLancamentoContabil the bank-account line is the
            // first line added to the entry.
            var reconciliacaoExternaLinha = new ReconciliacaoExternaLinhaSap()
            {
                ContaContabil = extratoBancario.ContaCodigo,
                SequenciaExtrato = extratoBancario.Sequencia,
                TransacaoId = transacaoId,
                TransacaoLinhaId = 0
            };

            reconciliacaoExterna.ContaContabil = extratoBancario.ContaCodigo;
            if (extratoConfiguracao.PreencheRef1NumDocumento)
                reconciliacaoExternaLinha.Referencia = linha.Documento;

            reconciliacaoExterna.Linha = reconciliacaoExternaLinha;
            // Nothing is persisted by this method before this call.
            return _todasAsReconciliacaoExternaSap.Incluir(reconciliacaoExterna);
        }

        /// <summary>
        /// Same flow as the ledger-entry reconciliation, but for manual lines. These lines come
        /// from the in-memory Linhas instead of being reloaded. There is no branch filter, and the
        /// statement record is matched by sequence and account code.
        /// </summary>
        private void RealizarReconciliacaoLancamentoManual(List<ExtratoConfiguracaoCategoria> configuracaoCategorias, ExtratoProcessamento extratoProcessamento, List<Banco> bancos, Action<int, int, string> barraProgresso)
        {
            // Rejected and failed lines collect here and are saved together after the loop, as in
            // the ledger-entry pass.
            var processamentoComErro = new List<ExtratoProcessamentoLinha>();
            var linhasDoExtratoDaContaDoBanco = extratoProcessamento.Linhas.Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LancamentoManual
                                                                          && (decimal)x.CodigoDoExtratoNoSap > 0 &&
                                                                          !x.Conciliado && (decimal)x.ConciliacaoId <=
                                                                          0).ToList();

            var contaContabils = linhasDoExtratoDaContaDoBanco.Select(x => x.ContaContabil).ToList();
            var codigosDosExtratos = linhasDoExtratoDaContaDoBanco.Select(x => x.CodigoDoExtratoNoSap).ToList();
            var extratos = _todosOsSboExtratoBancario.ObterPor(codigosDosExtratos, contaContabils);
            var codigosDasCategoriasDosLancamentos =
                linhasDoExtratoDaContaDoBanco.GroupBy(x => x.Ocorrencia).Select(x => x.Key).ToList();
            var configuracaoCategoriasDosLancamentos = configuracaoCategorias
                .Where(x => codigosDasCategoriasDosLancamentos.Contains(x.CategoriaCodigo)).ToList();

            var linhasReconciliadas = 0;
            var totalDeLinhas = linhasDoExtratoDaContaDoBanco.Count;
            var mensagem = $"Reconciliando os extratos com lançamento manual do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
            // The progress step and reporting rules are the same as in the ledger-entry pass.
            var qtdRegistrosPorVez = Environment.Is64BitProcess ? 500 : 100;

            foreach (var linha in linhasDoExtratoDaContaDoBanco)
            {
                linhasReconciliadas++;

                if (totalDeLinhas > qtdRegistrosPorVez)
                {
                    if (linhasReconciliadas % qtdRegistrosPorVez == 0)
                    {
                        mensagem = $"Extrados Reconciliados {linhasReconciliadas} de {totalDeLinhas}";
                        barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
                    }
                }
                else
                {
                    mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(linhasReconciliadas, totalDeLinhas, mensagem);
                }

                using (var controleDeTransacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // A manual line needs a counter account, because the category account
                        // lookup is skipped for manual entries. Throwing here sends the line
                        // through the catch below, so it is recorded as an error with
                        // ErroNaConciliacao set to true.
                        if (string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                        {
                            throw new Exception("Erro [Faltando conta contra-partida], Processo: Adição de Lançamento Manual, Conta contábil[" + linha.ContaContabil + "]," + $"Data[{linha.DataContabil}], Histórico[{linha.Historico}], Valor do Lançamento[{linha.ValorLancamento}]");
                        }

                        var extratoBancario = extratos.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);
                        var configuracaoCategoria = configuracaoCategoriasDosLancamentos.FirstOrDefault(x => x.CategoriaCodigo.Equals(linha.Ocorrencia));

                        // With no matching statement record, the transaction ends without
                        // Complete, and the line is left unmarked and off the error list.
                        if (extratoBancario == null) { continue; }
                        var conciliacaoId = extratoBancario.ConciliacaoCodigo;
                        if ((decimal)conciliacaoId <= 0)
                        {
                            // Passing true makes AdicionarLancamentoContabil keep the line's
                            // ContaContabilContraPartida as the second account.
                            var lancamentoId = AdicionarLancamentoContabil(linha, configuracaoCategoria, bancos, extratoBancario, true);
                            conciliacaoId = ReconciliarComTransacaoId(extratoBancario, lancamentoId, linha);
                            linha.TransacaoId = lancamentoId;
                            linha.LinhaId = 0;
                            linha.LogDoErro = string.Empty;
                            linha.ErroNaConciliacao = false;
                        }

                        linha.ConciliacaoId = conciliacaoId;
                        linha.Conciliado = true;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);
                        controleDeTransacao.Complete();
                    }
                    catch (Exception exception)
                    {
                        var erro = $"Erro [{exception.Message}], ao realizar a reconciliação da Conta {linha.ContaContabil} Extrato Nº {linha.CodigoDoExtratoNoSap} Transação Id {linha.SboTransacaoId} Linha Nº {linha.SboTransacaoLinhaId}";
                        var linhaProcessada = linha.Copy();
                        linhaProcessada.Conciliado = false;
                        linhaProcessada.ConciliacaoId = 0;
                        linhaProcessada.TransacaoId = 0;
                        linhaProcessada.LinhaId = 0;
                        linhaProcessada.ErroNaConciliacao = true;
                        linhaProcessada.LogDoErro = erro;
                        processamentoComErro.Add(linhaProcessada);
                        controleDeTransacao.RollBack();
                    }
                }
            }

            if (!processamentoComErro.Any())
                return;

            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(processamentoComErro.ToArray());
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Adiciona o Lancamento contabil no SBO
        /// </summary>
        /// <param name="configuracaoCategoria">Configuração extrato</param>
        /// <param name="linha">Linha do processamento do extrato</param>
        /// <param name="extratoBancario">Extrato bancário do SBO, utilizado para o histórico do lançamento</param>
        /// <returns>TransacaoID, Id do lançamento contabil adicionado</returns>
        private int AdicionarLancamentoContabil(ExtratoProcessamentoLinha linha, ExtratoConfiguracaoCategoria categoria, List<Banco> bancos, ExtratoBancario extratoBancario, bool lanctoManual = false)
        {
            // The bank's configuration is read again here for the document reference and
            // transaction code settings.
            var configuracao = _todosOsExtratoConfiguracao.ObterPor(linha.Banco);
            var contaDaCategoria = ObterContaContasDaCategoria(linha, categoria);

            // The project is chosen in this order: the line's own Projeto (trimmed), then the
            // category account's Projeto, then the category's Projeto. A non-null category account
            // replaces the category project even when its own project is empty.
            var projetoCategoria = categoria.Projeto;
            if (contaDaCategoria != null)
                projetoCategoria = contaDaCategoria.Projeto;

            var projetoLancamento = string.IsNullOrEmpty(linha.Projeto) ? projetoCategoria : linha.Projeto.Trim();
            // The history comes from the SAP statement record, not from the imported line. It goes
            // through MaxLength with 250 when _ehSap10OuSuperior is set and with 50 otherwise.
            var tamanhoMaxHistoricoLancamentoContabil = this._ehSap10OuSuperior ? extratoBancario.Historico.MaxLength(250) : extratoBancario.Historico.MaxLength(50);
            var lancamentoContabil = new LancamentoContabil
            {
                DataVencimento = linha.DataContabil,
                DataLancamento = linha.DataContabil,
                DataReferencia = linha.DataContabil,
                Historico = tamanhoMaxHistoricoLancamentoContabil
            };

            if (!string.IsNullOrEmpty(projetoLancamento))
                lancamentoContabil.Projeto = projetoLancamento;

            // The reference and the category transaction code are set together, and only when the
            // bank configuration enables PreencheRef1NumDocumento.
            if (configuracao.PreencheRef1NumDocumento)
            {
                lancamentoContabil.Ref1Lancamento = linha.Documento;
                lancamentoContabil.CodigoTransacao = categoria.CodigoTransacao;
            }

            var linhaContaDoBanco = new LancamentoContabilLinha
            {
                ContaContabil = linha.ContaContabil,
                Referencia = linha.Documento
            };

            // The standard form item is set only when it is positive, so a zero value leaves the
            // field unset.
            if ((decimal)linha.ItemFormularioPadrao > 0)
                linhaContaDoBanco.ItemDeFormularioPadrao = linha.ItemFormularioPadrao;

            // A credit on the statement debits the bank account, and the category line below takes
            // the opposite side. For example, a credit of 100 gives a bank debit of 100 and a
            // category credit of 100, so the entry balances.
            if (linha.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito)
                linhaContaDoBanco.ValorDebito = linha.ValorLancamento;
            else
                linhaContaDoBanco.ValorCredito = linha.ValorLancamento;

            linhaContaDoBanco.DataReferencia = linha.DataContabil;
            linhaContaDoBanco.DataVencimento = linha.DataContabil;
            linhaContaDoBanco.DataLancamento = linha.DataContabil;
            // The branch is written only when the line has a branch code and the company has
            // multiple branches enabled. The company details are read again for each line of the
            // entry.
            if (linha.CodigoDaFilial != 0 && _detalhesDaEmpresa.Obter().MultiplasFiliaisAtivada)
                linhaContaDoBanco.FilialId = linha.CodigoDaFilial;

            if (!string.IsNullOrEmpty(projetoLancamento))
                linhaContaDoBanco.Projeto = projetoLancamento;

            lancamentoContabil.Linhas.Add(linhaContaDoBanco);

            var linhaContaCategoria = new LancamentoContabilLinha();
            // The category account and the transitory account come from the category account when
            // there is one, and from the category otherwise.
            var contaContabilDaCategoria = contaDaCategoria?.ContaContabil ?? categoria.ContaContabil;
            var contaContabilDaCategoriaTransitoria = contaDaCategoria?.ContaTransitoria ?? categoria.ContaTransitoria;

            // The second line starts with the imported counter account. When the configured
            // category account is empty, that counter account also becomes the account passed on
            // below.
            linhaContaCategoria.ContaContabil = linha.ContaContabilContraPartida;
            if (string.IsNullOrEmpty(contaContabilDaCategoria) && !string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                contaContabilDaCategoria = linha.ContaContabilContraPartida;

            // Every matching history entry overwrites the account, so when several match, the last
            // one in the list wins.
            if (categoria.HistoricoContaContabil.Any())
            {
                categoria.HistoricoContaContabil.ForEach(h =>
                {
                    if (!linha.Historico.ToUpper().RemovaAcentos()
                        .RemovaSimbolos()
                        .Contains(h.Historico.ToUpper().RemovaAcentos()
                            .RemovaSimbolos())) return;
                    contaContabilDaCategoria = h.ContaContabil;
                });
            }

            // For ledger-entry lines, the resolved and transitory accounts go to
            // PreencherContaDoLancamentoDaCategoria. For manual lines this call is skipped, so the
            // account set from ContaContabilContraPartida stays.
            if (!lanctoManual)
                PreencherContaDoLancamentoDaCategoria(linhaContaCategoria, linha, contaContabilDaCategoria, bancos, contaContabilDaCategoriaTransitoria);

            linhaContaCategoria.Referencia = linha.Documento;
            // This is the mirror of the bank line: credit for a credit operation and debit
            // otherwise.
            if(linha.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito)
                linhaContaCategoria.ValorCredito = linha.ValorLancamento;
            else
                linhaContaCategoria.ValorDebito = linha.ValorLancamento;

            linhaContaCategoria.DataReferencia = linha.DataContabil;
            linhaContaCategoria.DataLancamento = linha.DataContabil;
            linhaContaCategoria.DataVencimento = linha.DataContabil;
            if (linha.CodigoDaFilial != 0 && _detalhesDaEmpresa.Obter().MultiplasFiliaisAtivada)
                linhaContaCategoria.FilialId = linha.CodigoDaFilial;

            if (!string.IsNullOrEmpty(projetoLancamento))
                linhaContaCategoria.Projeto = projetoLancamento;

            // The category dimensions are applied first, and PreencherProjetoEDimessoes then runs
            // on the same line. Anything it sets lands after the category values.
            AtribuirCentroDeCustoParaALinhaDoLancamento(linhaContaCategoria, categoria, contaDaCategoria);
            PreencherProjetoEDimessoes(linhaContaCategoria, linha);
            lancamentoContabil.Linhas.Add(linhaContaCategoria);
            // Incluir returns the transaction id that the callers pass to
            // ReconciliarComTransacaoId and store on the line.
            return _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil);
        }

        /// <summary>
        /// The category account's dimensions replace the category's dimensions as a whole whenever
        /// a category account exists. For example, if the category account has a null Dimensao1 and
        /// the category has "CC01", CentroDeCusto stays unset. Blank or whitespace values never
        /// overwrite the line.
        /// </summary>
        private void AtribuirCentroDeCustoParaALinhaDoLancamento(LancamentoContabilLinha lancamentoContabilLinha, ExtratoConfiguracaoCategoria categoria, ExtratoConfiguracaoCategoriaConta contaDaCategoria)
        {
            var dimensao1 = contaDaCategoria == null ? categoria.Dimensao1 ?? "" : contaDaCategoria.Dimensao1 ?? "";
            var dimensao2 = contaDaCategoria == null ? categoria.Dimensao2 ?? "" : contaDaCategoria.Dimensao2 ?? "";
            var dimensao3 = contaDaCategoria == null ? categoria.Dimensao3 ?? "" : contaDaCategoria.Dimensao3 ?? "";
            var dimensao4 = contaDaCategoria == null ? categoria.Dimensao4 ?? "" : contaDaCategoria.Dimensao4 ?? "";
            var dimensao5 = contaDaCategoria == null ? categoria.Dimensao5 ?? "" : contaDaCategoria.Dimensao5 ?? "";

            if (!string.IsNullOrWhiteSpace(dimensao1)) lancamentoContabilLinha.CentroDeCusto = dimensao1;
            if (!string.IsNullOrWhiteSpace(dimensao2)) lancamentoContabilLinha.CentroDeCusto2 = dimensao2;
            if (!string.IsNullOrWhiteSpace(dimensao3)) lancamentoContabilLinha.CentroDeCusto3 = dimensao3;
            if (!string.IsNullOrWhiteSpace(dimensao4)) lancamentoContabilLinha.CentroDeCusto4 = dimensao4;
            if (!string.IsNullOrWhiteSpace(dimensao5)) lancamentoContabilLinha.CentroDeCusto5 = dimensao5;
        }

        /// <summary>
        /// This follows the same precedence and blank-value rules as
        /// AtribuirCentroDeCustoParaALinhaDoLancamento, but fills the cost centres of a
        /// PreLancamentoContabilLinha.
        /// </summary>
        private void AtribuirCentroDeCustoParaALinhaDoLancamentoPreLancamento(PreLancamentoContabilLinha lancamentoContabilLinha, ExtratoConfiguracaoCategoria categoria, ExtratoConfiguracaoCategoriaConta contaDaCategoria)
        {
            var dimensao1 = contaDaCategoria == null ? categoria.Dimensao1 ?? "" : contaDaCategoria.Dimensao1 ?? "";
            var dimensao2 = contaDaCategoria == null ? categoria.Dimensao2 ?? "" : contaDaCategoria.Dimensao2 ?? "";
            var dimensao3 = contaDaCategoria == null ? categoria.Dimensao3 ?? "" : contaDaCategoria.Dimensao3 ?? "";
            var dimensao4 = contaDaCategoria == null ? categoria.Dimensao4 ?? "" : contaDaCategoria.Dimensao4 ?? "";
            var dimensao5 = contaDaCategoria == null ? categoria.Dimensao5 ?? "" : contaDaCategoria.Dimensao5 ?? "";

            if (!string.IsNullOrWhiteSpace(dimensao1)) lancamentoContabilLinha.CentroDeCusto = dimensao1;
            if (!string.IsNullOrWhiteSpace(dimensao2)) lancamentoContabilLinha.CentroDeCusto2 = dimensao2;
            if (!string.IsNullOrWhiteSpace(dimensao3)) lancamentoContabilLinha.CentroDeCusto3 = dimensao3;
            if (!string.IsNullOrWhiteSpace(dimensao4)) lancamentoContabilLinha.CentroDeCusto4 = dimensao4;
            if (!string.IsNullOrWhiteSpace(dimensao5)) lancamentoContabilLinha.CentroDeCusto5 = dimensao5;
        }
    }
}
