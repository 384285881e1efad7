/*
 * Filter contract yielding an expression tree predicate over ArquivosAdministracaoDeCredito for
 * repository queries.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    public interface IFiltraAdministracaoDeCredito
    {
        Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro();
    }
}
