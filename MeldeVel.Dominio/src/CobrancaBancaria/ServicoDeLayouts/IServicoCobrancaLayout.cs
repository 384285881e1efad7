/*
 * Service contract for cobrança layouts. It returns dictionaries of layouts, optionally narrowed
 * by layout types and banco. It also returns one or several ILayoutDeCobranca by codigo and
 * carteira, and a boleto layout stream by format name.
 */
using System.Collections.Generic;
using System.IO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts
{
	public interface IServicoCobrancaLayout
	{
		Dictionary<object, string> ObterLayouties();

		Dictionary<object, string> ObterLayouties(List<int> tipoLayout);

		Dictionary<object, string> ObterLayouties(List<int> tipoLayout, string banco);

		/// <summary>
		/// ObterPor with strings returns one layout, while ObterTodosPor with the same arguments
		/// returns a list.
		/// </summary>
		ILayoutDeCobranca ObterPor(string codigo);

		ILayoutDeCobranca ObterPor(string codigo, string carteira);

		List<ILayoutDeCobranca> ObterTodosPor(string codigo, string carteira);

		List<ILayoutDeCobranca> ObterPor(List<int> tipoLayout, string banco);

		List<ILayoutDeCobranca> ObterTodosPor(List<int> tipoLayout);

		MemoryStream ObterLayoutDeBoleto(string nomeDoFormato);
	}
}
