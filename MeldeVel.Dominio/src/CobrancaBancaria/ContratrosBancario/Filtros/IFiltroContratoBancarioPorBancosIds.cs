/*
 * Contract filter that holds a list of integer bank ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorBancosIds : IFiltroContratoBancario
    {
        List<int> BancosIds { get; set; }
    }
}
