using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    /// <summary>
    /// Repository for TED or DOC purpose codes, scoped by bank code.
    /// </summary>
    public interface ITodasAsFinalidadesDeTedOuDoc
    {
        /// <summary>
        /// Obtem todos os tipos de finalidade de DOC OU TED
        /// </summary>
        /// <returns></returns>
        List<FinalidadeDocOuTed> ObterTodos();

        /// <summary>
        /// Obtem os tipos de finalidade do DOC OU TED pelo codigo do banco
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        /// <returns></returns>
        List<FinalidadeDocOuTed> ObterPor(string codigoDoBanco);

        /// <summary>
        /// Obtem os tipos de finalidade do DOC OU TED pelo codigo do banco E o codigo da finalidade
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        /// <param name="codigoDaFinalidade"></param>
        /// <returns></returns>
        FinalidadeDocOuTed ObterPor(string codigoDoBanco, string codigoDaFinalidade);

        /// <summary>
        /// Inclui uma tipo no bando de dados
        /// </summary>
        /// <param name="finalidadeDocOuTed"></param>
        void Incluir(FinalidadeDocOuTed finalidadeDocOuTed);

        /// <summary>
        /// Inclui uma lista de tipo no bando de dados
        /// </summary>
        /// <param name="finalidadesDocOuTed"></param>
        void Incluir(List<FinalidadeDocOuTed> finalidadesDocOuTed);

        /// <summary>
        /// remove o tipo de finalidade da base de dados
        /// </summary>
        /// <param name="finalidade"></param>
        void Remover(FinalidadeDocOuTed finalidade);

        /// <summary>
        /// remove uma lista de finalidade da base de dados
        /// </summary>
        /// <param name="finalidadesDocOuTed"></param>
        void Remover(List<FinalidadeDocOuTed> finalidadesDocOuTed);

        /// <summary>
        /// remove os tipos de finalidade filtradas pelos codigos dos bancos do banco de dados
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        void RemoverPor(string codigoDoBanco);
    }
}
