/*
 * Declares salesperson lookups: all of them, those in a list of codes, or one by code, each with
 * an optional EmpresaLocal that defaults to null.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Vendedores
{
    public interface ITodosOsVendedoresSap
    {
        List<VendedorSap> ObterTodos(EmpresaLocal empresaLocal = null);
        List<VendedorSap> ObterPor(List<int> codigos, EmpresaLocal empresaLocal = null);
        VendedorSap ObterPor(int codigo, EmpresaLocal empresaLocal = null);
    }
}
