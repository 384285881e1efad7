using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    /// <summary>
    /// Contrato de filtro de Status do documento
    /// </summary>
    public interface IFiltraTransferenciaParaClientePorStatus : IFiltraTransferenciaParaCliente
    {
        /// <summary>
        /// Representa as opções do filtro que pode ter inumeros status
        /// </summary>
        List<int> ListaDeStatus { get; set; }
    }
}
