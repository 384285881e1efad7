using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    /// <summary>
    /// Representa o serviço que organiza as regras de transferencia entre conta
    /// </summary>
    public interface IServicoDeTransferenciaEntreConta
    {
        /// <summary>
        /// The service takes an int id, while the repository lookup takes a long.
        /// </summary>
        TransferenciaEntreConta ObterPor(int id);
        /// <summary>
        /// Looks a transfer up by its number text, not by its id.
        /// </summary>
        TransferenciaEntreConta ObterPor(string nrTransferencia);

        /// <summary>
        /// Takes one filter object, while the repository takes a params array of filter contracts.
        /// </summary>
        List<TransferenciaEntreConta> ObterPor(FiltroTransferenciaEntreConta filtros);

        /// <summary>
        /// Obtem todas as transferencias
        /// </summary>
        /// <returns></returns>
        List<TransferenciaEntreConta> ObterTodas();

        /// <summary>
        /// Salva uma transferencia entre conta
        /// </summary>
        /// <param name="transferencia"></param>
        void Salvar(TransferenciaEntreConta transferencia);

        /// <summary>
        /// Remove as transferencias
        /// </summary>
        /// <param name="transferencias"></param>
        void Remover(List<TransferenciaEntreConta> transferencias);

        /// <summary>
        /// Realiza o cancelemanto das transferencias de entre contas passadar no argumento
        /// </summary>
        /// <param name="transferencias"></param>
        void Cancelar(List<TransferenciaEntreConta> transferencias);

        /// <summary>
        /// Realiza a baixa das transferencias passarda no argumeto
        /// </summary>
        /// <param name="transferencias"></param>
        void Baixar(List<TransferenciaEntreConta> transferencias, bool ehBaixaManual = false);

        /// <summary>
        /// Atualiza a transferencia entre conta 
        /// </summary>
        /// <param name="transferenciaEntreContas"></param>
        void Atualizar(List<TransferenciaEntreConta> transferenciaEntreContas);

        /// <summary>
        /// Realiza o estorno de baixa das transferencia selecionadas
        /// Antes de estornar o sistema altera a transferencia para situacao Aguardando Retorno
        /// </summary>
        /// <returns></returns>
        List<TransferenciaEntreConta> Estornar(List<TransferenciaEntreConta> transferencias, Action<int, int, string> progresso = null);

        /// <summary>
        /// Obtem os campos da transferencia entre conta para serem atulizadas
        /// </summary>
        /// <returns></returns>
        Dictionary<string, object> ObterCamposDaTransferenciaEntreContaEValor(TransferenciaEntreConta transferencia);

        /// <summary>
        /// Atualiza a situacao de transferencia entre conta de acordo com lista de id
        /// </summary>
        /// <param name="transfeenciasId"></param>
        /// <param name="situacao"></param>
        void AtualizarSituacao(List<int> transfeenciasId, BoletoSituacao situacao);
    }
}
