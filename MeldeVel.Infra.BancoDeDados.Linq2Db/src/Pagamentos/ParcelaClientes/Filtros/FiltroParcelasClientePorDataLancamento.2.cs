/*
 * Turns the two optional dates into one predicate on DataLancamento. Both bounds are inclusive,
 * and a missing date leaves that side open. TodasAsParcelasClientes ANDs the result with the other
 * filters and skips it when it is null.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorDataLancamento : IFiltroParcelasClientePorDataLancamento
{
    public DateTime? DataDeInicio { get ; set ; }

    public DateTime? DataDeTermino { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
        if (DataDeInicio.HasValue && DataDeTermino.HasValue)
        {
            // A row whose DataLancamento equals either bound is kept, because both comparisons
            // include equality.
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
        // With neither date set there is nothing to restrict, so null is returned and the
        // repository drops this filter instead of matching nothing.
        return null;
    }
}
