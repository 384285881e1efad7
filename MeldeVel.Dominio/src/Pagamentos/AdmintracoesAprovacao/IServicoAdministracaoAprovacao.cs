using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{    
    /// <summary>
    /// Service for the approval setup. It picks the approval setup in force for the current date,
    /// checks approvers and removes a setup together with its lines.
    /// </summary>
    public interface IServicoAdministracaoAprovacao
    {
        /// <summary>
        /// Obtem todos os itens do cadastro
        /// </summary>
        /// <param name="preencherLinhas"></param>
        /// <returns></returns>
        List<AdministracaoAprovacao> ObterTodos(bool preencherLinhas = false);

        /// <summary>
        /// Obtem a aprovação atual do sistema, com base na data atual
        /// </summary>
        /// <returns></returns>
        AdministracaoAprovacao ObterAdmAprovacaoDataAtual();

        /// <summary>
        /// Obtem a ultima administração de aprovação cadastrada no sistema
        /// </summary>
        /// <returns></returns>
        AdministracaoAprovacao ObterUtimaAdmAprovacao();

        /// <summary>
        /// Obtem a administração de aprovação do codigo passado no argumento
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        AdministracaoAprovacao ObterPor(int codigo);

        /// <summary>
        /// Verifica se usuario logado é aprovador
        /// </summary>
        /// <returns></returns>
        bool VerificarSeUsuarioAprovador();

        /// <summary>
        /// Realiza o salvamento das proprieades do cenário de acordo com algumas regras em cada propiedade
        /// </summary>
        /// <param name="administracaoAprovacao"></param>
        void Salvar(AdministracaoAprovacao administracaoAprovacao);

        /// <summary>
        /// Remove a administração de aprovação passado no codigo e suas linhas
        /// Caso o código do documento seja 0 ou menor que 0 não realiza a remoção do mesmo e suas linhas
        /// </summary>
        /// <param name="codigoAdministracaoAprovacao"></param>
        void RemoverPor(int codigoAdministracaoAprovacao);
    }
}
