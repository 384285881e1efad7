/*
 * Repository contract for renegotiation proposals, read by one or many renegotiation ids and
 * written in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
	public interface ITodasAsRenegociacaoProposta
	{
		List<RenegociacaoProposta> ObterPor(int renegociacaoId);

		List<RenegociacaoProposta> ObterPor(List<int> renegociacaoIds);

		void Adicionar(List<RenegociacaoProposta> renegociacaoPropostas);

		/// <summary>
		/// The single-item insert returns an int, unlike the list Adicionar above, and must be
		/// called by this exact name.
		/// </summary>
		int Adiconar(RenegociacaoProposta renegociacaoProposta);

		void Atualizar(List<RenegociacaoProposta> renegociacaoPropostas);

		void RemoverPor(int renegociacaoId);

		void RemoverPor(List<RenegociacaoProposta> renegociacaoPropostas);
	}
}
