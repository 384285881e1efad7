using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

/// <summary>
/// Period filter on the due date, with the period bounds coming from IFiltroPorPeriodo.
/// </summary>
public interface IFiltroComprovanteDeCartaoPorDataDeVencimento : IFiltroComprovanteDeCartao, IFiltroPorPeriodo
{
}
