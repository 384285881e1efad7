/*
 * Abstract base for date-range Parcela filters, holding the optional DataDeInicio and
 * DataDeTermino that subclasses read.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public abstract class FiltroPorPeriodoDaParcela : FiltroParaParcela, IFiltroPorPeriodo
{
    public DateTime? DataDeInicio { get ; set ; }

    public DateTime? DataDeTermino { get ; set ; }

    /// <summary>
    /// The method is redeclared abstract so each concrete period filter must supply its own
    /// predicate on its date column.
    /// </summary>
    public abstract override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro();
}
