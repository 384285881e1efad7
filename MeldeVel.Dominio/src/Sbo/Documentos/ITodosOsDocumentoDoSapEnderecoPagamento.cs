/*
 * Declares reads of payment addresses for one document id or for a list of them.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodosOsDocumentoDoSapEnderecoPagamento
    {
        DocumentoDoSapEnderecoPagamento ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);
        List<DocumentoDoSapEnderecoPagamento> ObterPor(IEmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
    }
}
