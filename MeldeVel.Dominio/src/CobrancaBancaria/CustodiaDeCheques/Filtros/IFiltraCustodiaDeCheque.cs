/*
 * Contract for check custody filters, each yielding a predicate expression tree over
 * CustodiaDeCheque.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeCheque
    {
        Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro();
    }
}
