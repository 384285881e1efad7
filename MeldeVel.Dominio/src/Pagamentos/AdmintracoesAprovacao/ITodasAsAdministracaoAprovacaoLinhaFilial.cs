using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    /// <summary>
    /// Repository for the branches of each approval line, keyed by line code.
    /// </summary>
    public interface ITodasAsAdministracaoAprovacaoLinhaFilial
    {
        /// <summary>
        /// Obtem a lista de filiais a partir do codigo da administração de aprovacao linha 
        /// </summary>
        /// <param name="aprovacaoLinhaCodigo"></param>
        /// <returns></returns>
        List<AdministracaoAprovacaoLinhaFilial> ObterTodasPor(int aprovacaoLinhaCodigo);

        /// <summary>
        /// Obtem a lista de filiais a partir da lista de códigos de administração de aprovação linha 
        /// </summary>
        /// <param name="aprovacaoLinhaCodigos"></param>
        /// <returns></returns>
        List<AdministracaoAprovacaoLinhaFilial> ObterTodasPor(List<int> aprovacaoLinhaCodigos);
        
        /// <summary>
        /// Inclui as administracaoAprovacaoLinhaFilial no banco
        /// </summary>
        /// <param name="linhaFiliais"></param>
        void Incluir( List<AdministracaoAprovacaoLinhaFilial> linhaFiliais);

        /// <summary>
        /// Remove as administrcaoAprovacaoLinhaFilial a partir dos códigos de linha de aprovacao
        /// </summary>
        /// <param name="aprovacaoLinhaCodigos"></param>
        void Remover(List<int> aprovacaoLinhaCodigos);
    }
}
