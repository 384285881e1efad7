/*
 * Adds a list of branch codes to the DDA filter, so one filter covers several branches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDdaPorFilial : IFiltroDda
    {
        List<int> CodigosDeFilial { get; set; }
    }
}
