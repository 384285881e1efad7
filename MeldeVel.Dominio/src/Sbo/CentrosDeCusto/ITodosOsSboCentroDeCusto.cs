/*
 * Declares cost-center reads by string code, for all records, or narrowed to one dimension id,
 * each with an optional company.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public interface ITodosOsSboCentroDeCusto
    {
        SboCentroDeCusto ObterPor(string codigo, IEmpresaLocal empresaLocal = null);
        List<SboCentroDeCusto> ObterTodos(IEmpresaLocal empresaLocal = null);
        List<SboCentroDeCusto> ObterTodosPor(int dimensaoId, IEmpresaLocal empresaLocal = null);
    }
}
