/*
 * Builds an inclusive date-range filter on DataProcesso for integration history, comparing only
 * the calendar day of each record; either bound may be left unset.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApiPorDataProcesso : IFiltroHistoricoIntegracaoVanApiPorDataProcesso, IFiltroPorPeriodo
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        
        public Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro()
        {
            // Bounds are compared as given: an end bound of midnight still keeps a record
            // processed at 15:30 that day, because DataProcesso.Date drops the time.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return  m => m.DataProcesso.Date >= DataDeInicio.Value && m.DataProcesso.Date <= DataDeTermino.Value;
            }
            
            if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return  m => m.DataProcesso.Date <= DataDeTermino.Value;
            }

            if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return  m => m.DataProcesso.Date >= DataDeInicio.Value;
            }

            // With neither bound set there is nothing to filter, and the repository skips a null
            // expression instead of applying it.
            return  null;
        }
    }
}
