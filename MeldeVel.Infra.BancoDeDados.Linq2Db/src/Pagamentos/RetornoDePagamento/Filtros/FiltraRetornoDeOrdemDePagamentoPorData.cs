/*
 * Builds a date-range predicate on a return's creation date, comparing only the date part against
 * the bounds, with both bounds inclusive. Setting both bounds gives a range, and setting one gives
 * an open-ended limit.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento.Filtros
{
    public class FiltraRetornoDeOrdemDePagamentoPorData : IFiltroPorPeriodo, IFiltraRetornoDeOrdemDePagamentoPorData
    {

        public Expression<Func<RetornoDeOrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if(DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return r => r.DataDeCriacao.Date >= DataDeInicio && r.DataDeCriacao.Date <= DataDeTermino;
            }
            else if(!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return r => r.DataDeCriacao.Date <= DataDeTermino;
            }
            else if(DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return r => r.DataDeCriacao.Date >= DataDeInicio;
            }

            // With neither bound set there is nothing to filter, and the null returned is skipped
            // by the repository when it combines filters.
            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
