using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    /// <summary>
    /// representa os comando de transferencia para cliente
    /// </summary>
    public interface ITodasAsTransferenciaParaCliente
    {
        /// <summary>
        /// obter as transferencias para cliente pelos filtros passados no argumento
        /// </summary>
        /// <param name="filtros"></param>
        /// <returns></returns>
        List<TransferenciaParaCliente> ObterPor(params IFiltraTransferenciaParaCliente[] filtros);

        /// <summary>
        /// obter todas as transferencias para cliente pelo codigo
        /// </summary>
        /// <param name="transferenciaIds"></param>
        /// <returns></returns>
        List<TransferenciaParaCliente> ObterPor(List<int> transferenciaIds);

        /// <summary>
        /// obter todas as transferencias nao cancelada
        /// </summary>
        /// <returns></returns>
        List<TransferenciaParaCliente> ObterTransferenciaNaoCancelada();

        /// <summary>
        /// obter transferencias de cliente pelo seu codigo
        /// </summary>
        /// <param name="transferenciaId"></param>
        /// <returns></returns>
        TransferenciaParaCliente ObterPor(int transferenciaId);

        /// <summary>
        /// obter transferencias de cliente pelo seu numnero
        /// </summary>
        /// <param name="numeroTransferencia"></param>
        /// <returns></returns>
        TransferenciaParaCliente ObterPor(string numeroTransferencia);

        /// <summary>
        /// Salva na base a transferencia para cliente
        /// </summary>
        /// <param name="transferenciaParaCliente"></param>
        /// <returns></returns>
        int Incluir(TransferenciaParaCliente transferenciaParaCliente);

        /// <summary>
        /// Atualiza as transferencai de clientes
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void Atualizar(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Remove as tranferencias de clientes da base de dados
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void Remover(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Removes a single transfer, while Remover takes a list.
        /// </summary>
        void RemoverPor(TransferenciaParaCliente transferenciaParaCliente);

        /// <summary>
        /// Atualiza a situacao das transferencias de clientes selecionadas
        /// </summary>
        /// <param name="transferenciaParaClienteIds"></param>
        /// <param name="situacao"></param>
        void AtualizarSituacao(List<int> transferenciaParaClienteIds, BoletoSituacao situacao);

        /// <summary>
        /// Obtem os campos da transferencia parao cliente para atualizar com seus valores
        /// </summary>
        /// <param name="transferencia"></param>
        /// <returns></returns>
        Dictionary<string, object> ObterCamposDaTransferenciaParaClienteEValor(TransferenciaParaCliente transferencia);
    }
}
