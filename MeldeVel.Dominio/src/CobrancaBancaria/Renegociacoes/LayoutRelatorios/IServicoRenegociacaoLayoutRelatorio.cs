/*
 * Service contract for renegotiation report layouts: list, fetch, save and remove layouts, and
 * edit a layout as a stream.
 */
using System.Collections.Generic;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios
{
	/// <summary>
	/// Todos os serviços do layout do relatorio de renegociação.
	/// </summary>
	public interface IServicoRenegociacaoLayoutRelatorio
	{
		List<RenegociacaoLayoutRelatorio> ObterTodos();
		RenegociacaoLayoutRelatorio ObterPor(int codigo);

		void SalvarLayout(RenegociacaoLayoutRelatorio renegociacaoLayoutReletorio);

		void RemoverPor(RenegociacaoLayoutRelatorio renegociacaoLayoutReletorio);

		/// <summary>
		/// Takes the renegotiation parameters, a format name and an optional existing MemoryStream
		/// that defaults to null. It returns a MemoryStream.
		/// </summary>
		MemoryStream EditarLayoutRelatorio(RenegociacaoParametro renegociacaoParametro, string nomeFormatoRelatorio, MemoryStream formato = null);
	}
}
