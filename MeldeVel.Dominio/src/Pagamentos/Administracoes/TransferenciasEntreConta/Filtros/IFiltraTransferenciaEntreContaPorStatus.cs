using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    /// <summary>
    /// Contrato de filtro de Status do documento
    /// </summary>
    public interface IFiltraTransferenciaEntreContaPorStatus: IFiltraTransferenciaEntreConta
    {
        /// <summary>
        /// Representa as opções do filtro que pode ter inumeros status
        /// </summary>
        List<int> ListaDeStatus { get; set; }
    }
}
