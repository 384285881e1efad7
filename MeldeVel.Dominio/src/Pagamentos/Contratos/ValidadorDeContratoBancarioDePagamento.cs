/*
 * Checks a bank payment contract with FluentValidation, using rules that depend on company details
 * and system parameters read through the injected services. Several rules wrap a boolean helper in
 * RuleFor and NotEmpty, so a false result counts as empty and raises the message. API version and
 * environment are checked only for online-API contracts, and the VAN code only for VAN API
 * integration.
 */
namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    using System.Linq;
    using System.Text.RegularExpressions;
    using DetalhesDaEmpresas;
    using FluentValidation;
    using FluentValidation.Resources;
    using FluentValidation.Validators;
    using Parametros;

    public class ValidadorDeContratoBancarioDePagamento : AbstractValidator<ContratoBancarioDePagamento>
    {
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsParametros _todosOsParametros;

        public ValidadorDeContratoBancarioDePagamento(
            IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodosOsParametros todosOsParametros)
        {
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsParametros = todosOsParametros;

            RuleFor(c => c.CodigoDoBanco).NotEmpty().WithMessage("O Banco não pode ser vazio");
            RuleFor(c => c.PaisDoBanco).NotEmpty().WithMessage("País do banco é obrigatório");
            RuleFor(c => c.Agencia).Must(EhAgenciaValida).WithMessage("Agencia do banco é obrigatória");
            RuleFor(c => c.ContaCorrente).NotEmpty().WithMessage("Conta corrente é obrigatória");
            RuleFor(c => c.CodigoDoTipoDeEndereco).NotEmpty().WithMessage("Tipo de Endereço para pagamento é obrigatória");
            // There is no WithMessage here because EhContaValida sets its own message for each
            // failing case.
            RuleFor(c => c.AgrupaBaixaTipoPag).Must(EhContaValida);
            // The helper returns true when the prefix is acceptable, and NotEmpty fails on false.
            // For example, "NF12" ends in a digit and fails, while "NF" passes.
            RuleFor(c => PrefixoDoDocumentoNaoEhValidoParaOContrato(c)).NotEmpty().WithMessage("Prefixo Nr.Documento não pode terminar com numeros."
                                                                                               +   "\nPreferível que seja somente caracteres de [aA - zZ]");
            RuleFor(c => SeRestrigirProjetoDevePreencherOProjeto(c)).NotEmpty().WithMessage("O campo projeto não pode ser vazio!");
            RuleFor(c => c.CodigoDoLayoutDaRemessa).NotEmpty().WithMessage("Informe o layout de Remessa!");
            // Zero days is allowed; only a negative value such as -1 makes the helper return false
            // and fail.
            RuleFor(c => ValidarNumeroDiasParaVinculoDda(c)).NotEmpty().WithMessage("Dias antes do vencimento do título não pode ser menor que Zero!"); 

            When(c => c.PagamentoOnlineApi, () =>
            {
                RuleFor(c => c.VersaoApi).Must(EhVersaoApiValida).WithMessage("A versão da API não pode ser Zero [0] ");
                RuleFor(c => c.TipoAmbienteApi).NotEmpty().WithMessage("O tipo de ambiente da API não ser Zero [0] ");
            });

            When(c => c.IntegracaoVanApi, () =>
            {
                RuleFor(c => c.VanApiCodigo).NotEmpty().WithMessage("A VAN para integração via API não foi informada ");
            });
        }

        /// <summary>
        /// Checks nothing unless the contract groups by payment type or restricts branches. Deeper
        /// checks run only when NaoUtilizarFuncionalidadeBoletosSap is set together with
        /// RestringirFilial. Each failing branch replaces the rule's message source before
        /// returning false, so one rule can report different messages.
        /// </summary>
        private bool EhContaValida(ContratoBancarioDePagamento contrato, bool agrupado, PropertyValidatorContext contexto)
        {
            var parametro = _todosOsParametros.Obter();
            if (!agrupado && !contrato.RestringirFilial)
                return true; // Sem validação
            if (parametro.NaoUtilizarFuncionalidadeBoletosSap && contrato.RestringirFilial)
            {
                if (contrato.Filiais.Count() < 1)
                {
                    contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource("Selecione uma filial!");
                    return false;
                }
                if (contrato.AgrupaBaixaTipoPag)
                { 
                    // Only the first branch's Transitoria flag is checked here; every branch is
                    // then checked for a filled ContaTransitoria.
                    if (contrato.Filiais.FirstOrDefault().Transitoria == false)
                    {
                        contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource("Transitória deve estar marcada!");
                        return false;
                    }
                    // The message is set before the count so it is in place if any branch lacks
                    // ContaTransitoria; it is not shown when the count is zero.
                    contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource("Conta Transitória não pode ser vazia!");
                    return contrato.Filiais.Count(x => string.IsNullOrEmpty(x.ContaTransitoria)) <= 0;
                }
                
                // Without grouping, only branches marked transitory need both debit and credit
                // accounts; if none are marked, the contract passes.
                if (contrato.Filiais.Any(x => x.Transitoria))
                {
                    var filiaisTransitorias = contrato.Filiais.Where(x => x.Transitoria).ToList();
                    contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource("Conta de Débito/Crédito não pode ser vazia!");
                    return filiaisTransitorias.Count(x => string.IsNullOrEmpty(x.ContaDebito) || string.IsNullOrEmpty(x.ContaCredito)) <= 0;
                }
            }
            return true;
        }
        
        private bool EhAgenciaValida(ContratoBancarioDePagamento contrato, string agencia)
        {
            // Foreign-based companies skip the agency check; others need an agency that is not
            // blank after trimming.
            var detalhes = _detalhesDaEmpresa.Obter(null);
            if (detalhes.BaseEstrangeira)
                return true; // Sem validação de agencia
            return !string.IsNullOrEmpty(agencia?.Trim());
        }

        private bool EhVersaoApiValida(string versaoApi)
        {
            // Blank, whitespace-only and literal "0" versions fail, while "1" passes.
            return !string.IsNullOrEmpty(versaoApi?.Trim()) && versaoApi != "0";
        }

        private static bool ValidarNumeroDiasParaVinculoDda(ContratoBancarioDePagamento contrato)
        {
            return contrato.NumeroDiasParaVinculoDda >= 0;
        }

        private static bool SeRestrigirProjetoDevePreencherOProjeto(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            // Projeto is required only when RestringirProjeto is set.
            if (!contratoBancarioDePagamento.RestringirProjeto)
                {
                return true;
            }
            
            return !string.IsNullOrEmpty(contratoBancarioDePagamento.Projeto);
        }
        
        private bool PrefixoDoDocumentoNaoEhValidoParaOContrato(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            // A null prefix is accepted.
            if (contratoBancarioDePagamento.PrefixoNrDocumento == null)
                return true;
            // Takes the prefix's last character and returns false when it is a digit, so "DOC9" is
            // rejected and "DOC" accepted.
            return !Regex.IsMatch(contratoBancarioDePagamento.PrefixoNrDocumento.Reverse().FirstOrDefault().ToString(), "^[0-9]*$"); ;
        }
    }
}
