using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{    
    /// <summary>
    /// Representa um servico de aprovação de pagamento
    /// </summary>
    public interface IServicoAprovacaoPagamento
    {        
        /// <summary>
        /// Obtem todas as previsões de pagamento que está disponivel para aprovação
        /// </summary>
        /// <returns></returns>
        List<DocumentoAprovacaoPagamento> ObterDisponiveisAprovacao(FiltroAprovacaoPagamento filtro);

        /// <summary>
        /// Aprova a previsão de pagamento
        /// </summary>
        /// <param name="documentosAprovacao"></param>
        /// <param name="usuarioAprovador"></param>
        void AprovarDocumentos(List<DocumentoAprovacaoPagamento> documentosAprovacao, string usuarioAprovador);

        /// <summary>
        /// Reprova a previsao de pagamento
        /// </summary>
        /// <param name="documentosAprovacao"></param>
        /// <param name="usuarioAprovador"></param>
        void ReprovarDocumentos(List<DocumentoAprovacaoPagamento> documentosAprovacao, string usuarioAprovador, string motivoReprovacao);

        /// <summary>
        /// Responsavel por aprovar as previsões de pagamento da ordem de pagamentos informarda no argumento
        /// </summary>
        /// <param name="ordemDePagamentos"></param>
        /// <param name="usuarioAprovador"></param>
        void AprovarOrdemPagamento(List<OrdemDePagamento.OrdemDePagamento> ordemDePagamentos, string usuarioAprovador);             

         /// <summary>
         /// Remove as assinaturas e altera as previsões de pagamento informadas no argumento para Aprovação Pendente
         /// </summary>
         /// <param name="ordemDePagamentos"></param>
         /// <param name="usuarioAprovador"></param>
        void ReprovarOrdemPagamento(List<OrdemDePagamento.OrdemDePagamento> ordemDePagamentos, string usuarioAprovador, string motivoReprovacao);

    }
}
