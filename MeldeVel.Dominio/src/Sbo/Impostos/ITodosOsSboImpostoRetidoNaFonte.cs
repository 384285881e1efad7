/*
 * Declares withholding-tax reads for one document. The read needs the company, the document id and
 * a `CategoriaDocumentoEnum` category.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.Sbo.Impostos
{
    public interface ITodosOsSboImpostoRetidoNaFonte
    {
        List<SboImpostoRetidoNaFonte> ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, CategoriaDocumentoEnum categoria);
    }
}
