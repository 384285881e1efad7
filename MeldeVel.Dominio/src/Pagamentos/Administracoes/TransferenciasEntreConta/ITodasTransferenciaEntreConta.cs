using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    /// <summary>
    /// Comando das transferencias entre conta
    /// </summary>
    public interface ITodasTransferenciaEntreConta
    {
        /// <summary>
        /// Obtem todas as transferencias
        /// </summary>
        /// <returns></returns>
        List<TransferenciaEntreConta> ObterTodas();

        /// <summary>
        /// Obtem uma transferencia entre conta por seu Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        TransferenciaEntreConta ObterPor(long id);

        /// <summary>
        /// Obtem a transferencia pelo codigdo
        /// </summary>
        /// <param name="nrTransferencia"></param>
        /// <returns></returns>
        TransferenciaEntreConta ObterPor(string nrTransferencia);

        /// <summary>
        /// Obtem uma lista de transferencia entre conta pelo filtro passado no argumento
        /// </summary>
        /// <param name="filtros"></param>
        /// <returns></returns>
        List<TransferenciaEntreConta> ObterPor(params IFiltraTransferenciaEntreConta[] filtros);

        /// <summary>
        /// Salva na base a transferencia entre conta
        /// </summary>
        /// <param name="transferencia"></param>
        /// <returns></returns>
        int Incluir(TransferenciaEntreConta transferencia);

        /// <summary>
        /// Atualiza na base as transferencia entre conta
        /// </summary>
        /// <param name="transferencias"></param>
        void Atualizar(List<TransferenciaEntreConta> transferencias);

        /// <summary>
        /// Remove as transferencias entre contas
        /// </summary>
        /// <param name="transferencias"></param>
        void Remover(List<TransferenciaEntreConta> transferencias);

        /// <summary>
        /// Atualiza a situacao das transferencia entre contas selecionadas
        /// </summary>
        /// <param name="transeferenciasIds"></param>
        /// <param name="situacao"></param>
        void AtualizarSituacao(List<int> transferenciasIds, BoletoSituacao situacao);
    }
}
