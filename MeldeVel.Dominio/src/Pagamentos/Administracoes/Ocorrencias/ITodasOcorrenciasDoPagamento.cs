using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias
{
    /// <summary>
    /// Repository for occurrences; unlike the service, the first two queries return IEnumerable, so
    /// the results may be evaluated lazily.
    /// </summary>
    public interface ITodasOcorrenciasDoPagamento
    {
        /// <summary>
        /// Obtem todas as Ocorrencias do pagamento
        /// </summary>
        /// <returns></returns>
        IEnumerable<OcorrenciasDoPagamento> ObterTodas();

        /// <summary>
        /// Obtem todas as ocorrencias de um pagamento
        /// </summary>
        /// <param name="boletoId"></param>
        /// <returns></returns>
        IEnumerable<OcorrenciasDoPagamento> ObterPorPagamento(int chaveBoleto);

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
        /// Obtem todas as ultimas ocorrencias dos documentos passado no filtro
        /// </summary>
        /// <param name="boletosIds"></param>
        /// <returns></returns>
        List<OcorrenciasDoPagamento> ObterUltimasOcorrenciaPor(List<int> boletosIds);

        /// <summary>
        /// Obtem uma ocorrencia por seu codigo
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        OcorrenciasDoPagamento ObterPor(int codigo);

        /// <summary>
        /// Inclui uma Ocorrencia
        /// </summary>
        /// <param name="ocorrencia"></param>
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
        /// Remove ocorrencias de acordo com a lista de codigo da chave no pagamento
        /// </summary>
        /// <param name="listaDeCodigos"></param>
        void Remover(List<int> listaDeCodigos);
    }
}
