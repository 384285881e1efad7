using FluentValidation;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    /// <summary>
    /// A bank statement configuration is saved with its bank and layout; a service-processed one
    /// also needs the folder it reads from.
    /// </summary>
    public class ValidadorDeExtratoConfiguracao : AbstractValidator<ExtratoConfiguracao>
    {
        public ValidadorDeExtratoConfiguracao()
        {
            RuleSet("SALVAR", () =>
            {
                RuleFor(x => x.BancoCodigo).NotEmpty().WithMessage("Banco não informado!");
                RuleFor(x => x.Layout).NotEmpty().WithMessage("Layout não informado!");
                When(x => x.ProcessarPeloServico && !x.ExtratoOnlineApi, () =>
                    RuleFor(x => x.DiretorioRetorno).NotEmpty().WithMessage("Diretório de retorno não informado!"));
            });
        }
    }

    /// <summary>
    /// A statement category is saved with its code.
    /// </summary>
    public class ValidadorDeExtratoConfiguracaoCategoria : AbstractValidator<ExtratoConfiguracaoCategoria>
    {
        public ValidadorDeExtratoConfiguracaoCategoria()
        {
            RuleSet("SALVAR", () =>
            {
                RuleFor(x => x.CategoriaCodigo).NotEmpty().WithMessage("Categoria não informada!");
            });
        }
    }

    /// <summary>
    /// A category's account line is saved with its bank account and ledger account.
    /// </summary>
    public class ValidadorDeExtratoConfiguracaoCategoriaConta : AbstractValidator<ExtratoConfiguracaoCategoriaConta>
    {
        public ValidadorDeExtratoConfiguracaoCategoriaConta()
        {
            RuleSet("SALVAR", () =>
            {
                RuleFor(x => x.ContaBancaria).NotEmpty().WithMessage("Conta bancária não informada!");
                RuleFor(x => x.ContaContabil).NotEmpty().WithMessage("Conta contábil não informada!");
            });
        }
    }
}
