/*
 * Supplies a cheque custody filter on ContratoId. The expression captures this object, so changing
 * ContratoId before the query runs changes which records match.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorContratoId:IFiltraCustodiaDeChequePorContratoId
    {
        public int ContratoId { get; set; }
        public Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.ContratoId==ContratoId;
        }
    }
}
