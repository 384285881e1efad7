/*
 * Holds the recipient address of one document, identified by the same DocumentoId and
 * TipoDocumento pair that keys the header. It has no LinqToDB attributes, so whatever fills it
 * must use the property names as they stand. The last two fields add billing-address codes.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class DocumentoDoSapEnderecoDestinatario
    {
        public int DocumentoId { get; set; }
        public int TipoDocumento { get; set; }
        public string Cnpj { get; set; }
        public string TipoEndereco { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string CodMunicipio { get; set; }
        public string Municipio { get; set; }
        public string Cep { get; set; }
        public string Estado { get; set; }
        public string Pais { get; set; }
        public string Cpf { get; set; }
        public string CodEstadoEnderecoCobranca { get; set; }
        public string CodMunicipioEnderecoCobranca { get; set; }

    }
}
