/*
 * Declares reads of recipient addresses for one document id or for a list of them.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodosOsDocumentoDoSapEnderecoDestinatario
    {
        DocumentoDoSapEnderecoDestinatario ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);

        List<DocumentoDoSapEnderecoDestinatario> ObterPor(IEmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
    }
}
