/*
 * Period filter with nullable start and end dates, so either bound can be left unset.
 */
using System;

namespace MeldeVel.Dominio.Filtros
{
    public interface IFiltroPorPeriodo
    {
        DateTime? DataDeInicio { get; set; }
        DateTime? DataDeTermino { get; set; }
    }
}
