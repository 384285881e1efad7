/*
 * Persistence contract for the boletos linked to a remessa, together with the remessa status
 * enumeration.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
	public interface ITodasAsRemessaCobrancaBoleto
	{
		List<RemessaCobrancaBoleto> ObterPor(int remessaId);

		void Incluir(List<RemessaCobrancaBoleto> remessaBoletos);

		void Atualizar(List<RemessaCobrancaBoleto> remessaBoletos);

		void Remover(List<RemessaCobrancaBoleto> remessaBoletos);

		void Remover(int remessaId);

		/// <summary>
		/// The overload is chosen by argument type. A single int goes to the remessaId overload
		/// above, while a list goes here and is read as ids, even when it holds one element.
		/// </summary>
		void Remover(List<int> ids);

		List<RemessaCobrancaBoleto> ObterPorRemessaAberta(List<int> boletosIds, int statusRemessa);
	}

	public enum RemessaCobrancaStatusEnum
	{
		[Description("Não Informado")]
		NaoInformado = 0,

		[Description("Em Aberto")]
		EmAberto = 1,

		[Description("Processada")]
		Processada = 2,

		[Description("Cancelada")]
		Cancelada = 3,
		/// <summary>
		/// Aberta and Processado are aliases that share values 1 and 2 with EmAberto and
		/// Processada. Casts and comparisons treat each pair as the same value.
		/// </summary>
		[Description("Em Aberto")]
		Aberta = EmAberto,
		[Description("Processada")]
		Processado = Processada
	}
}
