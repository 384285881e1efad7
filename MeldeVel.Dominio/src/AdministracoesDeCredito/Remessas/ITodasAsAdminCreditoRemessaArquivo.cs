using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    /// <summary>
    /// Generated files of a remittance.
    /// </summary>
    public interface ITodasAsAdminCreditoRemessaArquivo
    {
        List<AdminCreditoRemessaArquivo> ObterPor(int remessaId);

        void Incluir(AdminCreditoRemessaArquivo remessaArquivo);

        /// <summary>
        /// Deletes every file of the remittance.
        /// </summary>
        void Remover(int remessaId);
    }
}
