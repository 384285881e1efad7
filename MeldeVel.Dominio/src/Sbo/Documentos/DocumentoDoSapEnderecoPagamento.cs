/*
 * Holds the payment address of one document, with the fields of DocumentoDoSapEnderecoDestinatario
 * except its two billing-address codes; like that class it has no mapping attributes and no
 * behaviour.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class DocumentoDoSapEnderecoPagamento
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
    }
}
