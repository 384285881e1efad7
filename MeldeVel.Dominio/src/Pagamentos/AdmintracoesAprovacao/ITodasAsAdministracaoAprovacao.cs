using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{   
    /// <summary>
    /// Representa um comando de administracao de aprovação
    /// </summary>
    public interface ITodasAsAdministracaoAprovacao
    {
        /// <summary>
        /// obtem todos os itens do cadastro
        /// </summary>
        /// <returns></returns>
        List<AdministracaoAprovacao> ObterTodos();

        /// <summary>
        /// Obtem a aprovação atual do sistema, com base na data atual
        /// </summary>
        /// <returns></returns>
        AdministracaoAprovacao ObterPorDataAtual();

        /// <summary>
        /// Obtem pelar administração de aprovação pelo codigo
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        AdministracaoAprovacao ObterPor(int codigo);

        /// <summary>
        /// Returns the most recently registered approval setup, whatever its date.
        /// </summary>
        AdministracaoAprovacao ObterUltima();

        /// <summary>
        /// Inclui no banco administração de aprovacao
        /// </summary>
        /// <param name="administracaoAprovacao"></param>
        /// <returns></returns>
        int Incluir(AdministracaoAprovacao administracaoAprovacao);

        /// <summary>
        /// Atualiza a aministracao de aprovação no banco
        /// </summary>
        /// <param name="administracaoAprovacao"></param>
        void Atualizar(AdministracaoAprovacao administracaoAprovacao);

        /// <summary>
        /// Remove a admistração de aprovação e suas linhas
        /// </summary>
        /// <param name="codigo"></param>
        void RemoverPor(int codigo);
    }
}
