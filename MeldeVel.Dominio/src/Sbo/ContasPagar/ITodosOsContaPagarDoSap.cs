/*
 * Declares the payable lifecycle: fetch by id or ids, include, update and cancel. Every member
 * takes an optional `EmpresaLocal` that defaults to null. Update and cancel receive a whole
 * `ContaPagar`, so a caller normally reads the payable first.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.ContasPagar
{
    public interface ITodosOsContaPagarDoSap
    {
        ContaPagar ObterPor(int contaPagarId, EmpresaLocal empresaLocal = null);
        List<ContaPagar> ObterPor(List<int> contaPagarIds, EmpresaLocal empresaLocal = null);
        void Incluir(ContaPagar contaPagar, EmpresaLocal empresaLocal = null);
        /// <summary>
        /// Returns nothing, so a caller that needs the stored result must read it again with
        /// `ObterPor`.
        /// </summary>
        void Atualizar(ContaPagar contaPagar, EmpresaLocal empresaLocal = null);        
        void Cancelar(ContaPagar contaPagar, EmpresaLocal empresaLocal = null);
    }
}
