/*
 * Maps employee rows of the OHEM table through LinqToDB and adds a derived display name that is
 * never read from or written to the database.
 */
namespace MeldeVel.Dominio.Sbo.Colaboradores
{
    using LinqToDB.Mapping;

    [Table("OHEM")]
    public class Colaborador
    {
        [Column("empID")]
        public int Codigo { get; set; }
        [Column("firstName")]
        public string PrimeiroNome { get; set; }
        [Column("middleName")]
        public string MeioDoNome { get; set; }
        [Column("lastName")]
        public string Sobrenome { get; set; }
        /// <summary>
        /// Joins the three parts with single spaces, and a null part adds nothing. A first name
        /// "A", no middle name and a last name "B" therefore give "A  B" with two spaces.
        /// </summary>
        [NotColumn]
        public string NomeCompleto { get => PrimeiroNome + " " + MeioDoNome + " " + Sobrenome; }

        [Column("jobTitle")]
        public string Cargo { get; set; }

        [Column("userId")]
        public int UsuarioCodigo { get; set; }

    }
}
