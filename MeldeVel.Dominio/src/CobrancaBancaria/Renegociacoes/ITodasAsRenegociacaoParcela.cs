/*
 * Repository contract for renegotiation parcels. They are queried by one renegotiation id, a list
 * of ids, or a serialDocumento; a serialDocumento can match several parcels, since Obter returns a
 * list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
	public interface ITodasAsRenegociacaoParcela
	{
		List<RenegociacaoParcela> ObterPor(int renegociacaoId);

		List<RenegociacaoParcela> Obter(int serialDocumento);

		List<RenegociacaoParcela> ObterPor(List<int> renegociacaoIds);

		void Adicionar(List<RenegociacaoParcela> parcelaRenegociadas);

		void Atualizar(List<RenegociacaoParcela> parcelaRenegociadas);

		void RemoverPor(int renegociacaoId);

		void RemoverPor(List<RenegociacaoParcela> parcelaRenegociadas);
	}
}
