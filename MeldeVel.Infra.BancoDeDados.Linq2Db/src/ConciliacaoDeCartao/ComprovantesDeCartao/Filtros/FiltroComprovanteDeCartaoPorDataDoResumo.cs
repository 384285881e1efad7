/*
 * Filters receipts on DataDoResumoDeVenda between optional bounds. Each bound that is set adds one
 * inclusive comparison.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorDataDoResumo: FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorDataDoResumo
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // Example: a start on the 5th and an end on the 5th keep only rows dated exactly
                // the 5th, since both comparisons include equality.
                return c => (c.DataDoResumoDeVenda >= DataDeInicio) && (c.DataDoResumoDeVenda <= DataDeTermino);
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return c => (c.DataDoResumoDeVenda <= DataDeTermino);
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return c => (c.DataDoResumoDeVenda >= DataDeInicio);
            }
            // Neither bound set: returns null, so callers must expect a missing predicate.
            return null;
        }
    }
}
