/*
 * Holds one entity's code, corporate and trade names, CNPJ, state and municipal registrations,
 * EmpresaDb, Matriz and project.
 */
namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public class TaxOneEntidade
    {
        public int Codigo { get; set; }

        public string RazaoSocial { get; set; }

        public string NomeFantasia { get; set; }

        public string Cnpj { get; set; }

        public string InscricaoEstadual { get; set; }

        public string InscricaoMunicipal { get; set; }

        public string EmpresaDb { get; set; }

        /// <summary>
        /// Matriz is an int, not a bool.
        /// </summary>
        public int Matriz { get; set; }

        public string Projeto { get; set; }
    }
}
