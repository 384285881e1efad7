/*
 * Persistence contract for EmpresaEmailPorProjeto: queries by database and a project list, by
 * database alone, or for everything, while include, update and remove work on arrays.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// Inteface para operações de domínio de <see cref="EmpresaEmailPorProjeto"/>.
    /// </summary>
    public interface ITodasAsEmpresaEmailPorProjeto
    {
        List<EmpresaEmailPorProjeto> ObterPor(string bancoDeDados, List<string> projetos);

        List<EmpresaEmailPorProjeto> ObterTodos();

        void Incluir(EmpresaEmailPorProjeto[] emailsPorProjeto);

        void Atualizar(EmpresaEmailPorProjeto[] emailsPorProjeto);

        void Remover(EmpresaEmailPorProjeto[] emailsPorProjeto);

        /// <summary>
        /// Filters by database only, without the project list that ObterPor requires.
        /// </summary>
        List<EmpresaEmailPorProjeto> ObterTodosPor(string empresaBancoDados);
    }
}
