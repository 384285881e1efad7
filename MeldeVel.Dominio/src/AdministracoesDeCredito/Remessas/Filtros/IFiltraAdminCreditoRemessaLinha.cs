/*
 * Filter contract yielding an expression tree predicate over AdminCreditoRemessaLinha for
 * repository queries.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinha
    {
        Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro();

    }
}
