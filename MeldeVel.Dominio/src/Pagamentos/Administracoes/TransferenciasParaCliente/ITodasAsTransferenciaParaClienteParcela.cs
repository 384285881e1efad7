/*
 * Persistence contract for installments linked to client transfers, read by one or many transfer
 * ids and written in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    public interface ITodasAsTransferenciaParaClienteParcela
    {
        /// <summary>
        /// Batch lookup across several transfer ids; the int overload below serves a single
        /// transfer.
        /// </summary>
        List<TransferenciaParaClienteParcela> ObterPor(List<int> transferenciaIds);
        List<TransferenciaParaClienteParcela> ObterPor(int transferenciaId);
        /// <summary>
        /// Insert, update and remove all take lists, so a single installment is passed as a
        /// one-element list.
        /// </summary>
        void Incluir(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas);
        void Atualizar(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas);
        void Remover(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas);

        /// <summary>
        /// Obtem a parcela vinculada a transferencia de cliente
        /// </summary>
        /// <param name="numerosTrasfCliente"></param>
        /// <returns></returns>
        List<TransferenciaParaClienteParcela> ObterParcelaVinculadaATransfClientePor(List<int> numerosTrasfCliente);
    }
}
