/*
 * Boleto filter contract keyed by a list of long ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorIds : IFiltroBoleto
    {
        List<long> ListaDeIds { get; set; }
    }
}
