/*
 * Repository contract for RetornoCobrancaLancamento rows of a return. Rows are read by retornoId,
 * inserted and removed in batches, or removed all at once for a retornoId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoCobrancaLancamento
	{
		List<RetornoCobrancaLancamento> ObterPor(int retornoId);

		void Incluir(List<RetornoCobrancaLancamento> retornoLancamentos);

		void Remover(List<RetornoCobrancaLancamento> retornoLancamentos);

		void Remover(int retornoId);
	}
}
