/*
 * Builds a filter matching EmpresaLocal records whose CodigoDaFilial appears in CodigosDeFilial,
 * returned as an expression tree so a LINQ query can use it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorCodigoDaFilial :IFiltroEmpresaLocalPorCodigoDaFilial
    {
        /// <summary>
        /// The lambda reads CodigosDeFilial when the expression is run or translated, not when this
        /// method returns.
        /// </summary>
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // CodigosDeFilial has no default value.
            return s => CodigosDeFilial.Contains(s.CodigoDaFilial);
        }

        public List<int> CodigosDeFilial { get; set; }
    }
}
