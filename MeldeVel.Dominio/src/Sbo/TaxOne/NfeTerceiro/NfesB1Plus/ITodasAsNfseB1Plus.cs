/*
 * Declares NfseTerceiro lookups that take the concrete EmpresaLocal, not IEmpresaLocal: one for a
 * single IdDoDocumento, or a list for several.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    public interface ITodasAsNfseB1Plus
    {
        NfseTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);

        List<NfseTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
    }
}
