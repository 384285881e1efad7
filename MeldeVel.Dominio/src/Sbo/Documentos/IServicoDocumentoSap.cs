/*
 * Declares one document query that takes a concrete `FiltroDocumentoSap` object rather than filter
 * interfaces.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface IServicoDocumentoSap
    {
        List<DocumentoDoSap> ObterPor(FiltroDocumentoSap filtro);
    }
}
