/*
 * Repository contract for RetornoCobrancaOcorrenciaRateioCredito rows, read and removed by lists
 * of ocorrencia ids, with batch insert, update and remove.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoCobrancaOcorrenciaRateioCredito
	{
		List<RetornoCobrancaOcorrenciaRateioCredito> ObterPor(List<int> ocorrenciaIds);

		void Incluir(List<RetornoCobrancaOcorrenciaRateioCredito> rateiosCredito);

		void Remover(List<RetornoCobrancaOcorrenciaRateioCredito> rateiosCredito);

		void Remover(List<int> ocorrenciaIds);

		void Atualizar(List<RetornoCobrancaOcorrenciaRateioCredito> ocorrenciaRateioCreditos);
	}
}
