/*
 * Builds a predicate on the date part of DataDeCriacao from the optional DataDeInicio and
 * DataDeTermino bounds, each inclusive. Which bounds apply is fixed when
 * ObterExpressaoLambdaParaFiltro is called. With neither bound set it returns null instead of an
 * always-true predicate, so a caller has to check for null before applying it.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.Filtros
{
    public class FiltraOrdemDePagamentoPorData : IFiltraOrdemDePagamentoPorData
    {
        public Expression<Func<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // Only the creation side is truncated to midnight, so an end bound at midnight
                // still takes in that whole day.
                return c => c.DataDeCriacao.Date >= DataDeInicio && c.DataDeCriacao.Date <= DataDeTermino;
            }

            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataDeCriacao.Date <= DataDeTermino;
            }

            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return c => c.DataDeCriacao.Date >= DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
