/*
 * Adds a single contract code to the DDA filter, so it matches one contract per filter.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDdaPorContrato : IFiltroDda
    {
        int CodigoDoContrato { get; set; }
    }
}
