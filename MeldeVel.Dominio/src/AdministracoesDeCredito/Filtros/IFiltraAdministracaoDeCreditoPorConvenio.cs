/*
 * Filter contract adding a settable ConvenioId to the inherited expression method.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    public interface IFiltraAdministracaoDeCreditoPorConvenio : IFiltraAdministracaoDeCredito
    {
        int ConvenioId { get; set; }
    }
}
