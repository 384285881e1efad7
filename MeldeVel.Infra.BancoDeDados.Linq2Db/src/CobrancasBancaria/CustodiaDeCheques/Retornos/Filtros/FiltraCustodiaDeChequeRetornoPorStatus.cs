/*
 * Supplies a filter that keeps return records whose Status appears in the StatuIds list; the list
 * is read through this when the query is evaluated, not when the expression is built.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public class FiltraCustodiaDeChequeRetornoPorStatus : IFiltraCustodiaDeChequeRetornoPorStatus
    {
        public List<int> StatuIds { get; set; }
        public Expression<Func<CustodiaDeChequeRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return x => StatuIds.Contains(x.Status);
        }
    }
}
