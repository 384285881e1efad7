/*
 * Repository contract for RetornoBancoConfiguracaoMotivo rows, read and removed by one or many
 * configuration ids, with batch insert, update and remove.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoBancoConfiguracaoMotivo
	{
		List<RetornoBancoConfiguracaoMotivo> ObterPor(int configuracaoId);

		List<RetornoBancoConfiguracaoMotivo> ObterPor(List<int> configuracoesIds);

		void Incluir(List<RetornoBancoConfiguracaoMotivo> motivos);

		void Atualizar(List<RetornoBancoConfiguracaoMotivo> motivos);

		void Remover(List<RetornoBancoConfiguracaoMotivo> motivos);

		void Remover(List<int> configuracaoIds);
	}
}
