using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{    
    /// <summary>
    /// Repository for approval lines; they can be found or removed by the parent code, by a list of
    /// codes or by the parent object.
    /// </summary>
    public interface ITodasAsAdministracaoAprovacaoLinha
    {
        /// <summary>
        /// Obtem uma administracao de aprovação linha a partir do cgódigo da administração de aprovação
        /// </summary>
        /// <param name="codigoAdministracaoAprovacao">representa o código da aministracao de aprovação</param>
        /// <returns></returns>
        List<AdministracaoAprovacaoLinha> ObterPor(int codigoAdministracaoAprovacao);

        /// <summary>
        /// Obtem uma administracao de aprovação linha, a partir dos codigos das administracoes de aprovaçãp
        /// </summary>
        /// <param name="codigosAdministracaoAprovacao">Representa uma liostas de códigos de documentos</param>
        /// <returns></returns>
        List<AdministracaoAprovacaoLinha> ObterPor(List<int> codigosAdministracaoAprovacao);

        /// <summary>
        /// Obtem uma lista de administração de aprovação linha a partir da administração de aprovação passada no argumento
        /// </summary>
        /// <param name="administracaoAprovacao">Representa um aministração de aprovação</param>
        /// <returns></returns>
        List<AdministracaoAprovacaoLinha> ObterPor(AdministracaoAprovacao administracaoAprovacao);        
        
        /// <summary>
        /// Inclui no banco de dados as administracaoAprovacaoLinhas
        /// </summary>
        /// <param name="administracaoAprovacaoLinhas">representa as linhas de uma administração de aprovação</param>
        void Incluir(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinhas);

        /// <summary>
        /// Atualiza as administracaoAprovacaoLinhas passadas no argumento
        /// </summary>
        /// <param name="administracaoAprovacaoLinhas"></param>
        void Atualizar(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinhas);

        /// <summary>
        /// Remove todas as administracaoAprovaçaoLinhas que estão na lista passada no argumento
        /// </summary>
        /// <param name="administracaoAprovacaoLinhas"></param>
        void Remover(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinhas);

        /// <summary>
        /// Remove todas as administracaoAprovaçaoLinhas que estão na administração de aprovação passada no argumento
        /// </summary>
        /// <param name="administracaoAprovacao"></param>
        void RemoverPor(AdministracaoAprovacao administracaoAprovacao);

        /// <summary>
        /// Remove todas as administracaoAprovaçaoLinhas que estão na administração de aprovação pelo seu codigo passado no argumento
        /// </summary>
        /// <param name="codigoAdministracaoAprovacao"></param>
        void RemoverPor(int codigoAdministracaoAprovacao);
    }
}
