/*
 * Transfer-between-accounts filter contract keyed by a list of int ids, unlike the long ids used
 * for boletos.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    public interface IFiltraTransferenciaEntreContaPorIds : IFiltraTransferenciaEntreConta
    {
       List<int> ListaDeIds { get; set; }
    }
}
