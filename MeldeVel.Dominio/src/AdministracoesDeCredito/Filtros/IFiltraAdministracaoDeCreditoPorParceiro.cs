/*
 * Filter contract adding a settable partner code string to the inherited expression method.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    public interface IFiltraAdministracaoDeCreditoPorParceiro : IFiltraAdministracaoDeCredito
    {
        string ParceiroCodigo { get; set; }
    }
}
