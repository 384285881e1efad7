/*
 * Declares NfeTerceiro lookups keyed by a concrete EmpresaLocal, returning one document for an
 * IdDoDocumento or a list for a list of them.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil
{
    public interface ITodasAsNfesSkil
    {
        NfeTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);

        List<NfeTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento);
    }
}
