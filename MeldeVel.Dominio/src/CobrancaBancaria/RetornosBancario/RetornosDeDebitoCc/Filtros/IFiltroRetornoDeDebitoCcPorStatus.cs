/*
 * Filter contract carrying a list of StatusIds for RetornoDeDebitoCc queries.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros
{
	public interface IFiltroRetornoDeDebitoCcPorStatus : IFiltroRetornoDebitoCc
	{
		List<int> StatusIds { get; set; }
	}
}
