/*
 * Service contract for per-bank return configurations. It reads, saves and removes them by
 * bancoId, reads reasons by configuration id, and reads the set tied to a contract's layout.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface IServicoDeRetornoBancoConfiguracao
	{
		List<RetornoBancoConfiguracao> ObterPor(int bancoId);

		void Salvar(int bancoId, List<RetornoBancoConfiguracao> retornosBancoConfig);

		void Remover(int bancoId);

		List<RetornoBancoConfiguracaoMotivo> ObterMotivosPor(int configId);

		List<RetornoBancoConfiguracao> ObterDoLayoutDoBanco(ContratoBancario contrato);

		/// <summary>
		/// Narrows configurations by id, occurrence code and modality. The last parameter is named
		/// debitoAutomatico but is typed ModalidadeDeBoletoEnum.
		/// </summary>
		List<RetornoBancoConfiguracao> ObterPor(int id, string ocorrenciaCodigo, ModalidadeDeBoletoEnum debitoAutomatico);
	}
}
