/*
 * Rejects payment documents of three kinds: payment forecasts (boletos), transfers between
 * accounts and transfers to clients. Each Reprovar method first checks that the approving user has
 * an approval line in the given administration whose approval type is not Ordem. It then loads the
 * documents by key and rejects only those awaiting approval: it adds an occurrence to each and
 * passes them to the matching service's Cancelar. Documents in any other state are returned to the
 * caller. GeraExcessaoParaNaoReprovadosSeNecessario can turn those three returned lists into a
 * single exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        /// <summary>
        /// Builds one message with a segment for each non-empty list, naming the keys of the items
        /// that could not be rejected. It throws only if at least one list has items. For example,
        /// boletos 5 and 8 plus client transfer 12 produce two lines in one exception.
        /// </summary>
        private void GeraExcessaoParaNaoReprovadosSeNecessario(List<Boleto> boletosNaoReprovados, List<TransferenciaEntreConta> transferenciaEntreContasNaoReprovadas, List<TransferenciaParaCliente> transferenciaParaClienteNaoReprovadas)
        {
            // Starts empty, so an empty message after the three checks means nothing was left
            // unrejected and the method returns without throwing.
            var msgFinalErro = string.Empty;
            if (boletosNaoReprovados.Any())
            {
                // Assigns instead of appending because this is the first segment. The other two
                // segments append with +=, and each segment ends with a line break except the
                // last.
                msgFinalErro = $"Erro: Previsão de pagamento [" + string.Join(",", boletosNaoReprovados.Select(x => x.BoeKey)) + "] não disponíveis para reprovação \n";
            }

            if (transferenciaEntreContasNaoReprovadas.Any())
            {
                msgFinalErro += $"Erro: Transferência entre contas [" + string.Join(",", transferenciaEntreContasNaoReprovadas.Select(x => x.NrTransferencia)) + "] não disponíveis para reprovação \n";
            }

            if (transferenciaParaClienteNaoReprovadas.Any())
            {
                msgFinalErro += $"Erro: Transferências para cliente [" + string.Join(",", transferenciaParaClienteNaoReprovadas.Select(x => x.NrTransferencia)) + "] não disponíveis para reprovação";
            }

            if (!string.IsNullOrEmpty(msgFinalErro))
            {
                throw new Exception(msgFinalErro);
            }
        }

        private List<TransferenciaParaCliente> ReprovarTransferenciaParaCliente(List<DocumentoAprovacaoPagamento> transferenciaParaCliente, string usuarioAprovador, AdministracaoAprovacao adminAprovacao, string motivoReprovacao)
        {
            // Takes the first line for this user. A null administration, null Linhas or no
            // matching user all yield null and lead to the permission error below.
            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            // Users whose line has approval type Ordem are refused as well as users with no line
            // at all.
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [" + usuarioAprovador + "] não tem permissão para realizar aprovação para transferência!");
            }

            // The filter is a shared field, so its ListaDeIds must be set before ObterPor runs.
            // Each call overwrites the IDs left by the previous call.
            var lstFiltros = new List<IFiltraTransferenciaParaCliente>() { _filtraTransferenciaParaClientePorIds };
            var transferenciasIds = transferenciaParaCliente.Select(x => x.CodigoChave).ToList();
            _filtraTransferenciaParaClientePorIds.ListaDeIds = transferenciasIds;
            List<TransferenciaParaCliente> lstTransferenciasPC = _todasAsTransferenciaParaCliente.ObterPor(lstFiltros.ToArray());
            // If no transfers are found, an empty list is returned, so nothing is cancelled and
            // nothing is reported as unrejected.
            if (!lstTransferenciasPC.Any()) return new List<TransferenciaParaCliente>();
            // Despite its name, this list holds the transfers that were not awaiting approval.
            // These are not rejected here and are returned so the caller can report them.
            var transferenciasReprovadas = lstTransferenciasPC.Where(x => x.SituacaoEnum != BoletoSituacao.AguardandoAprovacao).ToList();
            var transferenciasParaReprovacao = lstTransferenciasPC.Where(x => x.SituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();


            // Each transfer awaiting approval gets an occurrence recording the user and the reason
            // before it is cancelled. The occurrence is appended to the transfer's own Ocorrencias
            // collection.
            transferenciasParaReprovacao.ForEach(transferencia =>
            {
                var ocorrencias = transferencia.Ocorrencias;
                var ocorrencia = new OcorrenciasDoPagamento()
                {
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.ReprovacaoPrevisao),
                    ChaveTransferencia = transferencia.Id,
                    DataProcesso = DateTime.Now,
                    Ocorrencia = $"Transferência Reprovada pelo Usuário [{admAprovacaoLinha.Usuario}] Motivo da Reprovação: [{motivoReprovacao}]",
                    UsuarioProcesso = admAprovacaoLinha.Usuario,
                };
                ocorrencias.Add(ocorrencia);
            });
            // Cancels only the transfers that were awaiting approval. The list may be empty when
            // every transfer found was in another state.
            _servicoDeTransferenciaParaCliente.Cancelar(transferenciasParaReprovacao);

            return transferenciasReprovadas;
        }

        private List<TransferenciaEntreConta> ReprovarTransferenciaEntreContas(List<DocumentoAprovacaoPagamento> transferenciaEntreContas, string usuarioAprovador, AdministracaoAprovacao adminAprovacao, string motivoReprovacao)
        {
            // Same permission rule as for client transfers: there must be a line for the user, and
            // its type must not be Ordem.
            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [" + usuarioAprovador + "] não tem permissão para realizar aprovação para transferência!");
            }

            var lstFiltros = new List<IFiltraTransferenciaEntreConta>() { _filtraTransferenciaEntreContaPorIds };
            var transferenciasIds = transferenciaEntreContas.Select(x => x.CodigoChave).ToList();
            // Sets the shared between-accounts filter's IDs before the query that uses it.
            _filtraTransferenciaEntreContaPorIds.ListaDeIds = transferenciasIds;
            List<TransferenciaEntreConta> lstTransferenciasEP = _todasTransferenciaEntreConta.ObterPor(lstFiltros.ToArray());
            // Holds the transfers not awaiting approval. These are returned and not cancelled.
            // There is no early return on an empty result here, so Cancelar may receive an empty
            // list.
            var transferenciasReprovadas = lstTransferenciasEP.Where(x => x.SituacaoEnum != BoletoSituacao.AguardandoAprovacao).ToList();
            var transferenciasParaReprovacao = lstTransferenciasEP.Where(x => x.SituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();
            
            transferenciasParaReprovacao.ForEach(transferencia =>
            {
                var ocorrencias = transferencia.Ocorrencias;
                var ocorrencia = new OcorrenciasDoPagamento()
                {
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.ReprovacaoPrevisao),
                    ChaveTransferencia = transferencia.Id,
                    DataProcesso = DateTime.Now,
                    Ocorrencia = $"Transferência Reprovada pelo Usuário [{admAprovacaoLinha.Usuario}] Motivo da Reprovação: [{motivoReprovacao}]",
                    UsuarioProcesso = admAprovacaoLinha.Usuario,
                };
                ocorrencias.Add(ocorrencia);
            });
            // Cancels the transfers between accounts that were awaiting approval, after their
            // occurrences have been added.
            _servicoDeTransferenciaEntreConta.Cancelar(transferenciasParaReprovacao);

            return transferenciasReprovadas;
        }
        private List<Boleto> ReprovarPrevisaoDePagamento(List<DocumentoAprovacaoPagamento> previsaoDePagamento, string usuarioAprovador, AdministracaoAprovacao adminAprovacao, string motivo)
        {
            // Applies the same permission rule, with an error message worded for payment
            // forecasts.
            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [" + usuarioAprovador + "] não tem permissão para realizar aprovação para previsões de pagementos!");
            }

            // Document keys are converted to long, which is the key type the payment service query
            // takes.
            var codigosParaAprovar = previsaoDePagamento.Select(x => (long)x.CodigoChave).ToList();
            var codigosTake = 3000;
            var codigosSkip = 0;
            List<Boleto> lstBoletosAsc = new List<Boleto>();
            //Como impactao SQl faz somente de 3000 em 3000.
            while (codigosSkip < codigosParaAprovar.Count)
            {
                // Each pass takes up to 3000 keys from the current offset. For 7000 keys, the
                // batches are 3000, 3000 and 1000, and codigosSkip goes 3000, 6000, 7000, which
                // ends the loop.
                var skipCodigos = codigosParaAprovar.Skip(codigosSkip).Take(codigosTake).ToList();
                var lstTemp = _servicoDePagamento.ObterPor(skipCodigos);
                codigosSkip = codigosSkip + skipCodigos.Count;
                lstBoletosAsc.AddRange(lstTemp);
            }
            // Holds the boletos not awaiting approval. These are returned for reporting and are
            // not cancelled.
            var boletosReprovados = lstBoletosAsc.Where(x => x.BoletoSituacaoEnum != BoletoSituacao.AguardandoAprovacao).ToList();
            var boletosAguardandoAprovacao = lstBoletosAsc.Where(x => x.BoletoSituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();
            foreach (var itemAAprovar in boletosAguardandoAprovacao)
            {
                // Each boleto awaiting approval gets an occurrence with its key, the approving
                // user and the rejection reason.
                itemAAprovar.ListaDeOcorrenciasDoPagamento.Add(new OcorrenciasDoPagamento()
                {
                    ChaveBoleto = itemAAprovar.BoeKey,
                    UsuarioProcesso = admAprovacaoLinha.Usuario,
                    DataProcesso = DateTime.Now,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.ReprovacaoPrevisao),
                    Ocorrencia = $"Motivo da Reprovação:[{motivo}]"
                });
            }
            // When no boleto is awaiting approval, the method returns without opening a
            // transaction.
            if (!boletosAguardandoAprovacao.Any()) return boletosReprovados;

            // Cancelling runs inside a transaction from _controleDeTransacao. Complete is reached
            // only if Cancelar returns normally.
            using (var r = _controleDeTransacao.Crie())
            {
                _servicoDePagamento.Cancelar(boletosAguardandoAprovacao);
                r.Complete();
            }

            return boletosReprovados;

        }
    }
}
