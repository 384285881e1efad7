/*
 * Holds the database name, company name and version text for one company.
 */
namespace MeldeVel.Dominio.Sbo.Empresas
{
    public class SboEmpresa
    {
        public string BancoDeDados { get; set; }

        public string NomeDaEmpresa { get; set; }

        public string Versao { get; set; }
    }
}
