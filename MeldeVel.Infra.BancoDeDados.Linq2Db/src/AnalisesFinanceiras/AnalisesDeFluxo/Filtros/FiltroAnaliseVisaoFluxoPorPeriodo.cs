/*
 * Builds an inclusive date-range predicate on the date part of AnaliseVisaoFluxo.Data from two
 * optional bounds; it applies whichever bounds are set and returns null when neither is.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorPeriodo : IFiltroAnaliseVisaoFluxoPorPeriodo
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // Only the row's time of day is dropped, not the bounds' time: an end bound at noon
            // still keeps that day's rows, while a start bound at noon excludes them.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.Data.Date >= DataDeInicio.Value &&
                            m.Data.Date <= DataDeTermino.Value;

            if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.Data.Date <= DataDeTermino.Value;

            if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
                return m => m.Data.Date >= DataDeInicio.Value;

            return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
