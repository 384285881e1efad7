/*
 * Filter contract carrying a list of int status ids in the property StatuIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros
{
	public interface IFiltraRetornoCobrancaPorStatus : IFiltraRetornoCobranca
	{
		List<int> StatuIds { get; set; }
	}
}
