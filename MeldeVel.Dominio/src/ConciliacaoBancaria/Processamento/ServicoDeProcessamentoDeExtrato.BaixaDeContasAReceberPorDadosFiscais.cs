/*
 * Settles customer receivables from credit lines of an imported bank statement by matching each
 * line's tax identifier to a partner and then to one of that partner's open installments. The main
 * method reloads the statement lines and keeps the eligible ones. It resolves partners, open
 * installments and SAP bank statement entries in bulk, then walks the lines one by one. Each line
 * gets its own transaction, in which an incoming payment is created and reconciled. Lines with no
 * partner, reconciled lines and failed lines are gathered in one list and written back in a single
 * update at the end.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// configuracaoCategorias is enumerated, so it must not be null; barraProgresso may be null
        /// because it is only called through ?.Invoke. The method returns without writing anything
        /// when no line is eligible.
        /// </summary>
        private void ProcessarBaixaDeContasAReceberEGerarCreditoMovimentoNaoIdentificadoPorDadosFiscais(List<ExtratoConfiguracaoCategoria> configuracaoCategorias, ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            // Despite its name, this list collects every line whose state must be persisted: lines
            // with no partner, successfully reconciled lines and error copies.
            List<ExtratoProcessamentoLinha> linhasComErroDePesquisa = new List<ExtratoProcessamentoLinha>();
            // Only these three criteria are handled here, and each one includes the partner's tax
            // data in the match.
            List<ExtratoCriterioConciliacaoEnum> criterioDeConciliacao = new List<ExtratoCriterioConciliacaoEnum>() { ExtratoCriterioConciliacaoEnum.DataEValor, ExtratoCriterioConciliacaoEnum.DataValorEDadosFiscais, ExtratoCriterioConciliacaoEnum.ValorEDadosFiscais };

            // Reloads the lines from storage, replacing any in memory, so the eligibility filter
            // below sees the persisted Conciliado and ConciliacaoId values.
            extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

            var extratoProcessamentoLinhas = ObterLinhasParaLancamentos(extratoProcessamento, criterioDeConciliacao);

            if (!extratoProcessamentoLinhas.Any())
                return;

            // Distinct branch codes above zero; lines with branch 0 or less do not influence which
            // local company is loaded.
            List<int> codigoFliais = extratoProcessamentoLinhas.Where(x => x.CodigoDaFilial > 0).GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();

            // Distinct identifiers, left-padded with zeros: longer than 11 characters pads to 14,
            // otherwise to 11. For example, a 10-digit key becomes 11 digits with one leading
            // zero, and a 13-digit key becomes 14.
            List<string> cnpjCpf = extratoProcessamentoLinhas.GroupBy(l => l.CodigoIdentificadorExtrato).Select(l => l.Key.Length > 11 ? l.Key.PadLeft(14, '0') : l.Key.PadLeft(11, '0')).ToList();
            var parceiros = _servicoDeParceiro.ObterPor(new FiltroParceiro { CnpjsCpfsSemFormato = cnpjCpf });

            // Partner identifiers go through RemovaSimbolos and have their leading zeros stripped,
            // so padding differences disappear when they are compared with line identifiers
            // normalised the same way; empty results are dropped and duplicates collapsed.
            List<string> dadosFiscaisParceiro = parceiros.Select(p => p.CpfCnpj?.RemovaSimbolos()?.TrimStart('0')).Where(v => !string.IsNullOrEmpty(v)).Select(v => v).GroupBy(c => c).Select(c => c.Key).ToList();

            // Lines with no matching partner are flagged NaoIdentificadoParceiro rather than as
            // conciliation errors, and are persisted with that flag at the end.
            List<ExtratoProcessamentoLinha> linhaDeErroParceirosInexistente = extratoProcessamentoLinhas.Where(l => !dadosFiscaisParceiro.Contains(l.CodigoIdentificadorExtrato?.RemovaSimbolos()?.TrimStart('0'))).ToList();
            linhaDeErroParceirosInexistente.ForEach(linha => { linha.NaoIdentificadoParceiro = true; linha.LogDoErro = $"Não foi identificado o Parceiro com os dados fiscais [{linha.CodigoIdentificadorExtrato}]"; linha.ErroNaConciliacao = false; linha.Conciliado = false; });
            linhasComErroDePesquisa.AddRange(linhaDeErroParceirosInexistente);

            //Valido se existe pelo menos um parceiro para continuar.
            extratoProcessamentoLinhas = extratoProcessamentoLinhas.Where(l => dadosFiscaisParceiro.Contains(l.CodigoIdentificadorExtrato?.RemovaSimbolos()?.TrimStart('0'))).ToList();

            // Branch codes take precedence; only when no line carries a branch is the company
            // looked up by the connected SAP database. Only the first company found is used.
            List<EmpresaLocal> empresasLocais = codigoFliais.Count > 0 ? _servicoDeEmpresaLocal.ObterPor(codigoFliais) : _servicoDeEmpresaLocal.ObterPor(_empresaDoSapConectada.CompanyDb);
            EmpresaLocal empresalocal = empresasLocais.FirstOrDefault();
            // Pairs each normalised identifier with its partner. The query is deferred, so it is
            // re-filtered each time it is enumerated, including once per loop iteration.
            var parceirosComIdentificador = parceiros.Where(p => dadosFiscaisParceiro.Contains(p.CpfCnpj?.RemovaSimbolos()?.TrimStart('0'))).Select(p => new KeyValuePair<string, Parceiro>(p.CpfCnpj?.RemovaSimbolos()?.TrimStart('0'), p));

            DetalheDaEmpresa detalheDaEmpresa = _detalhesDaEmpresa.Obter();

            // Open installments and bank statement entries are loaded once for all lines and then
            // matched in memory inside the loop.
            List<DocumentoImpressao> parcelasEmAberto = ObterParcelasEmAbertos(extratoProcessamentoLinhas, empresalocal, parceirosComIdentificador);
            List<ExtratoBancario> extratoBancario = ObterExtratoBancario(extratoProcessamentoLinhas);

            int posicao = 0;
            int total = extratoProcessamentoLinhas.Count;
            string mensagem = string.Format("Reconciliando os extratos com liquidação contas a receber do arquivo [{0} - {1}] ", extratoProcessamento.Id, extratoProcessamento.Descricao);

            barraProgresso?.Invoke(posicao, total, mensagem);

            // Progress granularity. When there are more lines than this size, progress is reported
            // only on multiples of it; with 1200 lines in a 64-bit process, reports happen at 500
            // and 1000. Smaller runs report every line with its details.
            int rotinaBatchSize = (Environment.Is64BitProcess ? 500 : 100);
            var categorias = configuracaoCategorias.Select(x => x.Id).ToArray();
            var extratoConfiguracaoCategoriaContas = _todosOsExtratoConfiguracaoCategoriaConta.ObterTodosPor(categorias);
            foreach (var linha in extratoProcessamentoLinhas)
            {
                posicao++;

                if (total > rotinaBatchSize)
                {
                    if (posicao % rotinaBatchSize == 0)
                    {
                        mensagem = $"Extrados Reconciliados {posicao} de {total}";
                        barraProgresso?.Invoke(posicao, total, mensagem);
                    }
                }
                else
                {
                    mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                    barraProgresso?.Invoke(posicao, total, mensagem);
                }

                // A line needs its SAP statement entry, matched on sequence and account. Without
                // one it is skipped and left out of the persisted list.
                ExtratoBancario extratoBancarioASerConciliado = extratoBancario.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap && x.ContaCodigo == linha.ContaContabil);

                if (extratoBancarioASerConciliado == null)
                    continue;

                // One transaction per line, so a failure rolls back only that line's work.
                using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        int conciliacaoCodigo = extratoBancarioASerConciliado.ConciliacaoCodigo; 
                        // A statement entry that already carries a reconciliation code is not paid
                        // again; the line is only marked with that existing code.
                        if (conciliacaoCodigo <= 0)
                        {
                            List<DocumentoImpressao> parcelaDoParceiro = new List<DocumentoImpressao>();
                            var parceiroComIdentificador = parceirosComIdentificador.FirstOrDefault(c => c.Key == (linha.CodigoIdentificadorExtrato?.TrimStart('0'))).Value;

                            // With no partner, continue leaves the using block without Complete,
                            // and the line is not persisted in this run.
                            if (parceiroComIdentificador == null)
                                continue;

                            // Both date criteria require the due date to equal the posting date
                            // and the open balance to equal the line amount; ValorEDadosFiscais
                            // matches on amount only. With multiple branches enabled, the branch
                            // must match too.
                            switch (linha.CriterioDaConciliacaoEnum)
                            {
                                case ExtratoCriterioConciliacaoEnum.DataEValor:
                                case ExtratoCriterioConciliacaoEnum.DataValorEDadosFiscais:
                                    parcelaDoParceiro = detalheDaEmpresa.MultiplasFiliaisAtivada
                                        ? parcelasEmAberto.Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo && c.DataVencimento == linha.DataLancamento && c.SaldoDaParcela == linha.ValorLancamento && c.FilialCodigo == linha.CodigoDaFilial).ToList()
                                        : parcelasEmAberto.Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo && c.DataVencimento == linha.DataLancamento && c.SaldoDaParcela == linha.ValorLancamento).ToList();
                                    break;

                                case ExtratoCriterioConciliacaoEnum.ValorEDadosFiscais:
                                    parcelaDoParceiro = detalheDaEmpresa.MultiplasFiliaisAtivada
                                        ? parcelasEmAberto.Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo && c.SaldoDaParcela == linha.ValorLancamento && c.FilialCodigo == linha.CodigoDaFilial).ToList()
                                        : parcelasEmAberto.Where(c => c.ParceiroCodigo == parceiroComIdentificador.Codigo && c.SaldoDaParcela == linha.ValorLancamento).ToList();
                                    break;
                            }

                            // When several installments match, the one with the earliest
                            // DataLancamento is paid.
                            DocumentoImpressao parcela = parcelaDoParceiro.OrderBy(p => p.DataLancamento).FirstOrDefault();

                            // With no match and the line set to generate unidentified credit, a
                            // placeholder installment holding only partner, amount and branch is
                            // built, which produces a payment on account that is not linked to any
                            // document.
                            bool gerarContasAReceberPorConta = parcela == null && linha.TipoGerarCreditoRegistroNaoIdentificadoEnum == ExtratoGerarCreditoRegistroNaoIdentificadoEnum.Sim;

                            if (gerarContasAReceberPorConta)
                            {
                                parcela = new DocumentoImpressao
                                {
                                    ParceiroCodigo = parceiroComIdentificador.Codigo,
                                    ParceiroNome = parceiroComIdentificador.RazaoSocial,
                                    SaldoDaParcela = linha.ValorLancamento,
                                    FilialCodigo = linha.CodigoDaFilial,
                                };
                            }

                            // No match and no on-account generation: the line is skipped and stays
                            // pending.
                            if (parcela == null && !gerarContasAReceberPorConta)
                                continue;

                            var contaAReceber = ObterContasAReceber(linha, parcela, gerarContasAReceberPorConta);
                            _todosOsContasAReceberDoSap.Incluir(contaAReceber);
                            // The number is stored right after insertion so that the catch block
                            // can cancel the document if a later step fails.
                            linha.CodigoContaAReceber = contaAReceber.NumeroInterno;
                            // The payment is re-read to obtain its TransacaoId, which the
                            // reconciliation call needs.
                            var contaAReceberIncluida = _todosOsContasAReceberDoSap.ObterPor(contaAReceber.NumeroInterno);
                            linha.CodigoContaAReceber = contaAReceberIncluida.NumeroInterno;
                            linha.TransacaoId = contaAReceberIncluida.TransacaoId;
                            conciliacaoCodigo = ReconciliarComTransacaoId(extratoBancarioASerConciliado, linha.TransacaoId, linha);
                        }

                        // Success path: clears any earlier error and marks the line reconciled
                        // with either the new or the existing code.
                        linha.LogDoErro = string.Empty;
                        linha.ErroNaConciliacao = false;
                        linha.ConciliacaoId = conciliacaoCodigo;
                        linha.Conciliado = true;
                        linhasComErroDePesquisa.Add(linha);

                        transacao.Complete();
                    }
                    catch (Exception argumentException)
                    {
                        // After rollback, the created payment is cancelled explicitly whenever its
                        // number was recorded, that is, once Incluir had returned.
                        transacao.RollBack();
                        if (linha.CodigoContaAReceber > 0)
                            _todosOsContasAReceberDoSap.Cancelar(new ContaReceber { DocNumero = linha.CodigoContaAReceber });

                        string log = $"Erro [{argumentException.Message}], ao realizar baixa de Contas a Receber para a conta {linha.ContaContabil}, categoria {linha.Categoria}, Valor {linha.ValorLancamento}";
                        // A copy with the error details is persisted, with ConciliacaoId and
                        // CodigoContaAReceber reset to 0; the original line object keeps its
                        // in-memory values.
                        var linhaDeErro = linha.Copy();
                        linhaDeErro.ConciliacaoId = 0;
                        linhaDeErro.CodigoContaAReceber = 0;
                        linhaDeErro.ErroNaConciliacao = true;
                        linhaDeErro.LogDoErro = log;
                        linhasComErroDePesquisa.Add(linhaDeErro);
                    }
                }
            }
            
            // All collected lines are written in one batch inside a separate transaction; if
            // nothing was collected, nothing is written.
            if (linhasComErroDePesquisa.Any())
            {
                using (IControleDeTransacao transacao2 = _controleDeTransacao.Crie())
                {
                    _todosOsExtratoProcessamentoLinha.Atualizar(linhasComErroDePesquisa.ToArray());
                    transacao2.Complete();                    
                }
            }
        }

        /// <summary>
        /// Builds a customer incoming payment for the full open balance of the installment.
        /// Document, posting and due dates all come from the line's DataLancamento, while the
        /// transfer date comes from DataContabil and the account from the line's ContaContabil.
        /// </summary>
        private ContaReceber ObterContasAReceber(ExtratoProcessamentoLinha linha, DocumentoImpressao parcela, bool gerarContasAReceberPorConta)
        {
            ContaReceber contaReceber = new ContaReceber
            {
                TipoObjeto = ContaReceberTipoEnum.ContaReceberCliente,
                ParceiroCodigo = parcela.ParceiroCodigo,
                ParceiroNome = parcela.ParceiroNome,
                ObservacaoDiario = linha.Historico
            };

            var contaAReceberTransferencia = new ContaAReceberTransferencia
            {
                ValorTotal = parcela.SaldoDaParcela,
                DataTransferencia = linha.DataContabil,
                ContaContabil = linha.ContaContabil
            };

            contaReceber.Transferencia = contaAReceberTransferencia;
            contaReceber.FilialCodigo = parcela.FilialCodigo;
            contaReceber.DataLancamento = linha.DataLancamento;
            contaReceber.DataDocumento = linha.DataLancamento;
            contaReceber.DataVencimento = linha.DataLancamento;

            // Only a real installment gets a note linking the payment to its document and
            // installment; an on-account payment has no note, because the placeholder carries no
            // document identifiers.
            if (!gerarContasAReceberPorConta)
            {
                ContaReceberNota nota = new ContaReceberNota
                {
                    DocumentoId = parcela.DocumentoId,
                    TipoDocumento = parcela.DocumentoTipo,
                    ParcelaId = parcela.ParcelaId,
                    ValorPago = parcela.SaldoDaParcela
                };

                contaReceber.Notas.Add(nota);
            }

            return contaReceber;
        }

        /// <summary>
        /// Eligible lines are credit lines meant to settle receivables, with an accepted criterion,
        /// that are not yet reconciled and have no reconciliation id.
        /// </summary>
        private List<ExtratoProcessamentoLinha> ObterLinhasParaLancamentos(ExtratoProcessamento extratoProcessamento, List<ExtratoCriterioConciliacaoEnum> criterioDeConciliacao)
            => extratoProcessamento.Linhas.Where(x => x.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LiquidarContasAReceber
                           && x.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Credito
                           && criterioDeConciliacao.Contains(x.CriterioDaConciliacaoEnum)
                           && !x.Conciliado
                           && x.ConciliacaoId <= 0).ToList();

        private List<ExtratoBancario> ObterExtratoBancario(List<ExtratoProcessamentoLinha> linhasParaLancamento)
        {
            List<ExtratoBancario> extratoBancario = new List<ExtratoBancario>();

            // An empty input returns an empty list without querying.
            if (!linhasParaLancamento.Any())
                return extratoBancario;

            var codigosContas = linhasParaLancamento.Select(x => x.ContaContabil).ToList();
            var codigosExtratos = linhasParaLancamento.Select(x => x.CodigoDoExtratoNoSap).ToList();
            // The two lists are passed separately, so the exact pair of sequence and account is
            // checked per line in the main loop.
            extratoBancario = _todosOsSboExtratoBancario.ObterPor(codigosExtratos, codigosContas);

            return extratoBancario;
        }

        /// <summary>
        /// Merges two sources of open items for the matched partners. Due-date bounds are cleared
        /// on both filters, so items are returned whatever their due date.
        /// </summary>
        private List<DocumentoImpressao> ObterParcelasEmAbertos(List<ExtratoProcessamentoLinha> linhasParaLancamento,
            EmpresaLocal empresaLocal,
            IEnumerable<KeyValuePair<string, Parceiro>> parceirosComIdentificador)
        {
            List<DocumentoImpressao> parcelasEmAberto = new List<DocumentoImpressao>();

            if (!linhasParaLancamento.Any())
                return parcelasEmAberto;

            FiltroDocumentoImpressao filtroDocumentoImpressao = ObterFiltroDocumentoImpressao(linhasParaLancamento, false);
            filtroDocumentoImpressao.DataVencimentoFinal = null;
            filtroDocumentoImpressao.DataVencimentoInicial = null;
            filtroDocumentoImpressao.ParceirosCodigos = parceirosComIdentificador.GroupBy(p => p.Value.Codigo).Select(p => p.Key).ToList();
            // From the first source only installments with a positive balance are kept; the items
            // from the second source are appended as returned.
            parcelasEmAberto = _servicoDeDocumentoImpressao.ObterPor(empresaLocal, filtroDocumentoImpressao).Where(x => x.SaldoDaParcela > 0).ToList();

            filtroDocumentoImpressao = ObterFiltroDocumentoImpressao(linhasParaLancamento, true);
            filtroDocumentoImpressao.DataVencimentoFinal = null;
            filtroDocumentoImpressao.DataVencimentoInicial = null;
            filtroDocumentoImpressao.ParceirosCodigos = parceirosComIdentificador.Select(p => p.Value.Codigo).ToList();
            parcelasEmAberto.AddRange(_servicoDeDocumentoImpressao.ObterPorLcmEmAberto(empresaLocal, filtroDocumentoImpressao));

            return parcelasEmAberto;
        }
    }
}
