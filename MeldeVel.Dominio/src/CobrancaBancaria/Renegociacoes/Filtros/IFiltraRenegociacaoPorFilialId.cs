/*
 * Filter contract carrying a single FilialId value for renegotiation queries.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltraRenegociacaoPorFilialId : IFiltroRenegociacao
	{
		int FilialId { get; set; }
	}
}
