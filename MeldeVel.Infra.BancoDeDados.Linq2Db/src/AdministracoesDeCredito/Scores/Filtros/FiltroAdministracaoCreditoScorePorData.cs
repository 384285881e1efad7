/*
 * Builds a date-range filter on AdministracaoCreditoScore.DataConsulta from two optional bounds.
 * It picks one of three expressions depending on which bounds are set, and returns null when
 * neither is.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScorePorData : IFiltroAdministracaoCreditoScorePorData
    {
        public Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // The start bound compares full date and time, while the end bound compares dates
                // only, so the whole end day is kept: with DataDeTermino at 10:00 on some day, a
                // consultation at 23:59 that day still passes.
                return m => m.DataConsulta >= DataDeInicio.Value && m.DataConsulta.Date <= DataDeTermino.Value.Date;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // Only an end bound: keeps everything up to and including that calendar day.
                return m => m.DataConsulta.Date <= DataDeTermino.Value.Date;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                // Only a start bound: its time of day counts, so a start at 14:00 excludes earlier
                // consultations on the same day.
                return m => m.DataConsulta >= DataDeInicio.Value;
            }
            else
                return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
