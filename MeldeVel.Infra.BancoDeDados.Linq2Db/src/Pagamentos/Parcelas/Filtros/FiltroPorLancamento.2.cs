/*
 * Filters Parcela rows on DataLancamento using the optional DataDeInicio and DataDeTermino
 * inherited from FiltroPorPeriodoDaParcela.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorLancamento : FiltroPorPeriodoDaParcela, IFiltroPorLancamento
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // The checks go from both bounds down to a single bound, and each bound is inclusive, so a
        // start later than the end leaves no row able to match.
        if (DataDeInicio.HasValue && DataDeTermino.HasValue)
        {
            return c => c.DataLancamento >= DataDeInicio && c.DataLancamento <= DataDeTermino;
        }
        if (DataDeInicio == null && DataDeTermino.HasValue)
        {
            return c => c.DataLancamento <= DataDeTermino;
        }
        if (DataDeInicio.HasValue && DataDeTermino == null)
        {
            return c => c.DataLancamento >= DataDeInicio;
        }

        // When no bound is set the method returns null.
        return null;
    }
}
