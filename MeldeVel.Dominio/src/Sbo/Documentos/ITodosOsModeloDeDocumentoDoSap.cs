/*
 * Declares document-model reads by integer id or for all models, with an optional database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodosOsModeloDeDocumentoDoSap
    {
        ModeloDoDocumentoSap ObterPor(int modeloId, string bancoDeDados = null);
        List<ModeloDoDocumentoSap> ObterTodosPor(string bancoDeDados = null);
    }
}
