/*
 * Provides a predicate that keeps remessas whose Status is one of the ids held in StatusIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public class FiltraCustodiaDeChequeRemessaPorStatus : IFiltraCustodiaDeChequeRemessaPorStatus
    {
        public List<int> StatusIds { get; set; }

        public Expression<System.Func<CustodiaDeChequeRemessa, bool>> ObterExpressaoParaFiltro()
        {
            // StatusIds is read through this instance when the query is evaluated, not here. An
            // empty list matches no remessa.
            return x => StatusIds.Contains(x.Status);
        }
    }

}
