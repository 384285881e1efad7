/*
 * Payment filter contract keyed by a list of long ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorIds : IFiltroPagamento
    {
        List<long> ListaDeIds { get; set; }
    }
}
