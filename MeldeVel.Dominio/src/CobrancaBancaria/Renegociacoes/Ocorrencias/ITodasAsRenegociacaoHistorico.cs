/*
 * Repository contract for renegotiation history entries, keyed by renegotiation id, together with
 * the origin enumeration for those entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias
{
	/// <summary>
	/// Todos os serviços do Repositorio da RenegociacaoHistorico
	/// </summary>
	public interface ITodasAsRenegociacaoHistorico
	{
		void Incluir(List<RenegociacaoHistorico> renegociacaoHistoricos);

		void Atualizar(List<RenegociacaoHistorico> renegociacaoHistoricos);

		void RemoverPor(int renegociacaoId);

		List<RenegociacaoHistorico> ObterPor(int renegociacaoId);
	}

	/// <summary>
	/// Values are explicit, from 0 to 4, so reordering members changes none of the numbers.
	/// CancelamentoRenegociacao holds 0, which is also default(RenegociacaoOrigemOcorrenciaEnum).
	/// </summary>
	public enum RenegociacaoOrigemOcorrenciaEnum
	{
		[Description("Cancelamento Renegociação")]
		CancelamentoRenegociacao = 0,

		[Description("Inclusão Renegociação")]
		InclusaoDaRenegociacao = 1,

		[Description("Atualização Renegociação")]
		AtualizacaoDaRenegociacao = 2,

		[Description("Aprovação Renegociação")]
		AprovacaoRenegociacao = 3,

		[Description("Reprovação Renegociação")]
		ReprovacaoRenegociacao = 4
	}
}
