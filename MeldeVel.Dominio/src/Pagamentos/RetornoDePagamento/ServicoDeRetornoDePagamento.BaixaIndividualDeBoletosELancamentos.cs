/*
 * Settles a bank return's individual bill occurrences one at a time, then posts grouped ledger
 * entries for TED and PIX payments. ProcessarBaixasIndividualBoletos loads the bills once and
 * routes each occurrence by its situation, each inside its own transaction. The routes are a
 * reversal, a cancellation, a payment settlement with an optional risk-ledger entry, or a plain
 * situation update. The helpers catch their own failures, log them on the occurrence and add it to
 * a shared error list instead of rethrowing. After the loop, grouped transit-account entries are
 * built from reloaded bills, and the error list is passed to AtualizarLista in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        /// <summary>
        /// Processa as baixas individuais de boleto
        /// </summary>
        /// <param name="ocorrenciasDoRetorno">Lista de ocorrencias de baixas individuais de boleto</param>
        /// <param name="logDeErro">Log de erro que antenderá o chamdor retorna qualquer string</param>
        private void ProcessarBaixasIndividualBoletos(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno, ContratoBancarioDePagamento contrato, Action<string, object> logDeErro, RetornoDeOrdemDePagamento retorno)
        {
            // Occurrences with Situacao 3 are skipped entirely: they are neither settled nor
            // passed to the grouped ledger entries below. Sorting by the bank's occurrence code
            // fixes the order in which the same bill's instructions are handled.
            var ocorrencias = ocorrenciasDoRetorno.Where(x => x.Situacao != (int)BoletoSituacao.Agendado).OrderBy(x => x.Ocorrencia).ToList();

            // The branch code is stamped from the contract before any processing, so every
            // occurrence, including those saved later with errors, carries it.
            ocorrencias.ForEach(x =>
            {
                x.CodigoDaFilial = contrato.CodigoDaFilial;
            });

            // Each helper finds its bill in this one list by BoeKey, so an occurrence whose bill
            // the query did not return gets null from that lookup.
            var codigosDosBoletos = ocorrencias.Select(x => (long)x.Boleto).ToList();

            var boletos = _servicoDePagamento.ObterPor(codigosDosBoletos);

            // Holds failures caught here or inside a helper, and the same occurrence can land in
            // it more than once. For example, GerarLancamentoContabilPosAntecipacao adds it, then
            // BaixarBoletoIndividual throws and the catch below adds it again.
            var ocorrenciasComErros = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();

            //gera baixa/cancelamento dos boletos incluindo a baixa ou lançamento dos contas a pagar
            foreach (var ocorrencia in ocorrencias.OrderBy(x => x.TipoDePagamento).ToList())
            {
                // LINQ OrderBy is stable, so occurrences sharing a TipoDePagamento keep the
                // Ocorrencia order set earlier.
                try
                {
                    //Todo o processamento de cada boleto precisar ser atômico para não deixa inconsistência no banco caso ocorra erro de algum processo
                    using (var tran = _controleDeTransacao.Crie())
                    {
                        // Complete is reached only if nothing escapes the switch. The reversal,
                        // cancellation and risk-entry helpers catch their own exceptions, so their
                        // failures still let the transaction complete. An exception thrown
                        // directly in the default branch, or by BaixarBoletoIndividual, skips
                        // Complete.
                        switch (ocorrencia.Situacao)
                        {
                            case (int)BoletoSituacao.Estornado:
                                EstornoDaPrevisao(contrato, ocorrencia, boletos, ocorrenciasComErros);
                                break;
                            case (int)BoletoSituacao.Cancelado:
                                CancelamentoDaPrevisao(contrato, ocorrencia, boletos, ocorrenciasComErros);
                                break;
                            default:

                                // Paid occurrences and those in the risk situation take the
                                // settlement path. The risk-ledger helper checks Status rather
                                // than Situacao and returns at once for any other status, so for a
                                // plain paid occurrence only BaixarBoletoIndividual does work in
                                // this branch.
                                if (ocorrencia.Pago || ocorrencia.Situacao == BoletoSituacao.RiscoSacado.To<int>())
                                {
                                    GerarLancamentoContabilPosAntecipacao(contrato, ocorrencia, boletos, ocorrenciasComErros, retorno);

                                    BaixarBoletoIndividual(contrato, ocorrencia, boletos, ocorrenciasComErros, retorno);
                                }
                                else
                                {
                                    var boletoDoBanco = boletos.FirstOrDefault(boleto => boleto.BoeKey == ocorrencia.Boleto);
                                    var boleto = ObterBoletoComOcorrencia(ocorrencia);

                                    // A bill already paid in the loaded list cannot move to
                                    // another situation, and throwing sends the occurrence to the
                                    // catch below. If the bill was not found, the null-conditional
                                    // comparison is false and the update goes ahead.
                                    if (boletoDoBanco?.BoeStatusEnum == BoletoStatus.Pago)
                                    {
                                        throw new Exception($"Boleto [{boletoDoBanco.BoeKey}] com situação [{boletoDoBanco.BoletoSituacaoEnum.GetDescription()}] não pode ser alterado para situação [{boleto.BoletoSituacaoEnum.GetDescription()}] ");
                                    }

                                    var listaBoletos = new List<Boleto> { boleto };
                                    AtualizarSituacaoBoleto(listaBoletos);
                                }
                                break;
                        }
                        tran.Complete();

                    }
                    // Receipts are handled after the transaction block. A failure here still
                    // reaches the catch and records the occurrence as an error, even though
                    // Complete already ran for its settlement.
                    if (ocorrencia.Pago)
                        EnviarEAnexarComprovanteCasoNecessario(contrato, ocorrencia);
                }
                catch (Exception ex)
                {
                    // The flag becomes true only when the failing occurrence has no payable code
                    // above zero. It is assigned rather than combined, so each later failure
                    // overwrites the value left by earlier ones.
                    retorno.ErroDeProcessamento = ocorrencia.CodigoContasAPagar > 0 ? false : true;
                    // Line breaks are removed and the message is capped with MaxLength at
                    // TamamhoLogProcessamento; for example "Falha\r\nno banco" becomes "Falhano
                    // banco".
                    ocorrencia.LogDoProcessamento = ex.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                    ocorrenciasComErros.Add(ocorrencia);
                    logDeErro?.Invoke("Erro: " + ex.Message, ex);
                }
            }

            // Receives every filtered occurrence, including those that failed above, and reloads
            // their bills after the loop has run.
            GerarLancamentosContaTransitoria(ocorrencias, contrato);

            // Only failed occurrences are passed to AtualizarLista here; successful ones are not
            // saved by this method.
            if (ocorrenciasComErros.Any())
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasComErros);
        }

        private void GerarLancamentoContabilPosAntecipacao(ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia, List<Boleto> boletos, List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrenciasComErros, RetornoDeOrdemDePagamento retorno)
        {
            try
            {
                // Only occurrences whose Status equals the risk situation get a ledger entry. Any
                // other status, or a bill missing from the loaded list, returns without touching
                // the error list.
                if (!(ocorrencia.Status == BoletoSituacao.RiscoSacado.To<int>())) return;

                var boleto = boletos.FirstOrDefault(b => b.BoeKey == ocorrencia.Boleto);

                if (boleto == null) return;

                var contas = _todasAsContasBancariasDaEmpresa.ObterTodasPor(new List<string> { contrato.CodigoDoBanco });
                // Matches the contract's bank account by country and bank code, then by account
                // and agency numbers. These are compared after trimming, dropping leading zeros
                // and cutting at the first hyphen, so "0012345-6" and "12345" both become "12345".
                // If nothing matches, reading ContaContabil on the null account throws and the
                // catch below records the occurrence.
                var contaBancariaDaEmpresa = contas?.FirstOrDefault(conta => conta.CodigoDoPais.Trim() == contrato.PaisDoBanco?.Trim() &&
                                                                        conta.CodigoDoBanco.Trim() == contrato.CodigoDoBanco?.Trim() &&
                                                                        conta.NumeroDaConta?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] == contrato.ContaCorrente?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] &&
                                                                        conta.NumeroDaAgencia?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] == contrato.Agencia?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0]);

                // The entry balances: the bank's ledger account is credited and the contract's
                // risk account is debited with the same ValorLancamento.
                var lancamento = new LancamentoContabil
                {
                    DataLancamento = boleto.DataLancamento,
                    DataVencimento = boleto.DataVencimento,
                    Referencia = boleto.DocumentoId.ToString(),
                    Historico = $"Risco Sacado - {retorno.Codigo}"
                };

                lancamento.Linhas.Add(new LancamentoContabilLinha
                {
                    FilialId = contrato.CodigoDaFilial,
                    ContaContabil = contaBancariaDaEmpresa.ContaContabil,
                    ValorCredito = ocorrencia.ValorLancamento
                });

                lancamento.Linhas.Add(new LancamentoContabilLinha
                {
                    FilialId = contrato.CodigoDaFilial,
                    ContaContabil = contrato.ContaRiscoSacadoCodigo,
                    ValorDebito = ocorrencia.ValorLancamento
                });

                var lcm = _todosOsLancamentosContabil.Incluir(lancamento);

                // The payment link record is written only when Incluir returns a positive entry
                // id; otherwise processing continues with no link and no error.
                if (lcm > 0)
                {
                    var lancamentoPagamento = new LancamentoPagamento
                    {
                        TipoLancamento = TipoLancamentoPagamentoEnum.RiscoSacado.GetDescription(),
                        NumeroPagamento = ocorrencia.Boleto,
                        NumeroDocumento = ocorrencia.NumeroDoBoleto,
                        NumeroParceiro = ocorrencia.ParceiroCodigo,
                        NomeParceiro = ocorrencia.ParceiroNome,
                        CodigoDaFilial = ocorrencia.CodigoDaFilial,
                        Observacao = $"Risco Sacado - {retorno.Codigo}",
                        CodigoRetorno = retorno.Codigo,
                        IdLancamentoContabil = lcm,
                        CodigoContasPagar = boleto.ContaPagarId
                    };
                    _todosOsLancamentoPagamento.IncluirListaDeLancamento(lancamentoPagamento);
                }

                var boletoComOcorrencia = ObterBoletoComOcorrencia(ocorrencia);
                boletoComOcorrencia.ContaPagarId = boleto.ContaPagarId;

                // The occurrence is saved here only when it has no payable code yet. The caller's
                // catch uses CodigoContasAPagar to choose the error flag, so filling it changes
                // that choice if a later step fails.
                if (ocorrencia.CodigoContasAPagar.To<int>() <= 0)
                {
                    ocorrencia.CodigoContasAPagar = boleto.ContaPagarId;
                    _todasAsOcorreceniasDeRetornoDePagamento.Atualizar(ocorrencia);
                }
                
                AtualizarSituacaoBoleto(new List<Boleto> { boletoComOcorrencia });
            }
            catch (Exception ex)
            {
                ocorrencia.LogDoProcessamento = ex.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                // Unlike the caller's catch, this one always sets the error flag. It does not
                // rethrow, so the caller goes on to BaixarBoletoIndividual and completes its
                // transaction.
                retorno.ErroDeProcessamento = true;
                listaDeOcorrenciasComErros.Add(ocorrencia);
            }
        }

        private void GerarLancamentosContaTransitoria(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrencias, ContratoBancarioDePagamento contrato)
        {
            #region buscando dados login

            // Runs only for contracts with AgrupaBaixaTipoPag. The account lookup below uses the
            // same normalization as the risk entry and sits outside the try, while a null result
            // fails later inside each date group's try.
            if (!contrato.AgrupaBaixaTipoPag) return;

            var contas = _todasAsContasBancariasDaEmpresa.ObterTodasPor(new List<string> { contrato.CodigoDoBanco });

            var contaBancariaDaEmpresa = contas?.FirstOrDefault(conta => conta.CodigoDoPais.Trim() == contrato.PaisDoBanco?.Trim() &&
                                                                   conta.CodigoDoBanco.Trim() == contrato.CodigoDoBanco?.Trim() &&
                                                                   conta.NumeroDaConta?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] == contrato.ContaCorrente?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] &&
                                                                   conta.NumeroDaAgencia?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0] == contrato.Agencia?.Trim().TrimStart(new[] { '0' }).Split(new[] { '-' })[0]);
            #endregion

            var boletosDoRetorno = ocorrencias.Select(x => (long)x.Boleto).ToList();
            var boletos = _servicoDePagamento.ObterPor(boletosDoRetorno);

            // Only TED and PIX bills are grouped; bills of any other payment method in this return
            // get no entry here.
            var boletosTedOuPix = boletos.Where(x => x.TipoMeioPagamentoEnum == TiposDeMeioPagamento.Ted || x.TipoMeioPagamentoEnum == TiposDeMeioPagamento.Pix);

            if (boletosTedOuPix.Any())
            {
                // Builds one ledger entry per payment date. The key's DataPagamento is read with
                // .Value, so a group without a payment date throws inside the try and is logged on
                // those bills.
                var boletosAgrupadosPorDataParaLancamentoContabil = boletosTedOuPix.GroupBy(x => new { x.DataPagamento }).ToList();

                foreach (var boletoComContasAPagar in boletosAgrupadosPorDataParaLancamentoContabil)
                {
                    try
                    {
                        var lancamentosPagamento = new List<LancamentoPagamento>();

                        // This set is taken from all occurrences, not from the current date group.
                        // Every group stamps the same occurrences, so with several dates they keep
                        // the id of the last group's entry.
                        var ocorrenciasGroup = ocorrencias.Where(x => x.Status == BoletoSituacao.RiscoSacado.To<int>()).ToList();

                        var lancamento = new LancamentoContabil
                        {
                            DataReferencia = boletoComContasAPagar.Key.DataPagamento.Value,
                            DataVencimento = boletoComContasAPagar.Key.DataPagamento.Value
                        };

                        var linhasLancamento = new List<LancamentoContabilLinha>();

                        #region LINHAS DE DEBITO

                        // For each payment method there is one debit line per branch on that
                        // branch's transit account and one credit line on the bank account for the
                        // method's total. For example, TED bills of 100 and 50 in branch 1 and 30
                        // in branch 2 give debits of 150 and 30 and a credit of 180.
                        foreach (var boletosAmontar in boletoComContasAPagar.GroupBy(x => new { x.TipoMeioPagamentoEnum }))
                        {
                            foreach (var boletogrupFilial in boletosAmontar.GroupBy(x => x.CodigoDaFilial))
                            {
                                // A branch missing from contract.Filiais gives null here, so
                                // reading ContaTransitoria throws and fails the whole date group.
                                var filial = contrato.Filiais.FirstOrDefault(x => x.FilialId == boletogrupFilial.Key);

                                // Every line carries the contract's branch, while the transit
                                // account comes from the bill's branch.
                                linhasLancamento.Add(new LancamentoContabilLinha
                                {
                                    FilialId = contrato.CodigoDaFilial,
                                    ContaContabil = filial.ContaTransitoria,
                                    ValorDebito = boletogrupFilial.Sum(x => x.BoeSum),
                                    Historico = boletosAmontar.Key.TipoMeioPagamentoEnum.GetDescription()
                                });
                            }


                            linhasLancamento.Add(new LancamentoContabilLinha
                            {
                                FilialId = contrato.CodigoDaFilial,
                                ContaContabil = contaBancariaDaEmpresa.ContaContabil,
                                ValorCredito = boletosAmontar.Sum(x => x.BoeSum)
                            });
                        }

                        #endregion

                        lancamento.Linhas.AddRange(linhasLancamento);

                        // Inserting the entry, stamping the occurrences and marking the payments
                        // as settled share one transaction per date group.
                        using (var tran = _controleDeTransacao.Crie())
                        {
                            var lcm = _todosOsLancamentosContabil.Incluir(lancamento);

                            var pagamentoIncioDatapagamento = lancamentosPagamento.FirstOrDefault(x => x.TipoLancamento == "Bordero");
                            if (pagamentoIncioDatapagamento != null)
                                pagamentoIncioDatapagamento.IdLancamentoContabil = lcm;


                            ocorrenciasGroup.ForEach(x => x.LancamentoAgrupadoId = lcm);
                            _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasGroup);

                            var pagamentos = _todosOsPagamento.ObterPor(boletoComContasAPagar.Select(x => (long)x.BoeKey).ToList());

                            // Payments are looked up by the group's bill keys, and each one gets
                            // the EnviadoBancoLiquidado description as its settlement type.
                            pagamentos.ForEach(x => x.TipoLancamentoBaixa = TipoLancamentoPagamentoEnum.EnviadoBancoLiquidado.GetDescription());
                            _todosOsPagamento.Atualizar(pagamentos);

                            tran.Complete();
                        }

                    }
                    catch (Exception ex)
                    {
                        // The full exception text, stack trace included, is written only onto the
                        // loaded bill objects. This method saves nothing for them, and the next
                        // date group still runs.
                        foreach (var boleto in boletoComContasAPagar)
                        {
                            boleto.LogValidacao = ex.ToString();
                        }
                    }
                }
            }
        }

        private void EnviarEAnexarComprovanteCasoNecessario(ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia)
        {
            var boletoComOcorrencia = ObterBoletoComOcorrencia(ocorrencia);
            // The bill is reloaded in full by key before it is emailed or used for receipts.
            var boletoCompleto = _servicoDePagamento.ObterPor(boletoComOcorrencia.BoeKey);

            var enviarComprovante = contrato?.EnviarComprovanteProcessamentoRetorno ?? false;

            if (enviarComprovante)
                _servicoComprovanteDePagamento.EnviarEmailComprovante(new List<Boleto> { boletoCompleto }, null, false);

            var anexoComprovantes = contrato?.AnexarComprovanteDocumentos ?? false;

            // Attached receipts are generated only when no email was sent, so with both flags on
            // only the email goes out. With a null contract both flags read false and nothing
            // happens.
            if (enviarComprovante is false && anexoComprovantes)
                _servicoComprovanteDePagamento.GerarComprovantes(new List<Boleto> { boletoCompleto });
        }

        private void CancelamentoDaPrevisao(ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia, List<Boleto> boletos, List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrenciasComErros = null)
        {
            // Cancellation is a single status move from Gerado to Cancelado.
            AtualizarBaixaDeBoleto(StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado,
                contrato, ocorrencia, boletos, listaDeOcorrenciasComErros);
        }

        private void EstornoDaPrevisao(ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia, List<Boleto> boletos, List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrenciasComErros = null)
        {
            // A reversal moves Pago back to Gerado and then to Cancelado. Each step has its own
            // try, so the second step still runs if the first fails, and the occurrence can be
            // added to the error list twice.
            AtualizarBaixaDeBoleto(StatusDasTransacaosDeBaixa.Pago, StatusDasTransacaosDeBaixa.Gerado,
                contrato, ocorrencia, boletos, listaDeOcorrenciasComErros);

            AtualizarBaixaDeBoleto(StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado,
                contrato, ocorrencia, boletos, listaDeOcorrenciasComErros);
        }

        private void AtualizarBaixaDeBoleto(StatusDasTransacaosDeBaixa statusDeOrigem, StatusDasTransacaosDeBaixa statusDeDestino, ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia, List<Boleto> boletos, List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrenciasComErros)
        {
            try
            {
                // If the bill is not in the loaded list, null is passed on to
                // ProcessarBoletoPagamento.
                var boleto = boletos.FirstOrDefault(b => b.BoeKey == ocorrencia.Boleto);

                _servicoDePagamento.ProcessarBoletoPagamento(contrato, boleto, ocorrencia.Data, statusDeOrigem, statusDeDestino);

                var boletoComOcorrencia = ObterBoletoComOcorrencia(ocorrencia);
                AtualizarSituacaoBoleto(new List<Boleto> { boletoComOcorrencia });
            }
            catch (Exception ex)
            {
                // Failures here are recorded on the occurrence but do not set the return's error
                // flag. The null-conditional add covers callers that omit the list.
                ocorrencia.LogDoProcessamento = ex.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                listaDeOcorrenciasComErros?.Add(ocorrencia);
            }
        }
    }
}
