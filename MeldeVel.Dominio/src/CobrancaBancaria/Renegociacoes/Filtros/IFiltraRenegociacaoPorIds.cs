/*
 * Filter contract carrying a list of RenegociacaoIds for renegotiation queries.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltraRenegociacaoPorIds : IFiltroRenegociacao
	{
		List<int> RenegociacaoIds { get; set; }
	}
}
