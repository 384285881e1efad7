using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios
{
	/// <summary>
	/// Todos os repositorio de DAO do Relatorio da Renegociação. 
	/// </summary>
	public interface ITodasAsRenegociacaoLayoutRelatorio
	{
		/// <summary>
		/// Repository for report layouts; Incluir returns the new id.
		/// </summary>
		List<RenegociacaoLayoutRelatorio> ObterTodas();

		RenegociacaoLayoutRelatorio ObterPor(int codigo);

		int Incluir(RenegociacaoLayoutRelatorio renegociacaoLayoutReletorio);

		void Atualizar(RenegociacaoLayoutRelatorio renegociacaoLayoutReletorio);

		/// <summary>
		/// Takes the whole layout, not just its code.
		/// </summary>
		void RemoverPor(RenegociacaoLayoutRelatorio renegociacaoLayoutReletorio);
	}
}
