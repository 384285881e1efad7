using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    /// <summary>
    /// Interface para filtro de consulta de <see cref="EmpresaLocal"/>.
    /// </summary>
    public interface IFiltroEmpresaLocal
    {
        /// <summary>
        /// Cria uma expressão lambda para realizar filtros <see cref="EmpresaLocal"/>
        /// </summary>
        Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
