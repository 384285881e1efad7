/*
 * Filter that keeps local companies whose `ServicoHabilitado` flag equals this object's value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorServicoHabilitado:IFiltroEmpresaLocalPorServicoHabilitado
    {
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Setting the property to false selects companies with the service disabled, not all
            // companies.
            return s => s.ServicoHabilitado == ServicoHabilitado;
        }

        public bool ServicoHabilitado { get; set; }
    }
}
