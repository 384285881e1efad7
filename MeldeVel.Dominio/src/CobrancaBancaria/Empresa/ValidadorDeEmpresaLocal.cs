/*
 * Validates EmpresaLocal with FluentValidation, grouping its rules into named rule sets that
 * callers pick for saving, removing, testing or sending e-mail, and sending WhatsApp. Saving
 * checks required fields and refuses to change a stored company's code, database or branch once
 * boletos exist for it, using the company repository and the boleto lookup. The e-mail
 * configuration rules are written once in a helper and registered into every set that needs them.
 * The two injected filter objects are kept in fields, and their properties are overwritten before
 * each code-change lookup.
 */
using FluentValidation;
using FluentValidation.Resources;
using FluentValidation.Validators;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
	public class ValidadorDeEmpresaLocal : AbstractValidator<EmpresaLocal>
	{
		private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
		private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
		/// <summary>
		/// Shared by the instance: EhValidaAhAlteracaoDoCodigo sets its BancoDeDados and
		/// CodigosDeFilial on each call, so they hold the last company checked.
		/// </summary>
		private readonly IFiltroEmpresaLocalPorBancoDados _filtroEmpresaLocalPorBancoDados;
		private readonly IFiltroEmpresaLocalPorCodigoDaFilial _filtroEmpresaLocalPorCodigoDaFilial;

		public ValidadorDeEmpresaLocal(
			ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
			ITodasAsEmpresaLocal todasAsEmpresaLocal,
			ITipoDeAmbiente tipoDeAmbiente,
			IFiltroEmpresaLocalPorBancoDados filtroEmpresaLocalPorBancoDados,
			IFiltroEmpresaLocalPorCodigoDaFilial filtroEmpresaLocalPorCodigoDaFilial
			)
		{
			_todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
			_todasAsEmpresaLocal = todasAsEmpresaLocal;
			_filtroEmpresaLocalPorBancoDados = filtroEmpresaLocalPorBancoDados;
			_filtroEmpresaLocalPorCodigoDaFilial = filtroEmpresaLocalPorCodigoDaFilial;

			// Rules for saving. NotEmpty on Codigo fails for 0, while the Must check lets any code
			// of 0 or less pass as a new company.
			RuleSet("SALVAR", () =>
			{
				RuleFor(c => c.Codigo)
					.NotEmpty().WithMessage("Código da Empresa é obrigatório.")
					.Must(EhValidaAhAlteracaoDoCodigo);
				RuleFor(c => c.BancoDeDados)
					.NotEmpty().WithMessage("Banco de Dados da Empresa é obrigatório.")
					.Must(EhValidaAhAlteracaoNoBancoDeDados);
				RuleFor(c => c.NomeDaEmpresa)
					.NotEmpty().WithMessage("O nome da Empresa é obrigatório.");
				RuleFor(c => c.UsarNfeTerceiro)
					.Must(EhSoftwareDeTerceiroValido)
					.WithMessage("O software de terceiro tem que ser informado.");
				RuleFor(c => c.CodigoDaFilial).Must(EhValidaAhAlteracaoDoCodigoDaFilial);
				// When EnviarEmail is false, none of the e-mail configuration rules are checked on
				// save.
				When(c => c.EnviarEmail, ValidarConfiguracaoDeEmail);
				When(c => c.SalvarBoleto, ValidaDiretorioBoletoEmpresa);
			});

			// Deletion is blocked only while the stored company has boletos.
			RuleSet("Remover", () =>
			{
				RuleFor(c => c.Codigo)
				.Must(EhValidaAhExclusaoDaEmpresa);
			});

			// Applies the same e-mail configuration rules as saving, plus a test address, with no
			// EnviarEmail condition.
			RuleSet("Validar Teste de Email", () =>
			{
				ValidarConfiguracaoDeEmail();
				RuleFor(c => c.EmailTeste)
					.NotEmpty()
					.WithMessage("Endereço do E-mail de teste é obrigatório");
			});

			// Same e-mail rules as the test set, without the test address.
			RuleSet("Validar envio de Email", ValidarConfiguracaoDeEmail);

			RuleSet("Validar envio de WhatsApp", () =>
			{
				// Fails with a message naming the company when WhatsApp is off. The credential
				// rules below apply only when it is on.
				RuleFor(c => c.EnviarMensagemWatsApp)
				.Must(ValidaEnivoApiWhasApp);
				When(x => x.EnviarMensagemWatsApp, () =>
				{
					RuleFor(c => c.NumeroApiWhatsApp)
						.NotEmpty()
						.WithMessage("Numero Host não configurado para envio por WhatsApp");
					RuleFor(c => c.TokenApiWhatsApp)
						.NotEmpty()
						.WithMessage("Token Api não configurado para envio por WhatsApp");
					RuleFor(c => c.ChaveSecretaApiWhatsApp)
						.NotEmpty()
						.WithMessage("Chave Api não configurado para envio por WhatsApp");
				});
			});


			RuleSet("Validar envio de WhatsApp", () =>
			{
				RuleFor(c => c.EnviarMensagemWatsApp)
				.Must(ValidaEnivoApiWhasApp);
				When(x => x.EnviarMensagemWatsApp, () =>
				{
					RuleFor(c => c.NumeroApiWhatsApp)
						.NotEmpty()
						.WithMessage("Numero Host não configurado para envio por WhatsApp");
					RuleFor(c => c.TokenApiWhatsApp)
						.NotEmpty()
						.WithMessage("Token Api não configurado para envio por WhatsApp");
					RuleFor(c => c.ChaveSecretaApiWhatsApp)
						.NotEmpty()
						.WithMessage("Chave Api não configurado para envio por WhatsApp");
				});
			});

		}

		/// <summary>
		/// Passes when third-party NF-e is off. When it is on, SoftwareTerceiroNfeEnum must be
		/// non-zero, so true with 0 fails.
		/// </summary>
		private bool EhSoftwareDeTerceiroValido(EmpresaLocal empresaLocal, bool usaSoftwareTerceiro)
		{
			return !usaSoftwareTerceiro || empresaLocal.SoftwareTerceiroNfeEnum != 0;
		}

		/// <summary>
		/// The property value is ignored and the flag is read from the company. On failure, the
		/// rule's message is replaced with one that includes the code and name.
		/// </summary>
		private bool ValidaEnivoApiWhasApp(EmpresaLocal empresa, bool enviarWhatsApp, PropertyValidatorContext contexto)
		{
			if (empresa.EnviarMensagemWatsApp) return true;

			if (!empresa.EnviarMensagemWatsApp) contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource($"WhatsApp não habilitado para a empresa [{empresa.Codigo}-{empresa.NomeDaEmpresa}]");
			return false;
		}

		/// <summary>
		/// Called inside the SalvarBoleto condition, so the directory is required only when boletos
		/// are to be saved.
		/// </summary>
		private void ValidaDiretorioBoletoEmpresa()
		{
			RuleFor(c => c.DiretorioParaBoleto)
				.NotEmpty()
				.WithMessage("Diretório não informado para salva boleto");
		}

		/// <summary>
		/// Checks whether another stored company already holds the same database and branch.
		/// Example: saving code 5 with database X and branch 1, when code 3 has X and branch 1,
		/// passes only if code 3 has no boletos.
		/// </summary>
		private bool EhValidaAhAlteracaoDoCodigo(EmpresaLocal empresaLocal, int codigo, PropertyValidatorContext contexto)
		{
			// A code of zero or less is treated as a new company, so nothing is compared.
			if (empresaLocal.Codigo <= 0) return true;
			_filtroEmpresaLocalPorBancoDados.BancoDeDados = empresaLocal.BancoDeDados;
			_filtroEmpresaLocalPorCodigoDaFilial.CodigosDeFilial = new System.Collections.Generic.List<int> { empresaLocal.CodigoDaFilial };
			var filtros = new System.Collections.Generic.List<IFiltroEmpresaLocal> { _filtroEmpresaLocalPorBancoDados, _filtroEmpresaLocalPorCodigoDaFilial };
			// Only the first company matching both filters is compared.
			var empresaDominio = _todasAsEmpresaLocal.ObterPor(filtros.ToArray()).FirstOrDefault();
			if (empresaDominio == null || empresaDominio.Codigo == 0) return true;

			return empresaDominio.Codigo == empresaLocal.Codigo || RetornoSeNaoExisteBoletoParaAEmpresa(empresaDominio, "Alteracão do Codigo", contexto);
		}

		/// <summary>
		/// Looks up the stored company by code. If its branch differs from the one being saved, for
		/// example stored 1 and new 2, the change passes only when that company has no boletos.
		/// </summary>
		private bool EhValidaAhAlteracaoDoCodigoDaFilial(EmpresaLocal empresaLocal, int codigo, PropertyValidatorContext contexto)
		{
			if (empresaLocal.Codigo <= 0) return true;
			var empresaDominio = _todasAsEmpresaLocal.ObterPor(empresaLocal.Codigo);
			if (empresaDominio == null || empresaDominio.Codigo == 0) return true;

			return empresaDominio.CodigoDaFilial == empresaLocal.CodigoDaFilial || RetornoSeNaoExisteBoletoParaAEmpresa(empresaDominio, "Alteracão do Codigo da Filial", contexto);
		}

		/// <summary>
		/// Sets the error message before querying, so the message is in place whenever this returns
		/// false. The message describes the stored company, not the edited values. Returns true
		/// when no boleto exists for that company's code.
		/// </summary>
		private bool RetornoSeNaoExisteBoletoParaAEmpresa(EmpresaLocal empresaLocal, string operacao, PropertyValidatorContext contexto)
		{
			contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource($"{operacao} não permitido para a empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}], " +
				$"Banco de Dados [{empresaLocal.BancoDeDados}], Multi-Filial [{empresaLocal.CodigoDaFilial}],\n" +
				"Existem boletos gerados para essa empresa!");
			return !_todosOsBoletosDeCobranca.ExisteBoletoComAEmpresa(empresaLocal.Codigo);
		}

		/// <summary>
		/// Passes when no stored company has this code; otherwise it requires the stored company to
		/// have no boletos.
		/// </summary>
		private bool EhValidaAhExclusaoDaEmpresa(EmpresaLocal empresaLocal, int codigo, PropertyValidatorContext contexto)
		{
			var empresaLocalDominio = _todasAsEmpresaLocal.ObterPor(empresaLocal.Codigo);
			return empresaLocalDominio == null || RetornoSeNaoExisteBoletoParaAEmpresa(empresaLocalDominio, "Exclusão", contexto);
		}

		/// <summary>
		/// Has no guard for new codes and relies on ObterPor returning null when nothing is stored.
		/// An unchanged database passes without querying boletos.
		/// </summary>
		private bool EhValidaAhAlteracaoNoBancoDeDados(EmpresaLocal empresaLocal, string bancoDeDados, PropertyValidatorContext contexto)
		{
			var empresaLocalDominio = _todasAsEmpresaLocal.ObterPor(empresaLocal.Codigo);
			if (empresaLocalDominio == null) return true;

			return empresaLocalDominio.BancoDeDados == bancoDeDados || RetornoSeNaoExisteBoletoParaAEmpresa(empresaLocalDominio, "Alteração do banco de dados", contexto);
		}

		/// <summary>
		/// Calling RuleFor here registers the rules in whichever rule set or When block is active
		/// at the call, which is how three sets share them.
		/// </summary>
		private void ValidarConfiguracaoDeEmail()
		{
			When(x => x.EmailCustomizaAssunto, () =>
			{
				RuleFor(c => c.EmailAssuntoCustomizado)
					.NotEmpty()
					.WithMessage("O assunto customizado do e-mail não foi informada.");
			});
			When(x => x.EmailCustomizaMensagem, () =>
			{
				RuleFor(c => c.EmailMensagemCustomizada)
					.NotEmpty()
					.WithMessage("A mensagem de customização do e-mail não foi informada.");
			});
			When(x => x.AssuntoEmailPixCustom, () =>
			{
				RuleFor(c => c.EmailAssuntoPixCustom)
					.NotEmpty()
					.WithMessage("O assunto customizado do e-mail para PIX não foi informada.");
			});
			When(x => x.MensagemEmailPixCustom, () =>
			{
				RuleFor(c => c.EmailMensagemPixCustom)
					.NotEmpty()
					.WithMessage("A mensagem de customização do e-mail para PIX não foi informada.");
			});

			// Both this rule and the next use the same check, which ignores its property value.
			// With no recipient option set, the same message is reported twice.
			RuleFor(c => c.EnviarEmailContato)
				.Must(ETipoDeContatoValido).WithMessage(
				"Deve ser selecionado uma das opções [cliente, contato, projeto ou lista customizada] para enviar o e-mail.");

			RuleFor(c => c.EnviarEmailParceiro)
			  .Must(ETipoDeContatoValido).WithMessage(
				"Deve ser selecionado uma das opções [cliente, contato, projeto ou lista customizada] para enviar o e-mail.");

			RuleFor(c => c.Email).NotEmpty()
				.WithMessage("Endereço do E-mail é obrigatório")
				.EmailAddress()
				.WithMessage("E-mail inválido");
			RuleFor(c => c.EmailPorta).NotEmpty().WithMessage("A porta do servidor SMTP é obrigatória");
			RuleFor(c => c.EmailSmtp).NotEmpty().WithMessage("Endereço do servidor SMTP é obrigatório");
			RuleFor(c => c.EmailUsuario).NotEmpty().WithMessage("Usuário para o email é obrigatório");
			RuleFor(c => c.EmailSenha).NotEmpty().WithMessage("Senha para o email é obrigatório");
		}

		/// <summary>
		/// Passes when any of the four recipient options is set, including the custom query option.
		/// </summary>
		private static bool ETipoDeContatoValido(EmpresaLocal empresaLocal, bool enviarEmail)
		{
			return empresaLocal.EnviarEmailContato || empresaLocal.EnviarEmailParceiro || empresaLocal.EnviarEmailProjeto || empresaLocal.EmailCustomizarQuery;
		}
	}
}
