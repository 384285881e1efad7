/*
 * Repository contract for occurrence reasons, read and removed by lists of ocorrencia ids. It has
 * batch insert and remove and no update.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoCobrancaOcorrenciaMotivo
	{
		List<RetornoCobrancaOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds);

		void Incluir(List<RetornoCobrancaOcorrenciaMotivo> motivos);

		void Remover(List<RetornoCobrancaOcorrenciaMotivo> motivos);

		void Remover(List<int> ocorrenciaIds);
	}
}
