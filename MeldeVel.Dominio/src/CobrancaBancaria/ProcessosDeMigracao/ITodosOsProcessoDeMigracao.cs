using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="ProcessoDeMigracao"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="ProcessoDeMigracao"/></para>
    /// </summary>
    public interface ITodosOsProcessoDeMigracao
    {
        /// <summary>
        /// Migration processes can only be read and updated here; there is no insert or remove.
        /// </summary>
        ProcessoDeMigracao ObterPor(int codigo);

        List<ProcessoDeMigracao> ObterTodos();

        /// <summary>
        /// Saves the changes to an existing process.
        /// </summary>
        void Atualizar(ProcessoDeMigracao processoDeMigracao);
    }
}
