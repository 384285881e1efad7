/*
 * Turns an optional creation-date range into a predicate on DataDeCriacao. It uses both bounds,
 * only one, or returns null when neither is set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoMovimentoPorDataCriacao : IFiltraExtratoProcessamentoPorDataCriacao
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Both bounds are inclusive, so a record created exactly at DataDeTermino matches. Any
            // time-of-day part of DataDeTermino limits the match.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.DataDeCriacao >= DataDeInicio && m.DataDeCriacao <= DataDeTermino;

            if (DataDeInicio.HasValue == false && DataDeTermino.HasValue)
                return m => m.DataDeCriacao <= DataDeTermino;

            if (DataDeInicio.HasValue && DataDeTermino.HasValue == false)
                return m => m.DataDeCriacao >= DataDeInicio;

            // With neither bound set, there is no predicate. Callers must handle the null.
            return null;
        }
    }
}
