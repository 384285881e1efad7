using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroBoletoPorVencimento : IFiltroBoleto, IFiltroPorPeriodo
    {
    }
}
