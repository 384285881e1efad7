/*
 * Address returned by the server. Its properties are named exactly like the server's lowercase
 * snake_case keys, so deserialization binds them by name without attributes.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class Endereco
    {
        public string cep { get; set; }
        public string endereco { get; set; }
        public string complemento { get; set; }
        public int id { get; set; }
        public string tipo_do_endereco { get; set; }
        public string numero { get; set; }
        public string bairro { get; set; }
        public string municipio { get; set; }
        public string pais { get; set; }
    }
}
