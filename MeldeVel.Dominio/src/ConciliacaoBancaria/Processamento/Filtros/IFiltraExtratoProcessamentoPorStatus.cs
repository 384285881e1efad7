/*
 * Filters processing runs by a settable list of status ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamentoPorStatus : IFiltraExtratoProcessamento
    {
        List<int> StatusIds { get; set; }
    }
}
