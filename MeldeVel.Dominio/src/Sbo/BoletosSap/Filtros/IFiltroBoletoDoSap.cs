/*
 * Declares the base for boleto filters: each filter yields an expression tree over `BoletoDoSap`
 * that a query provider can translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSap
    {
        Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro();
    }
}
