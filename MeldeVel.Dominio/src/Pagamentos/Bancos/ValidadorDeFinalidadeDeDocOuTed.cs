/*
 * Rejects a transfer purpose whose bank code, purpose code or description is empty, each reported
 * with its own message.
 */
using FluentValidation;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class ValidadorDeFinalidadeDeDocOuTed : AbstractValidator<FinalidadeDocOuTed>
    {
        public ValidadorDeFinalidadeDeDocOuTed()
        {
            RuleFor(c => c.CodigoDoBanco).NotEmpty().WithMessage("Banco não deve ser vazio");
            RuleFor(c => c.Codigo).NotEmpty().WithMessage("Código da Finalidade não pode ser vazio");
            RuleFor(c => c.Descricao).NotEmpty().WithMessage("Descrição não pode ser vazio");
        }
    }
}
