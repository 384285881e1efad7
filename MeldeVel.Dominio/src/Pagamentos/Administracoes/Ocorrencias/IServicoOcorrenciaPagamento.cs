using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias
{
    /// <summary>
    /// Service for occurrences, which are linked to a payment, an account transfer or a customer
    /// transfer through separate keys.
    /// </summary>
    public interface IServicoOcorrenciaPagamento
    {
        /// <summary>
        /// Obtem todas as Ocorrencias do pagamento
        /// </summary>
        /// <returns></returns>
        List<OcorrenciasDoPagamento> ObterTodas();

        /// <summary>
        /// Obtem todas as ocorrencias de um pagamento
        /// </summary>
        /// <param name="boletoId"></param>
        /// <returns></returns>
        List<OcorrenciasDoPagamento> ObterPorPagamento(int chaveBoleto);

        /// <summary>
        /// Obtem todas as ocorrencias de uma transferencia
        /// </summary>
        /// <param name="boletoId"></param>
        /// <returns></returns>
        List<OcorrenciasDoPagamento> ObterPorTransferencia(int chaveTransferencia);

        /// <summary>
        /// Obtem todas as ocorrencias de uma transferencia pra cliente
        /// </summary>
        /// <param name="boletoId"></param>
        /// <returns></returns>
        List<OcorrenciasDoPagamento> ObterPorTransferenciaCliente(int chaveTransferenciaCliente);

        /// <summary>
        /// Obtem uma ocorrencia por seu codigo
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        OcorrenciasDoPagamento ObterPor(int codigo);

        /// <summary>
        /// Inclui uma Ocorrencia
        /// </summary>
        /// <param name="dominio"></param>
        void Incluir(OcorrenciasDoPagamento ocorrencia);

        /// <summary>
        /// inclui todas as ocorrencias em massa
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Incluir(List<OcorrenciasDoPagamento> ocorrencia);

        /// <summary>
        /// Atualiza uma ocorrencia
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Atualizar(OcorrenciasDoPagamento ocorrencia);

        /// <summary>
        /// Remove uma ocorrencia
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Remover(OcorrenciasDoPagamento ocorrencia);

        /// <summary>
        /// Remove ocorrencias de acordo com a lista de codigos da chave no pagamento
        /// </summary>
        /// <param name="listaDeCodigos"></param>
        void Remover(List<int> listaDeCodigos);

        /// <summary>
        /// Prenche uma combo com as ocorrencias do pagamentos, de acordo com os argumento passado no construtor
        /// </summary>
        /// <param name="ocorrencias"></param>
        /// <param name="preencher"></param>
        void PreencherCombo(List<OcorrenciasDoPagamento> ocorrencias, bool preencher = true);
    }
}
