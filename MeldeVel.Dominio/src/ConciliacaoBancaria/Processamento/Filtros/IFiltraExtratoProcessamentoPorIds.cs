/*
 * Filters processing runs by a settable list of run ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamentoPorIds : IFiltraExtratoProcessamento
    {
        List<int> Ids { get; set; }
    }
}
