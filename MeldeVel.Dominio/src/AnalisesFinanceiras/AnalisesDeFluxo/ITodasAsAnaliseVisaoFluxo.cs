/*
 * Repository contract that reads analysis rows matching zero or more expression filters passed
 * through params.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public interface ITodasAsAnaliseVisaoFluxo
    {
        List<AnaliseVisaoFluxo> ObterPor(params IFiltroAnaliseVisaoFluxo[] filtros);
    }
}
