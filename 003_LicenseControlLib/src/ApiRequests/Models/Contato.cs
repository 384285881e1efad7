using Jil;

namespace LicenseControlLib.ApiRequests.Models
{
    /// <summary>
    /// The JilDirective names map the server's "c_" fields.
    /// </summary>
    public class Contato
    {
        private bool responsavel;

        [JilDirective(Name = "id")]
        public int Id { get; set; }

        [JilDirective(Name = "c_nome")]
        public string Nome { get; set; }

        [JilDirective(Name = "c_posicao")]
        public string Posicao { get; set; }

        [JilDirective(Name = "c_endereco")]
        public string Endereco { get; set; }

        [JilDirective(Name = "c_telefone1")]
        public string Telefone1 { get; set; }

        [JilDirective(Name = "c_telefone2")]
        public string Telefone2 { get; set; }

        [JilDirective(Name = "c_telefone_cel")]
        public string TelefoneCel { get; set; }

        [JilDirective(Name = "c_email")]
        public string Email { get; set; }

        [JilDirective(Name = "c_observacao")]
        public string Observacao { get; set; }

        [JilDirective(Name = "c_sexo")]
        public string Sexo { get; set; }

        [JilDirective(Name = "c_profissao")]
        public string Profissao { get; set; }

        [JilDirective(Name = "c_departamento")]
        public string Departamento { get; set; }

        [JilDirective(Name = "c_CNPJ_CPF")]
        public string CNPJCPF { get; set; }

        /// <summary>
        /// Reads "0" or "1", where any nonzero number means true, and returns "True" or "False".
        /// Text that is not a number throws FormatException.
        /// </summary>
        [JilDirective(Name = "c_responsavel")]
        public string Responsavel
        {
            get { return responsavel.ToString(); }
            set { responsavel = System.Convert.ToBoolean(System.Convert.ToInt32(value)); }
        }
    }
}
