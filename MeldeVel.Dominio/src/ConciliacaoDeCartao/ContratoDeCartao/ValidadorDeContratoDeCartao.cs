/*
 * Validates a card contract: number, description, start date, operator, adjustment and rent
 * accounts and receipt identifier are always required. Extra rules depend on the logged company
 * allowing several branches, on the account origin being the contract, and on
 * GerarComprovanteCartao. The number must also be unique among contracts of the same consolidator,
 * operator and branch, checked through the contracts repository.
 */
using FluentValidation;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class ValidadorDeContratoDeCartao : AbstractValidator<ContratoDeCartaoDeCredito>
    {
        private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratosDeCartaoDeCredito;
        private readonly IValidator<ProdutoDoContrato> _validadorDeProdutoDoContrato;

        public ValidadorDeContratoDeCartao(IDetalhesDaEmpresa detalhesDaEmpresa, IEmpresaLogada empresaLogada,
            ITodosOsContratosDeCartaoDeCredito todosOsContratosDeCartaoDeCredito, IValidator<ProdutoDoContrato> validadorDeProdutoDoContrato)
        {
            _todosOsContratosDeCartaoDeCredito = todosOsContratosDeCartaoDeCredito;
            _validadorDeProdutoDoContrato = validadorDeProdutoDoContrato;

            RuleFor(c => c.NumeroDoContrato)
                .NotEmpty().WithMessage("O numero do Contrato não foi informado.");

            // The helper returns true when no other contract matches; NotEmpty fails on false, so
            // this message appears only when a duplicate exists.
            RuleFor(c => NumeroDoContratoNaoEhValidoParaNovoContrato(c))
                .NotEmpty().WithMessage("Ja existe um contrato cadastrado para Consolidador/Operadora/Nº do Contrato");

            RuleFor(c => c.Descricao)
                .NotEmpty().WithMessage("A descrição não foi informada.");

            // MinValue is rejected as well, since an unset DateTime holds that value and would
            // otherwise pass NotNull.
            RuleFor(c => c.DataInicio)
                .NotNull().WithMessage("A data do contrato não foi informada.")
                .NotEqual(System.DateTime.MinValue).WithMessage("A data do contrato não foi informada.");

            RuleFor(x => x.OperadoraCodigo)
                .NotEmpty().WithMessage("A Operadora de cartão não foi informada.");
            
            // The company details are read through detalhesDaEmpresa each time a contract is
            // validated, using the logged company's database, not once at construction.
            When(c => detalhesDaEmpresa.Obter(empresaLogada.CompanyDb).MultiplasFiliaisAtivada, () => {
                RuleFor(c => c.FilialId)
                    .NotEmpty().WithMessage("A filial não foi informada.");
            });

            // Under any other origin none of these five accounts is checked here.
            When(c => c.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato, () => {
                RuleFor(c => c.ContaContabilProvisao)
                .NotEmpty().WithMessage("A conta de provisão não foi informada.");

                RuleFor(c => c.ContaContabilBanco)
                    .NotEmpty().WithMessage("A conta do banco não foi informada.");

                RuleFor(c => c.ContaContabilComissao)
                    .NotEmpty().WithMessage("A conta de comissão não foi informada.");

                RuleFor(c => c.ContaContabilAntecipacao)
                    .NotEmpty().WithMessage("A conta de antecipação não foi informada.");

                RuleFor(c => c.ContaContabilCancelamento)
                    .NotEmpty().WithMessage("A conta para cancelamento não foi informada.");
            });
            
            // Unlike the accounts above, the adjustment and rent accounts are required whatever
            // the origin.
            RuleFor(c => c.ContaContabilAjusteDebito)
                    .NotEmpty().WithMessage("A conta de ajuste a debito não foi informada.");

            RuleFor(c => c.ContaContabilAjusteCredito)
                    .NotEmpty().WithMessage("A conta de ajuste a crédito não foi informada.");

            RuleFor(x => x.ContaContabilAluguel)
                .NotEmpty().WithMessage("A conta de despesas de aluguel não foi informada.");

            RuleFor(x => x.IdentificarComprovantePor)
                .NotEmpty().WithMessage("O identificador de comprovante não foi informado.");

         
            // Same NotEmpty rule as elsewhere: a CartaoCreditoId or MetodoDePagamentoCartaoId of 0
            // counts as not informed.
            When(x => x.GerarComprovanteCartao, () =>
            {
                RuleFor(c => c.ContaContabilCompensacao)
                    .NotEmpty().WithMessage("A conta para compensação não foi informada.");

                RuleFor(c => c.CartaoCreditoId)
                    .NotEmpty().WithMessage("O campo Cartão não foi informado");

                RuleFor(c => c.MetodoDePagamentoCartaoId)
                    .NotEmpty().WithMessage("O campo Forma de Pagamento não foi informado");
            });
        }

        /// <summary>
        /// Counts contracts of the same consolidator and operator that share FilialId and
        /// NumeroDoContrato but have a different Codigo, so revalidating an existing contract does
        /// not match itself. For example, editing contract 7 with number "123" fails only if
        /// another contract, say 9, has number "123" at the same branch. Returns true when that
        /// count is zero.
        /// </summary>
        private bool NumeroDoContratoNaoEhValidoParaNovoContrato(ContratoDeCartaoDeCredito contratoAtual)
        {
            var total = _todosOsContratosDeCartaoDeCredito
                                .ObterPorOperadora(contratoAtual.ConsolidadorCodigo, contratoAtual.OperadoraCodigo)
                                .Where(c => c.FilialId == contratoAtual.FilialId &&
                                            c.NumeroDoContrato == contratoAtual.NumeroDoContrato &&
                                            c.Codigo != contratoAtual.Codigo)
                                .Count();

            return total < 1;
        }
    }
}
