/*
 * Filter that keeps local companies whose database name equals `BancoDeDados`.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorBancoDados: IFiltroEmpresaLocalPorBancoDados
    {
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures `this`, so the property is read when the query is translated,
            // not when this method runs.
            return e => e.BancoDeDados == BancoDeDados;
        }

        public string BancoDeDados { get; set; }
    }
}
