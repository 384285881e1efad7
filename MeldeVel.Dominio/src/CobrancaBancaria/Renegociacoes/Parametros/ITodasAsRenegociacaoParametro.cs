/*
 * Repository contract for RenegociacaoParametro. It reads all rows, rows by empresa ids, or one
 * row by empresaId or codigo. It also adds (returning an int), updates, removes, and finds the
 * parameters that use a given layout.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros
{
	public interface ITodasAsRenegociacaoParametro
	{
		List<RenegociacaoParametro> ObterTodos();

		List<RenegociacaoParametro> ObterTodosPor(List<int> empresaIds);

		RenegociacaoParametro ObterPor(int empresaId);

		RenegociacaoParametro Obter(int codigo);

		int Adicionar(RenegociacaoParametro renegociacaoParametro);

		void Atualizar(RenegociacaoParametro renegociacaoParametro);

		void RemoverPor(int codigo);

		List<RenegociacaoParametro> ObterPorLayoutReletorioId(int layoutReletorioId);
	}
}
