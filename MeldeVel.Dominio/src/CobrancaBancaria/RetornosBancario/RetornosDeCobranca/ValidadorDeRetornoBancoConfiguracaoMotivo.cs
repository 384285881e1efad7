/*
 * Save-time rules for one configuration motive row, run only under the "SALVAR" rule set. Each of
 * the five fields must pass NotEmpty, which rejects null, empty or blank strings and default
 * values such as zero. So an id, status, modality or priority left at 0 fails with its message.
 */
using FluentValidation;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public class ValidadorDeRetornoBancoConfiguracaoMotivo : AbstractValidator<RetornoBancoConfiguracaoMotivo>
    {
        public ValidadorDeRetornoBancoConfiguracaoMotivo()
        {
            RuleSet("SALVAR", () =>
            {
                RuleFor(c => c.ConfiguracaoId)
                    .NotEmpty().WithMessage("O campo [Banco] não pode ficar em branco");

                RuleFor(c => c.MotivoCodigo)
                .NotEmpty().WithMessage("O campo [Motivo] não pode ficar em banco");

                RuleFor(c => c.BoletoStatus)
                    .NotEmpty().WithMessage("O campo [Status] não pode ser [Não Informado]");

                RuleFor(c => c.ModalidadeId)
                    .NotEmpty().WithMessage("O campo [Modalidade] não pode ser [Não definido]");

                RuleFor(c => c.Prioridade)
                    .NotEmpty().WithMessage("O campo [Prioridade] não pode ficar em banco ou com zero [0]");

            });
        }
    }
}
