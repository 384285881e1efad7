/*
 * Builds an inclusive date-range filter on DataArquivo for integration history, comparing only the
 * calendar day of each record; either bound may be left unset.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApiPorDataArquivo : IFiltroHistoricoIntegracaoVanApiPorDataArquivo, IFiltroPorPeriodo
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        
        public Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro()
        {
            // Bounds are compared as given: an end bound of midnight keeps records from that whole
            // day, because DataArquivo.Date is also midnight.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return  m => m.DataArquivo.Date >= DataDeInicio.Value && m.DataArquivo.Date <= DataDeTermino.Value;
            }
            
            if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return  m => m.DataArquivo.Date <= DataDeTermino.Value;
            }

            if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return  m => m.DataArquivo.Date >= DataDeInicio.Value;
            }

            // With neither bound set there is nothing to filter, and the repository skips a null
            // expression instead of applying it.
            return  null;
        }
    }
}
