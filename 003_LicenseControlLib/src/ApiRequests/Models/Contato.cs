/*
 * Contact record that RestSharp fills from the server's JSON, with each DeserializeAs attribute
 * binding a property to its server key. Every field is a string except Id and the responsible
 * flag. That flag is stored as a private bool behind a string property.
 */
using RestSharp.Deserializers;

namespace LicenseControlLib.ApiRequests.Models
{
    /// <summary>
    /// The DeserializeAs names map the server's "c_" fields.
    /// </summary>
    public class Contato
    {
        /// <summary>
        /// Backing value for Responsavel. It stays false until the setter runs.
        /// </summary>
        private bool responsavel;

        [DeserializeAs(Name = "id")]
        public int Id { get; set; }

        [DeserializeAs(Name = "c_nome")]
        public string Nome { get; set; }

        [DeserializeAs(Name = "c_posicao")]
        public string Posicao { get; set; }

        [DeserializeAs(Name = "c_endereco")]
        public string Endereco { get; set; }

        [DeserializeAs(Name = "c_telefone1")]
        public string Telefone1 { get; set; }

        [DeserializeAs(Name = "c_telefone2")]
        public string Telefone2 { get; set; }

        [DeserializeAs(Name = "c_telefone_cel")]
        public string TelefoneCel { get; set; }

        [DeserializeAs(Name = "c_email")]
        public string Email { get; set; }

        [DeserializeAs(Name = "c_observacao")]
        public string Observacao { get; set; }

        [DeserializeAs(Name = "c_sexo")]
        public string Sexo { get; set; }

        [DeserializeAs(Name = "c_profissao")]
        public string Profissao { get; set; }

        [DeserializeAs(Name = "c_departamento")]
        public string Departamento { get; set; }

        [DeserializeAs(Name = "c_CNPJ_CPF")]
        public string CNPJCPF { get; set; }

        [DeserializeAs(Name = "c_responsavel")]
        public string Responsavel
        {
            // Reads back as Boolean.ToString, so callers get "True" or "False" rather than the
            // digit the server sent.
            get { return responsavel.ToString(); }
            // The text must parse as an integer: "0" gives false and any other number gives true,
            // e.g. "2" becomes true. Null converts to 0 and so to false, and non-numeric text
            // throws FormatException.
            set { responsavel = System.Convert.ToBoolean(System.Convert.ToInt32(value)); }
        }
    }
}
