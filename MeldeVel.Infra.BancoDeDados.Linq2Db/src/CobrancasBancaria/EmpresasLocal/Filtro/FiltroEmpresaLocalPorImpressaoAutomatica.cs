/*
 * Filter that matches a local company when either its DANFE or its boleto printing flag equals
 * `ImpressaoAutomatica`.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorImpressaoAutomatica:IFiltroEmpresaLocalPorImpressaoAutomatica
    {
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Set to true, a company with only boleto printing on matches. Set to false, it also
            // matches.
            return e => e.ImpressaoDeDanfe == ImpressaoAutomatica || e.ImpressaoBoleto == ImpressaoAutomatica;
        }

        public bool ImpressaoAutomatica { get; set; }
    }
}
