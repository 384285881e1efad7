/*
 * Turns a processed bank collection return into accounting journal lines and records them once.
 * ProcessarLancamentoContabil reloads the return and stops early while any occurrence is still
 * unprocessed or when entries already exist for it. It books only bank fees when the contract
 * disables booking the return. Otherwise it walks the qualifying occurrences and builds lines for
 * settlement, fees, notary write-offs and the two discount kinds. Each occurrence's lines get
 * project, date and branch before being pooled into five lists, which are written in one
 * transaction; errors either propagate or, in service mode, are logged and counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Returns zero on every early exit and one when an error is caught and swallowed in
        /// service mode; ContabilizaSomenteTarifaBancaria may also change the count through ref.
        /// barraDeProgresso receives (current, total, message) and may be null.
        /// </summary>
        private int ProcessarLancamentoContabil(RetornoCobranca retornoCobranca, ContratoBancario contratoBancario, EmpresaLocal empresaLocal, Action<int, int, string> barraDeProgresso = null)
        {
            // The passed instance is replaced by a fresh load by code, so flags set on it below
            // apply to the reloaded object, not to the caller's.
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            ValidaProcessamentoRetorno(retornoCobranca);
            var processadosComErro = Zero;
            // Booking waits until every occurrence is processed; occurrences with status
            // BoletoSemRegistro are left out of this check, so they never hold it back.
            if (retornoCobranca.Ocorrencias.Count(x => !x.Processado && x.StatusEnum != StatusDeBoletoEnum.BoletoSemRegistro) != 0) return processadosComErro;
            var lancamentos = _todosOsRetornoCobrancaLancamento.ObterPor(retornoCobranca.Codigo);
            // Existing entries for this return mean it was already booked, so nothing is generated
            // again.
            if (lancamentos.Any()) return processadosComErro;

            // With this contract setting only the bank fee entries are made, and none of the
            // settlement lines below.
            if (contratoBancario.NaoContabilizarRetorno)
            {
                ContabilizaSomenteTarifaBancaria(contratoBancario, retornoCobranca, empresaLocal, ref processadosComErro, barraDeProgresso);
                return processadosComErro;
            }

            try
            {
                // Copies the contract's choice about zero-value entries onto the return object,
                // where later recording steps can read it.
                retornoCobranca.NaoAdicionarLancamentoSemValor = contratoBancario.NaoProcessarLancamentoContabilSemValor;

                // One pooled list per entry kind; each occurrence first fills its own local lists,
                // which are appended to these only after project and date are set.
                var linhasLiquidacao = new List<LancamentoContabilLinha>();
                var linhasTarifa = new List<LancamentoContabilLinha>();
                var lancamentosDesconto = new List<LancamentoContabilLinha>();
                var lancamentosDescontoBordero = new List<LancamentoContabilLinha>();
                var lancamentosCartorio = new List<LancamentoContabilLinha>();

                // Only identified and processed occurrences are booked, and only if their
                // divergence text is blank after trimming or they are set to create a customer
                // advance.
                var ocorrencias = retornoCobranca.Ocorrencias.Where(p => p.Identificado && (p.Divergencia.Trim().IsVazio() || p.GeraAdiantamentoParaCliente) && p.Processado).ToList();
                var barraProgresso = 0;
                var descricaoProgresso = "Iniciando procedimento de geração de lançamentos bancarios!";
                barraDeProgresso?.Invoke(barraProgresso, ocorrencias.Count, descricaoProgresso);

                var boletosIds = ocorrencias.Select(x => x.BoletoId).ToList();
                var boletos = _servicoDeBoletoDeCobranca.ObterPor(boletosIds);
                // Used only to thin out progress messages: above this many occurrences, a message
                // is sent every 500 items in a 64-bit process or every 100 in a 32-bit one,
                // instead of one per item.
                var quantidadePorLote = Environment.Is64BitProcess ? 500 : 100;
                var parcelasBoleto = ObterParcelasDosBoletos(boletos, barraDeProgresso);
                // Documents are loaded once up front and passed to ObterCodigoDoProjeto for every
                // occurrence in the loop.
                var documentos = ObterDocumentosDosBoletos(boletos, parcelasBoleto, empresaLocal);

                var ocorrenciasRateio = new List<RetornoCobrancaOcorrenciaRateioCredito>();
                // Branch credit splits are computed only for liquidated occurrences, so other
                // statuses never get split lines.
                if (contratoBancario.UtilizarRateioCreditoEntreFilial)
                {
                    var ocorrenciasLiquidadas = ocorrencias.Where(x => x.StatusEnum == StatusDeBoletoEnum.BoletoLiquidado).ToList();
                    ocorrenciasRateio = ObterOcorrenciaRateioCredito(ocorrenciasLiquidadas);
                }

                var contasBancariasDaEmpresa = new List<ContaBancariaDaEmpresa>();
                // When this is not configured the list stays empty, and it is still passed to
                // ObterContaContabilBancoEmpresa for every occurrence.
                if (contratoBancario.ContabilizarPelaContaBancariaDoRetorno)
                {
                    contasBancariasDaEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodas();
                }

                foreach (var ocorrencia in ocorrencias)
                {
                    barraProgresso++;

                    var lancamentoContabilLinhasBaixa = new List<LancamentoContabilLinha>();
                    var linhasLiquidacaoBaixa = new List<LancamentoContabilLinha>();
                    var lancamentoDesconto = new List<LancamentoContabilLinha>();
                    var lancamentosDescontoDuplicata = new List<LancamentoContabilLinha>();
                    var lancamentosCartorioBaixa = new List<LancamentoContabilLinha>();

                    var contaContabil = contratoBancario.ContaContabil;
                    // The contract's ledger account is passed as the default, and the returned
                    // account is used on the bank side of every line built for this occurrence.
                    contaContabil = ObterContaContabilBancoEmpresa(contaContabil, contratoBancario, contasBancariasDaEmpresa, ocorrencia, false);

                    var boleto = boletos.FirstOrDefault(b => b.Codigo == ocorrencia.BoletoId);
                    // For example, 1,200 occurrences in a 64-bit process report progress at items
                    // 500 and 1000; with 80 occurrences every item is reported, naming the
                    // boleto's Nosso Número.
                    if (ocorrencias.Count > quantidadePorLote)
                    {
                        if (barraProgresso % quantidadePorLote == 0)
                        {
                            descricaoProgresso = $"Correncias processadas {barraProgresso} de {ocorrencias.Count}";
                            barraDeProgresso?.Invoke(barraProgresso, ocorrencias.Count, descricaoProgresso);
                        }
                    }
                    else
                    {
                        descricaoProgresso = $"Processando Ocorrência do Nosso Número [{boleto?.NossoNumero}]";
                        barraDeProgresso?.Invoke(barraProgresso, ocorrencias.Count, descricaoProgresso);
                    }

                    var empresaBoletoRelacionado = _empresasLocal.FirstOrDefault(e => e.Codigo == boleto?.EmpresaId);
                    var codigoProjeto = ObterCodigoDoProjeto(empresaBoletoRelacionado, boleto, contratoBancario, documentos, true);

                    // When the boleto belongs to a different company than the contract's, that
                    // company's ContaContabilParaBaixa from the contract's company list is used.
                    // If that company entry or its account is missing, the contract's
                    // ContaContabilBaixa is used instead.
                    var contaContabilDeBaixa = boleto?.EmpresaId != contratoBancario.EmpresaId
                        ? contratoBancario.Empresas?.FirstOrDefault(e => e.EmpresaCodigo == boleto?.EmpresaId)?.ContaContabilParaBaixa ??
                          contratoBancario.ContaContabilBaixa
                        : contratoBancario.ContaContabilBaixa;

                    // Liquidation is booked only when the boleto's receivable matches the
                    // occurrence's, and either that receivable code is positive or the occurrence
                    // creates a customer advance.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.BoletoLiquidado && boleto?.CodigoDoContasReceber == ocorrencia.CodigoContaReceber && (ocorrencia.CodigoContaReceber > 0 || ocorrencia.GeraAdiantamentoParaCliente))
                    {
                        var valorPago = ObterValorPago(ocorrencia, boleto, contratoBancario);

                        // When the contract adds the bank fee to the credit, the fee raises both
                        // the write-off credit and the bank debit below; the separate fee lines,
                        // when made, then credit the bank by the same amount.
                        var tarifaBancaria = contratoBancario.SomarTarifaBancariaValorDoCredito ? ocorrencia.TaxaBancaria : Zero;

                        var jurosMulta = 0M;
                        var descontoFinanceiro = 0M;
                        // Interest, fines and other charges are credited to their own account.
                        // Discounts, rebates and the boleto's financial discount are debited to
                        // the default discount account. Both then adjust the write-off credit
                        // below so the entry stays balanced.
                        if (contratoBancario.NaoConsiderarConfiguracaoMoedas)
                        {
                            jurosMulta = ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas;
                            descontoFinanceiro = ocorrencia.Desconto + ocorrencia.ValorAbatimento + boleto.DescontoFinanceiro;

                            if (jurosMulta > Zero) linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilMultaJuros, ValorCredito = jurosMulta });
                            if (descontoFinanceiro > Zero) linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilDescontoPadrao, ValorDebito = descontoFinanceiro });
                        }

                        var valorRateado = 0.00M;

                        // Each split credits the write-off account and debits the split's account
                        // for the same amount on the split's branch. The split total is later
                        // taken out of the main credit and the bank debit.
                        if (contratoBancario.UtilizarRateioCreditoEntreFilial)
                        {
                            var rateios = ocorrenciasRateio.Where(x => x.OcorrenciaCodigo == ocorrencia.Codigo).ToList();

                            rateios.ForEach(rat =>
                            {
                                valorRateado += rat.ValorCredito;
                                linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabilDeBaixa, ValorCredito = rat.ValorCredito, FilialId = rat.FilialId });
                                linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = rat.ContaContabil, ValorDebito = rat.ValorCredito, FilialId = rat.FilialId });
                            });
                        }

                        // Worked example: paid 100, split 30, fee 2, discount 5 and interest 3
                        // give a write-off credit of 100 - 30 + 2 + 5 - 3 = 74 and a bank debit of
                        // 72. Credits 3 + 30 + 74 and debits 5 + 30 + 72 both total 107.
                        linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabilDeBaixa, ValorCredito = valorPago - valorRateado + tarifaBancaria + descontoFinanceiro - jurosMulta });

                        // When the whole payment went to branch splits and no fee is added, no bank
                        // debit is added for the remainder.
                        if (valorPago - valorRateado + tarifaBancaria > Zero)
                        {
                            linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabil, ValorDebito = valorPago - valorRateado + tarifaBancaria });
                        }
                    }

                    // The contract flag is copied onto the return on each iteration. Fee lines
                    // credit the bank and debit the expense account when the occurrence has a
                    // positive fee and its status is anything but BoletoCompensado.
                    retornoCobranca.NaoContabilizarTarifaBanco = contratoBancario.NaoContabilizarTarifaBancaria;
                    if (!retornoCobranca.NaoContabilizarTarifaBanco
                        && ocorrencia.TaxaBancaria > Zero
                        && ocorrencia.StatusEnum != StatusDeBoletoEnum.BoletoCompensado)
                    {
                        lancamentoContabilLinhasBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabil, ValorCredito = ocorrencia.TaxaBancaria, ItemDeFormularioPadrao = contratoBancario.ItemDeFormularioPadrao });
                        lancamentoContabilLinhasBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilDespesa, ValorDebito = ocorrencia.TaxaBancaria });
                    }

                    // Write-offs use the same receivable match as liquidation but require a
                    // positive receivable code and make no exception for advances.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.BoletoBaixado
                        && boleto?.CodigoDoContasReceber == ocorrencia.CodigoContaReceber
                        && ocorrencia.CodigoContaReceber > 0)
                    {
                        // A missing notary write-off account throws, which the outer catch logs in
                        // service mode or rethrows otherwise. CreditarCustaComCartorio swaps which
                        // side the notary account and the bank take.
                        if (ocorrencia.BaixaEmCartorio > Zero)
                        {
                            if (string.IsNullOrEmpty(contratoBancario.ContaContabilBaixaCartorio)) throw new Exception($"Conta de baixa em cartórico não configurada para o contrato [{contratoBancario.Codigo}]!");
                            lancamentosCartorioBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.CreditarCustaComCartorio ? contratoBancario.ContaContabilBaixaCartorio : contaContabil, ValorCredito = ocorrencia.BaixaEmCartorio });
                            lancamentosCartorioBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.CreditarCustaComCartorio ? contaContabil : contratoBancario.ContaContabilBaixaCartorio, ValorDebito = ocorrencia.BaixaEmCartorio });
                        }

                        if (ocorrencia.ValorCredito > Zero)
                        {
                            // Unless NaoConsiderarConfiguracaoMoedas is set, the notary amount
                            // booked above is subtracted from the paid value; for example, paid
                            // 500 with a notary cost of 20 books 480 here.
                            var valorPago = contratoBancario.NaoConsiderarConfiguracaoMoedas ? ObterValorPago(ocorrencia, boleto, contratoBancario) : ObterValorPago(ocorrencia, boleto, contratoBancario) - ocorrencia.BaixaEmCartorio;

                            var jurosMulta = 0M;
                            var descontoFinanceiro = 0M;
                            if (contratoBancario.NaoConsiderarConfiguracaoMoedas)
                            {
                                jurosMulta = ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas;
                                descontoFinanceiro = ocorrencia.Desconto + ocorrencia.ValorAbatimento + boleto.DescontoFinanceiro;

                                if (jurosMulta > Zero) linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilMultaJuros, ValorCredito = jurosMulta });
                                if (descontoFinanceiro > Zero) linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilDescontoPadrao, ValorDebito = descontoFinanceiro });
                            }

                            // Balanced like the liquidation case but without fee or splits: the
                            // credit is paid plus discount minus interest, and the bank debit is
                            // the paid value.
                            linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabilDeBaixa, ValorCredito = valorPago + descontoFinanceiro - jurosMulta });
                            linhasLiquidacaoBaixa.Add(new LancamentoContabilLinha { ContaContabil = contaContabil, ValorDebito = valorPago });
                        }
                    }

                    // Discounted duplicate: the bank, interest and IOF accounts are debited and
                    // the discount account is credited. The bank and discount amounts come from
                    // helpers that read the contract settings, so the balance rests on their
                    // results.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.BoletoDescontado)
                    {
                        var valorPago = ObterValorDebitoNaContaBancoDescontoDuplicata(contratoBancario, ocorrencia);
                        lancamentosDescontoDuplicata.Add(new LancamentoContabilLinha { ContaContabil = contaContabil, ValorDebito = valorPago });
                        lancamentosDescontoDuplicata.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilJuros, ValorDebito = ocorrencia.JurosDoDesconto });
                        lancamentosDescontoDuplicata.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilIof, ValorDebito = ocorrencia.IofDoDesconto });
                        var valorDesconto = ObterValorCreditoContaDescontada(contratoBancario, ocorrencia);
                        lancamentosDescontoDuplicata.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilDesconto, ValorCredito = valorDesconto });
                    }

                    // Bordero discount: the discount, IOF and interest accounts are debited and
                    // the bank is credited with their sum; for example, paid 1000, IOF 10 and
                    // interest 40 credit the bank 1050.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.DescontoDeBordero)
                    {
                        lancamentoDesconto.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilDesconto, ValorDebito = ocorrencia.ValorPago });
                        lancamentoDesconto.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilIof, ValorDebito = ocorrencia.IofDoDesconto });
                        lancamentoDesconto.Add(new LancamentoContabilLinha { ContaContabil = contratoBancario.ContaContabilJuros, ValorDebito = ocorrencia.JurosDoDesconto });
                        lancamentoDesconto.Add(new LancamentoContabilLinha { ContaContabil = contaContabil, ValorCredito = ocorrencia.ValorPago + ocorrencia.IofDoDesconto + ocorrencia.JurosDoDesconto });
                    }

                    // Project code, the occurrence's entry date and the local company's branch are
                    // stamped on this occurrence's lines before pooling, so each occurrence keeps
                    // its own values.
                    PreencherProjetoEData(codigoProjeto, ObterDataLancamentoContabil(ocorrencia), empresaLocal.CodigoDaFilial, lancamentoContabilLinhasBaixa, linhasLiquidacaoBaixa, lancamentosDescontoDuplicata, lancamentoDesconto, lancamentosCartorioBaixa);

                    linhasTarifa.AddRange(lancamentoContabilLinhasBaixa);
                    linhasLiquidacao.AddRange(linhasLiquidacaoBaixa);
                    lancamentosDesconto.AddRange(lancamentosDescontoDuplicata);
                    lancamentosDescontoBordero.AddRange(lancamentoDesconto);
                    lancamentosCartorio.AddRange(lancamentosCartorioBaixa);
                }

                // Form items are filled only when the contract sets a positive default item, and
                // then on all five pooled lists at once.
                if (contratoBancario.ItemDeFormularioPadrao > Zero)
                {
                    var linhas = new List<List<LancamentoContabilLinha>> { linhasLiquidacao, lancamentosDesconto, lancamentosDescontoBordero, linhasTarifa, lancamentosCartorio };
                    PreencherItemDoFormularioParaAsLinhasDoLancamento(linhas, contratoBancario, empresaLocal);
                }

                descricaoProgresso = "Realizando lançamento contábil contra a conta do banco.";
                barraDeProgresso?.Invoke(barraProgresso, ocorrencias.Count, descricaoProgresso);

                // The existence check is repeated just before writing, so if entries appeared
                // since the earlier check, the transaction completes without writing anything.
                var lancamentosTemp = _todosOsRetornoCobrancaLancamento.ObterPor(retornoCobranca.Codigo);
                // Recording the pooled lines and the return total share one transaction; any
                // failure rolls both back and rethrows to the outer catch.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        if (!lancamentosTemp.Any())
                        {
                            PrepararEGravarLancamentosContabeis(empresaLocal, retornoCobranca, contratoBancario, ObterObservacaoParaDiario(retornoCobranca), linhasLiquidacao, lancamentosDesconto, lancamentosDescontoBordero, linhasTarifa, lancamentosCartorio);
                            // Runs only when the pooled lines were just written in this
                            // transaction.
                            AdicionarTotalDoRetornoComoLancamentoContabilSeNecessario(empresaLocal, retornoCobranca, contratoBancario);
                        }

                        transacao.Complete();
                    }
                    catch (Exception)
                    {
                        transacao.RollBack();
                        throw;
                    }
                }

                descricaoProgresso = "Finalizando transações.";
                barraDeProgresso?.Invoke(barraProgresso, ocorrencias.Count, descricaoProgresso);
            }
            catch (Exception erro)
            {
                // In service mode the error is logged and counted and the method returns 1;
                // otherwise it is rethrown after counting, so the caller sees the exception
                // instead of a return value.
                if (ChamadoPeloServico) LogDeErroServico?.Invoke("Erro na retorno :", erro);
                processadosComErro++;
                if (!ChamadoPeloServico) throw;
            }

            return processadosComErro;
        }
    }
}
