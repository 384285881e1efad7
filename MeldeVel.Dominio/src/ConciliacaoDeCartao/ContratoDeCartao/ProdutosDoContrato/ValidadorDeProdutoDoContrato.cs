/*
 * FluentValidation rules for a contract product. Code and description are always required. When
 * OrigemDaContaNoProduto is set, the five account fields must be filled, and when GerarComprovante
 * is also set, the compensation account, card id and payment method id are required too.
 */
using FluentValidation;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato
{
    public class ValidadorDeProdutoDoContrato : AbstractValidator<ProdutoDoContrato>
    {
        public ValidadorDeProdutoDoContrato()
        {
            RuleFor(c => c.Codigo)
                .NotEmpty().WithMessage("O campo Código não informado no cadastro de produtos do contrato.");

            RuleFor(c => c.Descricao)
                .NotEmpty().WithMessage("O campo Descrição não informado no cadastro de produtos do contrato.");

            // If OrigemDaContaNoProduto is false, no account field is checked here at all.
            When(c => c.OrigemDaContaNoProduto, () => {
                RuleFor(p => p.ContaDeProvisao)
                .NotEmpty().WithMessage("O campo Conta de Provisão não foi informado no cadastro de produtos do contrato.");

                RuleFor(c => c.ContaDoBanco)
                    .NotEmpty().WithMessage("O campo Conta do Banco não foi informado no cadastro de produtos do contrato.");

                RuleFor(c => c.ContaDeComissao)
                    .NotEmpty().WithMessage("O campo Conta de Comissão não foi informado no cadastro de produtos do contrato.");

                RuleFor(c => c.ContaDeAntecipacao)
                .NotEmpty().WithMessage("O campo Conta para Cantecipação não foi informado no cadastro de produtos do contrato.");

                RuleFor(c => c.ContaDeCancelamento)
                    .NotEmpty().WithMessage("O campo Conta para Cancelamento não foi informado no cadastro de produtos do contrato.");
            });

            // This block and the next share the same condition, so both apply together.
            When(c => c.GerarComprovante && c.OrigemDaContaNoProduto, () => {
                RuleFor(c => c.ContaDeCompensacao)
                    .NotEmpty().WithMessage("O campo Conta para Compensação não foi informado no cadastro de produtos do contrato.");
            });

            When(x => x.GerarComprovante && x.OrigemDaContaNoProduto, () =>
            {                
                // NotEmpty on an int fails on 0, so an id must be non-zero to pass.
                RuleFor(c => c.CartaoCreditoId)
                    .NotEmpty().WithMessage("O campo Cartão não foi informado no cadastro de produtos do contrato.");

                RuleFor(c => c.MetodoDePagamentoCartaoId)
                    .NotEmpty().WithMessage("O campo Forma de Pagamento não foi informado no cadastro de produtos do contrato.");
            });
        }
    }
}
