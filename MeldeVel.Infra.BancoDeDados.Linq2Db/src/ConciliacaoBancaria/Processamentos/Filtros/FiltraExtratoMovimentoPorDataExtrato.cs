/*
 * Turns an optional statement-date range into a predicate on DataExtrato. It uses both bounds,
 * only one, or returns null when neither date is set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoMovimentoPorDataExtrato : IFiltraExtratoProcessamentoPorDataExtrato
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Inclusive on both ends. For example, equal start and end values match only records
            // whose DataExtrato is exactly that instant.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.DataExtrato >= DataDeInicio && m.DataExtrato <= DataDeTermino;

            if (DataDeInicio.HasValue == false && DataDeTermino.HasValue)
                return m => m.DataExtrato <= DataDeTermino;

            if (DataDeInicio.HasValue && DataDeTermino.HasValue == false)
                return m => m.DataExtrato >= DataDeInicio;

            // Null here means no statement-date bound was supplied, so no predicate exists.
            return null;
        }
    }
}
