/*
 * Adds a list of integer codes to the EmpresaLocal filter contract used to build the lambda.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    public interface IFiltroEmpresaLocalPorCodigo : IFiltroEmpresaLocal
    {
        /// <summary>
        /// Filtro por código.
        /// </summary>
        List<int> Codigos { get; set; }
    }
}
