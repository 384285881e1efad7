/*
 * Persistence calls for RetornoBancoConfiguracao rows, grouped by bancoId.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	/// <summary>
	/// Receberá todos os serviços de persistencia do <see cref="RetornoBancoConfiguracao"/>.
	/// </summary>
	public interface ITodosOsRetornoBancoConfiguracao
	{
		List<RetornoBancoConfiguracao> ObterPor(int bancoId);

		/// <summary>
		/// Incluir handles one item and returns an int, while Atualizar and Remover take lists.
		/// </summary>
		int Incluir(RetornoBancoConfiguracao retornosBancoConfig);

		void Atualizar(List<RetornoBancoConfiguracao> retornosBancoConfig);

		void Remover(List<RetornoBancoConfiguracao> retornosBancoConfig);

		void Remover(int bancoId);

		/// <summary>
		/// Answers as a bool whether a matching configuration is already registered.
		/// </summary>
		bool ValidaSeExisteConfiguracaoCadastrada(RetornoBancoConfiguracao retornoConfiguracao);

		List<RetornoBancoConfiguracao> ObterPor(int bancoId, string ocorrenciaCodigo, ModalidadeDeBoletoEnum modalidade);
	}
}
