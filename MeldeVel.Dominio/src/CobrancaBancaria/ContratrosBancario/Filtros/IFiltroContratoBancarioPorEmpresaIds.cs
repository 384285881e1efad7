/*
 * Contract filter that holds a list of integer company ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorEmpresaIds : IFiltroContratoBancario
    {
        List<int> EmpresaIds { get; set; }
    }
}
