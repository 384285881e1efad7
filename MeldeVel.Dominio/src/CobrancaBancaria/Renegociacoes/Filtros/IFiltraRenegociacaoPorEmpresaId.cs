/*
 * Filter contract carrying a list of EmpresaIds for renegotiation queries.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltraRenegociacaoPorEmpresaId : IFiltroRenegociacao
	{
		List<int> EmpresaIds { get; set; }
	}
}
