/*
 * Declares a filter that supplies an expression-tree predicate over BoletoDeCobranca, which
 * ITodosOsBoletosDeCobranca accepts as arrays.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobranca
    {
        Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro();
    }
}
