/*
 * Client-transfer filter contract keyed by a list of int ids, unlike the long ids used for
 * boletos.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    public interface IFiltraTransferenciaParaClientePorIds : IFiltraTransferenciaParaCliente
    {
        List<int> ListaDeIds { get; set; }
    }
}
