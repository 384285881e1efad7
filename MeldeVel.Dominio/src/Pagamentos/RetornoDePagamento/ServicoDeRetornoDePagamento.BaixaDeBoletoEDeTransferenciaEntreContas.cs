/*
 * Applies the bill and inter-account transfer entries of a payment return. For a single bill, the
 * entry is settled through the payment service. A bill object built only from return data then
 * updates the stored payment and gets a new occurrence; any exception is logged on the entry
 * instead of being thrown. For transfers, entries are filtered and their transfers are loaded by
 * id. The paid ones are settled in groups, and every entry without a log then updates its
 * transfer.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        /// <summary>
        /// Settles one bill entry against the bills already loaded by the caller. Failures are
        /// recorded on the entry and on the return rather than thrown.
        /// </summary>
        private void BaixarBoletoIndividual(ContratoBancarioDePagamento contrato, OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia, List<Boleto> boletos, List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrenciasComErros, RetornoDeOrdemDePagamento retorno)
        {
            try
            {
                // Entries whose Status equals SomenteRegistrar only need registering, so nothing
                // is settled for them.
                if (ocorrencia.Status == (int)BoletoSituacao.SomenteRegistrar) return;

                // Bills are matched by key; an entry without a loaded bill is left untouched and
                // is not counted as an error.
                var boletoPagamento = boletos.FirstOrDefault(b => b.BoeKey == ocorrencia.Boleto);
                if (boletoPagamento == null) return;

                // The duplicity flag comes from Situacao and is passed to the payment service
                // along with the return code as text.
                var boletoEstaDuplicado = ocorrencia.Situacao == (int)BoletoSituacao.Duplicidade;

                _servicoDePagamento.ProcessarBoletoPagamento(contrato, boletoPagamento, ocorrencia.Data, StatusDasTransacaosDeBaixa.Gerado,  StatusDasTransacaosDeBaixa.Pago, retorno.Codigo.ToString(), boletoEstaDuplicado);

                // This is a new bill holding only return data. Copying the payable id and date
                // onto it lets ObterPagamentosDosBoletos overwrite those stored values.
                var boletoComOcorrencia = ObterBoletoComOcorrencia(ocorrencia);
                boletoComOcorrencia.ContaPagarId = boletoPagamento.ContaPagarId;
                boletoComOcorrencia.DataPagamento = ocorrencia.Data;

                // The payable code is only filled and saved when the entry lacks one, that is,
                // when it converts to zero or less.
                if (ocorrencia.CodigoContasAPagar.To<int>() <= 0)
                {
                    ocorrencia.CodigoContasAPagar = boletoPagamento.ContaPagarId;
                    _todasAsOcorreceniasDeRetornoDePagamento.Atualizar(ocorrencia);
                }

                AtualizarSituacaoBoleto(new List<Boleto>() { boletoComOcorrencia });
            }
            catch (Exception ex)
            {
                // The message is flattened to one line and cut to TamamhoLogProcessamento.
                // Flagging the return and listing the entry keeps the failure visible without
                // letting the exception escape.
                ocorrencia.LogDoProcessamento = ex.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                retorno.ErroDeProcessamento = true;
                listaDeOcorrenciasComErros.Add(ocorrencia);
            }
        }

        /// <summary>
        /// Payments are updated first, then the new occurrences are attached to them.
        /// </summary>
        private void AtualizarSituacaoBoleto(List<Boleto> boletosComOcorrencia)
        {
            _todosOsPagamento.AtualizacaoSituacaoEAutorizacaoPagamento(ObterPagamentosDosBoletos(boletosComOcorrencia));
            _servicoDePagamento.IncluirOcorreciaNoPagamento(boletosComOcorrencia);
        }

        private List<Pagamento> ObterPagamentosDosBoletos(List<Boleto> listaDeBoleto)
        {
            // One query fetches the payments for all the bill keys, which are widened to long;
            // matching then happens in memory.
            var pagamentos = _todosOsPagamento.ObterPor(listaDeBoleto.Select(b => (long)b.BoeKey).ToList());
            var pagamentosRetorno = new List<Pagamento>();
            listaDeBoleto.ForEach(boleto =>
            {
                // If several payments share a BoletoId, only the first is used. Bills without a
                // payment are dropped from the result.
                var pagamento = pagamentos.FirstOrDefault(s => s.BoletoId == boleto.BoeKey);
                if (pagamento == null) return;
                pagamentosRetorno.Add(pagamento);
                // The payment takes what the occurrence-carrying bill holds; a payable id or
                // payment date that the bill lacks keeps the stored one.
                pagamento.BoletoSituacao = boleto.BoletoSituacaoEnum;
                pagamento.AutenticacaoPagamento = boleto.AutenticacaoPagamento;
                pagamento.NossoNumeroBanco = boleto.NossoNumeroBanco;
                if (boleto.ContaPagarId > 0) pagamento.ContaPagarId = boleto.ContaPagarId;
                if (boleto.DataPagamento != null) pagamento.DataPagamento = boleto.DataPagamento;
            });
            return pagamentosRetorno;
        }

        /// <summary>
        /// Builds the in-memory bill that carries a single occurrence from the return. The text
        /// reads as "code - description [return id]", so code 06, description "Paid" and return id
        /// 15 give "06 - Paid [15]". The timestamp is local time.
        /// </summary>
        private Boleto ObterBoletoComOcorrencia(OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia)
        {
            var ocorrenciaDoPagamento = new OcorrenciasDoPagamento()
            {
                ChaveBoleto = ocorrencia.Boleto,
                Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.RetornoRemessa),
                Ocorrencia = $"{ocorrencia.Ocorrencia} - {ocorrencia.DescricaoDaOcorrencia} [{ocorrencia?.RetornoPagamento_Id}]",
                UsuarioProcesso = ObterUsuarioDoProcesso(),
                DataProcesso = DateTime.Now,
            };

            var boletoPagamento = new Boleto()
            {
                BoeKey = ocorrencia.Boleto,
                NossoNumeroBanco = ocorrencia.NossoNumero,
                SituacaoDoBoleto = (short)ocorrencia.Situacao,
                AutenticacaoPagamento = ocorrencia.AutenticacaoDoPagamento,
                ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>() { ocorrenciaDoPagamento }
            };

            return boletoPagamento;
        }

        /// <summary>
        /// Turns entries into occurrence-carrying bills, skipping entries that would move a bill
        /// out of Liquidado.
        /// </summary>
        private List<Boleto> ObterBoletosComOcorrencias(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasAProcessar, List<Boleto> boletos)
        {
            var ocorrenciasComBoleto = new List<Boleto>();

            foreach (var ocorrencia in ocorrenciasAProcessar)
            {
                var boletoPagamento = boletos.FirstOrDefault(b => b.BoeKey == ocorrencia.Boleto);

                // Example: the stored bill is Liquidado and the entry reports another situation,
                // so the reason goes to the log and a truncated copy goes to Observacao. An entry
                // with no matching bill makes the left side null, and it is still added.
                if (boletoPagamento?.BoletoSituacaoEnum == BoletoSituacao.Liquidado && ocorrencia.Situacao != BoletoSituacao.Liquidado.To<int>())
                {
                    ocorrencia.LogDoProcessamento = $"Boleto [{boletoPagamento.BoeKey}] com situação [{boletoPagamento.BoletoSituacaoEnum.GetDescription()}] não pode se alterado para situação [{((BoletoSituacao)ocorrencia.Situacao).GetDescription()}]";
                    ocorrencia.Observacao = ocorrencia.LogDoProcessamento.MaxLength(TamamhoLogProcessamento);
                    continue;
                }

                ocorrenciasComBoleto.Add(ObterBoletoComOcorrencia(ocorrencia));
            }
            return ocorrenciasComBoleto;
        }

        private void ProcessarBaixasDeTransferenciaEntreContas(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno)
        {
            // Only entries with a positive TecId, no Observacao and a number beginning with "TEC"
            // are treated as transfers.
            var ocorrenciasTransferencia =
                ocorrenciasDoRetorno.Where(x => x.TecId > 0 && string.IsNullOrEmpty(x.Observacao) && x.NrTransferencia.StartsWith("TEC")).ToList();

            // The filter is a shared field, so its id list must be set right before the query that
            // uses it.
            _filtraTransferenciaEntreContaPorIds.ListaDeIds = ocorrenciasTransferencia.Select(x => x.TecId).ToList();

            // The dictionary lets later steps index by TecId; a repeated Id would make
            // ToDictionary throw.
            var transferenciasDasOcorrencias = _todasTransferenciaEntreConta
                .ObterPor(_filtraTransferenciaEntreContaPorIds)
                .ToDictionary(t => t.Id, t => t);

            var transferenciasBaixadas = new List<TransferenciaEntreConta>();

            // Settling changes the transfer objects held in this dictionary and collects the
            // settled ones for the payable code lookup below.
            ProcessarBaixasAgrupadasTransferencia(ocorrenciasTransferencia, transferenciasDasOcorrencias, transferenciasBaixadas);

            var transferenciasParaAtualizar = new List<TransferenciaEntreConta>();

            // Entries that received a log message are excluded from the update.
            foreach (var ocorrencia in ocorrenciasTransferencia.Where(x => string.IsNullOrEmpty(x.LogDoProcessamento.MaxLength(TamamhoLogProcessamento))))
            {
                var ocorrenciasDoPagamento = ObterOcorrenciasDoPagamentoParaTransferencia(ocorrencia);

                // The indexer throws if the transfer for this TecId was not returned by the query.
                var transferencia = transferenciasDasOcorrencias[ocorrencia.TecId];
                transferencia.NossoNumeroBanco = ocorrencia.NossoNumero;
                transferencia.Situacao = ocorrencia.Situacao;
                transferencia.AutenticacaoDoPagamento = ocorrencia.AutenticacaoDoPagamento;
                transferencia.Ocorrencias = new List<OcorrenciasDoPagamento>() { ocorrenciasDoPagamento };
                // A transfer settled in this pass keeps its own payable code; for any other
                // transfer the code is set to null.
                var transferenciaOrigem = transferenciasBaixadas.FirstOrDefault(x => x.Id == transferencia.Id);
                transferencia.ContasAPagarCodigo = transferenciaOrigem?.ContasAPagarCodigo;

                transferenciasParaAtualizar.Add(transferencia);
            }

            // With nothing to update, neither the save nor the occurrence inclusion runs.
            if (!transferenciasParaAtualizar.Any())
                return;

            _todasTransferenciaEntreConta.Atualizar(transferenciasParaAtualizar);

            // The occurrences are attached only after the transfers are saved.
            _servicoDePagamento.IncluirOcorreciaNoPagamento(transferenciasParaAtualizar);
        }

        private OcorrenciasDoPagamento ObterOcorrenciasDoPagamentoParaTransferencia(OcorrenciaDoRetornoDeOrdemDePagamento ocorrencia)
        {
            var ocorrenciaDoPagamento = new OcorrenciasDoPagamento()
            {
                ChaveTransferencia = ocorrencia.TecId,
                Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.RetornoRemessa),
                Ocorrencia = $"{ocorrencia.Ocorrencia} - {ocorrencia.DescricaoDaOcorrencia} [{ocorrencia?.RetornoPagamento_Id}]",
                UsuarioProcesso = ObterUsuarioDoProcesso(),
                DataProcesso = DateTime.Now,
            };

            return ocorrenciaDoPagamento;
        }

        private void ProcessarBaixasAgrupadasTransferencia(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasAProcessar, Dictionary<int, TransferenciaEntreConta> transferenciasDasOcorrencias, List<TransferenciaEntreConta> transferenciasBaixadas)
        {
            // Only entries that are paid, identified and validated are settled, one batch per
            // branch, date and payment form. For example, three entries where two share all three
            // keys give two calls to Baixar.
            var transferenciasBaixarPorData =
                ocorrenciasAProcessar.Where(o => o.Pago && o.Identificado && o.Validado).GroupBy(o => new
                {
                    o.CodigoDaFilial,
                    DataPagamento = o.Data,
                    o.FormaDePagamento
                }).ToList();

            foreach (var transBaixa in transferenciasBaixarPorData)
            {
                var ocorrencias = transBaixa.ToList();

                var transferenciasParaBaixar = new List<TransferenciaEntreConta>();

                foreach (var ocorrencia in ocorrencias)
                {
                    // The entry's date becomes the payment date, and the status is set to paid
                    // before the batch is handed over.
                    var transferencia = transferenciasDasOcorrencias[ocorrencia.TecId];
                    transferencia.DataDoPagamento = ocorrencia.Data;
                    transferencia.StatusEnum = BoletoStatus.Pago;
                    transferenciasParaBaixar.Add(transferencia);
                }

                _servicoDeTransferenciaEntreConta.Baixar(transferenciasParaBaixar, false);

                var ocorrenciasAtualizar = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();

                foreach (var transferenciaEntreConta in transferenciasParaBaixar)
                {
                    // After Baixar, the payable code the transfer now holds is copied back onto
                    // its entry.
                    var ocorrencia = ocorrencias.FirstOrDefault(x => x.TecId == transferenciaEntreConta.Id);

                    if (ocorrencia == null)
                        continue;

                    ocorrencia.CodigoContasAPagar = transferenciaEntreConta.ContasAPagarCodigo;
                    ocorrenciasAtualizar.Add(ocorrencia);
                }

                // The entries are saved once per batch rather than once per entry.
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasAtualizar);

                // The settled transfers are collected so the caller can read their payable codes.
                transferenciasBaixadas.AddRange(transferenciasParaBaixar);
            }
        }
    }
}
