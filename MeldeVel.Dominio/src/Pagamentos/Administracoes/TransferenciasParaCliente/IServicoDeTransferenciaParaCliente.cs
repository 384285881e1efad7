using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    /// <summary>
    /// representa o serão que organiza as transferencias de clientes
    /// </summary>
    public interface IServicoDeTransferenciaParaCliente
    {
        /// <summary>
        /// Takes one filter object, while the repository takes a params array of filter contracts.
        /// </summary>
        List<TransferenciaParaCliente> ObterPor(FiltroTransferenciaParaCliente filtros);

        /// <summary>
        /// Looks transfers up by a list of ids, with no filter objects involved.
        /// </summary>
        List<TransferenciaParaCliente> ObterPor(List<int> transferenciaIds);

        /// <summary>
        /// obter todas a as transferencias de clientes
        /// </summary>
        /// <returns></returns>
        List<TransferenciaParaCliente> ObterTodasAsTransferenciaNaoCancelada();

        /// <summary>
        /// Salvar as transferencia de cliente
        /// </summary>
        /// <param name="transferenciaParaCliente"></param>
        void GerarTransferenciaParaClientes(List<TransferenciaParaCliente> transferenciaParaClientes, Action<int, string> progresso = null);

        /// <summary>
        /// Atualiza as transferencias de clientes
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void Atualizar(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Remove as transferencia de cliente
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void Remover(List<TransferenciaParaCliente> transferenciaParaClientes);
        
        /// <summary>
        /// Realiza a atualização da situacao da transferencia para cliente
        /// </summary>
        /// <param name="transferenciaParaClienteIds"></param>
        /// <param name="situacao"></param>
        void AtualizarSituacao(List<int> transferenciaParaClienteIds, BoletoSituacao situacao);

        /// <summary>
        /// Baixa das transferencia de cliente
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void Baixar(List<TransferenciaParaCliente> transferenciaParaClientes);
        
        /// <summary>
        /// Realiza o cancelamento dde transferencia para cliente
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        /// <returns></returns>
        List<TransferenciaParaCliente> Cancelar(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Obtem parcelas de transferencia para cliente
        /// </summary>
        /// <param name="transferenciaId"></param>
        /// <returns></returns>
        List<TransferenciaParaClienteParcela> ObterTransferenciaClienteParcelasPor(int transferenciaId);

        /// <summary>
        /// Oobtem parcelas de transferencia para cliente
        /// </summary>
        /// <param name="transferenciaId"></param>
        /// <returns></returns>
        List<TransferenciaParaClienteParcela> ObterTransferenciaClienteParcelasPor(List<int> transferenciaId);

        /// <summary>
        /// Obtem uma transferencia parao cliente
        /// </summary>
        /// <param name="transferenciaId"></param>
        /// <returns></returns>
        TransferenciaParaCliente ObterTransferenciaParaClientePor(int transferenciaId);

        /// <summary>
        /// Realiza a partir das parcelas de clientes a criaçao de transferencias de clientes
        /// </summary>
        /// <param name="parcelaClientes"></param>
        /// <returns></returns>
        Tuple<List<TransferenciaParaCliente>, List<TransferenciaParaCliente>> ObterTransferenciaParaClienteDe(List<ParcelaCliente> parcelaClientes, ParametrosTransferenciaParaCliente parametrosTransferenciaParaCliente);

        /// <summary>
        /// Obtem os campos da trasnferencia para cliente e seu valor
        /// </summary>
        /// <param name="transferencia"></param>
        /// <returns></returns>
        Dictionary<string, object> ObterCamposDaTransferenciaParaClienteEValor(TransferenciaParaCliente transferencia);

        /// <summary>
        /// Preenche os combos da transferencia para cliente
        /// </summary>
        /// <param name="transferenciaCliente"></param>
        /// <param name="preencherCombos"></param>
        void PreencherCombos(List<TransferenciaParaCliente> transferenciaCliente, bool preencherCombos);
    }
}
