/*
 * Supplies a cheque custody filter that keeps records whose CodigoParceiro equals this object's
 * property. The lambda captures the object, so the value is read when the query is translated, not
 * when the expression is built.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorCodigoParceiro:IFiltraCustodiaDeChequePorCodigoParceiro
    {
        public string CodigoParceiro { get; set; }
        public Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.CodigoParceiro==CodigoParceiro;
        }
    }
}
