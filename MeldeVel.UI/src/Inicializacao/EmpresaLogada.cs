/*
 * A plain holder for the logged-in company's database name, display name and branch data.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.UI.Inicializacao;

public class EmpresaLogada : IEmpresaLogada
{
    public string CompanyDb { get; set; }
    public string NomeDaEmpresa { get; set; }
    public bool TemFilial { get; }
    public int CodigoDaFilial { get; set; }
}
