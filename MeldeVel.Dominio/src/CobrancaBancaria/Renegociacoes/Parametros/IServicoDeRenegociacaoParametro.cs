/*
 * Service contract for renegotiation parameters keyed by codigo or empresaId. It also gives access
 * to report layouts and builds diary observation text from a template.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros
{
	public interface IServicoDeRenegociacaoParametro
	{
		void Salvar(RenegociacaoParametro renegociacaoParametro);

		RenegociacaoParametro Obter(int codigo);

		/// <summary>
		/// Looks up by empresaId, unlike Obter above, which takes the codigo. Both parameters are
		/// plain ints, so only the method name tells them apart.
		/// </summary>
		RenegociacaoParametro ObterPor(int empresaId, bool preencherCombos = false);

		List<RenegociacaoParametro> ObterTodos(bool preencherCombos = false);

		List<RenegociacaoParametro> ObterTodosPor(List<int> empresaIds, bool comLogoDaEmpresa = false);

		Dictionary<string, object> ObterCamposParaObservacaoNoDiario(Renegociacao renegociacao);

		string ObterObservacaoDiario(Renegociacao renegociacao, string template);

		void RemoverPor(int codigo);

		List<RenegociacaoLayoutRelatorio> ObterTodosOsLayoutRelatorio();

		RenegociacaoLayoutRelatorio ObterLayoutRelatorioPor(int layoutCodigo);
	}
}
