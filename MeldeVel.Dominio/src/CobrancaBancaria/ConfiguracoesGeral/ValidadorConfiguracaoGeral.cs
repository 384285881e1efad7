/*
 * Validates a settings object before it is saved, using one rule about the alternative
 * renegotiation accounting flag.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
	public class ValidadorConfiguracaoGeral : AbstractValidator<ConfiguracaoGeral>
	{
		private readonly ITodasAsRenegociacao _todasAsRenegociacao;
		private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;

		public ValidadorConfiguracaoGeral(ITodasAsRenegociacao todasAsRenegociacao,
			ITodasConfiguracoesGerais todasConfiguracoesGerais)
		{
			_todasAsRenegociacao = todasAsRenegociacao;
			_todasConfiguracoesGerais = todasConfiguracoesGerais;

			RuleFor(p => p)
				.Must(ValidarProcessoAlternativoRenegociacao)
				.WithMessage("Não é possivel atulizar o parâmento [Habilitar metodo alterarnativo de contabilização da Renegociação] com renegociações em Abertos");
		}

		/// <summary>
		/// Compares the incoming flag with the stored one, treating a missing record as false. An
		/// unchanged flag passes, and a change passes only when no renegotiation is open. For
		/// example, stored true, incoming false and an open renegotiation gives false, and the
		/// message is raised.
		/// </summary>
		private bool ValidarProcessoAlternativoRenegociacao(ConfiguracaoGeral configuracaoGeral)
		{
			var configGeral = _todasConfiguracoesGerais.Obter();
			bool processoAlternativoContabilizacaoRenegociacao = configGeral?.ProcessoAlternativoContabilizacaoRenegociacao ?? false;

			if (configuracaoGeral.ProcessoAlternativoContabilizacaoRenegociacao == processoAlternativoContabilizacaoRenegociacao) return true;

			return !_todasAsRenegociacao.ExisteRenegociacaoEmAberto();
		}
	}
}
