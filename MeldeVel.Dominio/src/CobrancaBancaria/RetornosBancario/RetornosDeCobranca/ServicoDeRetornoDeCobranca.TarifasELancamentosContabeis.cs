/*
 * Turns a processed bank collection return into ledger entries: bank fee lines, notary write-off
 * lines and a manual-adjustment entry, plus bank-specific values for discounted accounts. Lines
 * are gathered in plain lists and stamped with project, date and branch. Lines whose account is
 * cash-flow relevant in the company's database get the contract's form item. Each list is then
 * grouped by branch, project and date, summed per account and form item, and every group is posted
 * as one ledger entry. Each posted entry is recorded against the return as a link holding the
 * entry id and its debit and credit totals.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Builds fee and notary lines for the qualifying occurrences and posts them in one
        /// transaction. Failures are counted in errosNoProcessamento. They are logged and swallowed
        /// when ChamadoPeloServico is true, and rethrown otherwise.
        /// </summary>
        private void ContabilizaSomenteTarifaBancaria(ContratoBancario contratoBancario,
         RetornoCobranca retornoCobranca,
          EmpresaLocal empresaLocal,
           ref int errosNoProcessamento,
            Action<int, int, string> barraDeProgresso)
        {
            try
            {
                // Copied onto the return so PrepararEGravarLancamentosContabeis can skip groups
                // whose summed credits and debits are zero.
                retornoCobranca.NaoAdicionarLancamentoSemValor = contratoBancario.NaoProcessarLancamentoContabilSemValor;
                List<LancamentoContabilLinha> lcmProcessadosCredor = new List<LancamentoContabilLinha>();
                List<LancamentoContabilLinha> lcmProcessadosDevedor = new List<LancamentoContabilLinha>();

                // Only occurrences that are identified and processed are kept, and only if they
                // have no divergence text or generate a customer advance.
                var buscacorrenciasOcorrencias = retornoCobranca.Ocorrencias
                 .Where(p => p.Identificado
                  && (string.IsNullOrEmpty(p.Divergencia.Trim()) || p.GeraAdiantamentoParaCliente)
                  && p.Processado).ToList();

                int qtdeDeCorrenciasProcessadas = Zero;
                var mensagem = "Iniciando procedimento de geração de lançamentos das tarifas bancarias!";
                barraDeProgresso?.Invoke(qtdeDeCorrenciasProcessadas, buscacorrenciasOcorrencias.Count, mensagem);

                var idsDosBoletos = buscacorrenciasOcorrencias.Select(x => x.BoletoId).ToList();
                var boletos = _servicoDeBoletoDeCobranca.ObterPor(idsDosBoletos);
                // Batch size for progress reports on large returns. For example, 1200 occurrences
                // in a 64-bit process report at 500 and 1000 processed.
                var quantidade = (Environment.Is64BitProcess ? 500 : 100);

                //Obter as parcelas dos boletos para auxiliar no processo de obter os documentos
                var parcelasDosBoletos = ObterParcelasDosBoletos(boletos, barraDeProgresso);
                //Obter os documentos de acordo com as parcelas 
                var documentosDosBoletos = ObterDocumentosDosBoletos(boletos, parcelasDosBoletos, empresaLocal);

                var contasBancariasDaEmpresa = new List<ContaBancariaDaEmpresa>();

                // Company bank accounts are loaded only when the contract accounts by the return's
                // bank account; otherwise an empty list is passed on.
                if (contratoBancario.ContabilizarPelaContaBancariaDoRetorno)
                {
                    contasBancariasDaEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodas();
                }
                foreach (var ocorrencia in buscacorrenciasOcorrencias)
                {

                    // With fee accounting disabled, only written-off occurrences continue, since
                    // they may still need notary lines. Skipped ones are not counted, so the
                    // progress count can stay below the list total.
                    if (contratoBancario.NaoContabilizarTarifaBancaria
                       &&
                       ocorrencia.StatusEnum != StatusDeBoletoEnum.Baixado)
                        continue;
                    qtdeDeCorrenciasProcessadas++;


                    // Per-occurrence lists, so project and date are stamped only on this
                    // occurrence's lines before they join the overall lists.
                    List<LancamentoContabilLinha> lcmProcessadosCredorDaOcorrenciaSendoSinalizada =
                        new List<LancamentoContabilLinha>();

                    List<LancamentoContabilLinha> lcmProcessadosDevedorDaOcorrenciaSendindoSinalizada =
                        new List<LancamentoContabilLinha>();

                    string contaContabil = contratoBancario.ContaContabil;
                    contaContabil = ObterContaContabilBancoEmpresa(contaContabil, contratoBancario, contasBancariasDaEmpresa, ocorrencia, false);

                    var boleto = boletos.FirstOrDefault(b => b.Codigo == ocorrencia.BoletoId);

                    // Above the batch size, progress is reported once per batch. Otherwise each
                    // occurrence is reported with its boleto's Nosso Número.
                    if (buscacorrenciasOcorrencias.Count() > quantidade)
                    {
                        if (qtdeDeCorrenciasProcessadas % quantidade == 0)
                        {
                            mensagem = $"Correncias processadas {qtdeDeCorrenciasProcessadas} de {buscacorrenciasOcorrencias.Count}";
                            barraDeProgresso?.Invoke(qtdeDeCorrenciasProcessadas, buscacorrenciasOcorrencias.Count, mensagem);
                        }
                    }
                    else
                    {
                        mensagem = $"Processando Ocorrência do Nosso Número [{boleto?.NossoNumero}]";
                        barraDeProgresso?.Invoke(qtdeDeCorrenciasProcessadas, buscacorrenciasOcorrencias.Count, mensagem);
                    }

                    // When the boleto is not found, boleto?.EmpresaId is null and empresa resolves
                    // to null; both are still passed to ObterCodigoDoProjeto.
                    var empresa = _empresasLocal.FirstOrDefault(e => e.Codigo == boleto?.EmpresaId);

                    var projeto = ObterCodigoDoProjeto(empresa, boleto, contratoBancario, documentosDosBoletos, true);

                    // Assigned on every iteration with the same contract value.
                    retornoCobranca.NaoContabilizarTarifaBanco = contratoBancario.NaoContabilizarTarifaBancaria;

                    // A positive fee yields a balanced pair: bank account credited and expense
                    // account debited by the same amount. For example, a fee of 3.50 gives credit
                    // 3.50 and debit 3.50. Both lines go into the creditor list, and only the bank
                    // line carries the form item.
                    if (!retornoCobranca.NaoContabilizarTarifaBanco && ocorrencia.TaxaBancaria > Zero)
                    {
                        lcmProcessadosCredorDaOcorrenciaSendoSinalizada.Add(new LancamentoContabilLinha()
                        {
                            ContaContabil = contaContabil,
                            ValorCredito = ocorrencia.TaxaBancaria,
                            ItemDeFormularioPadrao = contratoBancario.ItemDeFormularioPadrao
                        });

                        lcmProcessadosCredorDaOcorrenciaSendoSinalizada.Add(new LancamentoContabilLinha()
                        {
                            ContaContabil = contratoBancario.ContaContabilDespesa,
                            ValorDebito = ocorrencia.TaxaBancaria
                        });
                    }

                    // Notary lines apply only to written-off occurrences whose positive receivable
                    // code equals the boleto's; a missing boleto never matches.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.Baixado
                      && (boleto?.CodigoDoContasReceber == ocorrencia.CodigoContaReceber
                           && ocorrencia.CodigoContaReceber > Zero))
                    {

                        if (ocorrencia.BaixaEmCartorio > Zero)
                        {
                            // Raised before any line is added; the outer catch counts it and
                            // aborts the whole return, not just this occurrence.
                            if (string.IsNullOrEmpty(contratoBancario.ContaContabilBaixaCartorio)) throw new Exception($"Conta de baixa em cartórico não configurada para o contrato [{contratoBancario.Codigo}]!");

                            // CreditarCustaComCartorio picks the sides. When it is true, the
                            // notary account is credited and the bank account debited; when false,
                            // the sides swap. For example, a cost of 12.00 with the flag on
                            // credits 12.00 to the notary account and debits 12.00 to the bank
                            // account.
                            lcmProcessadosDevedorDaOcorrenciaSendindoSinalizada.Add(new LancamentoContabilLinha()
                            {
                                ContaContabil = contratoBancario.CreditarCustaComCartorio ? contratoBancario.ContaContabilBaixaCartorio : contaContabil,
                                ValorCredito = ocorrencia.BaixaEmCartorio
                            });
                            lcmProcessadosDevedorDaOcorrenciaSendindoSinalizada.Add(new LancamentoContabilLinha()
                            {
                                ContaContabil = contratoBancario.CreditarCustaComCartorio ? contaContabil : contratoBancario.ContaContabilBaixaCartorio,
                                ValorDebito = ocorrencia.BaixaEmCartorio
                            });
                        }
                    }

                    // Stamps project, posting date and branch on both per-occurrence lists; these
                    // three values become the grouping key when the lines are posted.
                    PreencherProjetoEData(projeto,
                        ObterDataLancamentoContabil(ocorrencia),
                        empresaLocal.CodigoDaFilial,
                        lcmProcessadosCredorDaOcorrenciaSendoSinalizada,
                        lcmProcessadosDevedorDaOcorrenciaSendindoSinalizada);

                    lcmProcessadosCredor.AddRange(lcmProcessadosCredorDaOcorrenciaSendoSinalizada);
                    lcmProcessadosDevedor.AddRange(lcmProcessadosDevedorDaOcorrenciaSendindoSinalizada);

                }

                // Form items are resolved in one lookup over all collected lines rather than once
                // per occurrence.
                if (contratoBancario.ItemDeFormularioPadrao > Zero)
                {
                    List<List<LancamentoContabilLinha>> listaDeListaDeLancamentoContabilLinhas = new List<List<LancamentoContabilLinha>>() { lcmProcessadosCredor, lcmProcessadosDevedor };
                    PreencherItemDoFormularioParaAsLinhasDoLancamento(listaDeListaDeLancamentoContabilLinhas, contratoBancario, empresaLocal);
                }

                mensagem = $"Realizando lançamento contábil contra a conta do banco.";
                barraDeProgresso?.Invoke(qtdeDeCorrenciasProcessadas, buscacorrenciasOcorrencias.Count, mensagem);

                // All entries of this call are written under one transaction. Any failure rolls
                // back and rethrows to the outer catch, so no partial set is kept.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        PrepararEGravarLancamentosContabeis(empresaLocal, retornoCobranca, contratoBancario, ObterObservacaoParaDiario(retornoCobranca), lcmProcessadosCredor, lcmProcessadosDevedor);
                        transacao.Complete();
                    }
                    catch (Exception)
                    {
                        transacao.RollBack();
                        throw;
                    }
                }

                mensagem = $"Finalizando transações.";
                barraDeProgresso?.Invoke(qtdeDeCorrenciasProcessadas, buscacorrenciasOcorrencias.Count, mensagem);
            }
            catch (Exception ex)
            {
                // When run by the service, the error is logged and processing carries on with the
                // caller. Interactive callers get the exception.
                if (ChamadoPeloServico) LogDeErroServico?.Invoke($"Erro na retorno :", ex);
                errosNoProcessamento += 1;
                if (!ChamadoPeloServico) throw;
            }

        }

        /// <summary>
        /// Credit value for a discounted account. The variant is the remessa layout of the
        /// contract's first Descontada license, else the return layout. Banco do Brasil on CBR643
        /// adds discount interest and IOF: 1000 + 15 + 3 = 1018. Itaú with a 400 duplicate-discount
        /// variant uses the paid value, checked last so it takes precedence. Any other case keeps
        /// the posted value.
        /// </summary>
        private decimal ObterValorCreditoContaDescontada(ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia)
        {
            var variante = contratoBancario.Licencas.FirstOrDefault(x => x.ModalidadeEnum == ModalidadeDeBoletoEnum.Descontada)?.LayoutRemessa ?? contratoBancario.LayoutDeRetorno;

            decimal valor = ocorrencia.ValorDeLancamento;

            if (_servicoDeContratoBancario.EhBancoDoBrasil(ocorrencia.Banco))
            {

                if (contratoBancario.LayoutDeRetorno.Equals(LayoutCbr643))
                {
                    valor = ocorrencia.ValorDeLancamento + ocorrencia.JurosDoDesconto + ocorrencia.IofDoDesconto;
                }
            }

            if (_servicoDeContratoBancario.EhBancoItau(ocorrencia.Banco) && EhItauDescontoDuplicata400(variante))
                valor = ocorrencia.ValorPago;

            return valor;
        }

        /// <summary>
        /// Debit value on the bank account for duplicate discount. For Banco do Brasil, 240 layouts
        /// always subtract interest and IOF. Other Banco do Brasil layouts subtract only when the
        /// posted value equals the paid value. For example, 1000 posted and paid with 15 interest
        /// and 3 IOF gives 982. Itaú always subtracts.
        /// </summary>
        private decimal ObterValorDebitoNaContaBancoDescontoDuplicata(ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia)
        {
            if (_servicoDeContratoBancario.EhBancoDoBrasil(ocorrencia.Banco))
            {
                return EhLayout240(contratoBancario.LayoutDeRetorno) ? ocorrencia.ValorDeLancamento - (ocorrencia.JurosDoDesconto + ocorrencia.IofDoDesconto) : ocorrencia.ValorDeLancamento == ocorrencia.ValorPago ? ocorrencia.ValorDeLancamento - (ocorrencia.JurosDoDesconto + ocorrencia.IofDoDesconto) : ocorrencia.ValorDeLancamento;
            }
            else if (_servicoDeContratoBancario.EhBancoItau(ocorrencia.Banco))
            {
                return ocorrencia.ValorDeLancamento - (ocorrencia.JurosDoDesconto + ocorrencia.IofDoDesconto);
            }
            else if (_servicoDeContratoBancario.EhBancoTornevio(ocorrencia.Banco))
            {
                // Tornevio subtracts interest and IOF only for 240 layouts and otherwise debits the
                // posted value unchanged.
                return EhLayout240(contratoBancario.LayoutDeRetorno) ? ocorrencia.ValorDeLancamento - (ocorrencia.JurosDoDesconto + ocorrencia.IofDoDesconto) : ocorrencia.ValorDeLancamento;
            }
            // Banks not matched above debit the posted value unchanged.
            return ocorrencia.ValorDeLancamento;
        }

        /// <summary>
        /// Groups lines by account and contra account and gathers all non-empty codes from those
        /// pairs for one account lookup in the company's database. A code can appear twice if it is
        /// an account in one pair and a contra account in another. Lines that match an account
        /// flagged as cash-flow relevant get the contract's form item; other lines keep theirs.
        /// </summary>
        private void PreencherItemDoFormularioParaAsLinhasDoLancamento(List<List<LancamentoContabilLinha>> colecaoDeListaDeLcmLinha, ContratoBancario contratoBancario, EmpresaLocal empresaLocal)
        {

            var contasDoLcmParaBucscarODetalhe = colecaoDeListaDeLcmLinha.SelectMany(x => x).GroupBy(x => new { x.ContaContabil, x.ContaContrapartida }).Select(x => new { x.Key.ContaContabil, x.Key.ContaContrapartida }).ToList();

            List<string> contasContabil = new List<string>();
            contasContabil.AddRange(contasDoLcmParaBucscarODetalhe.Where(c => !string.IsNullOrEmpty(c.ContaContabil)).Select(x => x.ContaContabil).ToList());
            contasContabil.AddRange(contasDoLcmParaBucscarODetalhe.Where(c => !string.IsNullOrEmpty(c.ContaContrapartida)).Select(x => x.ContaContrapartida).ToList());
            var contasDoSap = _todasAsContaContabilDoSap.ObterPor(contasContabil, empresaLocal.BancoDeDados);
            colecaoDeListaDeLcmLinha.ForEach(lista =>
            {
                lista.ForEach(linha =>
                {
                    // The first account matching either the line's account or its contra account
                    // decides; a second match is not consulted.
                    var contaDoSap = contasDoSap.FirstOrDefault(x => x.Codigo == linha.ContaContabil || x.Codigo == linha.ContaContrapartida);
                    if (contaDoSap != null && contaDoSap.EhReleventeFluxoCaixa)
                    {
                        linha.ItemDeFormularioPadrao = contratoBancario.ItemDeFormularioPadrao;
                    }
                });
            });
        }

        /// <summary>
        /// Posts the gap between the bank debit and its manual value, only when manual entry is on
        /// and the gap is non-zero. For example, debit 100 and manual 120 give -20. The bank
        /// account is then debited 20 and the write-off account credited 20; a positive gap swaps
        /// the sides. The entry is dated now with the contract's project, and no transaction is
        /// opened here.
        /// </summary>
        private void AdicionarTotalDoRetornoComoLancamentoContabilSeNecessario(EmpresaLocal empresaLocal, RetornoCobranca retornoCobranca, ContratoBancario contratoBancario)
        {
            var diferenca = retornoCobranca.DebitoDoBanco - retornoCobranca.DebitoDoBancoManual;

            if (!retornoCobranca.DefinirManual || diferenca == decimal.Zero) return;

            var historicoParaDiario = ObterObservacaoParaDiario(retornoCobranca);

            List<LancamentoContabilLinha> listaDeLancamentoContabilLinha = new List<LancamentoContabilLinha>();
            if (diferenca < decimal.Zero)
            {
                diferenca = Math.Abs(diferenca);
                listaDeLancamentoContabilLinha.Add(new LancamentoContabilLinha()
                {
                    ContaContabil = contratoBancario.ContaContabil,
                    ValorCredito = decimal.Zero,
                    ValorDebito = diferenca
                });

                listaDeLancamentoContabilLinha.Add(new LancamentoContabilLinha()
                {
                    ContaContabil = contratoBancario.ContaContabilBaixa,
                    ValorCredito = diferenca,
                    ValorDebito = decimal.Zero
                });
            }
            else
            {
                // The difference is already positive here, so Abs leaves it unchanged.
                diferenca = Math.Abs(diferenca);
                listaDeLancamentoContabilLinha.Add(new LancamentoContabilLinha()
                {
                    ContaContabil = contratoBancario.ContaContabil,
                    ValorCredito = diferenca,
                    ValorDebito = decimal.Zero
                });

                listaDeLancamentoContabilLinha.Add(new LancamentoContabilLinha()
                {
                    ContaContabil = contratoBancario.ContaContabilBaixa,
                    ValorCredito = decimal.Zero,
                    ValorDebito = diferenca
                });
            }

            PreencherItemDoFormularioParaAsLinhasDoLancamento(new List<List<LancamentoContabilLinha>>() { listaDeLancamentoContabilLinha }, contratoBancario, empresaLocal);
            PreencherProjetoEData(contratoBancario.Projeto, DateTime.Now, empresaLocal.CodigoDaFilial, listaDeLancamentoContabilLinha);
            PrepararEGravarLancamentosContabeis(empresaLocal, retornoCobranca, contratoBancario, historicoParaDiario, listaDeLancamentoContabilLinha);
        }

        /// <summary>
        /// Each list is posted on its own, so lines from different lists never merge even with
        /// equal keys.
        /// </summary>
        private void PrepararEGravarLancamentosContabeis(EmpresaLocal empresaLocal, RetornoCobranca retornoCobranca, ContratoBancario contratoBancario, string historicoParaDiario, params List<LancamentoContabilLinha>[] listaLancamentoContabilLinhas)
        {
            foreach (var listaDeListadeLcmLinha in listaLancamentoContabilLinhas)
            {
                var listaDeLancContabLinhaAgrupada = listaDeListadeLcmLinha.GroupBy(c => new { c.FilialId, c.Projeto, c.DataLancamento });

                foreach (var linhas in listaDeLancContabLinhaAgrupada)
                {
                    // Within a branch, project and date group, lines are summed per account and
                    // form item. Credits and debits are summed separately, so an account with both
                    // keeps both sides.
                    var listaDeLcmLinhaSoma = linhas.Where(x => x.FilialId == linhas.Key.FilialId &&
                    x.Projeto == linhas.Key.Projeto && x.DataLancamento == linhas.Key.DataLancamento)
                    .GroupBy(obj => new { obj.ContaContabil, obj.ItemDeFormularioPadrao })
                    .Select(g => new LancamentoContabilLinha
                    {
                        ContaContabil = g.Key.ContaContabil,
                        ItemDeFormularioPadrao = g.Key.ItemDeFormularioPadrao,
                        ValorCredito = g.Sum(l => l.ValorCredito),
                        ValorDebito = g.Sum(l => l.ValorDebito)
                    });

                    List<LancamentoContabilLinha> lcmLinhas = listaDeLcmLinhaSoma.ToList();
                    // A group summing to zero is skipped only when the return was told to skip
                    // entries without value; otherwise an empty-valued entry is still posted.
                    if (lcmLinhas.Sum(c => c.ValorCredito + c.ValorDebito) == decimal.Zero && retornoCobranca.NaoAdicionarLancamentoSemValor) continue;

                    LancamentoContabil lancamentoContabil = PrepararLancamentoContabil(empresaLocal, retornoCobranca, contratoBancario, lcmLinhas, linhas.Key.DataLancamento, historicoParaDiario, linhas.Key.Projeto, linhas.Key.FilialId);
                    // The id returned by the ledger insert links the entry to the return, together
                    // with the group's totals and date.
                    var id = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil, empresaLocal);

                    var lancRetornoLcm = new RetornoCobrancaLancamento
                    {
                        LancamentoContabilId = id,
                        RetornoId = retornoCobranca.Codigo,
                        TotalDebito = lcmLinhas.Sum(c => c.ValorDebito),
                        TotalCredito = lcmLinhas.Sum(c => c.ValorCredito),
                        DataLancamento = linhas.Key.DataLancamento
                    };
                    _todosOsRetornoCobrancaLancamento.Incluir(new List<RetornoCobrancaLancamento> { lancRetornoLcm });
                }
            }
        }
    }
}
