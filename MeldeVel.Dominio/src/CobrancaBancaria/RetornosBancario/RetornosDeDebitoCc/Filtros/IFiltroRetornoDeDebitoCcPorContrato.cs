/*
 * Filter contract carrying a list of ContratoIds for RetornoDeDebitoCc queries.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros
{
	public interface IFiltroRetornoDeDebitoCcPorContrato : IFiltroRetornoDebitoCc
	{
		List<int> ContratoIds { get; set; }
	}
}
