/*
 * Repository contract for RetornoDeDebitoCcLinha rows. Rows are handled as arrays and are read or
 * removed by arrays of return ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
	public interface ITodosOsRetornoDeDebitoCcLinha
	{
		List<RetornoDeDebitoCcLinha> ObterTodosPor(int[] retornoIds);

		void Incluir(RetornoDeDebitoCcLinha[] linhas);

		void Atualizar(RetornoDeDebitoCcLinha[] linhas);

		void Remover(RetornoDeDebitoCcLinha[] linhas);

		void RemoverTodosPor(int[] retornoIds);
	}
}
