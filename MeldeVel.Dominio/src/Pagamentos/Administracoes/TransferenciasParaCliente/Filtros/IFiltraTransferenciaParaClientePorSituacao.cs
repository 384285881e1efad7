using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    /// <summary>
    /// Filters customer transfers where any situation in the list may match, kept apart from the
    /// status filter.
    /// </summary>
    public interface IFiltraTransferenciaParaClientePorSituacao : IFiltraTransferenciaParaCliente
    {
        /// <summary>
        /// Representa as situacoes para carregar as transferencias de cliente
        /// </summary>
        List<int> ListaDeSituacao { get; set; }
    }
}
