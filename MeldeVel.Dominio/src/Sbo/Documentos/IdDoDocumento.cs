/*
 * Pairs a document number with its object type, the two-part identity ServicoDocumentoSap uses to
 * fetch lines.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class IdDoDocumento
    {
        public int TipoDoDocumento { get; set; }

        public int DocumentoId { get; set; }
    }
}
