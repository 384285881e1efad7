/*
 * Declares storage for the payments inside a payment order: read by one or many order codes,
 * remove by payment ids, and include boletos and both transfer kinds for an order.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
   public interface ITodasOsPagamentosDaOrdemDePagamento
   {
       List<PagamentoDaOrdemDePagamento> ObterPor(int codigoDaOrdemDePagamento);
       List<PagamentoDaOrdemDePagamento> ObterPor(List<int> codigosDaOrdensDePagamentos);
       void Remover(List<int> pagamentosIds);
        /// <summary>
        /// All three lists go in a single call under the order's code, so one include covers every
        /// payment kind.
        /// </summary>
        void Incluir(int codigoDaOrdem, List<Boleto> listaDePrevisoes, List<TransferenciaEntreConta> transferenciaEntreContas, List<TransferenciaParaCliente> transferenciaParaClientes);
   }
}
