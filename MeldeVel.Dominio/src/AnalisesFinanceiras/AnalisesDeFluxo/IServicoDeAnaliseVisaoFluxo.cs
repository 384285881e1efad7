/*
 * Service contract for cash-flow analysis: it runs an analysis for a VisaoFluxo and returns a
 * RetornoAnaliseDoFluxo, and queries analysis rows by a filter object, either alone or as the
 * detail of a grouping within a given view.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public interface IServicoDeAnaliseVisaoFluxo
    {
        /// <summary>
        /// The progress callback is optional and defaults to null.
        /// </summary>
        RetornoAnaliseDoFluxo ExecutarAnaliseDeFluxo(VisaoFluxo visaoFluxo, Action<int, int, string> barraDeProgresso = null);
        List<AnaliseVisaoFluxo> ObterPor(FiltroAnaliseVisaoFluxo filtro);
        /// <summary>
        /// Needs the VisaoFluxo as well as the filter, unlike ObterPor, which takes the filter
        /// alone.
        /// </summary>
        List<AnaliseVisaoFluxo> ObterDetalhamentoAgrupadorFluxo(FiltroAnaliseVisaoFluxo filtro, VisaoFluxo visaoFluxo);
    }
}
