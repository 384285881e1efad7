/*
 * Reconciles imported bank statement lines with stored bank statement records by creating
 * documents and linking their transactions. One routine settles receivables: it keeps lines whose
 * statement identifier matches a partner, picks an open installment by date, amount and branch
 * according to the line's criterion, or builds a credit entry, and then reconciles the new
 * transaction. The other routine creates an account-based payable for each unreconciled debit
 * line, taking the offset account from category configuration. Each line runs in its own
 * transaction from _controleDeTransacao, and failed lines cancel any document already created and
 * are saved as error copies in a final batch update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Settles receivables for lines whose criterion is date and value, date, value and
        /// identifier, or value and identifier. It matches each line to a partner through the
        /// statement identifier, finds or builds the document to settle, creates the receivable and
        /// reconciles its transaction with the statement record. Lines without a partner,
        /// reconciled lines and error copies are all collected and written in one batch update at
        /// the end.
        /// </summary>
        private void ProcessarBaixaDeContasAReceberEGerarCreditoMovimentoNaoIdentificadoPorIdentificador(
            List<ExtratoConfiguracaoCategoria> configuracaoCategorias,
            ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            // Collects every line whose state changed, so storage is written once after the loop
            // instead of once per line.
            var processamentoLinhasParaAtualizar = new List<ExtratoProcessamentoLinha>();


            // Only lines with one of these three criteria are handled here; the switch further
            // down has a case for each of them.
            List<ExtratoCriterioConciliacaoEnum> enums =
                new List<ExtratoCriterioConciliacaoEnum>()
                {
                    ExtratoCriterioConciliacaoEnum.DataEValor,
                    ExtratoCriterioConciliacaoEnum.DataValorEIdentificador,
                    ExtratoCriterioConciliacaoEnum.ValorEIdentificador
                };

            // Lines are reloaded from storage by processing id rather than taken from the caller's
            // object.
            extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

            var linhasBaixarContasAReceber = ObterLinhasParaLancamentos(extratoProcessamento, enums);

            if (!linhasBaixarContasAReceber.Any())
                return;

            // Distinct branch codes greater than zero; when none remain, the company is looked up
            // by the connected CompanyDb instead.
            var empresasIds = linhasBaixarContasAReceber
                .Where(x => x.CodigoDaFilial > 0)
                .GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();

            var identificadoresExtrato = linhasBaixarContasAReceber.GroupBy(l => l.CodigoIdentificadorExtrato)
                .Select(l => l.Key).ToList();

            // Partners are fetched in one query for all identifiers rather than once per line.
            var parceiros = _servicoDeParceiro.ObterPor(new FiltroParceiro()
            {
                IdentificadoresExtrato = identificadoresExtrato
            });

            // Identifiers are compared with leading zeros removed, so a line with "000123" matches
            // a partner with "0123" because both become "123". Partner identifiers made only of
            // zeros trim to empty and are dropped here, so they never match a line.
            var identificadoParceiro = parceiros.Select(p => p.IdentifiacdorExtrato.TrimStart('0')).Where(v => !string.IsNullOrEmpty(v))
                .GroupBy(v => v).Select(c => c.Key).ToList();

            // A null line identifier gives null through ?. and can't be in the list, so such lines
            // also land here.
            var linhasNaoIdentificadasNoParceiro = linhasBaixarContasAReceber
                .Where(l => !identificadoParceiro.Contains(l.CodigoIdentificadorExtrato?.TrimStart('0'))).ToList();

            // Lines without a partner are flagged but not marked as errors, and they are saved
            // with the final batch.
            linhasNaoIdentificadasNoParceiro.ForEach(linha =>
            {
                linha.NaoIdentificadoParceiro = true;
                linha.LogDoErro =
                    $"Não foi identificado o Parceiro para o código Identificador [{linha.CodigoIdentificadorExtrato}]";
                linha.ErroNaConciliacao = false;
                linha.Conciliado = false;
            });

            processamentoLinhasParaAtualizar.AddRange(linhasNaoIdentificadasNoParceiro);


            // From here on only lines with a matching partner go on to settlement.
            linhasBaixarContasAReceber = linhasBaixarContasAReceber
                .Where(l => identificadoParceiro.Contains(l.CodigoIdentificadorExtrato?.TrimStart('0'))).ToList();


            var empresaLocal = empresasIds.Count > 0
                ? _servicoDeEmpresaLocal.ObterPor(empresasIds)
                : _servicoDeEmpresaLocal.ObterPor(_empresaDoSapConectada.CompanyDb);

            // Only the first company returned is passed on to the open installment lookup.
            var empresaLocalPrimaria = empresaLocal.FirstOrDefault();


            // Pairs each partner with its zero-trimmed identifier, the same key form used for the
            // lines, so the lookup inside the loop compares like with like.
            var parceirosComIdentificador = parceiros.Where(p => identificadoParceiro.Contains(p.IdentifiacdorExtrato.TrimStart('0')))
                .Select(p =>
                    new KeyValuePair<string, Parceiro>(p.IdentifiacdorExtrato.TrimStart('0'), p));


            // MultiplasFiliaisAtivada in this configuration decides whether installments must also
            // match the line's branch.
            var configFatura = _detalhesDaEmpresa.Obter();

            // Open installments are loaded once for all remaining lines and then filtered in
            // memory for each line.
            var documentosEmAbertos = ObterParcelasEmAbertos(linhasBaixarContasAReceber, empresaLocalPrimaria, parceirosComIdentificador);

            var extratosBancarios = ObterExtratoBancario(linhasBaixarContasAReceber);
            var indexAtual = 0;
            var totalRegistros = linhasBaixarContasAReceber.Count;

            var mensagemProcessamento =
                $"Reconciliando os extratos com liquidação contas a receber do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);

            // Progress is reported every 500 lines in a 64-bit process and every 100 otherwise.
            // With 1200 lines in a 64-bit process, messages go out at 500 and 1000; with 80 lines,
            // one message goes out per line.
            int tamanhoProcessamentoParaMensgem = Environment.Is64BitProcess ? 500 : 100;

            var categoriasCodigos = configuracaoCategorias.Select(x => x.Id).ToArray();
            var extratoConfiguracaoCategoriaContas = _todosOsExtratoConfiguracaoCategoriaConta.ObterTodosPor(categoriasCodigos);
            foreach (var linha in linhasBaixarContasAReceber)
            {
                indexAtual++;
                var numeroContaAReceberCriada = 0;


                if (totalRegistros > tamanhoProcessamentoParaMensgem)
                {
                    if (indexAtual % tamanhoProcessamentoParaMensgem == 0)
                    {
                        mensagemProcessamento = $"Extrados Reconciliados {indexAtual} de {totalRegistros}";
                        barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);
                    }
                }
                else
                {
                    mensagemProcessamento =
                        $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);
                }

                // The statement record is matched by its sequence and account code; a line with no
                // record is skipped and not added to the update list.
                var extratoBancario = extratosBancarios.FirstOrDefault(x =>
                    x.Sequencia == linha.CodigoDoExtratoNoSap &&
                    x.ContaCodigo == linha.ContaContabil);
                if (extratoBancario == null)
                    continue;

                // One transaction per line, so a failure rolls back only that line's work.
                using (var processo = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // A positive reconciliation code means the statement record is already
                        // reconciled. No document is created in that case, and the line is only
                        // marked reconciled with the existing code.
                        int conciliacaoId = extratoBancario.ConciliacaoCodigo;

                        if (conciliacaoId <= 0)
                        {
                            var documentoImpressaos = new List<DocumentoImpressao>();
                            var parceiroComIdentificador = parceirosComIdentificador
                                .FirstOrDefault(c => c.Key == linha.CodigoIdentificadorExtrato?.TrimStart('0')).Value;

                            // Leaves the line unchanged and unsaved when the partner key can't be
                            // found.
                            if (parceiroComIdentificador == null)
                                continue;

                            // Date criteria require the due date to equal the posting date and the
                            // balance to equal the amount; the value-only criterion drops the date
                            // test. The branch test is added only when multiple branches are
                            // enabled.
                            switch (linha.CriterioDaConciliacaoEnum)
                            {
                                case ExtratoCriterioConciliacaoEnum.DataEValor:
                                case ExtratoCriterioConciliacaoEnum.DataValorEIdentificador:
                                    documentoImpressaos = configFatura.MultiplasFiliaisAtivada
                                        ? documentosEmAbertos
                                            .Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo
                                                        && c.DataVencimento.Equals(
                                                            linha.DataLancamento)
                                                        && c.SaldoDaParcela.Equals(linha.ValorLancamento)
                                                        && c.FilialCodigo == linha.CodigoDaFilial)
                                            .ToList()
                                        : documentosEmAbertos
                                            .Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo
                                                        && c.DataVencimento.Equals(
                                                            linha.DataLancamento)
                                                        && c.SaldoDaParcela.Equals(linha.ValorLancamento))
                                            .ToList();
                                    break;
                                case ExtratoCriterioConciliacaoEnum.ValorEIdentificador:
                                    documentoImpressaos = configFatura.MultiplasFiliaisAtivada
                                        ? documentosEmAbertos
                                            .Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo
                                                        && c.SaldoDaParcela.Equals(linha.ValorLancamento)
                                                        && c.FilialCodigo == linha.CodigoDaFilial)
                                            .ToList()
                                        : documentosEmAbertos
                                            .Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo
                                                        && c.SaldoDaParcela.Equals(linha.ValorLancamento))
                                            .ToList();
                                    break;
                            }
                            // When several installments match, the one with the earliest
                            // DataLancamento is settled.
                            var documentoAbertoTemp = documentoImpressaos
                                .OrderBy(p => p.DataLancamento).FirstOrDefault();

                            // With no matching installment, a credit entry is produced only when
                            // the line's setting for unidentified records is Sim.
                            bool processaMovDeCredito = documentoAbertoTemp == null &&
                                                        linha.TipoGerarCreditoRegistroNaoIdentificadoEnum ==
                                                        ExtratoGerarCreditoRegistroNaoIdentificadoEnum.Sim;

                            if (processaMovDeCredito)
                            {
                                // This entry carries only partner, name, amount and branch, and
                                // processaMovDeCredito tells ObterContasAReceber to build a credit
                                // rather than an installment settlement.
                                documentoAbertoTemp = new DocumentoImpressao()
                                {
                                    ParceiroCodigo = parceiroComIdentificador.Codigo,
                                    ParceiroNome = parceiroComIdentificador.RazaoSocial,
                                    SaldoDaParcela = linha.ValorLancamento,
                                    FilialCodigo = linha.CodigoDaFilial
                                };
                            }

                            // Reached with a null document only when nothing matched and credit
                            // generation is not Sim; the line is skipped and left unsaved.
                            if (documentoAbertoTemp == null && !processaMovDeCredito)
                                continue;

                            var contasAReceber = ObterContasAReceber(linha, documentoAbertoTemp, processaMovDeCredito);

                            _todosOsContasAReceberDoSap.Incluir(contasAReceber);
                            // Kept outside the document so the catch block knows which receivable
                            // to cancel if a later step fails.
                            numeroContaAReceberCriada = contasAReceber.NumeroInterno;
                            // The receivable is read back by its internal number so the line can
                            // take the transaction id of the stored document.
                            var contaAReceberPronta = _todosOsContasAReceberDoSap.ObterPor(contasAReceber.NumeroInterno);

                            linha.CodigoContaAReceber = contaAReceberPronta.NumeroInterno;
                            linha.TransacaoId = contaAReceberPronta.TransacaoId;

                            // Reconciliation uses the transaction id just assigned, so it must run
                            // after the read back above.
                            conciliacaoId = ReconciliarComTransacaoId(extratoBancario, linha.TransacaoId, linha);
                        }

                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        linha.ConciliacaoId = conciliacaoId;
                        linha.Conciliado = true;

                        // Added before Complete, so a line is saved as reconciled only once its
                        // steps up to here have succeeded.
                        processamentoLinhasParaAtualizar.Add(linha);

                        processo.Complete();
                    }
                    catch (Exception e)
                    {
                        // After the rollback, a receivable that was already created is cancelled,
                        // so a failed line leaves no open document behind.
                        processo.RollBack();
                        if (numeroContaAReceberCriada > 0)
                        {
                            _todosOsContasAReceberDoSap.Cancelar(new ContaReceber()
                            {
                                DocNumero = numeroContaAReceberCriada
                            });
                        }
                        var logErro =
                            $"Erro [{e.Message}], ao realizar baixa de Contas a Receber para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";
                        // The error is recorded on a copy with reconciliation and receivable codes
                        // set to zero, so the saved row does not point to a cancelled document.
                        var linhaClone = linha.Copy();
                        linhaClone.ConciliacaoId = 0;
                        linhaClone.CodigoContaAReceber = 0;
                        linhaClone.ErroNaConciliacao = true;
                        linhaClone.LogDoErro = logErro;
                        processamentoLinhasParaAtualizar.Add(linhaClone); //Aqui adiciona o erro para salvar
                    }
                }
            }

            // Nothing is written when no line was flagged, reconciled or failed.
            if (!processamentoLinhasParaAtualizar.Any())
                return;

            // One transaction saves every collected line in a single Atualizar call.
            using (var processo = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(processamentoLinhasParaAtualizar.ToArray());
                processo.Complete();
            }
        }

        /// <summary>
        /// Creates an account-based payable for each debit line marked to generate payables that is
        /// not yet reconciled, then reconciles its transaction with the statement record.
        /// Successful lines are saved one by one inside their own transaction; only error copies
        /// are batched and saved at the end.
        /// </summary>
        private void GerarContasAPagarPorConta(
            List<ExtratoConfiguracaoCategoria> configuracaoCategorias,
            ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            var processamentoLinhasParaAtualizar = new List<ExtratoProcessamentoLinha>();

            extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

            // A line is selected only if it is a debit, is set to generate payables, is not
            // reconciled and has no positive reconciliation id.
            var linhasGerarContas = extratoProcessamento.Linhas.Where(x =>
                    x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.GerarContasAPagar &&
                    x.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Debito &&
                    !x.Conciliado && x.ConciliacaoId <= 0)
                .ToList();

            if (!linhasGerarContas.Any())
                return;

            var contas = linhasGerarContas.Select(x => x.ContaContabil).ToList();
            var exratosSequencias = linhasGerarContas.Select(x => x.CodigoDoExtratoNoSap).ToList();

            // Statement records are fetched once for all sequences and accounts of the selected
            // lines.
            var extratosBancarios = _todosOsSboExtratoBancario.ObterPor(exratosSequencias, contas);

            var indexAtual = 0;
            var totalRegistros = linhasGerarContas.Count;

            var mensagemProcessamento =
                $"Reconciliando os extratos com liquidação gerar contas a pagar do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";
            barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);

            // Same progress rule as the receivable routine: every 500 lines in a 64-bit process
            // and every 100 otherwise.
            var tamanhoProcessamentoParaMensgem =
                Environment.Is64BitProcess ? 500 : 100;

            foreach (var linha in linhasGerarContas)
            {
                indexAtual++;

                if (totalRegistros > tamanhoProcessamentoParaMensgem)
                {
                    if (indexAtual % tamanhoProcessamentoParaMensgem == 0)
                    {
                        mensagemProcessamento = $"Extrados Reconciliados {indexAtual} de {totalRegistros}";
                        barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);
                    }
                }
                else
                {
                    mensagemProcessamento = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(indexAtual, totalRegistros, mensagemProcessamento);
                }

                // Lines without a matching statement record are skipped and left unsaved.
                var extratoBancario = extratosBancarios.FirstOrDefault(x =>
                    x.Sequencia == linha.CodigoDoExtratoNoSap &&
                    x.ContaCodigo == linha.ContaContabil);
                if (extratoBancario == null)
                    continue;

                using (var processo = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // A positive code means the statement record is already reconciled, so no
                        // payable is created and the line just takes that code.
                        int conciliacaoId = extratoBancario.ConciliacaoCodigo;

                        if (conciliacaoId <= 0)
                        {
                            // The category code is the text before the first hyphen of the line's
                            // category, passed through NoSpaces before it is compared with
                            // CategoriaCodigo.
                            var categoriacodigo = linha.Categoria.Split('-')[0].NoSpaces();

                            var configuracaoCategoria = configuracaoCategorias.FirstOrDefault(x => x.CategoriaCodigo == categoriacodigo);

                            string contaContabilDaCategoria;

                            if (configuracaoCategoria != null)
                            {
                                var categoriaContaContabil = ObterContaContasDaCategoria(linha, configuracaoCategoria);

                                // The account from ObterContaContasDaCategoria wins, and the
                                // category's own account is the fallback.
                                contaContabilDaCategoria =
                                    categoriaContaContabil?.ContaContabil ?? configuracaoCategoria.ContaContabil;

                                // A history entry whose normalized text is contained in the line's
                                // normalized history replaces the account. The loop does not stop,
                                // so when several entries match the last one wins.
                                configuracaoCategoria.HistoricoContaContabil.ForEach(h =>
                                {
                                    // Both texts are upper-cased and stripped of accents and
                                    // symbols before comparing, so differences in case or accents
                                    // don't stop a match.
                                    var historicoBanco = linha.Historico.ToUpper().RemovaAcentos().RemovaSimbolos();
                                    var historicoExtratoConfiguracao =
                                        h.Historico.ToUpper().RemovaAcentos().RemovaSimbolos();
                                    if (!historicoBanco.Contains(historicoExtratoConfiguracao)) return;
                                    contaContabilDaCategoria = h.ContaContabil;
                                });

                                // An offset account already on the line is kept; the category
                                // result fills it only when it is empty.
                                if (string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                                    linha.ContaContabilContraPartida = contaContabilDaCategoria;
                            }

                            // Without an offset account the payable can't be posted. The exception
                            // goes to the catch below and is saved as the line's error.
                            if (string.IsNullOrEmpty(linha.ContaContabilContraPartida))
                            {
                                throw new Exception(
                                    $"Faltando conta contra-partida, Processo: Adição de Contas a Pagar, Conta contábil[{linha.ContaContabil}]," +
                                    $"Data[{linha.DataContabil}], Histórico[{linha.Historico}], Valor do Lançamento[{linha.ValorLancamento}]");
                            }

                            // Posting, due and document dates all take the line's posting date.
                            // The ?? fallback never applies here, because an empty offset account
                            // has already thrown above.
                            var contaPagar = new ContaPagar()
                            {
                                DataDeLancamento = linha.DataLancamento,
                                DataDeVencimento = linha.DataLancamento,
                                DataDoDocumento = linha.DataLancamento,
                                ContaContabilDinheiro = linha.ContaContabil,
                                ContaContabil = linha.ContaContabilContraPartida ?? linha.ContaContabil,
                                CodigoDaFilial = linha.CodigoDaFilial,
                                Projeto = linha.Projeto,
                                ObervacoesDoDiario = linha.Historico,
                                TipoDeObjeto = ContaPagarTipoEnum.ContaPagarConta,
                                ValorPagamentoDinheiro = linha.ValorLancamento
                            };

                            // The code reads NumeroInterno from this object right after Incluir.
                            _todosOsContaPagarDoSap.Incluir(contaPagar);

                            var nInternoContaPagar = contaPagar.NumeroInterno;
                            // Set on the line before the read back, so the catch block can cancel
                            // the payable if a later step fails.
                            linha.CodigoContaAPagar = nInternoContaPagar;
                            var contaPagarPronta = _todosOsContaPagarDoSap.ObterPor(nInternoContaPagar);

                            // The transaction id comes from the stored payable read back by
                            // number, and reconciliation needs it.
                            linha.TransacaoId = contaPagarPronta.TransacaoId;

                            conciliacaoId = ReconciliarComTransacaoId(extratoBancario, linha.TransacaoId, linha);
                        }

                        linha.ConciliacaoId = conciliacaoId;
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        linha.Conciliado = true;

                        // Unlike the receivable routine, a successful line is saved here inside
                        // its own transaction instead of in the final batch.
                        _todosOsExtratoProcessamentoLinha.Atualizar(linha);

                        processo.Complete();
                    }
                    catch (Exception e)
                    {
                        processo.RollBack();
                        // Cancels the payable already created for this line after the rollback.
                        if (linha.CodigoContaAPagar > 0)
                        {
                            _todosOsContaPagarDoSap.Cancelar(new ContaPagar()
                            {
                                NumeroInterno = linha.CodigoContaAPagar
                            });
                        }

                        var logErro = e.Message;
                        // The error goes on a copy whose payable code is reset to zero, so the
                        // saved row does not refer to the cancelled payable.
                        var linhaClone = linha.Copy();
                        linhaClone.CodigoContaAPagar = 0;
                        linhaClone.ErroNaConciliacao = true;
                        linhaClone.LogDoErro = logErro;
                        processamentoLinhasParaAtualizar.Add(linhaClone); //Aqui adiciona o erro para salvar
                    }
                }
            }

            // Skips the final write when no line failed.
            if (!processamentoLinhasParaAtualizar.Any())
                return;

            // Saves all error copies together in one transaction.
            using (var processo = _controleDeTransacao.Crie())
            {
                _todosOsExtratoProcessamentoLinha.Atualizar(processamentoLinhasParaAtualizar.ToArray());
                processo.Complete();
            }
        }
    }
}
