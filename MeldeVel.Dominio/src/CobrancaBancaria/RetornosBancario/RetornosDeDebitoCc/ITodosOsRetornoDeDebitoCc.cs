/*
 * Repository contract for RetornoDeDebitoCc, including a check for an existing return by contract
 * id and file name.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
	public interface ITodosOsRetornoDeDebitoCc
	{
		RetornoDeDebitoCc ObterPor(int id);

		List<RetornoDeDebitoCc> ObterPor(IFiltroRetornoDebitoCc[] filtros);

		int Incluir(RetornoDeDebitoCc retornoDeDda);

		/// <summary>
		/// Atualizar takes params, so single items can be passed without an array, while Remover
		/// requires an explicit array.
		/// </summary>
		void Atualizar(params RetornoDeDebitoCc[] retornosDeDda);

		void Remover(RetornoDeDebitoCc[] retornosDeDda);

		bool ExisteRetornoDeDebitoCcParaOArquivoEBanco(int contratoId, string nomeDoArquivo);
	}
}
