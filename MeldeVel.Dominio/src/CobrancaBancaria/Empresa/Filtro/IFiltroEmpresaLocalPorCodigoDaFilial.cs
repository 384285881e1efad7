/*
 * Adds a second integer list, CodigosDeFilial, to the EmpresaLocal filter contract used to build
 * the lambda.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    public interface IFiltroEmpresaLocalPorCodigoDaFilial : IFiltroEmpresaLocal
    {
        /// <summary>
        /// Filtro por código.
        /// </summary>
        List<int> CodigosDeFilial { get; set; }
    }
}
