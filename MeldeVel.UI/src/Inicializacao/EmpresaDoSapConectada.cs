/*
 * A session-context object for the connected company that adds the database kind (HANA or SQL
 * Server) and a cloud-environment flag to the logged-in company data.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.UI.Inicializacao;

public class EmpresaDoSapConectada : EmpresaLogada, IEmpresaDoSapConectada
{
    public EmpresaDoSapConectada(bool ambienteCloud, bool isHana)
    {
        AmbienteCloud = ambienteCloud;
        IsHana = isHana;
        // IsSqlServer is fixed here as the opposite of IsHana and has a private setter, so
        // assigning IsHana later does not change it.
        IsSqlServer = !IsHana;
    }
        
    public bool IsHana { get; set; }
    public bool IsSqlServer { get; private set; }
    public bool AmbienteCloud { get; set; }
}
