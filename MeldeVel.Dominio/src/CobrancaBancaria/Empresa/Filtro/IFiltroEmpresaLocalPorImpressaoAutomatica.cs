/*
 * Adds a boolean ImpressaoAutomatica flag to the EmpresaLocal filter contract.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    public interface IFiltroEmpresaLocalPorImpressaoAutomatica : IFiltroEmpresaLocal
    {
        bool ImpressaoAutomatica { get; set; }
        
    }
}
