/*
 * Declares dimension reads by code or for all records, with an optional company that defaults to
 * null.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public interface ITodasAsSboDimensao
    {
        SboDimensao ObterPor(int codigo, IEmpresaLocal empresaLocal = null);
        List<SboDimensao> ObterTodosPor(IEmpresaLocal empresaLocal = null);
    }
}
