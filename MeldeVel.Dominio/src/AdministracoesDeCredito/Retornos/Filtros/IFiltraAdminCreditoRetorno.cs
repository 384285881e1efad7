/*
 * Base contract for return filters: each filter builds an Expression<Func<AdminCreditoRetorno,
 * bool>> predicate over returns.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public interface IFiltraAdminCreditoRetorno
    {
        Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro();
    }
}
