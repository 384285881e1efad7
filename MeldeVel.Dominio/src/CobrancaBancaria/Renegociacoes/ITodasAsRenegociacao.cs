/*
 * Repository contract for Renegociacao records, together with their status enumeration. Lookups go
 * by a filter array, by an id list plus a status, or by a single codigo.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
	public interface ITodasAsRenegociacao
	{
		List<Renegociacao> ObterPor(IFiltroRenegociacao[] filtros);

		List<Renegociacao> ObterPor(List<int> renegociacaoIds, StatusRenegociacaoEnum status);

		Renegociacao ObterPor(int codigo);

		void Atualizar(List<Renegociacao> renegociacoes);

		void Atualizar(Renegociacao renegociacao);

		/// <summary>
		/// Adicionar returns an int, while both Atualizar overloads return nothing.
		/// </summary>
		int Adicionar(Renegociacao renegociacao);

		void RemoverPor(int codigo);

		void RemoverPor(Renegociacao renegociacao);

		/// <summary>
		/// Both parameters are optional, and renegociacao defaults to null.
		/// </summary>
		List<KeyValuePair<string, string>> ObterCampos(Renegociacao renegociacao = null, bool somenteRenegociacao = false);

		Dictionary<string, object> ObterCamposDaRenegociacaoEValor(Renegociacao renegociacao, EmpresaLocal empresaLocal, bool somenteRenegociacao = false);

		bool ExisteRenegociacaoEmAberto();
	}

	/// <summary>
	/// Cancelada starts at 1, so members run from 1 to 4. default(StatusRenegociacaoEnum) is 0,
	/// which matches no named member.
	/// </summary>
	public enum StatusRenegociacaoEnum
	{
		[Description("Cancelada")]
		Cancelada = 1,
		[Description("Aguardando Aprovação")]
		AguardandoAprovacao,
		[Description("Aprovada")]
		Aprovada,
		[Description("Reprovada")]
		Reprovada,
		/// <summary>
		/// EmAndamento is an alias of AguardandoAprovacao, with value 2, and carries the same
		/// description.
		/// </summary>
		[Description("Aguardando Aprovação")]
		EmAndamento = AguardandoAprovacao
	}
}
