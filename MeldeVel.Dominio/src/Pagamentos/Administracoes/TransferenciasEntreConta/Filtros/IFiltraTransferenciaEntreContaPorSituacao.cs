using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    /// <summary>
    /// Filters account transfers where any situation in the list may match, kept apart from the
    /// status filter.
    /// </summary>
    public interface IFiltraTransferenciaEntreContaPorSituacao : IFiltraTransferenciaEntreConta
    {
        /// <summary>
        /// Representa as situacoes para carregar as transferencias de entre contas
        /// </summary>
        List<int> ListaDeSituacao { get; set; }
    }
}
