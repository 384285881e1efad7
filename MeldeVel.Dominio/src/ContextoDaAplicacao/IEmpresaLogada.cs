/*
 * Contract for the logged-in company's database, name and branch code. TemFilial is read-only.
 */
namespace MeldeVel.Dominio.ContextoDaAplicacao
{
    public interface IEmpresaLogada
    {
        string CompanyDb { get; set; }
        string NomeDaEmpresa { get; set; }
        bool TemFilial { get; }
        int CodigoDaFilial { get; set; }
    }
}
