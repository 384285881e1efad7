/*
 * Declares InvoiceProcesso lookups within an IEmpresaLocal: one by document type and id, or a list
 * through ObterPorAutorizacao from IdDoDocumento values.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public interface ITodasAsInvoiceProcesso
    {
        InvoiceProcesso ObterPor(IEmpresaLocal empresaLocal, int tipoDocumento, int documentoId);

        List<InvoiceProcesso> ObterPorAutorizacao(IEmpresaLocal empresaLocal, List<IdDoDocumento> idsDocumentos);
    }
}
