/*
 * Filter contract carrying ParceiroId as a string, unlike the int ids of the sibling filters.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltraRenegociacaoPorParceiroId : IFiltroRenegociacao
	{
		string ParceiroId { get; set; }
	}
}
