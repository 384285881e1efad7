/*
 * Adds a CardCode string to the DDA filter to select records by supplier.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDdaPorFornecedor : IFiltroDda
    {
        string CardCode { get; set; }
    }
}
