/*
 * Company record with its name, database, branch code and user.
 */
namespace MeldeVel.Service.Servicos.Api.Models
{
    public class Empresa
    {
        public int Id { get; set; }
        public string NomeDaEmpresa { get; set; }
        public string BancoDeDados { get; set; }
        public int CodigoDaFilial { get; set; }
        public string Usuario { get; set; }
    }
}
