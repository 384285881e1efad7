/*
 * Filter that keeps local companies whose `Codigo` appears in `Codigos`.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorCodigo : IFiltroEmpresaLocalPorCodigo
    {
        public FiltroEmpresaLocalPorCodigo()
        {
            // Starts empty so the expression never reads a null list. An empty list matches no
            // company.
            Codigos = new List<int>();
        }
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return e => Codigos.Contains(e.Codigo);
        }

        public List<int> Codigos { get; set; }
    }
}
