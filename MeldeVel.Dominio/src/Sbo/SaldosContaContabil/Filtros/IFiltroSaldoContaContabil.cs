/*
 * Declares a filter that yields a LINQ predicate expression over SaldoContaContabil.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros
{
    public interface IFiltroSaldoContaContabil
    {
        Expression<Func<SaldoContaContabil, bool>> ObterExpressaoParaFiltro();
    }
}
