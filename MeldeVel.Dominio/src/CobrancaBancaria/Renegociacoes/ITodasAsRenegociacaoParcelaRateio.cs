/*
 * Repository contract for RenegociacaoParcelaRateio rows, with batch add, update and remove. Rows
 * are looked up and removed by proposta ids rather than renegotiation ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
	public interface ITodasAsRenegociacaoParcelaRateio
	{
		void Adicionar(List<RenegociacaoParcelaRateio> parcelaRateios);

		void Atualizar(List<RenegociacaoParcelaRateio> parcelaRateios);

		void RemoverPor(List<RenegociacaoParcelaRateio> parcelaRateios);

		void RemoverPor(List<int> propostaIds);

		List<RenegociacaoParcelaRateio> ObterPor(List<int> propostaIds);
	}
}
