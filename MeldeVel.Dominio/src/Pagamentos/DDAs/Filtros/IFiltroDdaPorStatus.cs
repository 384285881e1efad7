/*
 * Adds a status given as an int, not as an enum, to the DDA filter.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDdaPorStatus : IFiltroDda
    {
        int StatusDda { get; set; }
    }
}
