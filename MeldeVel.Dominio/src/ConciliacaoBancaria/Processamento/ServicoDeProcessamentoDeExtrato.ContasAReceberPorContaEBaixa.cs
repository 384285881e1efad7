/*
 * Reconciles two kinds of pending credit lines from an imported bank statement: lines that should
 * create an account-based receivable, and lines that should settle an open customer installment.
 * Each method reloads the statement lines and keeps the pending credit lines of its kind. It loads
 * the matching bank statement entries in one query, then handles each line in its own transaction.
 * For each line it creates a receivable, reads it back for its transaction id and reconciles the
 * entry through ReconciliarComTransacaoId. On failure it rolls back, cancels any receivable
 * already created and saves a copy of the line with the error text in one batch at the end.
 * Progress goes to the optional callback as (current, total, message).
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using ExtensoesDeString = MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.ContasRecebers;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Handles lines tagged GerarContasAReceber. Each one becomes an account receivable posted
        /// against a counterpart account, which comes from the line itself or from the category
        /// configuration.
        /// </summary>
        private void GerarContasAReceberPorConta(List<ExtratoConfiguracaoCategoria> configuracaoCategorias, ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            // Error copies are collected here and written together in a separate transaction after
            // the loop, not inside the per-line transaction.
            var linhasLancamentoErrado = new List<ExtratoProcessamentoLinha>();

            // Replaces the line list on the processing object with the persisted lines, so the
            // filter below works on stored state.
            extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

            // A line is pending only if it is not flagged Conciliado and its ConciliacaoId is zero
            // or negative; both conditions must hold.
            var linhasParaLancamento = extratoProcessamento.Linhas
                .Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.GerarContasAReceber
                && x.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito
                && !x.Conciliado
                && x.ConciliacaoId <= 0)
                .ToList();

            if (!linhasParaLancamento.Any())
                return;

            // Accounts and statement codes are passed as two independent lists, so the result can
            // contain more entries than needed; the loop pairs each line with an entry by matching
            // both sequence and account.
            var contasContabeis = linhasParaLancamento.Select(x => x.ContaContabil).ToList();

            var codigoDoExtraReais = linhasParaLancamento.Select(x => x.CodigoDoExtratoNoSap).ToList();


            var sboExtratoBancario = _todosOsSboExtratoBancario.ObterPor(codigoDoExtraReais, contasContabeis);

            var progresso = 0;
            var total = linhasParaLancamento.Count;
            var mensagem = $"Reconciliando os extratos com liquidação contas a receber por conta do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(progresso, total, mensagem);

            // Example: with 1200 lines in a 64-bit process, progress is reported only at 500 and
            // 1000; with 80 lines it is reported for every line.
            var intervaloDeTela = Environment.Is64BitProcess ? 500 : 100;

            foreach (var linha in linhasParaLancamento)
            {
                progresso++;

                if (total > intervaloDeTela)
                {
                    if (progresso % intervaloDeTela == 0)
                    {
                        mensagem = $"Extrados Reconciliados {progresso} de {total}";
                        barraProgresso?.Invoke(progresso, total, mensagem);
                    }
                }
                else
                {
                    mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(progresso, total, mensagem);
                }

                var extrato = sboExtratoBancario
                    .FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);

                // A line with no matching statement entry is skipped with no log and no update, so
                // it stays pending for a later run.
                if (extrato == null)
                    continue;

                using (var controleTransacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // If the statement entry already has a conciliation code, no receivable is
                        // created; the line just adopts that code and is marked reconciled below.
                        var ConciliacaoId = extrato.ConciliacaoCodigo;

                        if (ConciliacaoId <= 0)
                        {
                            // The category code is the text before the first '-', with spaces
                            // removed, e.g. "12 - X" gives "12". A null Categoria throws here, and
                            // the catch below logs that line as an error.
                            var categoriacodigo = linha.Categoria.Split('-')[0].NoSpaces();

                            var configuracaoCategoria = configuracaoCategorias.FirstOrDefault(x => x.CategoriaCodigo == categoriacodigo);

                            string contaContabilDaCategoria;
                            if (configuracaoCategoria != null)
                            {
                                // The account from ObterContaContasDaCategoria wins when it is not
                                // null; otherwise the category's own account is used.
                                var contaContasConfig = ObterContaContasDaCategoria(linha, configuracaoCategoria);

                                contaContabilDaCategoria = null != contaContasConfig?.ContaContabil ? contaContasConfig.ContaContabil : configuracaoCategoria.ContaContabil;
                                // Every history rule is checked, so when several rules match, the
                                // last matching one overrides. Both texts are upper-cased with
                                // accents and symbols removed before the substring test.
                                configuracaoCategoria.HistoricoContaContabil.ForEach(h =>
                                {
                                    if (ExtensoesDeString.RemovaSimbolos(ExtensoesDeString.RemovaAcentos(linha.Historico.ToUpper())).Contains(ExtensoesDeString.RemovaSimbolos(ExtensoesDeString.RemovaAcentos(h.Historico.ToUpper()))))
                                        contaContabilDaCategoria = h.ContaContabil;
                                });

                                // A counterpart account already on the line takes precedence; the
                                // category only fills it in when it is empty.
                                if (string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                                    linha.ContaContabilContraPartida = contaContabilDaCategoria;
                            }

                            // This also covers lines whose category has no configuration; the
                            // exception is caught below and the line is logged as an error.
                            if (string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                            {
                                var mensagemError = $"Faltando conta contra-partida, Processo: Adição de Contas a Receber, Conta contábil[{linha.ContaContabil}],"
                                    + $"Data[{linha.DataContabil}], Histórico[{linha.Historico}], Valor do Lançamento[{linha.ValorLancamento}]";

                                throw new Exception(mensagemError);
                            }

                            // All three dates come from DataLancamento. The statement account is
                            // the cash side and the counterpart is the posting account; paid and
                            // total both equal the line amount.
                            var contaReceber = new ContaReceber
                            {
                                DataLancamento = linha.DataLancamento,
                                DataVencimento = linha.DataLancamento,
                                DataDocumento = linha.DataLancamento,
                                ContaContabilDinheiro = linha.ContaContabil,
                                ContaContabil = linha.ContaContabilContraPartida ?? linha.ContaContabil,
                                FilialCodigo = linha.CodigoDaFilial,
                                Projeto = linha.Projeto,
                                ObservacaoDiario = linha.Historico,
                                TipoObjeto = ContaReceberTipoEnum.ContaReceberConta,
                                ValorPago = linha.ValorLancamento,
                                ValorTotal = linha.ValorLancamento
                            };

                            // Incluir fills NumeroInterno on the object passed in. It is copied
                            // onto the line before the read-back, so the catch block can cancel
                            // the receivable if a later step fails.
                            _todosOsContasAReceberDoSap.Incluir(contaReceber);

                            var codigoContaAReceber = contaReceber.NumeroInterno;
                            linha.CodigoContaAReceber = codigoContaAReceber;
                            // The receivable is read back because the reconciliation needs its
                            // TransacaoId.
                            var contaReceberModelado = _todosOsContasAReceberDoSap.ObterPor(codigoContaAReceber);

                            linha.TransacaoId = contaReceberModelado.TransacaoId;

                            /*Reconciliar o extrado SBO*/
                            ConciliacaoId = ReconciliarComTransacaoId(extrato, linha.TransacaoId, linha);
                        }

                        // The line update runs inside the same transaction as the reconciliation
                        // and only becomes final with Complete.
                        linha.ConciliacaoId = ConciliacaoId;
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        linha.Conciliado = true;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        controleTransacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        // The cancellation runs only when Incluir got far enough to store a
                        // receivable number on this line.
                        controleTransacao.RollBack();

                        if (linha.CodigoContaAReceber > 0)
                        {
                            //cancelar é intencional, caso de ruim na conciliação desfazer a adição de contasAReceber
                            _todosOsContasAReceberDoSap.Cancelar(new ContaReceber() { DocNumero = linha.CodigoContaAReceber });
                        }

                        var messageTo = $"Erro [{ex.Message}], ao gerar Contas a Receber para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";
                        // The error record is a copy with the receivable number cleared and the
                        // error flag set; the loop's own line object is not changed here.
                        var clonado = linha.Copy();
                        clonado.CodigoContaAReceber = 0;
                        clonado.ErroNaConciliacao = true;
                        clonado.LogDoErro = $"{messageTo}";
                        linhasLancamentoErrado.Add(clonado);
                    }
                }
            }

            // With no errors nothing more is written, because successful lines were already saved
            // inside their own transactions.
            if (!linhasLancamentoErrado.Any())
                return;

            using (var controleTransacao = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(linhasLancamentoErrado.ToArray());
                controleTransacao.Complete();
            }
        }

        /// <summary>
        /// Handles lines tagged LiquidarContasAReceber. It settles the one open installment whose
        /// due date and balance exactly match the line, then reconciles the statement entry with
        /// the resulting receivable.
        /// </summary>
        private void ProcessarBaixaDeContasAReceber(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            var linhasLancamentoErrado = new List<ExtratoProcessamentoLinha>();

            // Reloaded from the repository for the same reason as in GerarContasAReceberPorConta:
            // the filter must see persisted state.
            extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

            var linhasParaLancamento = extratoProcessamento.Linhas
                .Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LiquidarContasAReceber
                && x.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito
                && !x.Conciliado
                && x.ConciliacaoId <= 0)
                .ToList();

            if (!linhasParaLancamento.Any())
                return;

            // Collects the distinct branch codes greater than zero. When there are none, companies
            // are looked up by the connected company database instead.
            List<int> codeFiliais = (from linhaFtLancamento in linhasParaLancamento
                                     where linhaFtLancamento.CodigoDaFilial > 0
                                     group linhaFtLancamento by linhaFtLancamento.CodigoDaFilial
                                                           into linhaGroupBy
                                     select linhaGroupBy.Key).ToList();

            var empresas = codeFiliais.Count > 0 ? _servicoDeEmpresaLocal.ObterPor(codeFiliais) : _servicoDeEmpresaLocal.ObterPor(_empresaDoSapConectada.CompanyDb);

            // Only the first company returned is used for both document queries, even when the
            // lines span several branches.
            var empresa = empresas.FirstOrDefault();

            // Invoices and down payments due within the lines' date range; those with a zero or
            // negative balance are dropped in memory.
            var filtroDocumentoImpressao = ObterFiltroDocumentoImpressao(linhasParaLancamento);

            var documentoImpressaoCollection = _servicoDeDocumentoImpressao.ObterPor(empresa, filtroDocumentoImpressao)
             .Where(x => x.SaldoDaParcela > 0).ToList();

            // A second filter for open journal entries, whose results are appended without the
            // balance filter used above.
            filtroDocumentoImpressao = ObterFiltroDocumentoImpressao(linhasParaLancamento, true);

            documentoImpressaoCollection.AddRange(_servicoDeDocumentoImpressao.ObterPorLcmEmAberto(empresa, filtroDocumentoImpressao));

            // Read once before the loop; MultiplasFiliaisAtivada decides whether the installment's
            // branch must match the line's.
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter();

            var contasContabeis = linhasParaLancamento.Select(x => x.ContaContabil).ToList();

            var codigoDoExtraReais = linhasParaLancamento.Select(x => x.CodigoDoExtratoNoSap).ToList();

            var sboExtratoBancario = _todosOsSboExtratoBancario.ObterPor(codigoDoExtraReais, contasContabeis);

            var progresso = 0;
            var total = linhasParaLancamento.Count;
            var mensagem = $"Reconciliando os extratos com liquidação contas a receber do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(progresso, total, mensagem);

            var intervaloDeTela = Environment.Is64BitProcess ? 500 : 100;

            foreach (var linha in linhasParaLancamento)
            {
                progresso++;

                if (total > intervaloDeTela)
                {
                    if (progresso % intervaloDeTela == 0)
                    {
                        mensagem = $"Extrados Reconciliados {progresso} de {total}";
                        barraProgresso?.Invoke(progresso, total, mensagem);
                    }
                }
                else
                {
                    mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(progresso, total, mensagem);
                }

                var extrato = sboExtratoBancario
                    .FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);

                if (extrato == null)
                    continue;

                using (var controleTransacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        var ConciliacaoId = extrato.ConciliacaoCodigo;

                        if (ConciliacaoId <= 0)
                        {
                            // Matching requires exact equality of due date with DataLancamento and
                            // of balance with the line amount. Example: a 150.00 line matches only
                            // an installment due that day with a balance of exactly 150.00; one
                            // with 149.99 does not.
                            var parcelas = detalheDaEmpresa.MultiplasFiliaisAtivada ?
                                                 documentoImpressaoCollection
                                                 .Where(c => c.DataVencimento == linha.DataLancamento && c.SaldoDaParcela == linha.ValorLancamento && c.FilialCodigo == linha.CodigoDaFilial)
                                                 .ToList()
                                             :
                                                 documentoImpressaoCollection.Where(c => c.DataVencimento == linha.DataLancamento && c.SaldoDaParcela == linha.ValorLancamento).ToList();

                            var parcela = parcelas.FirstOrDefault();

                            // No candidate is not treated as a failure. The copy is logged with
                            // ErroNaConciliacao false, and continue leaves the using block without
                            // calling Complete or RollBack.
                            if (parcela == null)
                            {
                                var mensagemError = $"Não foi possivel realizar a baixa pois não foi encontrato parcelas em aberto para data [{linha.DataLancamento:dd/MM/yyyy}]";

                                var clonado = linha.Copy();
                                clonado.ConciliacaoId = 0;
                                clonado.CodigoContaAReceber = 0;
                                clonado.ErroNaConciliacao = false;
                                clonado.LogDoErro = mensagemError;
                                linhasLancamentoErrado.Add(clonado);

                                continue;
                            }

                            // An ambiguous match is thrown so the catch records it as an error,
                            // rather than guessing which installment to settle.
                            if (parcelas.Count > 1)
                                throw new Exception($"Não foi possivel realizar a baixa pois foi encontrato mais de uma parcelas em aberto para data [{linha.DataLancamento:dd/MM/yyyy}]");

                            // A customer receivable for the installment's business partner, with a
                            // transfer into the statement account dated by the line's
                            // DataContabil.
                            var contaReceber = new ContaReceber
                            {
                                TipoObjeto = ContaReceberTipoEnum.ContaReceberCliente,
                                ParceiroCodigo = parcela.ParceiroCodigo,
                                ParceiroNome = parcela.ParceiroNome,
                                ObservacaoDiario = linha.Historico
                            };

                            // The amount is the installment balance, which equals the line amount
                            // because of the exact match above.
                            var transferencia = new ContaAReceberTransferencia()
                            {
                                ValorTotal = parcela.SaldoDaParcela,
                                DataTransferencia = linha.DataContabil,
                                ContaContabil = linha.ContaContabil
                            };

                            contaReceber.Transferencia = transferencia;

                            contaReceber.FilialCodigo = parcela.FilialCodigo;
                            contaReceber.DataLancamento = linha.DataLancamento;
                            contaReceber.DataDocumento = linha.DataLancamento;
                            contaReceber.DataVencimento = linha.DataLancamento;

                            // A single note links the payment to the matched document and
                            // installment and pays off its whole balance.
                            var nota = new ContaReceberNota()
                            {
                                DocumentoId = parcela.DocumentoId,
                                TipoDocumento = parcela.DocumentoTipo,
                                ParcelaId = parcela.ParcelaId,
                                ValorPago = parcela.SaldoDaParcela
                            };

                            contaReceber.Notas.Add(nota);
                            _todosOsContasAReceberDoSap.Incluir(contaReceber);
                            // Set right after Incluir so the catch block can cancel the
                            // receivable, then overwritten with the number read back.
                            linha.CodigoContaAReceber = contaReceber.NumeroInterno;

                            var receber = _todosOsContasAReceberDoSap.ObterPor(contaReceber.NumeroInterno);

                            linha.CodigoContaAReceber = receber.NumeroInterno;

                            linha.TransacaoId = receber.TransacaoId;

                            // Reconciles the statement entry against the transaction of the
                            // receivable that was just created.
                            ConciliacaoId = ReconciliarComTransacaoId(extrato, linha.TransacaoId, linha);
                        }

                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        // Like the other method, this update becomes final only if Complete is
                        // reached.
                        linha.ConciliacaoId = ConciliacaoId;
                        linha.Conciliado = true;
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        controleTransacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        controleTransacao.RollBack();
                        // The cancellation runs only when a receivable number was recorded on the
                        // line before the failure.
                        if (linha.CodigoContaAReceber > 0)
                        {
                            _todosOsContasAReceberDoSap.Cancelar(new ContaReceber() { DocNumero = linha.CodigoContaAReceber });
                        }
                        var messageTo = $"Erro [{ex.Message}], ao realizar baixa de Contas a Receber para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";


                        // Unlike the copy in GerarContasAReceberPorConta, this copy also resets
                        // ConciliacaoId and Conciliado, so the stored line is pending again.
                        var clonado = linha.Copy();
                        clonado.ConciliacaoId = 0;
                        clonado.Conciliado = false;
                        clonado.CodigoContaAReceber = 0;
                        clonado.ErroNaConciliacao = true;
                        clonado.LogDoErro = $"{messageTo}";
                        linhasLancamentoErrado.Add(clonado);
                    }
                }
            }

            // Saves both kinds of records in one batch: lines with no matching installment and
            // lines that failed.
            if (!linhasLancamentoErrado.Any())
                return;

            using (var controleTransacao = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(linhasLancamentoErrado.ToArray());
                controleTransacao.Complete();
            }
        }

        /// <summary>
        /// Builds the installment query. Due dates run from the earliest to the latest
        /// DataLancamento of the lines; ehLancamento switches between journal entries and invoices
        /// plus down payments. Min and Max throw on an empty list, but the only caller returns
        /// early when there are no lines.
        /// </summary>
        private static FiltroDocumentoImpressao ObterFiltroDocumentoImpressao(List<ExtratoProcessamentoLinha> linhasParaLancamento, bool ehLancamento = false)
        {
            var dataInicial = linhasParaLancamento.Min(x => x.DataLancamento);
            var dataFinal = linhasParaLancamento.Max(x => x.DataLancamento);

            // Document types are passed as the integer values of the enum members.
            var tipos = ehLancamento ? new List<int>() { Convert.ToInt32(ObjetoDeDocumentoEnum.oJournalEntry) }
                : new List<int>() { Convert.ToInt32(ObjetoDeDocumentoEnum.oInvoices), Convert.ToInt32(ObjetoDeDocumentoEnum.oDownPayments) };

            // ExibirParcelas makes the results installment-level, which the matching on
            // SaldoDaParcela and ParcelaId depends on.
            var filtro =
                                new FiltroDocumentoImpressao
                                {
                                    DataVencimentoInicial = dataInicial,
                                    DataVencimentoFinal = dataFinal,
                                    ExibirParcelas = true,
                                    NaoBuscarSerialNfeNfse = true,
                                    EhLancamentoLcm = ehLancamento,
                                    Tipos = tipos
                                };

            return filtro;
        }
    }
}
