/*
 * Service contract for RetornoDeDebitoCc. It fetches by id or by filters, reads lines for several
 * returns, and imports a file or runs import automatically per contract. It then removes,
 * validates, cancels or processes lists of returns.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
	public interface IServicoDeRetornoDeDebitoCc
	{
		RetornoDeDebitoCc ObterPor(int id);

		/// <summary>
		/// params lets a caller pass no filters or a comma-separated list. The repository overload
		/// takes a plain array instead.
		/// </summary>
		List<RetornoDeDebitoCc> ObterPor(params IFiltroRetornoDebitoCc[] filtros);

		List<RetornoDeDebitoCcLinha> ObterLinhasPor(int[] retornoIds);

		void Importar(ContratoBancario contratoBancario, string fileName);

		void ImportacaoAutomatica(ContratoBancario contratoBancario);

		void Remover(List<RetornoDeDebitoCc> retornosDeDda);

		void Validar(List<RetornoDeDebitoCc> retornosDeDda);

		void Cancelar(List<RetornoDeDebitoCc> retornosDeDda);

		void Processar(List<RetornoDeDebitoCc> retornosDeDda);
	}
}
