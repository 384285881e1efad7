/*
 * Filter contract adding a settable list of status ids to the inherited expression method.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{

    public interface IFiltraAdministracaoDeCreditoPorStatus : IFiltraAdministracaoDeCredito
    {
        List<int> StatusIds { get; set; }
    }
}
