/*
 * Storage contract for VisaoFluxoTipoDeDocumento rows, read by visaoFluxoId and written one list
 * at a time.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoTipoDeDocumento
    {
        List<VisaoFluxoTipoDeDocumento> ObterPor(int visaoFluxoId);

        /// <summary>
        /// Returns ObjetoDeDocumento values rather than VisaoFluxoTipoDeDocumento rows, and takes
        /// no visaoFluxoId.
        /// </summary>
        List<ObjetoDeDocumento> ObterTodos();

        void Incluir(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos);

        void Atualizar(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos);

        void Remover(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos);
    }
}
