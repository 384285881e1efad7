/*
 * Contract filter that holds a list of integer contract codes.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorCodigos : IFiltroContratoBancario
    {
        List<int> Codigos { get; set; }
    }
}
