/*
 * Reads a standalone boleto import file by path into a list of BoletoAvulsoImportacao, keeping the
 * file name.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos
{
	public interface ILeitorDeBoletoAvulsoImportacao
	{
		string NomeDoArquivo { get; set; }

		List<BoletoAvulsoImportacao> BoletosAvulsoImportacao { get; set; }

		void LerArquivo(string nomeELocalDoArquivo);
	}
}
