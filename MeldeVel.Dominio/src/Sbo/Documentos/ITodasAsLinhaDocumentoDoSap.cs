/*
 * Declares a read of document lines for a list of document ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodasAsLinhaDocumentoDoSap
    {
        List<LinhaDocumentoDoSap> ObterPor(List<IdDoDocumento> idsDocumento);
    }
}
