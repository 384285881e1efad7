/*
 * Base contract for shipment filters, each yielding a predicate expression tree over
 * CustodiaDeChequeRemessa.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public interface IFiltraCustodiaDeChequeRemessa
    {
        Expression<Func<CustodiaDeChequeRemessa, bool>> ObterExpressaoParaFiltro();
    }
}
