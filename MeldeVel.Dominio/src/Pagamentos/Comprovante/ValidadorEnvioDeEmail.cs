/*
 * Uses FluentValidation to check that a Parametro holds every setting needed to email a payment
 * receipt. The SMTP server, port, user, password and address must be non-empty, and at least one
 * of the supplier-sending flags must be true. Each failed rule gives its own Portuguese message.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Parametros;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{
    public class ValidadorEnvioDeEmail : AbstractValidator<Parametro>
    {
        public ValidadorEnvioDeEmail()
        {
            RuleFor(c => c.ServidorSmtp)
                .NotEmpty().WithMessage("Servidor SMTP não Informado na configuração");

            RuleFor(c => c.EmailUsuario)
                .NotEmpty().WithMessage("Email usuário não Informado na configuração");

            RuleFor(c => c.EmailSenha)
                .NotEmpty().WithMessage("Senha do Email não Informado na configuração");

            RuleFor(c => c.EnderecoEmail)
                .NotEmpty().WithMessage("Email não Informado na configuração");

            RuleFor(c => c.PortaSmtp)
                .NotEmpty().WithMessage("Porta SMTP não Informado na configuração");

            // This rule targets the whole object because its check spans two separate flags.
            RuleFor(c => c)
                .Must(ValidarParamentroEnvairEmailForncedor).WithMessage("paramentro Enviar email para fornecedor não configurado");
        }
        private bool ValidarParamentroEnvairEmailForncedor(Parametro parametro)
        {
            // Passes when either flag is true and fails only when neither is.
            return parametro.EnviarComprovanteContatosFornecedor == true || parametro.EnviarConprovanteFornecedor == true;
        }
    }
}
