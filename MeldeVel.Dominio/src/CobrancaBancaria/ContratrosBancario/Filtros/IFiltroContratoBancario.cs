/*
 * Base contract for bank-contract filters: each filter yields an Expression predicate over
 * ContratoBancario, which a LINQ provider can translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancario
    {
        Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro();
        
    }
}
