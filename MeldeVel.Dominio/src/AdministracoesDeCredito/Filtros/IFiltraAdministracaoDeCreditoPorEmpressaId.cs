/*
 * Filter contract adding a settable list of company ids to the inherited expression method.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    public interface IFiltraAdministracaoDeCreditoPorEmpressaId : IFiltraAdministracaoDeCredito
    {
        List<int> EmpresaIds { get; set; }
    }
}
