using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros
{
    /// <summary>
    /// Period filter on the document date; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroParcelasClientePorDataDocumento : IFiltroParcelaCliente, IFiltroPorPeriodo
    {
    }
}
