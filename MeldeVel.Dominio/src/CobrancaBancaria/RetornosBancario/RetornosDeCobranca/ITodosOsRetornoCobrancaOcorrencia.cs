/*
 * Repository contract for RetornoCobrancaOcorrencia rows. Rows are read by retornoId, inserted,
 * updated and removed in batches, and removed by a list of return ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoCobrancaOcorrencia
	{
		List<RetornoCobrancaOcorrencia> ObterPor(int retornoId);

		void Incluir(List<RetornoCobrancaOcorrencia> ocorrencias);

		void Atualizar(List<RetornoCobrancaOcorrencia> ocorrencias);

		void Remover(List<RetornoCobrancaOcorrencia> ocorrencias);

		void Remover(List<int> retornosIds);
	}
}
