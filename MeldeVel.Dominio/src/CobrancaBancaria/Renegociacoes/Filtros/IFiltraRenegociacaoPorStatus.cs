/*
 * Filter contract carrying one int StatusId rather than a list of statuses.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltraRenegociacaoPorStatus : IFiltroRenegociacao
	{
		int StatusId { get; set; }
	}
}
