using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    /// <summary>
    /// Repository for approval signatures, which can be matched by user name or by document code.
    /// </summary>
    public interface ITodasAsAssinaturasAprovacao
    {        
        /// <summary>
        /// Obtem todas as assinaturas de aprovação
        /// </summary>
        /// <returns></returns>
        List<AssinaturasAprovacao> ObterTodos();

        /// <summary>
        /// Obtem as assinaturas de aprovação por Codigo, CodigoTabela e NomeTabela
        /// </summary>
        /// <param name="assinaturasAprovacao"></param>
        /// <returns></returns>
        List<AssinaturasAprovacao> ObterPor(AssinaturasAprovacao assinaturasAprovacao);

        /// <summary>
        /// Obtem as assinauras de aprovacao que o codigo documento está na lista e na assinatura do nome do usuario e o mesmo passado no argumento
        /// </summary>
        /// <param name="codigosDocumentos"></param>
        /// <param name="nomeUsuario"></param>
        /// <returns></returns>
        List<AssinaturasAprovacao> ObterPor(List<string> codigosDocumentos, string nomeUsuario);

        /// <summary>
        /// Obtem as assinaturas de aprovação a partir do nome do usuário passado no argumento
        /// </summary>
        /// <param name="nomeUsuario"></param>
        /// <returns></returns>
        List<AssinaturasAprovacao> ObterPor(string nomeUsuario);

        /// <summary>
        /// Insere uma assinatura de aprovação no banco
        /// </summary>
        /// <param name="assinaturasAprovacao"></param>
        void Incluir(AssinaturasAprovacao assinaturasAprovacao);

        /// <summary>
        /// Inclui em massa as assinaturas de aprovação passadas no argumento
        /// </summary>
        /// <param name="assinaturasAprovacao"></param>
        void Incluir(List<AssinaturasAprovacao> assinaturasAprovacao);

        /// <summary>
        /// Atualiza as assinaturas de aprovação passadas no argumento
        /// </summary>
        /// <param name="assinaturasAprovacao"></param>
        void Atualizar(AssinaturasAprovacao assinaturasAprovacao);

        /// <summary>
        /// remove as assinaturas de aprovação passadas no argumento
        /// </summary>
        /// <param name="assinaturasAprovacao"></param>
        void RemoverPor(AssinaturasAprovacao assinaturasAprovacao);

        /// <summary>
        /// Remove as assinaturas aprovação por codigo
        /// </summary>
        /// <param name="coidgo"></param>
        void RemoverPor(int coidgo);

        /// <summary>
        /// Remove as assinaturas a aprovação que o nome do usuario é igual usuario passado no argumento
        /// </summary>
        /// <param name="nomeUsuario"></param>
        void RemoverPor(string nomeUsuario);

        /// <summary>
        /// Remove as assinaturas a aprovação que o codigo documento está na lista passada no argumento
        /// </summary>
        /// <param name="codigosDocumentos"></param>
        void RemoverPor(List<string> codigosDocumentos);
    }
}
