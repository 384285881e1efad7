/*
 * Processes one payment-order return by loading its occurrences and contract, then taking one of
 * two paths. In the individual path, occurrences are settled one slip and one transfer at a time.
 * In the grouped path, slips, transfers between accounts and transfers to clients are settled in
 * that order. Both paths finish by marking the return Processado, stamping user and time, and
 * saving it. The occurrence objects are shared state: the grouped steps write LiberarParaRebaixa,
 * CodigoContasAPagar and logs onto them, and later steps filter on those values.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        /// <summary>
        /// The return is saved as Processado only when every step completes. Any exception is
        /// rethrown as a plain Exception whose message holds the return code and the original
        /// message only.
        /// </summary>
        private void Processar(RetornoDeOrdemDePagamento retorno, Action<string, object> logDeErro)
        {
            try
            {
                var ocorrenciasDoRetorno = _todasAsOcorreceniasDeRetornoDePagamento.ObterTodasCodigoRetorno(retorno.Codigo);
                var contrato = _todosOsContratos.ObterPor(retorno.CodigoDoContrato);

                // The contract is dereferenced here, so a missing contract fails inside the try
                // and surfaces as the wrapped exception. Either the contract flag or the global
                // parameter forces the individual path.
                if (contrato.ProcessarBaixaIndividualRetorno || _parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                {
                    // Cleared before processing so that a retried return starts without a stale
                    // error mark.
                    retorno.ErroDeProcessamento = false;
                    ProcessarBaixasIndividualBoletos(ocorrenciasDoRetorno, contrato, logDeErro, retorno);
                    ProcessarBaixasIndividualTransferencia(ocorrenciasDoRetorno, logDeErro, retorno, contrato);
                    retorno.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Processado;
                    retorno.UsuarioProcesso = ObterUsuarioDoProcesso();
                    retorno.DataDeCriacao = DateTime.Now;
                    _todosOsRetornoDePagamento.Atualizar(retorno);
                }
                else
                {
                    retorno.ErroDeProcessamento = false;
                    // Only occurrences that can still be scheduled contribute slip codes; the int
                    // Boleto key is widened to long for the lookup.
                    var codigosDosBoletos = ocorrenciasDoRetorno
                        .Where(x => x.AindaPodeAgendar)
                        .Select(x => (long)x.Boleto)
                        .ToList();
                    var boletos = _servicoDePagamento.ObterPor(codigosDosBoletos);
                    // Slips are settled first, then transfers between accounts, then transfers to
                    // clients.
                    ProcessarBaixasDeBoletos(ocorrenciasDoRetorno, contrato, boletos);
                    ProcessarBaixasDeTransferenciaEntreContas(ocorrenciasDoRetorno);
                    ProcessarBaixasDeTransferenciaParaCliente(ocorrenciasDoRetorno, contrato);

                    retorno.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Processado;
                    retorno.UsuarioProcesso = ObterUsuarioDoProcesso();
                    retorno.DataDeCriacao = DateTime.Now;
                    _todosOsRetornoDePagamento.Atualizar(retorno);
                }
            }
            catch (Exception ex)
            {
                var msgError = $"Não foi possivel processar retorno {retorno.Codigo}" + $"\nDetalhe: {ex.Message}";
                throw new Exception(msgError);
            }
        }

        private void ProcessarBaixasDeTransferenciaParaCliente(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno, ContratoBancarioDePagamento contrato)
        {
            // A client transfer occurrence needs a positive TecId, an empty Observacao and an
            // NrTransferencia starting with "TPC".
            var ocorrenciasDoTipoTransferenciaParaCliente = ocorrenciasDoRetorno.Where(x => x.TecId > 0 && string.IsNullOrEmpty(x.Observacao) && x.NrTransferencia.StartsWith("TPC")).ToList();
            List<int> tecsIdDasOcorrencias = ocorrenciasDoTipoTransferenciaParaCliente.Select(x => x.TecId).ToList();
            // ToDictionary throws if two transfers share an Id. Later indexing by TecId throws if
            // a TecId came back without a transfer.
            Dictionary<int, TransferenciaParaCliente> transferenciasDasOcorrencias = _servicoDeTransferenciaParaCliente.ObterPor(tecsIdDasOcorrencias).ToDictionary(t => t.Id, t => t);
            var transferenciasBaixadas = new List<TransferenciaParaCliente>();
            // Settles the paid, identified transfers in groups and fills transferenciasBaixadas,
            // which the loop below reads.
            ProcessarBaixasAgrupadasTransferenciaParaCliente(ocorrenciasDoTipoTransferenciaParaCliente, transferenciasDasOcorrencias, transferenciasBaixadas);
            var transferenciasAtualizadas = new List<TransferenciaParaCliente>();
            // Only occurrences whose LogDoProcessamento, passed through
            // MaxLength(TamamhoLogProcessamento), is null or empty are applied to their transfer.
            foreach (var ocorrenciaTransferenciaCliente in ocorrenciasDoTipoTransferenciaParaCliente.Where(x => string.IsNullOrEmpty(x.LogDoProcessamento.MaxLength(TamamhoLogProcessamento))))
            {
                var ocorrenciaDoPagamento = ObterOcorrenciasDoPagamentoParaTransferencia(ocorrenciaTransferenciaCliente);
                ocorrenciaDoPagamento.ChaveTransferenciaCliente = ocorrenciaTransferenciaCliente.TecId;
                var transferencia = transferenciasDasOcorrencias[ocorrenciaTransferenciaCliente.TecId];
                transferencia.NossoNumeroBanco = ocorrenciaTransferenciaCliente.NossoNumero;
                transferencia.Situacao = ocorrenciaTransferenciaCliente.Situacao;
                transferencia.AutenticacaoDoPagamento = ocorrenciaTransferenciaCliente.AutenticacaoDoPagamento;
                transferencia.Ocorrencias.Add(ocorrenciaDoPagamento);
                var transfBaixada = transferenciasBaixadas.FirstOrDefault(x => x.Id == transferencia.Id);
                // Settled transfers are the same dictionary instances, so a settled transfer keeps
                // its own code here. A transfer that was not paid and identified is found nowhere
                // and gets null.
                transferencia.CodigoTransferenciaSap = transfBaixada?.CodigoTransferenciaSap;
                transferenciasAtualizadas.Add(transferencia);
            }
            
            // With nothing updated, no save and no receipt e-mail happen.
            if (!transferenciasAtualizadas.Any()) return;

            _servicoDeTransferenciaParaCliente.Atualizar(transferenciasAtualizadas);
            // A null contract counts as "do not send".
            if (contrato?.EnviarComprovanteProcessamentoRetorno ?? false)
                _servicoComprovanteDePagamento.EnviarEmailComprovante(transferenciasAtualizadas, null);
        }

        private void ProcessarBaixasAgrupadasTransferenciaParaCliente(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasAProcessar, Dictionary<int, TransferenciaParaCliente> transferenciasDasOcorrencias, List<TransferenciaParaCliente> transferenciasBaixadas)
        {
            // Groups paid, identified occurrences by branch, payment date and payment form. For
            // example, two paid occurrences of branch 1 on the same date and form plus one of
            // branch 2 give two groups and two Baixar calls.
            var transBaixas = ocorrenciasAProcessar
                .Where(o => o.Pago && o.Identificado)
                .GroupBy(o => new { o.CodigoDaFilial, DataPagamento = o.Data, o.FormaDePagamento })
                .ToList();
            var tecsIdDasOcorrencias = transferenciasDasOcorrencias.Select(c => c.Key).ToList();
            // Installments for all transfers are loaded in one call and then filtered per transfer
            // inside the loop.
            var parcelas = _servicoDeTransferenciaParaCliente.ObterTransferenciaClienteParcelasPor(tecsIdDasOcorrencias);
            foreach (var transBaixa in transBaixas)
            {
                // Only the group's own (paid, identified) occurrences are settled, as the transfers
                // between accounts are.
                var ocorrenciasDaTrans = transBaixa.ToList();

                var transferenciasBaixa = new List<TransferenciaParaCliente>();
                foreach (var ocorrencia in ocorrenciasDaTrans)
                {
                    var transferencia = transferenciasDasOcorrencias[ocorrencia.TecId];
                    transferencia.Parcelas = parcelas.Where(c => c.TransferenciaId == transferencia.Id).ToList();
                    transferencia.DataDoPagamento = ocorrencia.Data;
                    transferencia.StatusEnum = BoletoStatus.Pago;
                    transferenciasBaixa.Add(transferencia);
                }
                // Settles the whole group at once. CodigoTransferenciaSap is read back from these
                // same objects afterwards.
                _servicoDeTransferenciaParaCliente.Baixar(transferenciasBaixa);

                var ocorrenciasCriarLog = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();
                foreach (var transferenciaEntreConta in transferenciasBaixa)
                {
                    // Matches by TecId. If a group holds two occurrences with one TecId, the
                    // transfer is listed twice and only the first occurrence receives the code,
                    // twice.
                    var ocorrencia = ocorrenciasDaTrans.FirstOrDefault(x => x.TecId == transferenciaEntreConta.Id);
                    if (ocorrencia == null) continue;
                    ocorrencia.CodigoContasAPagar = transferenciaEntreConta.CodigoTransferenciaSap;
                    ocorrenciasCriarLog.Add(ocorrencia);
                }
                // Persists the payable codes on the group's occurrences before moving to the next
                // group.
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasCriarLog);
                transferenciasBaixadas.AddRange(transferenciasBaixa);
            }
        }

        private void ProcessarBaixasDeBoletos(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno, ContratoBancarioDePagamento contrato, List<Boleto> boletos)
        {
            // When no slip was found, the whole slip path is skipped, including reversals and
            // cancellations.
            if (!boletos.Any()) return;
            ProcessarBaixasAgrupadasBoletos(ocorrenciasDoRetorno, contrato);

            // After the grouped settlement, only occurrences with no Observacao and an empty log
            // are used to update slip situations.
            var ocorrenciasAProcessar = ocorrenciasDoRetorno.Where(x => string.IsNullOrEmpty(x.Observacao) && string.IsNullOrEmpty(x.LogDoProcessamento.MaxLength(TamamhoLogProcessamento))).ToList();

            var boletosComOcorrenciasAProcessar = ObterBoletosComOcorrencias(ocorrenciasAProcessar, boletos);
            if (!boletosComOcorrenciasAProcessar.Any())
                return;
            AtualizarSituacaoBoleto(boletosComOcorrenciasAProcessar);
        }

        private void ProcessarBaixasAgrupadasBoletos(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno, ContratoBancarioDePagamento contrato)
        {
            // Only paid, still-schedulable, identified occurrences are grouped (an unidentified
            // one has no slip to settle). Ordering by Documento keeps groups and their members in
            // control-number order.
            var transBaixas = ocorrenciasDoRetorno
                .OrderBy(x => x.Documento)
                .Where(o => o.Pago && o.AindaPodeAgendar && o.Identificado)
                .GroupBy(o => new { o.CodigoDaFilial, DataPagamento = o.Data, o.FormaDePagamento })
                .ToList();

            // Runs after the groups are already materialised and marks every occurrence of the
            // return, grouped or not.
            ocorrenciasDoRetorno.ForEach(liberarBaixa => liberarBaixa.LiberarParaRebaixa = true);

            foreach (var transBaixa in transBaixas)
            {
                // Each group moves its entries from Gerado to Pago on the group's payment date.
                var statusDeBaixa = new TransacaoDeStatusDeBaixa
                {
                    StatusDeOrigem = StatusDasTransacaosDeBaixa.Gerado,
                    StatusDeDestino = StatusDasTransacaosDeBaixa.Pago,
                    DataPagamento = transBaixa.Key.DataPagamento
                };

                // Only the group's own (paid, identified) occurrences are settled. Occurrences of the
                // same slip are collapsed, and the first one's payable and log stand for the whole
                // entry.
                var contasAPagar = transBaixa
                    .GroupBy(x => x.Boleto)
                    .Select(c => new ContaAPagarBoletoSap
                    {
                        Codigo = c.Select(n => n.CodigoContasAPagar).FirstOrDefault() ?? 0,
                        Observacoes = c.FirstOrDefault().LogDoProcessamento,
                        CodigoDoBoleto = c.FirstOrDefault().NumeroDoBoleto,
                        Pagamento = new Boleto { BoeKey = c.Key, BoeNum = c.FirstOrDefault().NumeroDoBoleto },
                    })
                    .ToList();

                // A group from GroupBy is never empty, so this only guards against an empty
                // projection.
                if (!contasAPagar.Any())
                {
                    continue;
                }

                statusDeBaixa.Contrato = contrato;
                statusDeBaixa.ContasAPagas = contasAPagar;
                // The grouped contract and payables are written as one status transition.
                _todasAsTransacoesDeStatusDeBaixa.AtualizarStatus(statusDeBaixa);

                // Slips are reloaded by distinct key after the transition, so receipts are built
                // from their updated state.
                var codigoBoletos = statusDeBaixa.ContasAPagas.GroupBy(g => g.Pagamento.BoeKey).Select(x => (long)x.Key).ToList();
                var boletos = _servicoDePagamento.ObterPor(codigoBoletos);

                var enviarEmail = contrato?.EnviarComprovanteProcessamentoRetorno ?? false;
                if (enviarEmail)
                    _servicoComprovanteDePagamento.EnviarEmailComprovante(boletos, null, false);

                var gerarAnexosFisicos = contrato?.AnexarComprovanteDocumentos ?? false;
                // Physical receipts are generated only when no e-mail was sent and the contract
                // asks for attachments; with both flags set, only the e-mail goes out.
                if (!enviarEmail && gerarAnexosFisicos)
                    _servicoComprovanteDePagamento.GerarComprovantes(boletos);
            }

            // Reversals are handled for every reversal occurrence, whether or not it was settled
            // above.
            var ocorrenciasEstorno = ocorrenciasDoRetorno.Where(x => x.Situacao == (int)BoletoSituacao.Estornado).ToList();
            // The reversal slips are fetched once and passed to each reversal so it can find its
            // own slip.
            var boletoIds = ocorrenciasEstorno.Select(x => (long)x.Boleto).ToList();
            var boletosEstorno = _servicoDePagamento.ObterPor(boletoIds);
            foreach (var ocorrencia in ocorrenciasEstorno)
            {
                // The last argument is passed as null for every reversal.
                EstornoDaPrevisao(contrato, ocorrencia, boletosEstorno, null);
            }

            // Cancellations apply only to occurrences that can still be scheduled.
            var ocorrenciasCancelamento = ocorrenciasDoRetorno.Where(x => x.AindaPodeAgendar && x.Situacao == (int)BoletoSituacao.Cancelado).ToList();
            // Loaded in one batch, as with the reversals.
            var boletoCanceladoIds = ocorrenciasCancelamento.Select(x => (long)x.Boleto).ToList();
            var boletosCancelados = _servicoDePagamento.ObterPor(boletoCanceladoIds);
            foreach (var ocorrencia in ocorrenciasCancelamento)
            {
                // The last argument is passed as null for every cancellation.
                CancelamentoDaPrevisao(contrato, ocorrencia, boletosCancelados, null);
            }
        }
    }
}
