/*
 * Declares NfeTerceiro lookups that take the concrete EmpresaLocal, not IEmpresaLocal: one for a
 * single IdDoDocumento, or a list for several.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    public interface ITodasAsNfeB1Plus
    {
        NfeTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);

        List<NfeTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
    }
}
