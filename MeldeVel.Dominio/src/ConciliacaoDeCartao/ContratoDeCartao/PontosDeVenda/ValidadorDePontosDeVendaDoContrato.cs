/*
 * FluentValidation rules for PontosDeVendaDoContrato requiring a point-of-sale number, a
 * description and a rent account.
 */
using FluentValidation;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda
{
    public class ValidadorDePontosDeVendaDoContrato : AbstractValidator<PontosDeVendaDoContrato>
    {
        public ValidadorDePontosDeVendaDoContrato()
        {
            // Each of the three string rules fails on null, empty or whitespace-only text.
            // ValorDoAluguel, Status, CodigoDoContrato and the credit account are not checked, so
            // a rent value of 0 passes.
            RuleFor(c => c.NumeroDoPv)
                .NotEmpty()
                .WithMessage("O campo Numero do Pv não foi informado no cadastro de ponto de venda do contrato.");
            RuleFor(c => c.DescricaoDoPv)
                .NotEmpty()
                .WithMessage("O campo Descrição não foi informado no cadastro de ponto de venda do contrato.");
            RuleFor(c => c.ContaDoAluguel)
                .NotEmpty()
                .WithMessage("O campo Conta para Aluguel foi informado no cadastro de ponto de venda do contrato.");
        }
    }
}
