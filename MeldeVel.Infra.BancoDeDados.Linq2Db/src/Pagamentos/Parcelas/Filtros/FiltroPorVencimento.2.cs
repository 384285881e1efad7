/*
 * Filters Parcela rows on DataVencimento using the inherited optional DataDeInicio and
 * DataDeTermino, applying each bound only when it is set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorVencimento : FiltroPorPeriodoDaParcela, IFiltroPorVencimento
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // Both bounds are inclusive, so with equal start and end only rows due at exactly that
        // instant match, time part included.
        if (DataDeInicio.HasValue && DataDeTermino.HasValue)
        {
            return c => c.DataVencimento >= DataDeInicio && c.DataVencimento <= DataDeTermino;
        }
        if (DataDeInicio == null && DataDeTermino.HasValue)
        {
            return c => c.DataVencimento <= DataDeTermino;
        }
        if (DataDeInicio.HasValue && DataDeTermino == null)
        {
            return c => c.DataVencimento >= DataDeInicio;
        }

        // When neither bound is set the method returns null.
        return null;
    }
}
