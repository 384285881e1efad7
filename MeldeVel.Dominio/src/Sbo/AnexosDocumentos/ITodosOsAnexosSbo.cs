/*
 * Declares a repository for `AnexoSbo` attachments. One attachment can be fetched by an integer
 * code or by a file-name string, and a batch can be added as a list. An existing attachment can
 * then be linked to many documents at once, through three link methods that differ only in the
 * kind of document they target.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.Sbo.AnexosDocumentos
{
    public interface ITodosOsAnexosSbo
    {
        AnexoSbo ObterPor(int codigo);

        AnexoSbo ObterPor(string nomeArquivo);

        void Adicionar(List<AnexoSbo> anexos);

        /// <summary>
        /// Each link method takes the whole list of document ids and one attachment, so a single
        /// call shares one attachment among all the listed documents.
        /// </summary>
        void VincularAnexoLcm(List<IdDoDocumento>idDoDocumentos, AnexoSbo anexoSbo);

        void VincularAnexoContaAPagar(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo);
        void VincularAnexoNota(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo);
    }
}
