/*
 * Extends EmpresaLogada with flags for a HANA or SQL Server database and a cloud environment, all
 * set from the constructor arguments.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Service.Configuration
{
    public class EmpresaDoSapConectada : EmpresaLogada, IEmpresaDoSapConectada
    {
        public EmpresaDoSapConectada(bool ambienteCloud, bool isHana)
        {
            AmbienteCloud = ambienteCloud;
            IsHana = isHana;
            IsSqlServer = !isHana;
        }

        public bool IsHana { get; set; }
        /// <summary>
        /// Only the constructor sets this, as the negation of isHana, so later writes to IsHana
        /// leave it unchanged.
        /// </summary>
        public bool IsSqlServer { get; private set; }
        public bool AmbienteCloud { get; set; }
    }
}
